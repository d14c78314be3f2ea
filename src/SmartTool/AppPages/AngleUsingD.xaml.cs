/*
 * Lets the user set two angles with sliders over an optional camera preview. Each angle is drawn
 * on its own SkiaSharp canvas as a rotated red line with a blue arc, and a label shows 180 minus
 * both slider values in whole degrees. A slider change invalidates only its own canvas. Each paint
 * handler redraws and then refreshes the label, so the label follows whichever slider moved.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AngleUsingD : ContentPage
    {
        bool isCamPermission;
        public AngleUsingD()
        {
            InitializeComponent();
            // The camera control is added only when permission is reported; otherwise stkCam stays
            // empty.
            isCamPermission = Helper.GetDeviceInfo.CameraPermission();

            if (isCamPermission)
            {
                Helper.CameraCtl cam = new Helper.CameraCtl() { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
                stkCam.Children.Add(cam);
            }
        }

        protected override void OnAppearing()
        {
            // Setting these raises ValueChanged, which repaints both canvases; with 75 and 25 the
            // label reads 180 - 25 - 75 = 80°.
            sldBottom.Value = 75;
            sldTop.Value = 25;
            base.OnAppearing();
        }

        private void sldTop_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            canvasView.InvalidateSurface();
        }

        private void sldBottom_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            canvasView2.InvalidateSurface();
        }

        private void canvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);
            float height = canvasView.CanvasSize.Height;
            float width = canvasView.CanvasSize.Width;

            SKPaint paintLine = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Red,
                StrokeWidth = 10,
                IsAntialias = true
            };

            SKPaint paintArc = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.DeepSkyBlue,
                StrokeWidth = 40,
                IsAntialias = true
            };

            canvas.Save();
            // Pivots the canvas clockwise about its bottom-left corner, so the vertical line below
            // swings around its lower end.
            canvas.RotateDegrees((float)sldTop.Value, 0, height);

            canvas.DrawLine(new SKPoint { X = 0, Y = 0 }, new SKPoint { X = 0, Y = height }, paintLine);

            // A 200-unit square centred on the pivot gives a radius-100 arc; 270 to 360 degrees
            // runs from straight up to the right.
            SKRect r = new SKRect(-100, height - 100, 100, height + 100);
            float startAngle = 270;
            float sweepAngle = 90;

            using (SKPath path = new SKPath())
            {
                path.AddArc(r, startAngle, sweepAngle);
                canvas.DrawPath(path, paintArc);
            }



            canvas.Restore();
            ShowAngle();
        }

        private void canvasView2_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);
            float height = canvasView2.CanvasSize.Height;
            float width = canvasView2.CanvasSize.Width;

            SKPaint paintLine = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Red,
                StrokeWidth = 10,
                IsAntialias = true
            };

            SKPaint paintArc = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.DeepSkyBlue,
                StrokeWidth = 40,
                IsAntialias = true
            };

            canvas.Save();
            // Negated, so this line turns counterclockwise about the top-left corner, its upper
            // end.
            canvas.RotateDegrees(-(float)sldBottom.Value, 0, 0);
            canvas.DrawLine(new SKPoint { X = 0, Y = 0 }, new SKPoint { X = 0, Y = height }, paintLine);

            SKRect r = new SKRect(-100, - 100, 100, 100);

            float startAngle = 180;
            // Sweeps clockwise from 180 (left) through up and right, ending at 90 (straight down).
            float sweepAngle = 270;
            using (SKPath path = new SKPath())
            {
                path.AddArc(r, startAngle, sweepAngle);
                canvas.DrawPath(path, paintArc);
            }



            // Returns to the matrix saved before the rotation.
            canvas.Restore();
            ShowAngle();
        }

        private void ShowAngle()
        {
            
                // The int cast truncates toward zero: 25.6 and 75 give 79.4, shown as 79°. Sums
                // above 180 show negative values.
                lblAngle.Text = $"{(int)(180 - sldTop.Value - sldBottom.Value)}°";
          

        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            cntInfo.Show("dinfo.png");
        }
    }
}

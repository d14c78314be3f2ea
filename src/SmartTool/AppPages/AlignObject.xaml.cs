/*
 * Shows a page where two vertical guide lines, red and blue, can be slid over a camera view. The
 * camera control is added only when camera permission is reported. Each slider change triggers a
 * SkiaSharp repaint, and the paint handler redraws both lines from the current slider values.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmartTool.Helper;

namespace SmartTool.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlignObject : ContentPage
    {
        /// <summary>
        /// Checked once at construction; the camera control is never added later if this is false.
        /// </summary>
        bool isCamPermission;
        /// <summary>
        /// Stored by each paint pass; DrawLines skips drawing while it is still null.
        /// </summary>
        SKCanvas canvas;
        public AlignObject()
        {
            InitializeComponent();

            isCamPermission = GetDeviceInfo.CameraPermission();
            if (isCamPermission)
            {
                CameraCtl cntCam = new CameraCtl() { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
                stkCam.Children.Add(cntCam);
            }
        }

        protected override void OnAppearing()
        {
            // Both sliders get starting values each time the page appears; any real change raises
            // ValueChanged and so a repaint.
            sldBottom.Value = 75;
            sldTop.Value = 25;
            base.OnAppearing();
        }



        /// <summary>
        /// Both handlers only ask for a repaint; DrawLines reads the slider values itself.
        /// </summary>
        private void sldTop_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            canvasView.InvalidateSurface();
        }

        private void sldBottom_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            canvasView.InvalidateSurface();
        }
        void canvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKSurface surface = e.Surface;
            canvas = surface.Canvas;
            DrawLines();
        }

        private void DrawLines()
        {
            if (canvas == null)
                return;
            canvas.Clear(SKColors.Transparent);
            float _height = canvasView.CanvasSize.Height;
            float _width = canvasView.CanvasSize.Width;
            // Each slider value is a percent of canvas width: on a 1000-pixel canvas, 25 gives x =
            // 10 × 25 = 250.
            double _x = (_width / 100d) * sldTop.Value;
            // Also a horizontal position, for the blue line.
            double _y = (_width / 100d) * sldBottom.Value;
            SKPaint redPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Red,
                StrokeWidth = 10,
                IsAntialias = true
            };
            SKPaint bluePaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.DeepSkyBlue,
                StrokeWidth = 10,
                IsAntialias = true
                
            };
            // Each line spans the full canvas height at its x position.
            canvas.DrawLine(new SKPoint { X = (float)_x, Y = 0 }, new SKPoint { X = (float)_x, Y = _height }, redPaint);
            canvas.DrawLine(new SKPoint { X = (float)_y, Y = 0 }, new SKPoint { X = (float)_y, Y = _height }, bluePaint);
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            cntInfo.Show("aligninfo.png");

        }
    }
}

/*
 * Estimates a horizontal distance from a height chosen on a slider and the phone's tilt, and draws
 * the result as a right triangle. Each accelerometer reading turns the Z acceleration into an
 * angle, works out distance = height × tan(angle), updates the labels and asks the canvas to
 * repaint. The paint handler then scales height and distance into one triangle that fits the
 * canvas. The reading handler is attached when the page appears and detached when it leaves. A
 * camera control is added to the page only when the camera check returns true.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalDistance : ContentPage
    {
        /// <summary>
        /// Height comes from the slider and Distance is worked out from it, both in metres. Angle
        /// is in degrees, in the range 0 to 90.
        /// </summary>
        double Height;
        double Angle;
        double Distance;

        SensorSpeed speed = SensorSpeed.UI;

        bool isCamPermission;
        public CalDistance()
        {
            InitializeComponent();
            isCamPermission = Helper.GetDeviceInfo.CameraPermission();
            if (isCamPermission)
            {
                Helper.CameraCtl cameraCtl = new Helper.CameraCtl();
                cameraCtl.HorizontalOptions = LayoutOptions.FillAndExpand;
                cameraCtl.VerticalOptions = LayoutOptions.FillAndExpand;
                stkCam.Children.Add(cameraCtl);
            }
        }

        protected override void OnAppearing()
        {
            Height = sldValue.Value;
            lblHeight.Text = String.Format("{0} m", Height.ToString("0.##"));
            lblHeight1.Text = String.Format("{0} m", Height.ToString("0.##"));
            lblDistance.Text = "Distance = "
               + Distance.ToString("0.##") + " m";
            // The handler is attached on every appearance and removed in OnDisappearing, so it is
            // never attached twice.
            Xamarin.Essentials.Accelerometer.ReadingChanged += Accelerometer_ReadingChanged;
            // This toggles the sensor: it starts the accelerometer only if it is not already
            // monitoring. If it is, this call stops it.
            ToggleAccelerometer();

            base.OnAppearing();
        }

        void Accelerometer_ReadingChanged(object sender, AccelerometerChangedEventArgs e)
        {
            var data = e.Reading;

            // The slider is read directly here, so a slider change shows up in Distance on the
            // next reading.
            double tempHeight = sldValue.Value;
            double angleX = 90 * data.Acceleration.X;
            double angleY = 90 * data.Acceleration.Y;
            // Z is in g, so 90 × Z maps a reading of 0 to 1 g onto 0 to 90 degrees. It is then
            // clamped to that range.
            double angle = 90 * data.Acceleration.Z;
            if (angleX > 90)
            {
                angleX = 90;
            }
            if (angleY > 90)
            {
                angleY = 90;
            }
            if (angleX < -90)
            {
                angleX = -90;
            }
            if (angleY < -90)
            {
                angleY = -90;
            }
            if (angle > 90)
            {
                angle = 90;
            }
            if (angle < 0)
            {
                angle = 0;
            }
            // Example: lying flat gives Z ≈ 1, so angle is 90 and Angle is 0. A reading of Z = 0.5
            // gives Angle = 45.
            Angle = 90 - angle;
            lblAngle.Text = "Z= " + Angle.ToString("0.##");

            // Degrees are converted to radians for Math.Tan. With height 1.5 and Angle 45, tan is
            // 1, so the distance is 1.5 m. Math.Abs keeps the result non-negative.
            float tempDist = Math.Abs((float)(tempHeight * Math.Tan(Angle * Math.PI / 180)));
            Distance = tempDist;
            lblDistance.Text = "Distance (CA) = " + tempDist.ToString("0.##") + " m";
            canvasView.InvalidateSurface();
        }

        public void ToggleAccelerometer()
        {
            try
            {
                if (Xamarin.Essentials.Accelerometer.IsMonitoring)
                    Xamarin.Essentials.Accelerometer.Stop();
                else
                    Xamarin.Essentials.Accelerometer.Start(speed);
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }

        protected override void OnDisappearing()
        {
            try
            {
                // Only FeatureNotSupportedException is caught here, unlike in ToggleAccelerometer.
                Xamarin.Essentials.Accelerometer.Stop();
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            Xamarin.Essentials.Accelerometer.ReadingChanged -= Accelerometer_ReadingChanged;
            base.OnDisappearing();
        }

        async void CameraButton_Clicked(object sender, EventArgs e)
        {
            
        }

        #region Draw Canvas
        private void canvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas skCanvas = e.Surface.Canvas;
            skCanvas.Clear(SKColors.Transparent);
            DrawTriangle(skCanvas);
        }

        void DrawTriangle(SKCanvas skCanvas)
        {
            var padding = 100f;
            var plus = padding / 2f;
            // A padding of 100 px is taken off each axis, and plus (50 px) shifts everything in,
            // leaving a 50 px margin on every side.
            var c_heigth = canvasView.CanvasSize.Height - padding;
            var c_width = canvasView.CanvasSize.Width - padding;

            float height = c_heigth;
            float width = c_width;
            float startpoint_h = height;
            float startpoint_w = width;
            float space = 0;
            // space is the number of pixels per metre. It uses whichever side fits first, so the
            // triangle keeps its proportions. Example: on a 1100×800 canvas the usable area is
            // 1000×700. With height 2 and distance 10, space = 1000/10 = 100, and 2×100 = 200 ≤
            // 700, so the scale stays at 100.
            if (Height > Distance)
            {
                space = c_heigth / (float)Height;
            }
            else
            {
                space = c_width / (float)Distance;
                if (Height * space > c_heigth)
                {
                    space = c_heigth / (float)Height;
                }
            }
            lblReading.Text = string.Format("H: {0}, W:{1} x= {2}", height, width, space);

            SKPaint paint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.DeepSkyBlue,
                StrokeWidth = 10,
                IsAntialias = true,
            };

            width = (float)Distance * space;
            height = (float)Height * space;

            // SKPointMode.Lines draws each pair of points as its own segment, so the shared
            // corners are listed again. A is the bottom-right corner, C is to its left and B is
            // above A. In the example above: A = (1050,750), C = (50,750), B = (1050,550).
            SKPoint[] points = new[] {
                // Line A to C
                new SKPoint (startpoint_w + plus, startpoint_h + plus) /* Point A */,
                new SKPoint (startpoint_w - width + plus, startpoint_h + plus) /* Point C */,
                // Line A to B
                new SKPoint(startpoint_w + plus, startpoint_h + plus) /* Point A */,
                new SKPoint (startpoint_w + plus, startpoint_h - height + plus) /* Point B */,
                // Line B to C
                new SKPoint (startpoint_w + plus, startpoint_h - height + plus) /* Point B */,
                new SKPoint(startpoint_w - width + plus, startpoint_h + plus) /* Point C */,
            };

            // The A and C labels sit at startpoint_h + padding, which puts them 50 px below the
            // base line.
            DrawText("A",startpoint_w + plus, startpoint_h + padding, skCanvas);
            DrawText("B",startpoint_w + plus, startpoint_h - height + plus, skCanvas);
            DrawText("C",startpoint_w - width, startpoint_h + padding, skCanvas);

            skCanvas.DrawPoints(SKPointMode.Lines, points, paint);
        }

        #endregion

        void TapGestureRecognizerInfo_Tapped(System.Object sender, System.EventArgs e)
        {
            cntInfo.IsVisible = true;
        }

        void DrawText(string text, float x, float y, SKCanvas skCanvas)
        {
            // regular text

            SKPaint textPaint = new SKPaint
            {
                Color = SKColors.DarkOrange,
                StrokeWidth = 5f,
                StrokeCap = SKStrokeCap.Round,
                TextSize = 60f,
            };
            skCanvas.DrawText(text, x, y, textPaint);
        }

        void sldValue_ValueChanged(System.Object sender, Xamarin.Forms.ValueChangedEventArgs e)
        {
            Height = sldValue.Value;
            // This shows the raw slider value, unlike the "0.##" format used in OnAppearing. The
            // canvas is not repainted here.
            lblHeight.Text = " " + sldValue.Value.ToString() + " m";
            lblHeight1.Text = " " + sldValue.Value.ToString() + " m";
        }
    }
}

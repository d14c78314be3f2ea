/*
 * Shows the device's tilt as an angle, driven by accelerometer readings. The handler is subscribed
 * and the sensor toggled on when the page appears; each reading updates a degree label and rotates
 * the canvas. The canvas draws a stroked rectangle over its right half. When the page disappears,
 * the sensor is stopped and the handler removed.
 */
using SkiaSharp.Views.Forms;
using SmartTool.Helper;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;

namespace SmartTool.AppPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AngleMeasure : ContentPage
	{
		float x, y;

        private Xamarin.Essentials.SensorSpeed speed;
        private bool isCamPermission;

        public AngleMeasure()
		{
			InitializeComponent();


		}

        protected override void OnAppearing()
        {
            Accelerometer.ReadingChanged += Accelerometer_ReadingChanged;
            // This only starts the sensor if it is not already monitoring; if it is, this call
            // stops it instead.
            ToggleAccelerometer();

            base.OnAppearing();
        }

        private void Accelerometer_ReadingChanged(object sender, AccelerometerChangedEventArgs e)
        {
            var data = e.Reading;

            // Tilt about X in radians, within -π/2..π/2: X against the Y/Z magnitude; lying flat
            // (X=0) gives 0, while X=1, Y=Z=0 gives π/2.
            var angleX = Math.Atan((data.Acceleration.X) / (Math.Sqrt(Math.Pow(data.Acceleration.Y, 2) + Math.Pow(data.Acceleration.Z, 2))));


            var measurementAngle = (180 / Math.PI * angleX);

            // Convert.ToInt32 rounds to the nearest whole degree, so 29.6° becomes 30 and shows
            // "60°"; either tilt direction gives the same text.
            lblAngle.Text = string.Format("{0}°", 90 - Math.Abs(Convert.ToInt32(measurementAngle)));

            // Rotates by the signed angle in degrees over 250 ms.
            canvasView.RotateTo(measurementAngle, 250, null);
        }

        public void ToggleAccelerometer()
        {
            try
            {
                if (Accelerometer.IsMonitoring)
                {
                    Accelerometer.Stop();
                }

                else
                {
                    Accelerometer.Start(speed);
                }
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Feature not supported on device
            }
            catch (Exception ex)
            {
                // Other error has occurred.
            }
        }


        protected override void OnDisappearing()
        {
            try
            {
                Accelerometer.Stop();
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            // Unsubscribing here keeps a later OnAppearing from attaching a second handler.
            Accelerometer.ReadingChanged -= Accelerometer_ReadingChanged;
            base.OnDisappearing();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            cntInfo.Show("angleinfo.png");
        }

        private void canvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;

            canvas.Clear(SKColors.Transparent);

            var ctr_point = 0;
            var height =canvasView.CanvasSize.Height - ctr_point;
            var width =canvasView.CanvasSize.Width - ctr_point;

            var paint = new SKPaint()
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.DeepSkyBlue,
                StrokeWidth = 10,
                IsAntialias = true
            };

            // CanvasSize is in pixels; with the zero offset the rectangle spans from width/2 to
            // width over the full height.
            canvas.DrawRect(new SKRect(width / 2, 0, width, height), paint);
        }
    }
}

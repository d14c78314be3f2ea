/*
 * Draws a blue crosshair on a SkiaSharp canvas and tilts that canvas to follow the device's roll,
 * computed from accelerometer readings. The page subscribes to accelerometer readings when it
 * appears and starts the sensor, and it stops the sensor and unsubscribes when it disappears. Each
 * reading shows the raw X, Y and Z values in labels and animates the canvas rotation.
 */
using SkiaSharp;
using System;
using System.Numerics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LaserLevel : ContentPage
    {
        /// <summary>
        /// These keep the largest X and Y accelerations seen so far; both start at zero, so
        /// negative readings never replace them.
        /// </summary>
        float x;
        float y;
        readonly SensorSpeed speed = SensorSpeed.Default;
        bool isCamPermission;
        DisplayInfo dis;
        public LaserLevel()
        {
            InitializeComponent();
            isCamPermission = Helper.GetDeviceInfo.CameraPermission();
        }

        protected override void OnAppearing()
        {
            // The handler is attached before the sensor starts, so the first reading is not
            // missed.
            Accelerometer.ReadingChanged += Accelerometer_ReadingChanged;
            // This starts the sensor only if it is not already running; if it is already
            // monitoring, the call stops it instead.
            ToggleAccelerometer();
            base.OnAppearing();
        }
        private void OrientationSensor_ReadingChanged(object sender, OrientationSensorChangedEventArgs e)
        {
            var data = e.Reading;
            // Process Orientation
            Quaternion orientation = data.Orientation;
            // The labels show the raw quaternion components, not angles.
            lblAngleX.Text = orientation.X.ToString();
            lblAngleY.Text = orientation.Y.ToString();
            lblAngleZ.Text = orientation.Z.ToString();
            lblAngleW.Text = orientation.W.ToString();
        }
        private void DeviceDisplay_MainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
        {
            dis = e.DisplayInfo;
        }
        private void Accelerometer_ReadingChanged(object sender, AccelerometerChangedEventArgs e)
        {
            var data = e.Reading;
            if (data.Acceleration.X > x)
            {
                x = data.Acceleration.X;
            }
            if (data.Acceleration.Y > y)
            {
                y = data.Acceleration.Y;
            }

            // phi is atan(X / √(Y² + Z²)); X = 1, Y = 0, Z = 1 gives atan(1) = π/4, which is 45
            // degrees. If Y and Z are both 0, the division gives an infinity and phi becomes ±π/2;
            // if all three are 0, phi is NaN.
            double theta = Math.Atan(data.Acceleration.Y / Math.Sqrt(Math.Pow(data.Acceleration.X, 2) + Math.Pow(data.Acceleration.Z, 2)));
            double phi = Math.Atan(data.Acceleration.X / Math.Sqrt(Math.Pow(data.Acceleration.Y, 2) + Math.Pow(data.Acceleration.Z, 2)));
            // When Z is 0, this divides by zero and psi becomes π/2.
            double psi = Math.Atan(Math.Sqrt(Math.Pow(data.Acceleration.X, 2) + Math.Pow(data.Acceleration.Z, 2)) / data.Acceleration.Z);
            // phi is in radians and lies within ±π/2, while RotateTo takes degrees; this factor
            // converts it, so phi = 0.1 gives a turn of about 5.73.
            double rotate = (180 / Math.PI) * phi;
            lblAngleX.Text = data.Acceleration.X.ToString();
            lblAngleY.Text = data.Acceleration.Y.ToString();
            lblAngleZ.Text = data.Acceleration.Z.ToString();
            // Each reading starts a new 250 ms rotation toward the latest angle.
            canvasView.RotateTo(rotate, 250);
        }
        public void ToggleAccelerometer()
        {
            // Any exception from starting or stopping is swallowed, so the page simply receives no
            // readings.
            try
            {
                if (Accelerometer.IsMonitoring)
                    Accelerometer.Stop();
                else
                    Accelerometer.Start(speed);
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
                // Only FeatureNotSupportedException is caught here; other exceptions propagate
                // before the handler is detached.
                Accelerometer.Stop();
            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            Accelerometer.ReadingChanged -= Accelerometer_ReadingChanged;
            base.OnDisappearing();
        }

        private void canvasView_PaintSurface(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs e)
        {
            var skCanvas = e.Surface.Canvas;
            // Clearing on each paint stops earlier lines from remaining on the surface.
            skCanvas.Clear(SKColors.Transparent);
            // Because the buffer is 0, the lines span the whole canvas size.
            float buffer = 0;
            float height = canvasView.CanvasSize.Height - buffer;
            float width = canvasView.CanvasSize.Width - buffer;
            SKPaint lineOffBackgroundColor = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.DeepSkyBlue,
                StrokeWidth = 10,
                IsAntialias = true
            };

            // This is the vertical line at half the width; the horizontal line below crosses it at
            // the centre, and the canvas rotation tilts both.
            skCanvas.DrawLine(new SKPoint
            {
                X = width / 2,
                Y = 0,
            }, new SKPoint
            {
                X = width / 2,
                Y = height,
            }, lineOffBackgroundColor);


            SKPoint lineStartOff = new SKPoint
            {
                X = 0,
                Y = height / 2,
            };

            skCanvas.DrawLine(lineStartOff, new SKPoint
            {
                X = width,
                Y = height / 2,
            }, lineOffBackgroundColor);
        }
    }
}

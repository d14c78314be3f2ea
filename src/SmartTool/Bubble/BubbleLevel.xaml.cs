/*
 * Moves a bubble image across an absolute layout to follow the device accelerometer. Appearing
 * subscribes to readings and toggles the sensor on; disappearing unsubscribes and stops it. Each
 * reading is mapped to a clamped position for the bubble and its horizontal and vertical guide
 * markers. Tapping the pause control flips a flag that makes the reading handler return early.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace SmartTool.Bubble
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BubbleLevel : ContentPage
    {
        /// <summary>
        /// Checked at the top of every reading; while true the bubble stays where it last was.
        /// </summary>
        bool isPause = false;
        public BubbleLevel()
        {
            InitializeComponent();
            Title = "Bubble leveler";
        }

        private SensorSpeed speed = SensorSpeed.Fastest;

        /// <summary>
        /// Starts the sensor if it is stopped and stops it if it is running, so calling it while
        /// already monitoring turns readings off.
        /// </summary>
        public void ToggleAccelerometer()
        {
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

        protected override void OnAppearing()
        {
            Accelerometer.ReadingChanged += Accelerometer_ReadingChanged;
            ToggleAccelerometer();
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            try
            {
                Accelerometer.ReadingChanged -= Accelerometer_ReadingChanged;
                Accelerometer.Stop();
            }
            catch
            {
            }
            base.OnDisappearing();
        }

        double Angle=0;
        double Distance=0;
        
        private void Accelerometer_ReadingChanged(object sender, AccelerometerChangedEventArgs e)
        {
           
            // Readings still arrive while paused and are discarded here.
            if(isPause)
            {
                return;
            }

            double acc = 1;
            var data = e.Reading;
            // On iOS the divisor becomes -1, which flips the direction of both axes below and
            // skips the degree labels.
            if(Device.RuntimePlatform.Equals("iOS"))
            {
                acc = -1;
            }
            else
            {
                // Scales acceleration to a ±90 label value, e.g. X = 0.5 shows 45.
                double ix = 90 * data.Acceleration.X;
                double iy = 90 * data.Acceleration.Y;

                if (ix > 90)
                    ix = 90;
                if (iy > 90)
                    iy = 90;

                if (ix < -90)
                    ix = -90;
                if (iy < -90)
                    iy = -90;

                lblX.Text = ix.ToString("0.##");
                lblY.Text = iy.ToString("0.##");
            }   

            // Process Acceleration X and Y
            double mid = absLayout.Height/2;
            // Centres on half the layout height. With height 300, X = 0.5, acc = 1 and a bubble 40
            // wide: 150 + 75 - 20 = 205.
            double adjx = mid + data.Acceleration.X*(mid / acc) - imgBubble.Width/2;
            double adjy = mid - data.Acceleration.Y*(mid / acc) - imgBubble.Height/2;

            // Keeps the bubble inside the layout when readings exceed the scale.
            if (adjx < 0)
                adjx = 0;

            if (adjx >= (absLayout.Width - imgBubble.Width))
                adjx = (absLayout.Width - imgBubble.Width);

            if (adjy < 0)
                adjy = 0;

            if (adjy >= (absLayout.Height - imgBubble.Width))
                adjy = (absLayout.Height - imgBubble.Width);

            AbsoluteLayout.SetLayoutBounds(imgBubble, new Rectangle(adjx, adjy, imgBubble.Height, imgBubble.Width));
            // The horizontal marker tracks only x, pinned to the top edge.
            AbsoluteLayout.SetLayoutBounds(imgBubbleH, new Rectangle(adjx, 0, imgBubbleH.Width, imgBubbleH.Height));
            // The vertical marker tracks only y, pinned near the left edge.
            AbsoluteLayout.SetLayoutBounds(imgBubbleV, new Rectangle(-2, adjy, imgBubbleV.Width, imgBubbleV.Height));
        }

        private void TapGesturePause_Tapped(object sender, System.EventArgs e)
        {
            // The icon shows the action the next tap will perform.
            isPause = !isPause;
            if(isPause)
            {
                imgPause.Source = ImageSource.FromFile("play.png");
            }
            else
            {
                imgPause.Source = ImageSource.FromFile("pause.png");
            }
        }
    }
}

/*
 * Displays a live compass: appearing subscribes to compass readings and starts the sensor, each
 * reading shows the rounded magnetic-north heading and rotates the image opposite to it, and
 * disappearing unsubscribes and stops the sensor.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SmartTool.Compass
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class compass : ContentPage
    {
        readonly SensorSpeed speed = SensorSpeed.UI;
        bool isPause;

        public compass()
        {
            InitializeComponent();
            Title = "Compass";
        }

        protected override void OnAppearing()
        {
            Xamarin.Essentials.Compass.ReadingChanged += Compass_ReadingChanged;
            // ToggleCompass starts the sensor only if it is not already monitoring; if it is, this
            // call stops it instead.
            ToggleCompass();
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            try
            {
                Xamarin.Essentials.Compass.ReadingChanged -= Compass_ReadingChanged;
                Xamarin.Essentials.Compass.Stop();
            }
            catch
            {
                
            }

            base.OnDisappearing();
        }
        private async void Compass_ReadingChanged(object sender, CompassChangedEventArgs e)
        {
            // While isPause is true, readings are dropped and the label and image keep their last
            // values.
            if(isPause)
            {
                return;
            }
            var data = e.Reading;
            var headingMagneticNorth = Math.Round(data.HeadingMagneticNorth);
            lblx.Text = headingMagneticNorth.ToString() + " Degree";
            // Rotating by the negative heading keeps the dial aligned with north: a heading of 90
            // turns the image to -90 degrees.
            await imgBack.RotateTo(-headingMagneticNorth);
        }

        public void ToggleCompass()
        {
            try
            {           
                if (Xamarin.Essentials.Compass.IsMonitoring)
                    Xamarin.Essentials.Compass.Stop();
                else
                    Xamarin.Essentials.Compass.Start(speed);
            }
            catch (FeatureNotSupportedException)
            {
                DisplayAlert("Error", "Compass is not supported on your device.", "OK");
            }
            catch (Exception )
            {
                DisplayAlert("Error", "Unable to start compass. please start App again.", "OK");
            }
        }
    }
}

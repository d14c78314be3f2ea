/*
 * Menu page whose card click handlers each push a new conversion page with a white background and
 * a category title onto the navigation stack. Most handlers build ConvertHome with an integer that
 * picks the category: 1 length, 2 temperature, 3 area, 4 volume, 5 time, 6 weight, 8 storage, 9
 * angle, 10 speed and 11 pressure. Numbers use the separate ConvertNumber page instead.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.UnitConverter
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnitHome : ContentPage
    {
        public UnitHome()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each press builds a fresh page, so no converter state carries over between visits;
        /// PushAsync needs this page to be hosted in a NavigationPage.
        /// </summary>
        private async void CardCtlLen_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(1) { Title = "Convert Length ", BackgroundColor = Color.White });
        }
        private async void CardCtlTemp_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(2) { Title = "Convert  Temperature", BackgroundColor = Color.White });
        }
        private async void CardCtlArea_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(3) { Title = "Convert  Area", BackgroundColor = Color.White });
        }
        private async void CardCtlVol_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(4) { Title = "Convert  Volume", BackgroundColor = Color.White });
        }
        private async void CardCtlTime_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(5) { Title = "Convert  Time", BackgroundColor = Color.White });
        }
        private async void CardCtlweight_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(6) { Title = "Convert  weight", BackgroundColor = Color.White });
        }
        /// <summary>
        /// Number conversion has its own ConvertNumber page, which takes no category code, so the
        /// value 7 is never passed to ConvertHome here.
        /// </summary>
        private async void CardCtlNumber_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertNumber() { Title = "Convert  Numbers", BackgroundColor = Color.White });
        }

        private async void CardCtlcompstorage_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(8) { Title = "Convert Storage", BackgroundColor = Color.White });
        }

        private async void CardCtlAngle_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(9) { Title = "Convert Angle", BackgroundColor = Color.White });
        }

        private async void CardCtlSpeed_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConvertHome(10) { Title = "Convert Speed", BackgroundColor = Color.White });
        }
        private async void CardCtlPressure_ClickEvent(object sender, EventArgs e)
        {
            // The object initializer sets Title and BackgroundColor after the constructor runs, so
            // ConvertHome's constructor still sees the default title and not this one.
            await Navigation.PushAsync(new ConvertHome(11) { Title = "Convert Pressure", BackgroundColor = Color.White });
        }
    }
}

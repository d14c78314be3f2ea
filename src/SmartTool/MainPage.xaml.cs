/*
 * Serves as the app's home menu: each button or card handler opens one tool page, either pushed
 * onto the navigation stack with its title set in the initializer or shown modally. Two toolbar
 * handlers instead open the app's store listing and a prefilled feedback email. The handlers share
 * no state, and each tap creates a fresh page instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SmartTool
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // Builds the XAML-declared content of the page before the title is set in code.
            InitializeComponent();
            this.Title = "Tool Box";
        }

        async void btnCamera_Clicked(object sender, System.EventArgs e)
        {
            // Opened modally rather than pushed, like the alignment and level pages further down.
            await Navigation.PushModalAsync(new AppPages.CalDistance());
        }

        async void CardCtlAge_ClickEvent(object sender, System.EventArgs e)
        {
            // The title is assigned through the object initializer so the pushed page carries it
            // when it appears on the navigation stack.
            await Navigation.PushAsync(new AgeCal.Age() { Title = "Age Calculator " });
        }

        async void CardCtlBubble_ClickEvent(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new Bubble.BubbleLevel() { Title = "Bubble Leveler " });
        }
        async void btnCompass_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new Compass.compass() { Title = "Compass " });

        }
        async void btnGST_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new GSTCal.GST() { Title = "Tax Calculator " });
        }
        async void btnUnit_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.UnitConverter.UnitHome() { Title = "Unit Converter " });

        }
        async void btnArea_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new Area.AreaMenu() {  Title="Area Calculator " });
        }

        async void btnVol_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new Volume.VolMenu() {  Title="Volume Calculator " });
        }

        async void btnScale_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new Scale.scale() { Title="Scale"});
        }

        async void btnLaser_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new AppPages.AngleMeasure() { Title="Measure Angle"});
        }

        async void btnObjectAlign_Clicked(object sender, System.EventArgs e)
        {
            // This modal page is given an empty title, and the modal level page gets a short one.
            await Navigation.PushModalAsync(new AppPages.AlignObject() {  Title="" });
        }

        async void btnLaserAngle_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushModalAsync(new AppPages.AngleUsingD() { Title="Level"});
        }

        void ToolbarItemRate_Clicked(object sender, System.EventArgs e)
        {
            // The store link is built by appending the running app's package name to the details
            // URL, so it points at the listing of whichever package is installed.
            Launcher.OpenAsync(new System.Uri("https://play.google.com/store/apps/details?id=" + AppInfo.PackageName));
        }

        async void ToolbarItemEmail_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // The recipient list holds a single fixed address.
                List<string> adr = new List<string>();
                adr.Add("feedback@toolbox.example");
                var message = new EmailMessage
                {
                    Subject = "ToolBox feedback/Suggestion",
                    Body = "Type your feedback/Suggesstion here.",
                    To = adr
                };
                // ComposeAsync opens the device's mail app with these fields prefilled, and the
                // user still has to send it. Both catch blocks swallow the error, so on a device
                // without email support the tap does nothing visible.
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException)
            {
                // Email is not supported on this device
            }
            catch (System.Exception)
            {
                // Some other exception occurred
            }
        }
    }
}

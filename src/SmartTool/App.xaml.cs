/*
 * Opens the app on MainPage inside a NavigationPage, whose stack lets pages be pushed.
 */
using Xamarin.Forms;

namespace SmartTool
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new NavigationPage(new MainPage());
        }
    }
}

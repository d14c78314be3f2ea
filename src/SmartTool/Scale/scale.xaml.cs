/*
 * Builds the scale page and sets its image height from the device height that the platform helper
 * reports.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.Scale
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class scale : ContentPage
	{
		public scale()
		{
			InitializeComponent();
			var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
			var width = mainDisplayInfo.Width;
			var height = mainDisplayInfo.Height;
			var density = mainDisplayInfo.Density;
			var ydpi = height / (0.393700787 * density);
            // If the helper throws, GetHeight returns 0 and the image is requested at zero height.
            img.HeightRequest = Helper.GetDeviceInfo.GetHeight(true);
		}
	}
}

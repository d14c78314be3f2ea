/*
 * An empty Xamarin.Forms content view that adds nothing to its base class.
 */
using Xamarin.Forms;

namespace SmartTool.Helper
{
    public class CameraCtl : ContentView
    {
        public CameraCtl()
        {
        }
    }
}

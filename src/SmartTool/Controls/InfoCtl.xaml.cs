/*
 * An overlay that shows the given image when Show is called and hides itself when tapped.
 */
using System;
using Xamarin.Forms;

namespace SmartTool.Controls
{
    public partial class InfoCtl : ContentView
    {
        public InfoCtl()
        {
            InitializeComponent();
        }

        public void Show(string image)
        {
            imgInfo.Source = image;
            IsVisible = true;
        }

        void tapInfo_Tapped(object sender, EventArgs e)
        {
            IsVisible = false;
        }
    }
}

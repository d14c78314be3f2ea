using System;
using Xamarin.Forms;

namespace SmartTool.Controls
{
    public partial class PopupMessageCtl : ContentView
    {
        int shown;

        public PopupMessageCtl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message over the page, red for an error, and hides it after 2 s, or 3.5 s when
        /// isLong. A newer message restarts the delay.
        /// </summary>
        public void ShowMessage(string message, bool isLong, bool isError)
        {
            int current = ++shown;
            lblMessage.Text = message;
            frmMessage.BackgroundColor = isError ? Color.Red : Color.FromHex("#323232");
            IsVisible = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(isLong ? 3500 : 2000), () =>
            {
                if (current == shown)
                    IsVisible = false;
                return false;
            });
        }
    }
}

/*
 * Show fills the title and message labels and makes the view visible; the OK button hides it, and
 * the text stays until the next Show.
 */
using System;
using Xamarin.Forms;

namespace SmartTool.Controls
{
    public partial class MessageCtl : ContentView
    {
        public MessageCtl()
        {
            InitializeComponent();
        }

        public void Show(string message, string title)
        {
            lblTitle.Text = title;
            lblMessage.Text = message;
            IsVisible = true;
        }

        void btnOk_Clicked(object sender, EventArgs e)
        {
            IsVisible = false;
        }
    }
}

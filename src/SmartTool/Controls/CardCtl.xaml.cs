/*
 * Card view that shows an image and a title through the XAML-named Icon and Title elements, and
 * raises ClickEvent when tapped after shrinking the tapped frame.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.Controls
{
    public partial class CardCtl : ContentView
    {
        public int ID { set; get; }
        string image;
        public string Image { set { image = value; Icon.Source = value; } get { return image; } }
        public string Description { set; get; }

        public  string TitleText { set { Title.Text = value; } get { return Title.Text; } }

        public event EventHandler ClickEvent;
        public CardCtl()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
        private async void OnTap(object sender, EventArgs e)
        {
            var b = sender as Frame;
            await b.ScaleTo(0.5, 50, Easing.SinIn);
            // Raised between the shrink and the restore, with the card as sender and null
            // arguments; handlers are not awaited.
            ClickEvent?.Invoke(this, null);
            await b.ScaleTo(1, 50, Easing.SinIn);
        }
  
    }
}

/*
 * Computes the area of a regular pentagon from one side when the button is clicked. The side is
 * trimmed, checked for text and parsed, and a missing or unparsable value shows one popup and
 * returns with the area label unchanged.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pentagon : ContentPage
    {
        public pentagon()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string a = txtA.Text.Trim();

                if (string.IsNullOrEmpty(a))
                {
                    overlayMessage.ShowMessage("Enter side(a).", false, true);
                    return;
                }

                double a1;
                try
                {
                    a1 = double.Parse(a);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                    return;
                }

                // Area of a regular pentagon with side a; √(5(5 + 2√5)) / 4 is about 1.7205, so
                // a = 2 gives 6.882.
                double area = Math.Sqrt(5 * (5 + 2 * Math.Sqrt(5))) / 4 * a1 * a1;
                // Because the side is squared, a negative side gives the same area as its absolute
                // value, so a = -2 also shows 6.882.
                lblArea.Text = area.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

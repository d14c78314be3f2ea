/*
 * Computes a square's area, perimeter and diagonal from one side when the button is clicked. The
 * side is trimmed, checked and parsed first, and a missing or unparsable side shows one popup and
 * returns with all three labels unchanged.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Square : ContentPage
    {
        public Square()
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

                // For a = 2 the area is 4, the perimeter 8 and the diagonal 2.828.
                lblArea.Text = (a1 * a1).ToString("0.###");
                lblPeri.Text = (4 * a1).ToString("0.###");
                // The diagonal is the side times √2. "0.###" rounds each result to at most three
                // decimals, so 2.8284… shows as 2.828.
                lbldia.Text = (a1 * Math.Sqrt(2)).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

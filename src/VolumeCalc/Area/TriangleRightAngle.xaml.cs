/*
 * Computes a right triangle's area, hypotenuse and perimeter from its two legs when the button is
 * clicked. Both legs are trimmed and tested for text before either is parsed, and the first
 * failure shows one popup and returns, leaving the three labels as they were.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriangleRightAngle : ContentPage
    {
        public TriangleRightAngle()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string a = txtA.Text.Trim();
                string b = txtB.Text.Trim();

                // With both fields empty only the message for a appears, since each failure
                // returns at once.
                if (string.IsNullOrEmpty(a))
                {
                    overlayMessage.ShowMessage("Enter side(a).", false, true);
                    return;
                }

                if (string.IsNullOrEmpty(b))
                {
                    overlayMessage.ShowMessage("Enter side(b).", false, true);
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

                double b1;
                try
                {
                    b1 = double.Parse(b);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(b).", false, true);
                    return;
                }

                // a and b are the legs at the right angle. For a = 3, b = 4 the hypotenuse is 5, the
                // area 6 and the perimeter 12.
                double c1 = Math.Sqrt(a1 * a1 + b1 * b1);
                lblArea.Text = (a1 * b1 / 2).ToString("0.###");
                lblHyp.Text = c1.ToString("0.###");
                // The perimeter reuses the hypotenuse computed above. With a negative leg the
                // hypotenuse stays positive but the area and perimeter shrink; for example a = -3,
                // b = 4 shows an area of -6 and a perimeter of 6.
                lblPeri.Text = (a1 + b1 + c1).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

/*
 * Reads three semi-axes A, B and C from text boxes, checks that each is present and numeric, and
 * then shows the ellipsoid's volume and an approximate surface area. All work happens in the
 * button handler, which stops at the first invalid field and reports it through the overlay
 * message.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;


namespace VolumeCalc.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Ellipsoid : ContentPage
    {
        public Ellipsoid()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                var radius = txtRadius.Text.Trim();
                var length = txtLength.Text.Trim();
                var depth = txtDepth.Text.Trim();

                // Fields are checked in A, B, C order, so only the first empty one is reported and
                // nothing is calculated.
                if (string.IsNullOrEmpty(radius))
                {
                    overlayMessage.ShowMessage("Enter side(A).", false, true);
                    return;
                }
                else if (string.IsNullOrEmpty(length))
                {
                    overlayMessage.ShowMessage("Enter side(B).", false, true);
                    return;
                }
                else if (string.IsNullOrEmpty(depth))
                {
                    overlayMessage.ShowMessage("Enter side(C).", false, true);
                    return;
                }

                double a;
                // Each parse has its own catch so the message names the failing field; parsing
                // follows the current culture's number format.
                try
                {
                    a = double.Parse(radius);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid  side(A).", false, true);
                    return;
                }
                double b;
                try
                {
                    b = double.Parse(length);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(B).", false, true);
                    return;
                }
                double c;
                try
                {
                    c = double.Parse(depth);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(C).", false, true);
                    return;
                }

                double vol;

                // With a=b=c=1 the volume is 4π/3 ≈ 4.189.
                vol = 4 * Math.PI * a * b * c / 3;

                double area;

                // Approximates the area by averaging the pairwise products each raised to 1.6,
                // taking the 1.6th root and multiplying by 4π; for a=b=c=1 this gives 4π ≈ 12.566.
                area =((Math.Pow(a * b, 1.6) + Math.Pow(a * c, 1.6) + Math.Pow(c * b, 1.6))) / 3;
                area = 4 * Math.PI * Math.Pow(area, 1 / 1.6d);

                // "0.###" keeps at most three decimals and drops trailing zeros.
                lblResult.Text = vol.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch
            {
                // Any exception not handled above ends here with a generic message.
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

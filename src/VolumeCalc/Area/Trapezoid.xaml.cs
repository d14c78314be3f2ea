/*
 * Computes a trapezoid's area from its two parallel sides and its height when the button is
 * clicked. All three fields are trimmed and tested for text first, then parsed in the order a, b,
 * h. The first failure shows a single popup and returns, so the area label keeps its earlier
 * value.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Trapezoid : ContentPage
    {
        public Trapezoid()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string a = txtA.Text.Trim();
                string b = txtB.Text.Trim();
                string h = txtHeight.Text.Trim();

                // All emptiness checks come before any parse, so a = "x" with h empty reports the
                // missing height rather than the bad side.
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

                if (string.IsNullOrEmpty(h))
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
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

                double h1;
                try
                {
                    // No range is checked, so a negative height, or sides summing below zero, give
                    // a negative area; for example a = 3, b = 5, h = -2 shows -8.
                    h1 = double.Parse(h);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid height(h).", false, true);
                    return;
                }

                // a and b are the parallel sides. For a = 3, b = 5, h = 2 the area is 8.
                lblArea.Text = ((a1 + b1) * h1 / 2).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

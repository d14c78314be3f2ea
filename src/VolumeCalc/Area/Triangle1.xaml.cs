/*
 * Computes a triangle's area and perimeter from its three side lengths when the button is clicked.
 * Each side is trimmed and checked for text, all three before any is parsed, and the first failure
 * shows one popup and returns without changing either label. The parsed sides then feed Heron's
 * formula.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Triangle1 : ContentPage
    {
        public Triangle1()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string a = txtA.Text.Trim();
                string b = txtB.Text.Trim();
                string c = txtC.Text.Trim();

                // Emptiness is checked for a, b and c before any parsing, so an empty c is
                // reported ahead of an unparsable a.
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

                if (string.IsNullOrEmpty(c))
                {
                    overlayMessage.ShowMessage("Enter side(c).", false, true);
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

                double c1;
                try
                {
                    c1 = double.Parse(c);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(c).", false, true);
                    return;
                }

                // Heron's formula with the half perimeter s. For a = 3, b = 4, c = 5, s is 6 and the
                // area is √(6 × 3 × 2 × 1) = 6. Sides that make no triangle give a negative product
                // and Math.Sqrt returns NaN rather than throwing.
                double s = (a1 + b1 + c1) / 2;
                // Degenerate sides such as 1, 2, 3 make s = 3 and give a zero factor, so the area
                // shows 0 rather than NaN.
                double area = Math.Sqrt(s * (s - a1) * (s - b1) * (s - c1));
                // A NaN area is written as the current culture's NaN symbol, and the perimeter is
                // still shown; for example 1, 1, 5 gives s = 3.5, a negative product and a
                // perimeter of 7.
                lblArea.Text = area.ToString("0.###");
                lblPeri.Text = (a1 + b1 + c1).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

/*
 * Computes an equilateral triangle's area, perimeter and height from one side when the button is
 * clicked. The side is trimmed, checked and parsed first, and a missing or unparsable value shows
 * one popup and returns with all three labels unchanged.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Triangle2 : ContentPage
    {
        public Triangle2()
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

                // All three sides are a. For a = 2 the area and the height are both √3, shown as
                // 1.732, and the perimeter is 6.
                double area = Math.Sqrt(3) / 4 * a1 * a1;
                lblArea.Text = area.ToString("0.###");
                lblPeri.Text = (3 * a1).ToString("0.###");
                // The height is the side times √3/2. A negative side is accepted and gives a
                // positive area but a negative perimeter and height; for example a = -2 shows -6
                // and -1.732.
                lblHeight.Text = (Math.Sqrt(3) / 2 * a1).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

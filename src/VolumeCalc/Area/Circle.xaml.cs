/*
 * Computes a circle's area and circumference from one radius when the button is clicked. The text
 * is trimmed, checked for emptiness and parsed, and the first failure shows a popup and returns
 * without touching the result labels.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Circle : ContentPage
    {
        public Circle()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string r = txtA.Text.Trim();

                if (string.IsNullOrEmpty(r))
                {
                    overlayMessage.ShowMessage("Enter radius (r).", false, true);
                    return;
                }

                double r1;
                try
                {
                    // double.Parse follows the phone's current culture, and no range is checked,
                    // so r = -1 still gives area 3.142 but circumference -6.283.
                    r1 = double.Parse(r);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid radius (r).", false, true);
                    return;
                }

                // For r = 1 the area is π, shown as 3.142, and the circumference 2π, shown as 6.283.
                lblArea.Text = (Math.PI * r1 * r1).ToString("0.###");
                lblPeri.Text = (2 * Math.PI * r1).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

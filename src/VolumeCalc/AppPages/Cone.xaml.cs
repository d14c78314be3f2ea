/*
 * Reads a radius and height from two text entries and checks that each is present and parses as a
 * double. It then computes the cone's volume and total surface area and shows both in labels, or
 * shows a message through the overlay and stops at the first problem.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Cone : ContentPage {
        public Cone() {
            InitializeComponent();
        }

        /// <summary>
        /// If either entry's Text is null, Trim throws and the outer catch shows the generic error.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string radiusText = txtRadius.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(radiusText)) {
                    overlayMessage.ShowMessage("Enter radius(r).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double r;
                try {
                    r = double.Parse(radiusText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid radius(r).", false, true);
                    return;
                }
                double h;
                try {
                    h = double.Parse(heightText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid height(h).", false, true);
                    return;
                }

                // Example: r=3, h=4 gives 12π, shown as "37.699" because the format keeps at most
                // three decimals.
                double volume = Math.PI * r * r * h / 3;
                // The square root is the slant height, so this is the base πr² plus the lateral
                // πr·slant; r=3, h=4 gives slant 5 and 24π, shown as "75.398".
                double area = Math.PI * r * (r + Math.Sqrt(h * h + r * r));
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

/*
 * Computes a cylinder's volume and total surface area from the radius and height fields, shows
 * them to at most three decimals, and reports missing, unparsable or failing input in the overlay
 * popup.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class cylinder : ContentPage {
        public cylinder() {
            InitializeComponent();
        }

        /// <summary>
        /// Both fields are checked for emptiness before either is parsed, so an empty height is
        /// reported ahead of an invalid radius. Each problem shows one popup and returns, and the
        /// result labels keep their previous values.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                // If Text is null, Trim throws, and the outer catch turns that into the generic
                // error popup.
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
                    // double.Parse reads the current culture, so the decimal separator follows the
                    // device setting.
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

                // Cylinder volume is πr²h; for r = 2, h = 5 this gives 20π, shown as "62.832".
                double volume = Math.PI * r * r * h;
                // Total area is the two end discs 2πr² plus the side 2πrh; for r = 2, h = 5 this
                // gives 28π, shown as "87.965".
                double area = 2 * Math.PI * r * (r + h);
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

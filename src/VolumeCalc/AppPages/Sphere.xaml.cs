using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Sphere : ContentPage {
        public Sphere() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates the radius, showing one popup and returning on a problem, so the result labels
        /// keep their previous values.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string radiusText = txtRadius.Text.Trim();

                if (string.IsNullOrEmpty(radiusText)) {
                    overlayMessage.ShowMessage("Enter radius(r).", false, true);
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

                // For r = 2: volume 32π/3, shown as "33.51", and area 16π, shown as "50.265".
                double volume = 4 * Math.PI * r * r * r / 3;
                double area = 4 * Math.PI * r * r;
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SphereSegment : ContentPage {
        public SphereSegment() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates both base radii then height, showing one popup and returning at the first
        /// problem, so only one message appears per click and the result label keeps its previous
        /// value.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string radius1Text = txtRadius1.Text.Trim();
                string radius2Text = txtRadius2.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(radius1Text)) {
                    overlayMessage.ShowMessage("Enter radius(r1).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(radius2Text)) {
                    overlayMessage.ShowMessage("Enter radius(r2).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double r1;
                try {
                    r1 = double.Parse(radius1Text);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid radius(r1).", false, true);
                    return;
                }
                double r2;
                try {
                    r2 = double.Parse(radius2Text);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid radius(r2).", false, true);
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

                // The segment between two parallel planes has volume πh(3r1² + 3r2² + h²)/6; for
                // r1 = 3, r2 = 4, h = 2 this gives 79π/3, shown as "82.729".
                double volume = Math.PI * h * (3 * r1 * r1 + 3 * r2 * r2 + h * h) / 6;
                lblResult.Text = volume.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

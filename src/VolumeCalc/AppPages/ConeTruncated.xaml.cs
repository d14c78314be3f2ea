using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConeTruncated : ContentPage {
        public ConeTruncated() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates bottom radius, top radius then height, showing one popup and returning at the
        /// first problem, so only one message appears per click and the result labels keep their
        /// previous values.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string bottomText = txtBottomRadius.Text.Trim();
                string topText = txtTopRadius.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(bottomText)) {
                    overlayMessage.ShowMessage("Enter bottom radius(R).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(topText)) {
                    overlayMessage.ShowMessage("Enter top radius(r).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double R;
                try {
                    R = double.Parse(bottomText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid bottom radius(R).", false, true);
                    return;
                }
                double r;
                try {
                    r = double.Parse(topText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid top radius(r).", false, true);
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

                // Frustum volume is πh(R² + Rr + r²)/3; for R = 3, r = 1, h = 2 this gives 26π/3,
                // shown as "27.227".
                double volume = Math.PI * h * (R * R + R * r + r * r) / 3;
                // Total area adds both end discs π(R² + r²) to the lateral π(R + r)s, where s =
                // √((R - r)² + h²); for R = 3, r = 1, h = 2 this gives 4√8π + 10π, shown as
                // "66.959".
                double area = Math.PI * (R + r) * Math.Sqrt((R - r) * (R - r) + h * h) + Math.PI * (R * R + r * r);
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

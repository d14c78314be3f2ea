using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class cylinderH : ContentPage {
        public cylinderH() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates radius, length then liquid height, showing one popup and returning at the first
        /// problem, so only one message appears per click and the result label keeps its previous
        /// value.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string radiusText = txtRadius.Text.Trim();
                string lengthText = txtLength.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(radiusText)) {
                    overlayMessage.ShowMessage("Enter radius(r).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(lengthText)) {
                    overlayMessage.ShowMessage("Enter length(l).", false, true);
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
                double l;
                try {
                    l = double.Parse(lengthText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid length(l).", false, true);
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

                // The cylinder lies on its side, so the liquid's cross-section is a circular
                // segment of height h, and the volume is that segment's area times the length l.
                // For r = 1, l = 2, h = 1 the segment is half the circle, π/2, so the volume is π,
                // shown as "3.142".
                double volume = l * (r * r * Math.Acos((r - h) / r) - (r - h) * Math.Sqrt(2 * r * h - h * h));
                lblResult.Text = volume.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

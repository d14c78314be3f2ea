using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class cylinderHollow : ContentPage {
        public cylinderHollow() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates outer radius, inner radius then height, showing one popup and returning at the
        /// first problem, so only one message appears per click and the result label keeps its
        /// previous value.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string outerText = txtOuterRadius.Text.Trim();
                string innerText = txtInnerRadius.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(outerText)) {
                    overlayMessage.ShowMessage("Enter outer radius(R).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(innerText)) {
                    overlayMessage.ShowMessage("Enter inner radius(r).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double R;
                try {
                    R = double.Parse(outerText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid outer radius(R).", false, true);
                    return;
                }
                double r;
                try {
                    r = double.Parse(innerText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid inner radius(r).", false, true);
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

                // The hollow cylinder is the outer cylinder less the inner one, πh(R² - r²); for
                // R = 3, r = 1, h = 2 this gives 16π, shown as "50.265".
                double volume = Math.PI * h * (R * R - r * r);
                lblResult.Text = volume.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

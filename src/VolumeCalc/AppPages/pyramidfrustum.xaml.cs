using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pyramidfrustum : ContentPage {
        public pyramidfrustum() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates bottom side, top side then height, showing one popup and returning at the first
        /// problem, so only one message appears per click and the result label keeps its previous
        /// value.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string bottomText = txtBottomSide.Text.Trim();
                string topText = txtTopSide.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(bottomText)) {
                    overlayMessage.ShowMessage("Enter bottom side(a).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(topText)) {
                    overlayMessage.ShowMessage("Enter top side(b).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double a;
                try {
                    a = double.Parse(bottomText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid bottom side(a).", false, true);
                    return;
                }
                double b;
                try {
                    b = double.Parse(topText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid top side(b).", false, true);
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

                // A frustum of a square pyramid has volume h(a² + ab + b²)/3; for a = 4, b = 2,
                // h = 3 this gives "28".
                double volume = h * (a * a + a * b + b * b) / 3;
                lblResult.Text = volume.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

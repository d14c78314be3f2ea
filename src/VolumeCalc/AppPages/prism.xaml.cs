using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class prism : ContentPage {
        public prism() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates base area then height, showing one popup and returning at the first problem, so
        /// only one message appears per click and the result label keeps its previous value.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string baseText = txtBaseArea.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(baseText)) {
                    overlayMessage.ShowMessage("Enter base area(B).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double B;
                try {
                    B = double.Parse(baseText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid base area(B).", false, true);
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

                // Any prism's volume is its base area times its height; B = 2.5, h = 4 gives "10".
                double volume = B * h;
                lblResult.Text = volume.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

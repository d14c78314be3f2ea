using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class torus : ContentPage {
        public torus() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates major radius then minor radius, showing one popup and returning at the first
        /// problem, so only one message appears per click and the result labels keep their previous
        /// values.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string majorText = txtMajorRadius.Text.Trim();
                string minorText = txtMinorRadius.Text.Trim();

                if (string.IsNullOrEmpty(majorText)) {
                    overlayMessage.ShowMessage("Enter major radius(R).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(minorText)) {
                    overlayMessage.ShowMessage("Enter minor radius(r).", false, true);
                    return;
                }

                double R;
                try {
                    R = double.Parse(majorText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid major radius(R).", false, true);
                    return;
                }
                double r;
                try {
                    r = double.Parse(minorText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid minor radius(r).", false, true);
                    return;
                }

                // The torus is a tube of cross-section πr² bent round a circle of length 2πR; for
                // R = 3, r = 1 the volume is 6π², shown as "59.218", and the area 12π², shown as
                // "118.435".
                double volume = 2 * Math.PI * Math.PI * R * r * r;
                double area = 4 * Math.PI * Math.PI * R * r;
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

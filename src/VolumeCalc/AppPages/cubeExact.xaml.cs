using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class cubeExact : ContentPage {
        public cubeExact() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates the side, showing one popup and returning on a problem, so the result labels
        /// keep their previous values.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string sideText = txtSide.Text.Trim();

                if (string.IsNullOrEmpty(sideText)) {
                    overlayMessage.ShowMessage("Enter side(a).", false, true);
                    return;
                }

                double a;
                try {
                    a = double.Parse(sideText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                    return;
                }

                // For a = 2: volume 8, area 24, and the space diagonal 2√3, shown as "3.464".
                double volume = a * a * a;
                double area = 6 * a * a;
                double diagonal = a * Math.Sqrt(3);
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
                lbldia.Text = diagonal.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

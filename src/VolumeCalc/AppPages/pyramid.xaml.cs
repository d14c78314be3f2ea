using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pyramid : ContentPage {
        public pyramid() {
            InitializeComponent();
        }

        /// <summary>
        /// Validates base side then height, showing one popup and returning at the first problem, so
        /// only one message appears per click and the result labels keep their previous values.
        /// </summary>
        private void btnCalc_Clicked(object sender, System.EventArgs e) {
            try {
                string sideText = txtSide.Text.Trim();
                string heightText = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(sideText)) {
                    overlayMessage.ShowMessage("Enter side(a).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(heightText)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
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
                double h;
                try {
                    h = double.Parse(heightText);
                }
                catch {
                    overlayMessage.ShowMessage("Enter valid height(h).", false, true);
                    return;
                }

                // Square pyramid volume is a²h/3; for a = 6, h = 4 this gives "48".
                double volume = a * a * h / 3;
                // Area is the base a² plus four triangles of base a and slant height √(a²/4 + h²);
                // for a = 6, h = 4 the slant height is 5 and the area is 36 + 60 = "96".
                double area = a * a + 2 * a * Math.Sqrt(a * a / 4 + h * h);
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

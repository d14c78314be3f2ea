/*
 * Handles the calculate button on a page for a rectangular box: it reads length, height and width
 * from three text boxes, checks each is filled in and parses as a number, then writes the volume,
 * surface area and space diagonal to three labels. Any failed check or unexpected exception shows
 * a message through overlayMessage instead.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class cube
    {
        /// <summary>
        /// InitializeComponent creates the XAML-defined controls, so the handler's text boxes and
        /// labels exist only after this runs.
        /// </summary>
        public cube() => InitializeComponent();

        void btnCalc_Clicked(object sender, EventArgs e) {
            // This outer catch covers anything not handled below; for example, a null Text makes
            // Trim throw, which lands here and shows the generic error.
            try {
                // ensure values in edit boxes
                String strTxtLength = txtLength.Text.Trim();
                String strTxtHeight = txtHeight.Text.Trim();
                String strTxtWidth = txtWidth.Text.Trim();
                // Checks run in the order length, height, width, and only the first blank field is
                // reported before returning.
                if (String.IsNullOrEmpty(strTxtLength)) {
                   overlayMessage.ShowMessage("Enter length(l).", false, true);
                    return;
                }
                if (String.IsNullOrEmpty(strTxtHeight)) {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }
                if (String.IsNullOrEmpty(strTxtWidth)) {
                    overlayMessage.ShowMessage("Enter width(d).", false, true);
                    return;
                }
                double dLength;
                try {
                    // Double.Parse follows the current culture, so whether "2,5" or "2.5" parses
                    // depends on the device's settings.
                    dLength = Double.Parse(strTxtLength);
                } catch (Exception) {
                    overlayMessage.ShowMessage("Enter valid length.", false, true);
                    return;
                }
                double dHeight;
                try {
                    dHeight = Double.Parse(strTxtHeight);
                } catch (Exception) {
                    overlayMessage.ShowMessage("Enter valid height.", false, true);
                    return;
                }
                double dWidth;
                try {
                    dWidth = Double.Parse(strTxtWidth);
                } catch (Exception) {
                    overlayMessage.ShowMessage("Enter valid width.", false, true);
                    return;
                }

                // volume
                double dResult = dLength * dWidth * dHeight;
                // Format "0.###" keeps at most three decimals and drops trailing zeros, so 1234.6
                // shows as "1234.6" and 0.125 shows as "0.125".
                lblResult.Text = dResult.ToString("0.###");

                // surface
                double dArea = 2 * (dLength * dWidth + dHeight * dLength + dHeight * dWidth);
                // With length 2, height 3 and width 4, the volume is 24 and the area is 2 × (8 + 6
                // + 12) = 52.
                lblArea.Text = dArea.ToString("0.###");

                // diagonal
                double dDia = Math.Sqrt(dLength * dLength + dHeight * dHeight + dWidth * dWidth);
                // The same box gives a diagonal of √(4 + 9 + 16) = √29, shown as "5.385".
                lbldia.Text = dDia.ToString("0.###");
            } catch (Exception) {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

/*
 * Computes a triangle's area from base and height text fields and shows it in a label. The click
 * handler trims both inputs and stops at the first empty or unparsable one with an overlay
 * message. Otherwise it writes half of base times height.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Triangle : ContentPage
    {

        public Triangle()
        {
            InitializeComponent();

        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string valB, valH;
                double b;
                double h;
                double A;

                // If a field's Text is null, Trim throws and the outer catch shows the generic
                // error.
                valB = txtBase.Text.Trim();
                valH = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(valB))
                {
                    overlayMessage.ShowMessage("Enter base(b).", false, true);
                    return;
                }

                if (string.IsNullOrEmpty(valH))
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                try
                {
                    // double.Parse follows the current culture's number format.
                    b = double.Parse(valB);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid base(b).", false, true);
                    return;
                }

                try
                {
                    h = double.Parse(valH);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid height(h).", false, true);
                    return;
                }

                // For example, b = 5 and h = 3 give 15 / 2 = 7.5.
                A = (h * b) / 2;

                // The format shows at most three decimals and drops trailing zeros, so 7.5 shows
                // "7.5" and 1/3 shows "0.333".
                lblArea.Text = A.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

/*
 * Computes the volume and total surface area of a spherical cap from a sphere radius and a cap
 * height typed into two entry fields, showing results in two labels. Input problems stop the
 * calculation early with an overlay message.
 */
using SmartTool.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SphereCap : ContentPage
    {
        public SphereCap()
        {
            InitializeComponent();
        }

        private
            void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Trimming before the empty checks makes whitespace-only input count as missing.
                string strR = txtRadius.Text.Trim();
                string strHeight = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(strR))
                {
                    overlayMessage.ShowMessage("Enter radius(R).", false, true);
                    return;
                }

                if (string.IsNullOrEmpty(strHeight))
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double R;
                try
                {
                    // double.Parse follows the current culture, so the decimal separator depends
                    // on device settings.
                    R = double.Parse(strR);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid radius(R).", false, true);
                    return;
                }

                double h;
                try
                {
                    h = double.Parse(strHeight);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid height(h).", false, true);
                    return;
                }

                double R2 = Math.Pow(R, 2.0);

                // The base circle radius comes from Pythagoras, e.g. R=5, h=2 gives sqrt(25-9)=4.
                double r = Math.Sqrt((R2 - Math.Pow(Math.Abs(R - h), 2.0)));

                double r2 = Math.Pow(r, 2.0);

                // With R=5, h=2: π·4·13/3 ≈ 54.454.
                double volume = (Math.PI * Math.Pow(h, 2.0) * (3.0 * R - h)) / 3.0;

                // Curved surface plus flat base disk: 20π+16π=36π ≈ 113.097.
                double area = (2.0 * Math.PI * R * h) + (Math.PI * r2);

                // "0.###" shows at most three decimals and drops trailing zeros.
                lblResult.Text = volume.ToString("0.###");
                lblArea.Text = area.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

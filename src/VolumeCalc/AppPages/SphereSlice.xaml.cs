/*
 * Computes the volume of a spherical wedge, V = (2/3)R³θ, from a radius and an angle typed on the
 * page, and shows it in lblResult. The btnDegree switch picks whether θ is read in degrees or
 * radians and sets the matching range hint in lblMessage. The constructor runs that handler once,
 * so the hint shows before any toggle.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SphereSlice : ContentPage
    {
        public SphereSlice()
        {
            InitializeComponent();
            // The handler reads only btnDegree, so null arguments are fine here.
            btnDegree_Toggled(null, null);
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string R = txtLength.Text.Trim();
                // The value in txtHeight is used as the angle θ.
                string strTheta = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(R))
                {
                    overlayMessage.ShowMessage("Enter radius(R).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(strTheta))
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double radius, theta;
                try
                {
                    // double.Parse uses the current culture, so the decimal separator follows the
                    // device locale.
                    radius = double.Parse(R);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid radius(R).", false, true);
                    return;
                }
                try
                {
                    theta = double.Parse(strTheta);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid Height(h).", false, true);
                    return;
                }
                double V = 0;
                if (btnDegree.IsToggled)
                {
                    // Degrees become radians through π/180; R=3, θ=90 gives 2π·27·90/540 = 9π ≈
                    // 28.27.
                    V = 2 * System.Math.PI * System.Math.Pow(radius, 3) * theta / (3 * 180);
                }
                else
                {
                    // θ is already in radians; R=3, θ=π/2 gives the same ≈ 28.27.
                    V = 2 * System.Math.Pow(radius, 3) * theta / 3;
                }

                lblResult.Text = V.ToString();
            }
            catch
            {
                // Catches any other exception, such as Trim on a null Text.
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }

        private void btnDegree_Toggled(object sender, ToggledEventArgs e)
        {
            if (btnDegree.IsToggled)
                lblMessage.Text = "0 <  θ < 360 ";
            else
                lblMessage.Text = "0 < θ < 6.283";
        }
    }
}

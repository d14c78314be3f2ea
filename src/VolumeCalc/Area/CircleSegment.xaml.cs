/*
 * Computes a circle area from a radius R and an angle θ, taken in degrees or radians depending on
 * a toggle. The input is checked, any error is shown in the overlay message, and the result goes
 * to a label. The constructor runs the toggle handler once so the range hint matches the toggle's
 * starting state.
 */
using SmartTool.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class CircleSegment : ContentPage
    {
        public CircleSegment()
        {
            InitializeComponent();
            // The handler ignores its arguments, so passing nulls is enough to set the initial
            // hint.
            btnDegree_Toggled(null, null);

        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {

            try
            {
             
                // If Text is null, Trim throws and the outer catch shows the generic error.
                string AValue = txtA.Text.Trim();
                string BValue = txtB.Text.Trim();

                if (string.IsNullOrEmpty(AValue))
                {
                    overlayMessage.ShowMessage("Enter radius (R).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(BValue))
                {
                    overlayMessage.ShowMessage("Enter Angle (θ).", false, true);
                    return;

                }

                double A = 0;
                try
                {
                    A = double.Parse(AValue);

                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid radius (R).", false, true);
                    return;

                }


                double B = 0;
                try
                {
                    B = double.Parse(BValue);

                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid Angle (θ).", false, true);
                    return;
                }
 

                double area = 0;

                if(btnDegree.IsToggled)
                {
                    // Degrees: θ·π·R²/360. For example, R=2 and θ=90 gives 90·π·4/360 = π ≈ 3.142.
                    area = ((B * Math.PI * A * A) / 360);
                }
                else
                {
                    // Radians: θ·R²/2. For example, R=2 and θ≈1.571 gives ≈3.142.
                    area = ((B * A * A) / 2); 
                }

              

                // Shows at most three decimals, so 3.14159 becomes "3.142".
                lblArea.Text = area.ToString("0.###");
            }
           
            catch 
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);

            }
          }

        private void btnDegree_Toggled(object sender, ToggledEventArgs e)
        {
            if(btnDegree.IsToggled)
            {
                lblMessage.Text = "0 <  θ < 360 ";

            }
            else
            {
                // 6.283 is 2π, the radian counterpart of 360°.
                lblMessage.Text = "0 < θ < 6.283";

            }
        }
    }
}

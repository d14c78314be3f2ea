/*
 * Computes the area of a regular hexagon from the side entered in txtA, showing the result in
 * lblArea and any input or runtime problem through overlayMessage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Hexagon : ContentPage
    {
        public Hexagon()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string s = txtA.Text.Trim();
                if (String.IsNullOrEmpty(s))
                {
                    overlayMessage.ShowMessage("Enter sied (a).", false, true);
                    return;
                }

                double a;
                try
                {
                    // Parsing follows the current culture, and any format failure ends the handler
                    // with a prompt.
                    a = double.Parse(s);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                    return;
                }

                // Uses (3√3/2)·a², so a = 2 gives 10.3923..., which the "0.###" format shows as
                // 10.392.
                var area = (3 * Math.Sqrt(3) * a * a) / 2;
                lblArea.Text = area.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

/*
 * Reads a side length from txtA, computes an area from it and shows it in lblArea, or shows an
 * overlay message on bad input.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Setagona : ContentPage
    {
        public Setagona()
        {
            InitializeComponent();
        }

        void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string strA;
                // A null Text throws here and reaches the outer catch's generic message.
                strA = txtA.Text.Trim();
                if (string.IsNullOrEmpty(strA))
                {
                    overlayMessage.ShowMessage("Enter sied (a).", false, true);
                    return;
                }

                double valA;
                try
                {
                    // Parses with the current culture's number format.
                    valA = double.Parse(strA);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                    return;
                }
                // Evaluated left to right: a=1 gives 7/4=1.75, times 2.0765 is 3.633875.
                double area = (7 * valA * valA / 4*2.0765);
                // Keeps at most three decimals, so 3.633875 shows as "3.634".
                lblArea.Text = area.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

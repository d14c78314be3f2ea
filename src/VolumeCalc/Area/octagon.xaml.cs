/*
 * Computes the area of a regular octagon from the side length typed in txtA and shows it in
 * lblArea, reporting empty, unparsable or unexpected failures through overlayMessage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class octagon : ContentPage
    {
        public octagon()
        {
            InitializeComponent();
        }
        void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                // If Text is null, Trim throws and the outer catch shows the generic error.
                string a = txtA.Text.Trim();
                if (string.IsNullOrEmpty(a))
                {
                    overlayMessage.ShowMessage("Enter sied (a).", false, true);
                    return;
                }
                else
                {
                    double s;
                    try
                    {
                        s = double.Parse(a);
                    } catch {
                        overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                        return; } 
                    // Area is 2(1+√2)s²; for s = 1 this gives about 4.8284.
                    double area = 2 * (1 + Math.Sqrt(2)) * s * s;
                    // Rounds to at most three decimals, so 4.82842… displays as "4.828".
                    lblArea.Text = area.ToString("0.###");
                    
                }
            }
            catch
            {
              overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

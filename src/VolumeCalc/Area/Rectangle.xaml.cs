/*
 * Xamarin.Forms page that reads two side lengths, then shows a rectangle's area, diagonal and
 * perimeter, each with at most three decimals. Bad input is reported through the overlay message
 * control instead of being thrown.
 */
using SmartTool.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Rectangle : ContentPage
    {
		public Rectangle()
		{
			InitializeComponent();
			
		}

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                // If an entry's Text is null, Trim throws and the outer catch shows the generic
                // error.
                string a = txtA.Text.Trim();
                string b = txtB.Text.Trim();

                if (string.IsNullOrEmpty(a))
                {
                    overlayMessage.ShowMessage("Enter sied (a).", false, true);
                    return;
                }
                else if (string.IsNullOrEmpty(b))
                {
                    overlayMessage.ShowMessage("Enter sied (b).", false, true);
                    return;
                }

                double a1;

                // Parse uses the current culture; zero and negative sides are accepted.
                try
                {
                    a1 = double.Parse(a);
                }
                catch 
                {
                    overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                    return;
                }

                double b1;

                try
                {
                    b1 = double.Parse(b);
                }
                catch 
                {
                    overlayMessage.ShowMessage("Enter valid side(b).", false, true);
                    return;
                }

                double area = a1 * b1;
                // The "0.###" format drops trailing zeros: 2.5 shows "2.5", and 1/3 shows "0.333".
                lblArea.Text = area.ToString("0.###");
                // Pythagoras: sides 3 and 4 give sqrt(9+16)=5, with perimeter 14 and area 12.
                lbldia.Text = Math.Sqrt(a1 * a1 + b1 * b1).ToString("0.###");
                lblPeri.Text = (2 * (a1 + b1)).ToString("0.###");


            }
            catch 
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);

            }
        }
    }
}

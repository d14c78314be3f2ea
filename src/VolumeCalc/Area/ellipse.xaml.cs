/*
 * Reads two ellipse radii when the calculate button is clicked and shows the area πab and an
 * approximate circumference, stopping with an overlay error message at the first missing or
 * unparsable radius.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SmartTool.Controls;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ellipse : ContentPage
    {
        public ellipse()
        {
            InitializeComponent();
        }

        void btnCalc_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // Trim on a null Text throws, and the outer catch turns that into the generic
                // error message.
                string a = txtA.Text.Trim(); string b = txtB.Text.Trim();
                if (string.IsNullOrEmpty(a)) { overlayMessage.ShowMessage("Enter radius (a).", isLong: false, isError: true); return; }
                if (string.IsNullOrEmpty(b)) { overlayMessage.ShowMessage("Enter radius (b).", isLong: false, isError: true); return; }
                double a1, b1;
                try { a1 = double.Parse(a); }
                catch { overlayMessage.ShowMessage("Enter valid radius (a).", isLong: false, isError: true); return; }
                try { b1 = double.Parse(b); }
                catch { overlayMessage.ShowMessage("Enter valid radius (b).", isLong: false, isError: true); return; }

                //Area = π a b 
                double area = Math.PI * a1 * b1;
                // "0.###" keeps up to three decimals and drops trailing zeros, so π shows as
                // 3.142.
                lblArea.Text = area.ToString("0.###");

                //Circumference is it is not too difficult to evaluate the expression
                //π(a+b)1+3(a−b)2(a+b)2(√-3(a−b)2(a+b)2+4+10)
                double v1 = Math.PI * (a1 + b1);
                // With h = (a−b)²/(a+b)², this holds −3h, so the square root below is √(4−3h).
                double expr3 = -3 * Math.Pow(a1 - b1, 2) / Math.Pow(a1 + b1, 2);
                double expr4 = 3 * Math.Pow(a1 - b1, 2) / (Math.Pow(a1 + b1, 2) * (Math.Sqrt(expr3 + 4) + 10));
                // Gives π(a+b)(1 + 3h/(10 + √(4−3h))); for a = b = 1, h = 0 and the result is 2π ≈
                // 6.283.
                v1 = v1 * (expr4 + 1);
                lblPeri.Text = v1.ToString("0.###");
            }
            catch { overlayMessage.ShowMessage("Error! please try again.", isLong: false, isError: true); }
        }
    }
}

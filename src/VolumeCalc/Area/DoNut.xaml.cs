/*
 * Computes the area of a ring from an outer radius R and an inner radius r when the button is
 * clicked. Both fields are trimmed and checked for text before either is parsed, and each failed
 * check shows its own popup and returns, leaving the area label as it was.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DoNut : ContentPage
    {
        public DoNut()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string R = txtA.Text.Trim();
                string r = txtB.Text.Trim();

                // Both emptiness checks run before any parse, so R = "x" with r empty reports the
                // missing r first, not the bad R.
                if (string.IsNullOrEmpty(R))
                {
                    overlayMessage.ShowMessage("Enter radius (R).", false, true);
                    return;
                }

                if (string.IsNullOrEmpty(r))
                {
                    overlayMessage.ShowMessage("Enter radius (r).", false, true);
                    return;
                }

                double R1;
                try
                {
                    R1 = double.Parse(R);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid radius (R).", false, true);
                    return;
                }

                double r1;
                try
                {
                    r1 = double.Parse(r);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid radius (r).", false, true);
                    return;
                }

                // The ring is the outer circle less the hole. For R = 3, r = 2 this is 5π, shown as
                // 15.708. An inner radius larger than the outer one gives a negative area.
                lblArea.Text = (Math.PI * (R1 * R1 - r1 * r1)).ToString("0.###");
            }
            catch
            {
                // Reached by anything not caught above, such as Trim on an entry whose Text is
                // null.
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

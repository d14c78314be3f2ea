/*
 * Computes a barrel's volume from three text entries: the click handler trims each one, stops at
 * the first empty field with an overlay message, then parses each as a double and reports the
 * first that fails. Valid input goes into V = πh(2·r2² + r1²)/3, and the result is written to
 * lblResult. Any other exception in the handler ends in a generic error message.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Barrel : ContentPage
    {
        public Barrel()
        {
            // Builds the page from its XAML and assigns the named controls (txtBase, txtwidth,
            // txtHeight, lblResult, overlayMessage) that the click handler reads, so it must run
            // before any click.
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                // If an entry's Text is null, Trim throws, and the outer catch shows the generic
                // error.
                string r1 = txtBase.Text.Trim();
                string r2 = txtwidth.Text.Trim();
                string h = txtHeight.Text.Trim();
                //------------------------------------------
                if (r1.Length == 0)
                {
                    overlayMessage.ShowMessage("Enter Base/upper radius(r1).", false, true);
                    return;
                }

                if (r2.Length == 0)
                {
                    overlayMessage.ShowMessage("Enter middle radius(r2).", false, true);
                    return;
                }

                if (h.Length == 0)
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                //------------------------------------------
                double baseValue;
                try
                {
                    // double.Parse uses the current culture. A format or overflow failure is
                    // caught here, and the handler returns without changing lblResult.
                    baseValue = double.Parse(r1);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid  Base(B1).", false, true);
                    return;
                }
                //-------------------------------------------
                double widthValue;
                try
                {
                    widthValue = double.Parse(r2);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter upper base(B2).", false, true);
                    return;
                }
                //------------------------------------
                double heightValues;
                try
                {
                    heightValues = double.Parse(h);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid height (h).", false, true);
                    return;
                }


                // V=    π.h (2r2^2 + r1^2)/3
                double result = (System.Math.PI * heightValues * 
                    ((2 * widthValue * widthValue) + (baseValue * baseValue))) / 3;

                // Example: r1=2, r2=3, h=12 gives π·12·(2·9+4)/3 = 88π, shown as 276.46 (at most
                // three decimals, trailing zeros dropped).
                lblResult.Text = result.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }

    }
}

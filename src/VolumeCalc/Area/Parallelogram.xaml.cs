/*
 * Computes a parallelogram's area from a base and a height when the button is clicked. Each field
 * is trimmed and checked for text, then parsed in the same order, and the first failure shows one
 * popup and returns with the area label unchanged.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Parallelogram : ContentPage
    {
        public Parallelogram()
        {
            InitializeComponent();
        }

        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                string b = txtBase.Text.Trim();
                string h = txtHeight.Text.Trim();

                // Base is checked before height, so with both fields empty only the base message
                // appears.
                if (string.IsNullOrEmpty(b))
                {
                    overlayMessage.ShowMessage("Enter base(b).", false, true);
                    return;
                }

                if (string.IsNullOrEmpty(h))
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double b1;
                try
                {
                    b1 = double.Parse(b);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid base(b).", false, true);
                    return;
                }

                double h1;
                try
                {
                    // No range is checked, so a zero or negative height gives an area of 0 or a
                    // negative area. "0.###" rounds to at most three decimals and drops trailing
                    // zeros, so b = 2.5, h = 1.5 shows 3.75.
                    h1 = double.Parse(h);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid height(h).", false, true);
                    return;
                }

                // The height is measured at right angles to the base, so b = 3, h = 4 gives 12.
                lblArea.Text = (b1 * h1).ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

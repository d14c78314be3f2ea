/*
 * Computes the volume and total surface area of a pyramid with a rectangular base from three text
 * fields, writing the results to two labels. Each field must be non-empty and numeric, checked in
 * order, and the first failure shows an overlay message and stops.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.AppPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pyramidRect : ContentPage
    {
        public pyramidRect()
        {
            InitializeComponent();
        }

        void btnCalc_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A null Text makes Trim throw here, which lands in the outer catch's generic
                // message.
                string sBase = txtBase.Text.Trim();
                string sWidth = txtwidth.Text.Trim();
                string sHeight = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(sBase))
                {
                    overlayMessage.ShowMessage("Enter length(a).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(sWidth))
                {
                    overlayMessage.ShowMessage("Enter width(b).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(sHeight))
                {
                    overlayMessage.ShowMessage("Enter height(h).", false, true);
                    return;
                }

                double dBase;
                // Parsing uses the current culture, and each field gets its own error message.
                try { dBase = double.Parse(sBase); }
                catch { overlayMessage.ShowMessage("Enter valid length (a).", false, true); return; }

                double dWidth;
                try { dWidth = double.Parse(sWidth); }
                catch { overlayMessage.ShowMessage("Enter valid width (b).", false, true); return; }

                double dHeight;
                try { dHeight = double.Parse(sHeight); }
                catch { overlayMessage.ShowMessage("Enter valid height (h).", false, true); return; }

                // Volume is a·b·h/3, so a=6, b=6, h=4 gives 48.
                double dVolume = (dBase * dWidth * dHeight) / 3.0;
                // Area is the base plus side times slant height for each pair of opposite
                // triangles, so a=6, b=6, h=4 gives 36+30+30=96.
                double dArea = (dBase * dWidth) + (dBase * Math.Sqrt(Math.Pow((dWidth / 2.0), 2) + Math.Pow(dHeight, 2))) + (dWidth * Math.Sqrt(Math.Pow((dBase / 2), 2) + Math.Pow(dHeight, 2)));

                lblResult.Text = dVolume.ToString("0.###");
                lblArea.Text = dArea.ToString("0.###");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
    }
}

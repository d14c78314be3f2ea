/*
 * Reads the equal side a and the base of an isosceles triangle and fills labels with its area,
 * perimeter, altitudes, medians and angles. Missing, unparsable or failing input shows an overlay
 * message instead.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.Area
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriangleIsosceles : ContentPage
    {

        #region Constructors

        public TriangleIsosceles()
        {

            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calculates the isosceles triangle
        /// </summary>
        private void btnCalc_Clicked(object sender, EventArgs e)
        {
            double area, perimeter, a, h;
            string strSide, strBase;

            try
            {
                // The equal side comes from txtBase and the base from txtHeight; Trim makes
                // whitespace-only input count as empty.
                strSide = txtBase.Text.Trim();
                strBase = txtHeight.Text.Trim();

                if (string.IsNullOrEmpty(strSide))
                {
                    overlayMessage.ShowMessage("Enter Side(a).", false, true);
                    return;
                }
                if (string.IsNullOrEmpty(strBase))
                {
                    overlayMessage.ShowMessage("Enter Side(b).", false, true);
                    return;
                }

                // Separate parse catches let the message name the bad field; returning early
                // leaves earlier results in the labels.
                try
                {
                    a = double.Parse(strSide);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(a).", false, true);
                    return;
                }
                try
                {
                    h = double.Parse(strBase);
                }
                catch
                {
                    overlayMessage.ShowMessage("Enter valid side(b).", false, true);
                    return;
                }
                // With a=5, h=6: sqrt(100−36)=8, so area=12 and perimeter=16. If h exceeds 2a the
                // square root is NaN, which formats without throwing.
                area = (h * Math.Sqrt(4 * a * a - h * h)) / 4;
                perimeter = (2 * a) + h;
                double t = 2 * a;
                lblArea.Text = area.ToString("0.###");
                lblPrem.Text = perimeter.ToString("0.###");
                // Altitude onto an equal side is twice the area over a (4.8 in the example); the
                // base altitude below is 4.
                double v = h * Math.Sqrt(4 * a * a - h * h) / t;
                lblAlt.Text = v.ToString("0.###");
                double v2 = Math.Sqrt(4 * a * a - h * h) / 2;
                lblAlt2.Text = v2.ToString("0.###");

                // Median to side a is sqrt(2b²+2c²−a²)/2 with sides a, a, h.
                double m1 = Math.Sqrt(a * a + 2 * h * h) / 2;
                lblmedian.Text = m1.ToString("0.###");

                double m2 = Math.Sqrt(4 * a * a - h * h) / 2;
                lblmedian2.Text = m2.ToString("0.###");

                // Base angles use cos = (h/2)/a: acos(0.6)≈53.13°, leaving B≈73.74°.
                double t1 = Math.Acos((h / 2) / a) * 180 / Math.PI;
                double A = t1;
                double C = t1;
                double B = 180 - 2 * t1;
                lblAngleA.Text = A.ToString("0.##");
                lblAngleC.Text = C.ToString("0.##");
                lblAngleB.Text = B.ToString("0.##");
            }
            catch
            {
                overlayMessage.ShowMessage("Error! please try again.", false, true);
            }
        }
        #endregion
    }
}

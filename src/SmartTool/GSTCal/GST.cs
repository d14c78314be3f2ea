/*
 * Calculates GST for an entered amount: a price excluding GST, the GST amount or a price including
 * GST, from any one of them. The rate is held in the shared tax field and is set by tapping one of
 * the four preset images or by typing a custom percentage. ResetValuesAddUpdate recomputes from
 * the price excluding GST. Three focus flags make sure only the box the user is editing drives
 * recalculation. loadTaxData then shows the rate and the amount split evenly into centre and state
 * halves.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.GSTCal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GST : ContentPage
    {
        /// <summary>
        /// Current rate as a percentage, for example 18.0 for 18%, used by every calculation; it
        /// starts at 5.
        /// </summary>
        double tax;

        /// <summary>
        /// At most one of these flags is true, set by the focus handlers. A TextChanged handler
        /// recalculates only when its own box's flag is set, so the Text assignments it makes to
        /// the other two boxes do not trigger those boxes' recalculation.
        /// </summary>
        bool PriceIncGSTFocused;
        bool GSTPercentageFocused;
        bool PriceExecGSTFocused;

        public GST()
        {
            InitializeComponent();
            img5.Source = ImageSource.FromFile("gst5green");
            img12.Source = ImageSource.FromFile("gst12");
            img18.Source = ImageSource.FromFile("gst18");
            img28.Source = ImageSource.FromFile("gst28");
            
            tax = 5.0;
            lblTax.Text = "  GST(5%) Amount";
        }

        void TapGestureFive_Tapped(object sender, EventArgs e)
        {
             img5.Source = ImageSource.FromFile("gst5green");
             img12.Source = ImageSource.FromFile("gst12");
             img18.Source = ImageSource.FromFile("gst18");
             img28.Source = ImageSource.FromFile("gst28");

            // Clearing a custom rate raises txtPercentage_TextChanged, which resets tax to 5; tax
            // is assigned after the clear so the tapped rate wins.
            txtPercentage.Text = "";
            tax = 5.0;
            lblTax.Text = "  GST(5%) Amount";

            ResetValuesAddUpdate();

        }

        void TapGestureTwleve_Tapped(object sender, EventArgs e)
        {
            img5.Source = ImageSource.FromFile("gst5");
            img12.Source = ImageSource.FromFile("gst12green");
            img18.Source = ImageSource.FromFile("gst18");
            img28.Source = ImageSource.FromFile("gst28");

            txtPercentage.Text = "";
            tax = 12.0;
            lblTax.Text = "  GST(12%) Amount";

            ResetValuesAddUpdate();
        }

        void TapGestureEighteen_Tapped(object sender, EventArgs e)
        {
            img5.Source = ImageSource.FromFile("gst5");
            img12.Source = ImageSource.FromFile("gst12");
            img18.Source = ImageSource.FromFile("gst18green");
            img28.Source = ImageSource.FromFile("gst28");

            txtPercentage.Text = "";

            tax = 18.0;
            lblTax.Text = "  GST(18%) Amount";

            ResetValuesAddUpdate();
        }

        void TapGestureTwentyEight_Tapped(object sender, EventArgs e)
        {
            img5.Source = ImageSource.FromFile("gst5");
            img12.Source = ImageSource.FromFile("gst12");
            img18.Source = ImageSource.FromFile("gst18");
            img28.Source = ImageSource.FromFile("gst28green");

            txtPercentage.Text = "";

            tax = 28.0;
            lblTax.Text = "  GST(28%) Amount";

            ResetValuesAddUpdate();
        }

         /// <summary>
         /// An empty box falls back to the 5% preset. Any other text deselects all four images and
         /// is parsed as the rate, so "7.5" gives tax 7.5.
         /// </summary>
         void txtPercentage_TextChanged(object sender, TextChangedEventArgs e)
         {
             try
             {
                 if (string.IsNullOrEmpty(txtPercentage.Text))
                 {
                     img5.Source = ImageSource.FromFile("gst5green");
                     img12.Source = ImageSource.FromFile("gst12");
                     img18.Source = ImageSource.FromFile("gst18");
                     img28.Source = ImageSource.FromFile("gst28");

                     tax = 5.0;
                     lblTax.Text = "  GST(5%) Amount";
                 }
                 else
                 {
                     img5.Source = ImageSource.FromFile("gst5");
                     img12.Source = ImageSource.FromFile("gst12");
                     img18.Source = ImageSource.FromFile("gst18");
                     img28.Source = ImageSource.FromFile("gst28");
                     // If parsing fails, control jumps to the catch before tax changes, so the
                     // previous rate stays in use and the images stay deselected.
                     tax = double.Parse(txtPercentage.Text);
                     lblTax.Text = string.Format("  GST ({0}%) Amount", tax.ToString());

                 }
                 ResetValuesAddUpdate();
             }
             catch
             {
                 DisplayAlert("Error","Enter valide tax slab.","ok");
             }

         }

        /// <summary>
        /// Forward calculation from the price excluding GST. At 18%, 200 gives GST 36 and a price
        /// including GST of 236. Each result is written with "{0:N}", which uses grouping and two
        /// decimals.
        /// </summary>
        void txtPriceExecGST_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (PriceExecGSTFocused)
            {
                // Text that does not parse, including an empty box, blanks the two derived boxes
                // instead of showing stale results.
                if (!double.TryParse(txtPriceExecGST.Text.Trim(), out double price))
                {
                    txtGSTPercentage.Text = "";
                    txtPriceIncGST.Text = "";
                }
                else
                {
                    double GSTPercentage = ((price * tax) / 100);
                    txtGSTPercentage.Text = string.Format("{0:N}", GSTPercentage);

                    double priceIncGST = price + GSTPercentage;
                    txtPriceIncGST.Text = string.Format("{0:N}", priceIncGST);
                }
                loadTaxData();
            }
        }

        /// <summary>
        /// Works back from a GST amount. At 18%, 36 gives a price of 3600 / 18 = 200 and a price
        /// including GST of 236.
        /// </summary>
        void txtGSTPercentage_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (GSTPercentageFocused)
            {
                if (!double.TryParse(txtGSTPercentage.Text.Trim(), out double GSTPercentageValue))
                {
                    txtPriceExecGST.Text = "";
                    txtPriceIncGST.Text = "";
                }
                else
                {
                    double priceValue = (GSTPercentageValue * 100) / tax;
                    txtPriceExecGST.Text = string.Format("{0:N}", priceValue);

                    double priceIncGSTValue = priceValue + GSTPercentageValue;
                    txtPriceIncGST.Text = string.Format("{0:N}", priceIncGSTValue);
                }
                loadTaxData();
            }
        }

        /// <summary>
        /// Separates GST from a price that already includes it. At 18%, 118 gives GST 118 × 18 /
        /// 118 = 18 and a price of 100.
        /// </summary>
        void txtPriceIncGST_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (PriceIncGSTFocused)
            {
                if (!double.TryParse(txtPriceIncGST.Text.Trim(), out double priceIncGSTValue))
                {
                    txtGSTPercentage.Text = "";
                    txtPriceExecGST.Text = "";
                }
                else
                {

                    double taxvalue = priceIncGSTValue * tax / (100 + tax);
                    double priceValue = priceIncGSTValue - taxvalue;

                    txtGSTPercentage.Text = string.Format("{0:N}", taxvalue);

                    txtPriceExecGST.Text = string.Format("{0:N}", priceValue);
                }
                loadTaxData();
            }
        }
        void txtPriceIncGST_Focused(object sender, FocusEventArgs e)
        {
            PriceIncGSTFocused = true;
            GSTPercentageFocused = false;
            PriceExecGSTFocused = false;
        }
        void txtGSTPercentage_Focused(object sender, FocusEventArgs e)
        {
            PriceIncGSTFocused = false;
            GSTPercentageFocused = true;
            PriceExecGSTFocused = false;
        }

        void txtPriceExecGST_Focused(object sender, FocusEventArgs e)
        {
            PriceIncGSTFocused = false;
            GSTPercentageFocused = false;
            PriceExecGSTFocused = true;
        }

        /// <summary>
        /// Runs after a rate change. It clears all focus flags before writing so the TextChanged
        /// handlers of the boxes it updates do nothing. It then repeats the forward calculation
        /// from the price excluding GST, so the other two boxes reflect the new rate.
        /// </summary>
        private void ResetValuesAddUpdate()
        {
            PriceIncGSTFocused = false;
            GSTPercentageFocused = false;
            PriceExecGSTFocused = false;

            // The null check comes first because a box that has never been edited may have null
            // Text.
            if (txtPriceExecGST.Text == null || !double.TryParse(txtPriceExecGST.Text.Trim(), out double price))
            {
                txtGSTPercentage.Text = "";
                txtPriceIncGST.Text = "";
            }
            else
            {
                double GSTPercentage = ((price * tax) / 100);
                txtGSTPercentage.Text = string.Format("{0:N}", GSTPercentage);

                double priceIncGST = price + GSTPercentage;
                txtPriceIncGST.Text = string.Format("{0:N}", priceIncGST);
            }
            loadTaxData();
        }

        /// <summary>
        /// Flags are cleared first so the blanking below does not start any recalculation. The rate
        /// labels keep their last values.
        /// </summary>
        void ButtonClear_Clicked(object sender, EventArgs e)
        {
            PriceIncGSTFocused = false;
            GSTPercentageFocused = false;
            PriceExecGSTFocused = false;

            txtGSTPercentage.Text = "";
            txtPriceExecGST.Text = "";
            txtPriceIncGST.Text = "";

            lblGSTInidaPercentageVal.Text = "";
            lblGSTInidaCentreVal.Text = "";
            lblGSTInidaStateVal.Text = "";
        }

        /// <summary>
        /// Shows the rate and two half-rate labels, so 18 shows 18.00%, 9.00% and 9.00%. It then
        /// re-reads the GST box to split the amount the same way.
        /// </summary>
        private void loadTaxData()
        {
            lblGSTInidaPercentage.Text = string.Format(" {0:N}%  ",(tax));
            lblGSTInidaCentre.Text = string.Format(" {0:N}%  ", (tax/2));
            lblGSTInidaState.Text = string.Format(" {0:N}%  ", (tax / 2));

            lblGSTInidaPercentageVal.Text = "";
            lblGSTInidaCentreVal.Text = "";
            lblGSTInidaStateVal.Text = "";

            // The GST box holds "{0:N}" text such as "1,234.00"; double.TryParse accepts thousands
            // separators, so the formatted value reads back correctly.
            if (!double.TryParse(txtGSTPercentage.Text.Trim(), out double val))
            {
                lblGSTInidaPercentageVal.Text = "";
                lblGSTInidaCentreVal.Text = "";
                lblGSTInidaStateVal.Text = "";
            }
            else
            {

                lblGSTInidaPercentageVal.Text = string.Format(" {0:N} ", (val));
                // The amount is split equally, so GST 36 shows 18.00 for the centre part and 18.00
                // for the state part.
                lblGSTInidaCentreVal.Text = string.Format(" {0:N} ", (val/2));
                lblGSTInidaStateVal.Text = string.Format(" {0:N} ", (val / 2));
            }

        }

        /// <summary>
        /// Hides the cntMenu element when its close item is tapped.
        /// </summary>
        void TapGestureMenuItemClose_Tapped(object sender, EventArgs e)
        {
            cntMenu.IsVisible = false;
        }
    }
}

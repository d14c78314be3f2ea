/*
 * Filters the typed text down to the characters the selected picker entry allows, then shows the
 * results that a NumberList computes from it. The constructor fills the picker from NumberList and
 * selects its first entry. Every text edit or picker change reruns the filter and then Convert,
 * which passes the text and the selected UnitData to the shared baseList.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using UnitConverterApp.Helper;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.UnitConverter
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConvertNumber : ContentPage
    {
        BaseList baseList;
        ObservableCollection<UnitData> list = new ObservableCollection<UnitData>();
        public ConvertNumber()
        {
            InitializeComponent();
            LoadData();
        }

        void LoadData()
        {
            baseList = new NumberList();
            list = baseList.GetList();
            picker.ItemsSource = list;
            picker.ItemDisplayBinding = new Binding("UnitName");
            // Set only after baseList and ItemsSource are assigned, because the selection handlers
            // read both.
            picker.SelectedIndex = 0;
        }

        void txtValue_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Upper-casing lets lowercase hex letters pass the ID 4 filter, so "ff" becomes "FF".
            var str = txtValue.Text.ToUpper();
            // Each ID keeps only its own allowed characters, and an ID outside 1 to 9 leaves the
            // text as typed.
            switch ((picker.SelectedItem as UnitData).ID)
            {
                case 1:
                    txtValue.Text = new string(str.Where(x => Char.IsDigit(x)).ToArray());
                    break;
                case 2:
                    txtValue.Text = new string(str.Where(x => x == '1' || x == '0').ToArray());
                    break;
                case 3:
                    // For example, "a19 7" becomes "A19 7", and only '1' and '7' survive, giving
                    // "17".
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7').ToArray());
                    break;
                case 4:
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5' || x == '6' || x == '7' || x == '8' || x == '9'|| x == 'A' || x== 'B' || x == 'C' || x == 'D' || x == 'E' || x == 'F').ToArray());
                    break;
                case 5:
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1').ToArray());
                    break;
                case 6:
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1' || x == '2').ToArray());
                    break;
                case 7:
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1' || x == '2' || x == '3').ToArray());
                    break;
                case 8:
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1' || x == '2' || x == '3'|| x == '4').ToArray());
                    break;
                case 9:
                    txtValue.Text = new string(str.Where(x => x == '0' || x == '1' || x == '2' || x == '3' || x == '4' || x == '5').ToArray());
                    break;
            }
            Convert();
        }

        void picker_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // ID 4 is the only filter that admits letters, so only it gets the default keyboard.
            if ((picker.SelectedItem as UnitData).ID == 4)
            {
                txtValue.Keyboard = Keyboard.Default;
            }
            else
			{
                txtValue.Keyboard = Keyboard.Numeric;
            }

		    // Filters the current text again under the new unit and refreshes the results.
		    txtValue_TextChanged(null, null);
        }

		void Convert()
        {
            var unit = (picker.SelectedItem as UnitData);
            var result = baseList.GetValueList(txtValue.Text.Trim(), unit);
            // A null result leaves the previous results on screen.
            if (result != null)
            {
                listview.ItemsSource = result;
            }
        }
        void listview_ItemTapped(System.Object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            listview.SelectedItem = null;
        }
        void txtValue_Unfocused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            // An empty field is reset to "0" when focus leaves it.
            if (string.IsNullOrEmpty(txtValue.Text))
			{
                txtValue.Text = "0";
			}
        }
	}
}

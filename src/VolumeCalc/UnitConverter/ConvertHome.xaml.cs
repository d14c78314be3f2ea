using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using UnitConverterApp.Helper;
using Xamarin.Forms.Xaml;

namespace VolumeCalc.UnitConverter
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConvertHome : ContentPage
    {
        BaseList baseList;
        ObservableCollection<UnitData> list = new ObservableCollection<UnitData>();

        /// <summary>
        /// type is the UnitHome card's ID: 1 Length, 2 Temperature, 3 Area, 4 Volume, 5 Time,
        /// 6 Weight, 8 Computer Data Storage, 9 Angle, 10 Speed, 11 Pressure (7, Number, opens
        /// ConvertNumber instead).
        /// </summary>
        public ConvertHome(int type)
        {
            InitializeComponent();
            LoadData(type);
        }

        void LoadData(int type)
        {
            switch (type)
            {
                case 1:
                    baseList = new LengthList();
                    break;
                case 2:
                    baseList = new TemperatureList();
                    break;
                case 3:
                    baseList = new AreaList();
                    break;
                case 4:
                    baseList = new VolumeList();
                    break;
                case 5:
                    baseList = new TimeList();
                    break;
                case 6:
                    baseList = new WeightList();
                    break;
                case 8:
                    baseList = new StorageList();
                    break;
                case 9:
                    baseList = new AngleList();
                    break;
                case 10:
                    baseList = new SpeedList();
                    break;
                case 11:
                    baseList = new PressureList();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
            list = baseList.GetList();
            picker.ItemsSource = list;
            picker.ItemDisplayBinding = new Binding("UnitName");
            // Set after ItemsSource so the selection exists; this fires SelectedIndexChanged,
            // which converts "0" and fills the list.
            picker.SelectedIndex = 0;
        }

        // No digit filter here: temperatures can be negative and values can have decimals.
        void txtValue_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            Convert();
        }

        void picker_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Convert();
        }

        void Convert()
        {
            var unit = (picker.SelectedItem as UnitData);
            // GetValueList parses the text with double.TryParse and returns null when it fails,
            // so empty or unparsable text leaves the list showing its previous items.
            var result = baseList.GetValueList(txtValue.Text.Trim(), unit);
            if (result != null)
            {
                listview.ItemsSource = result;
            }
        }
        void listview_ItemTapped(System.Object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            // Clears the selection so a tapped row does not stay highlighted.
            listview.SelectedItem = null;
        }
        void txtValue_Unfocused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            // Puts back "0" so the field is never left empty.
            if (string.IsNullOrEmpty(txtValue.Text))
            {
                txtValue.Text = "0";
            }
        }
    }
}

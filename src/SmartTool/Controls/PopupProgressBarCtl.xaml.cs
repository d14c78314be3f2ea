/*
 * A content view whose constructor only loads its XAML layout.
 */
using Xamarin.Forms;

namespace SmartTool.Controls
{
    public partial class PopupProgressBarCtl : ContentView
    {
        public PopupProgressBarCtl()
        {
            InitializeComponent();
        }
    }
}

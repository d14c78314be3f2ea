/*
 * Lets the user pick a plane shape from a menu page. Each tap handler builds a new page for one
 * shape, gives it a title and a white background, and pushes it onto this page's navigation stack.
 * A new page instance is made on every tap, and this page itself holds no state. The handlers are
 * async void, as event handlers must be, so the caller does not wait for the push to finish.
 */
using SmartTool.Controls;
using System;
using VolumeCalc.Area;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.Area {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AreaMenu : ContentPage {
        public AreaMenu() {
            // Builds the controls declared in this page's XAML, so it has to run before anything
            // touches them.
            InitializeComponent();
        }
        private async void CardCtl_ClickEvent(object sender, EventArgs e) {
            // This handler and the next both set the title Triangle, but they open different page
            // types: HomeTriangle here and Triangle1 below.
            await Navigation.PushAsync(new HomeTriangle {
                Title = "Triangle",
                BackgroundColor = Color.White
            });
        }

        private async void CardTriangle_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Triangle1 {
                Title = "Triangle",
                BackgroundColor = Color.White
            });
        }

        private async void CardEqiTriangle_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Triangle2 {
                Title = "Equilateral triangle",
                BackgroundColor = Color.White
            });
        }

        private async void CardSquare_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Square {
                Title = "Square",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlRect_ClickEvent(object sender, EventArgs e) {
            // The name is fully qualified because both Xamarin.Forms and VolumeCalc.Area are
            // imported, and Xamarin.Forms also has a Rectangle type, so a plain Rectangle would be
            // ambiguous.
            await Navigation.PushAsync(new VolumeCalc.Area.Rectangle {
                Title = "Rectangle",
                BackgroundColor = Color.White
            });
        }

        private async void CardParallelogram_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Parallelogram {
                Title = "Parallelogram",
                BackgroundColor = Color.White
            });
        }

        private async void CardTrapezoid_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Trapezoid {
                Title = "Trapezoid ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlCircle_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Circle {
                Title = "Circle ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlellipse_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new ellipse {
                Title = "Ellipse ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlpentagon_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new pentagon {
                Title = "Pentagon ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlHexagon_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new Hexagon {
                Title = "Hexagon ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlSeptagon_ClickEvent(object sender, EventArgs e) {
            // The page type Setagona is shown under the title Heptagon, so the handler name, the
            // class name and the title all differ.
            await Navigation.PushAsync(new Setagona {
                Title = "Heptagon ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlOctagon_ClickEvent(object sender, EventArgs e) {
            await Navigation.PushAsync(new octagon {
                Title = "Octagon ",
                BackgroundColor = Color.White
            });
        }

        private async void CardRing_ClickEvent(object sender, EventArgs e) {
            // The DoNut page is shown under the title Ring.
            await Navigation.PushAsync(new DoNut {
                Title = "Ring ",
                BackgroundColor = Color.White
            });
        }

        private async void CardCtlCircleSector_ClickEvent(object sender, EventArgs e) {
            // As in every handler, Title and BackgroundColor are set in the object initializer, so
            // both are in place before PushAsync shows the page.
            await Navigation.PushAsync(new CircleSegment {
                Title = "Circle Sector",
                BackgroundColor = Color.White
            });
        }
    }
}

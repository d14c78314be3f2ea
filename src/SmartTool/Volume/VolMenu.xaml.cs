/*
 * Shows a menu of volume shapes and, when a card or tap gesture raises its event, pushes a new
 * calculator page for that shape onto the navigation stack. Each handler builds a fresh page and
 * sets its title in code, so the menu and the pages share no state, and a page opened twice starts
 * empty both times. All pushes go through the inherited Navigation property, so the menu has to be
 * shown inside a NavigationPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;   


namespace SmartTool.Volume
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    
    
    public partial class VolMenu : ContentPage
    {
        public VolMenu()
        {
            // Loads the compiled XAML. The controls and event hookups the handlers below depend on
            // exist only after this call.
            InitializeComponent();
        }



        /// <summary>
        /// This handler opens the same cylinder page as the Cylinder card, but it leaves
        /// BackgroundColor unset, so the page keeps its own default instead of white.
        /// </summary>
        private async void TapGestureUpdateProfile_Tapped(object sender, EventArgs e)
        {
            // Awaiting lets the push animation finish on the UI thread. As an async void handler,
            // any exception from the push goes to the synchronization context rather than back to
            // a caller.
            await Navigation.PushAsync(new VolumeCalc.AppPages.cylinder { Title = "Cylinder" });
        }

        //Cylinder
        private async void CardCtl_ClickEvent(object sender, EventArgs e)
        {
            // The object initializer sets Title and BackgroundColor after the page's constructor
            // runs. Values set in code therefore override any set by the page's own XAML.
            await Navigation.PushAsync(new VolumeCalc.AppPages.cylinder { Title = "Cylinder", BackgroundColor=Color.White });
        }

//Barrel
        private async void CardCtlBarrel_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.Barrel { Title = "Barrel", BackgroundColor = Color.White });
        }

//Hollow Cylinder
        private async void CardCylinderHollow_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.cylinderHollow { Title = "Hollow Cylinder", BackgroundColor = Color.White });
        }

//Partial filled cylinder
        private async void CardCtlcylinder1_ClickEvent(object sender, EventArgs e)
        {
            // The menu labels this shape "Partial filled Cylinder", while the page class is
            // cylinderH. The label comes only from this Title.
            await Navigation.PushAsync(new VolumeCalc.AppPages.cylinderH { Title = "Partial filled Cylinder", BackgroundColor = Color.White });
        }

//Cone  
        private async void CardCtlCone_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.Cone { Title = "Cone", BackgroundColor = Color.White });
        }

//Truncated cone
        private async void CardCtlConeTruncated_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.ConeTruncated { Title = "Truncated cone", BackgroundColor = Color.White });
        }

//Cube - exact same x,y,z
        private async void CardCtlCubeExact_ClickEvent(object sender, EventArgs e)
        {
            // This card shows a cube with equal sides. The next handler opens the separate
            // rectangular cube page.
            await Navigation.PushAsync(new VolumeCalc.AppPages.cubeExact { Title = "Cube", BackgroundColor = Color.White });
        }

//Rectangle cube
        private async void CardCtlCube_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.cube { Title = "Rectangle Cube", BackgroundColor = Color.White });
        }

//Pyramid square
        private async void CardCtlPyramid_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.pyramid { Title = "Square Pyramid", BackgroundColor = Color.White });
        }

//Rectangle pyramid
        private async void CardCtlPyramidRect_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.pyramidRect { Title = "Rectangle Pyramid", BackgroundColor = Color.White });
        }

//Prism
        private async void CardCtlPrism_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.prism { Title = "Prism", BackgroundColor = Color.White });
        }

//Sphere 
        private async void CardCtlSphere_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.Sphere { Title = "Sphere", BackgroundColor = Color.White });
        }

//Spher - cap
        private async void CardCtlSphereCap_ClickEvent(object sender, EventArgs e)
        {
            // The handlers for cap, segment and slice each open a different sphere page class,
            // even though their titles share the "Spherical" prefix.
            await Navigation.PushAsync(new VolumeCalc.AppPages.SphereCap { Title = "Spherical Cap", BackgroundColor = Color.White });
        }

//Spher - segment
        private async void CardCtlSphereSeg_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.SphereSegment { Title = "Spherical segment", BackgroundColor = Color.White });
        }

//Sphere - slice
        private async void CardCtlSphereSlice_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.SphereSlice { Title = "Spherical slice", BackgroundColor = Color.White });
        }

//Ellipsoid
        private async void CardCtlEllipsoid_ClickEvent(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new VolumeCalc.AppPages.Ellipsoid { Title = "Ellipsoid", BackgroundColor = Color.White });
        }

        
//FrustumPyramid
        private async void CardCtlfrustumpyramid_ClickEvent(object sender, EventArgs e)
        {
            // Nothing blocks repeated taps. A second tap before the first push completes pushes a
            // second frustum page on top.
            await Navigation.PushAsync(new VolumeCalc.AppPages.pyramidfrustum { Title = "Frustum Pyramid", BackgroundColor = Color.White });
        }

        
//Torus
        private async void CardCtlTorus_ClickEvent(object sender, EventArgs e)
        {
            // Torus is the last entry, and it follows the same pattern: a new page, a title and a
            // white background.
            await Navigation.PushAsync(new VolumeCalc.AppPages.torus { Title = "Torus", BackgroundColor = Color.White });
        }
        

    }
}

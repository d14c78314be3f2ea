/*
 * Serves as a menu of triangle calculators: each click handler creates a new calculator page with
 * a title and a white background and pushes it onto the page's navigation stack, and the page
 * keeps no state of its own.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using SmartTool.Controls;
namespace VolumeCalc.Area {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeTriangle : ContentPage {
        
        public HomeTriangle()
        {
            // Builds the controls declared in the page's XAML and must run before the page is
            // shown.
            InitializeComponent();
        }

        private async void CardCtl_ClickEvent(object sender, System.EventArgs e)
        {
            // Each click builds a fresh page, so no input carries over between visits.
            await Navigation.PushAsync(new Triangle() { Title = "Triangle", BackgroundColor = Color.White });
        }

        private async void CardTriangle_ClickEvent(object sender, System.EventArgs e)
        {
            // This page gets the same "Triangle" title as the one above, so only its type tells
            // the two apart.
            await Navigation.PushAsync(new Triangle1() { Title = "Triangle", BackgroundColor = Color.White });
        }

        private async void CardEqiTriangle_ClickEvent(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new Triangle2() { Title = "Equilateral triangle", BackgroundColor = Color.White });
        }

        private async void CardEqiTriangleIsosceles_ClickEvent(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new TriangleIsosceles() { Title = "Isosceles Triangle", BackgroundColor = Color.White });
        }

        private async void CardEqiTriangleRight_ClickEvent(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new TriangleRightAngle() { Title = "Right Angle Triangle", BackgroundColor = Color.White });
        }
    }
}

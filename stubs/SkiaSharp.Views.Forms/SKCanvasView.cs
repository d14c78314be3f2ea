// Stand-in for SkiaSharp.Views.Forms, which is not served: a Xamarin.Forms view that paints at once into a
// real SkiaSharp raster surface of its laid-out size in pixels. The served SkiaSharp does the drawing.
using System;
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>The size in pixels of the surface last painted.</summary>
        public SKSize CanvasSize { get; private set; }

        /// <summary>Paints now when the view has a size; without one it paints nothing.</summary>
        public void InvalidateSurface()
        {
            double scale = Device.Info?.ScalingFactor ?? 1;
            int width = (int)Math.Round(Width * scale);
            int height = (int)Math.Round(Height * scale);
            if (width <= 0 || height <= 0)
                return;

            var info = new SKImageInfo(width, height);
            using (SKSurface surface = SKSurface.Create(info))
            {
                CanvasSize = new SKSize(width, height);
                PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }
}

// Stand-in for HelixToolkit.Wpf's BitmapExporter: renders a laid-out Viewport3D over a background
// brush into a PNG image written to a stream.
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace HelixToolkit.Wpf
{
    public class BitmapExporter
    {
        public Brush Background { get; set; }

        /// <summary>
        /// The viewport is rendered this many times larger and then scaled down to its own size.
        /// </summary>
        public int OversamplingMultiplier { get; set; } = 1;

        public void Export(Viewport3D viewport, Stream stream)
        {
            int m = OversamplingMultiplier;
            double width = viewport.ActualWidth, height = viewport.ActualHeight;
            var bitmap = new RenderTargetBitmap((int)(width * m), (int)(height * m), 96 * m, 96 * m, PixelFormats.Pbgra32);
            if (Background != null)
            {
                var background = new DrawingVisual();
                using (DrawingContext dc = background.RenderOpen())
                    dc.DrawRectangle(Background, null, new Rect(0, 0, width, height));
                bitmap.Render(background);
            }
            bitmap.Render(viewport);
            BitmapSource image = m == 1 ? (BitmapSource)bitmap : new TransformedBitmap(bitmap, new ScaleTransform(1.0 / m, 1.0 / m));
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            encoder.Save(stream);
        }
    }
}

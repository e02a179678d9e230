// Stand-in for the image calls of System.Windows.Forms.Clipboard that ElveTor makes (ContainsImage,
// GetImage); compiled into ElveTor only when not building on Windows (see ElveTor.csproj). Mono's X11
// clipboard does not hand a Bitmap back, so the image is also read from the "PNG" format (PNG bytes),
// which Mono does carry and which the CAD host stand-in puts beside the Bitmap. Inside namespace ElveTor
// this class is found before the Clipboard of the using directive.
using System.Drawing;
using System.IO;

namespace ElveTor
{
    internal static class Clipboard
    {
        public static bool ContainsImage() =>
            System.Windows.Forms.Clipboard.ContainsImage() || System.Windows.Forms.Clipboard.ContainsData("PNG");

        public static Image GetImage()
        {
            var lImage = System.Windows.Forms.Clipboard.GetImage();
            if (lImage == null && System.Windows.Forms.Clipboard.GetData("PNG") is Stream lPng)
                lImage = Image.FromStream(lPng);
            return lImage;
        }
    }
}

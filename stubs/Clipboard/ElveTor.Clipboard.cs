// Stand-in for the Windows clipboard's picture that 009 ElveTor reads (System.Windows.Forms.Clipboard
// ContainsImage/GetImage) after the CAD program copied its graphics area (RunCommand 604); compiled into
// ElveTor only when not building on Windows (see ElveTor.csproj). Mono's X11 clipboard lists a Bitmap but
// cannot hand it back (GetImage gives null); a picture travels on X11 as "image/png", which this reads.
// Inside namespace ElveTor.Utils this class is found before the Clipboard of the using directive.
using System.Drawing;
using System.IO;

namespace ElveTor.Utils
{
    internal static class Clipboard
    {
        public static bool ContainsImage()
        {
            return System.Windows.Forms.Clipboard.ContainsData("image/png") || System.Windows.Forms.Clipboard.ContainsImage();
        }

        public static Image GetImage()
        {
            Stream lPng = System.Windows.Forms.Clipboard.GetData("image/png") as Stream;
            return lPng == null ? System.Windows.Forms.Clipboard.GetImage() : Image.FromStream(lPng);
        }
    }
}

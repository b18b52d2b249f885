/*
 * Exposes the two logo bitmaps from the project resources as BitmapSource values, calling the
 * conversion on every read.
 */
using System.Windows.Media.Imaging;

namespace CORE.Library.Imaging
{
    public class Resources
    {
        public static BitmapSource CORELogoHorizontal { get { return Transform.GetSourceFromBitmap(Library.Properties.Resources.CORE_logo_horizontal); } }

        public static BitmapSource CORELogoSquare { get { return Transform.GetSourceFromBitmap(Library.Properties.Resources.CORE_logo_square); } }
    }
}

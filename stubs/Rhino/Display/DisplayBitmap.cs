// Stand-in for the Rhino host's display bitmap (Rhino.Display.DisplayBitmap): keeps the bitmap.
using System.Drawing;

namespace Rhino.Display
{
    public class DisplayBitmap
    {
        public DisplayBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; }
    }
}

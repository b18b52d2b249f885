// Stand-in for the Rhino host's display bitmap (Rhino.Display.DisplayBitmap): keeps the bitmap and
// counts the display bitmaps not yet disposed.
using System;
using System.Drawing;

namespace Rhino.Display
{
    public class DisplayBitmap : IDisposable
    {
        private bool disposed;

        public DisplayBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
            Undisposed++;
        }

        internal Bitmap Bitmap { get; }

        /// <summary>How many display bitmaps have been made and not disposed.</summary>
        public static int Undisposed { get; private set; }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                Undisposed--;
            }
        }
    }
}

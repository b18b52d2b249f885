/*
 * Captures every monitor into a single image file.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CORE.Library.UI {
    public class Screen {
        public static void GetScreenShot(string filename) {
            if (File.Exists(filename)) {
                File.Delete(filename);
            }
            // The image is as wide as all the screen widths added together and as tall as the
            // tallest screen; for example, 1920x1080 plus 1280x1024 gives 3200x1080.
            int height = 0;
            int width = 0;
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens) {
                if (screen.Bounds.Height > height) { 
                    height = screen.Bounds.Height;
                }
                width += screen.Bounds.Width;
            }

            using (Bitmap bmp = new Bitmap(width, height)) {
                using (var g = System.Drawing.Graphics.FromImage(bmp)) {
                    int step = 0;
                    foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens) {
                        // Screens are placed left to right in AllScreens order along the top edge,
                        // whatever their desktop positions are, so a shorter screen leaves the
                        // rows below it unpainted.
                        g.CopyFromScreen(screen.Bounds.X, screen.Bounds.Y, step, 0, screen.Bounds.Size, CopyPixelOperation.SourceCopy);
                        step += screen.Bounds.Width;
                    }
                }
                bmp.Save(filename);
            }
        }
    }
}

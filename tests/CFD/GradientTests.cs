/*
 * Renders legend bitmaps from two gradients and samples chosen pixels. A horizontal bar from the
 * default gradient blends from blue at the left through lime to red at the right. The distress
 * gradient drawn vertically fills solid colour bands, with the first colour at the top.
 */
using System.Drawing;
using System.Linq;
using CORE.CFD.Kernel.Colour;
using Xunit;

namespace CORE.Tests.CFD
{
    public class GradientTests
    {
        /// <summary>
        /// Reads the pixel at each consecutive (x, y) pair as an ARGB integer, so 0,0,25,5 yields
        /// two values; because of the integer division, an odd trailing number is ignored.
        /// </summary>
        private static int[] Argb(Bitmap bmp, params int[] xy)
        {
            int[] argb = new int[xy.Length / 2];
            for (int i = 0; i < argb.Length; i++)
            {
                argb[i] = bmp.GetPixel(xy[2 * i], xy[2 * i + 1]).ToArgb();
            }
            return argb;
        }

        [Fact]
        public void HorizontalBarBlendsFromMinimumAtLeftAndVerticalCategoriesStepDownFromTheTop()
        {
            Bitmap bar = Gradient.Default().GenerateLegendBMP(501, 20, true);
            Assert.Equal(new Size(501, 20), bar.Size);
            // Samples at x 0, 250 and 500 pin blue, lime and red to the start, middle and end of
            // the 501-pixel bar, and the two rows sampled at x 0 agree, so colour varies only
            // along x; x 25 already shows a blend off pure blue.
            Assert.Equal(new[] { Color.Blue, Color.Blue, Color.Lime, Color.Red, Color.FromArgb(0, 51, 255) }.Select(c => c.ToArgb()),
                Argb(bar, 0, 0, 0, 19, 250, 10, 500, 19, 25, 5));

            Bitmap categories = Gradient.Distress().GenerateLegendBMP(25, 166, false);
            Assert.Equal(new Size(25, 166), categories.Size);
            // The pixel pairs straddle rows 40/42 and 122/124, so the bands change colour between
            // those rows; sampling at x 0 and x 24 shows each band spans the full width.
            Assert.Equal(new[] { Color.Lime, Color.Lime, Color.Orange, Color.Orange, Color.Red, Color.Red }.Select(c => c.ToArgb()),
                Argb(categories, 0, 0, 24, 40, 0, 42, 24, 122, 0, 124, 24, 165));
        }
    }
}

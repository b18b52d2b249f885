using System;
using System.Collections.Generic;
using System.Drawing;

namespace CORE.CFD.Kernel.Colour
{
    /// <summary>
    /// Colour scale of the result previews: evenly spaced colour stops from the minimum (position
    /// 0) to the maximum (position 1), blended between stops, or one flat colour per category.
    /// </summary>
    public class Gradient
    {
        private readonly List<Color> stops;
        private readonly bool categories;

        private Gradient(bool categories, params Color[] stops)
        {
            this.categories = categories;
            this.stops = new List<Color>(stops);
        }

        #region Scales
        /// <summary>
        /// The scale of every numeric result: blue, cyan, green, yellow, red.
        /// </summary>
        public static Gradient Default()
        {
            return new Gradient(false, Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red);
        }

        /// <summary>
        /// The Lawson LDDC distress and safety categories: A acceptable (green), B unsafe for frail
        /// people (orange), C unsafe for all (red).
        /// </summary>
        public static Gradient Distress()
        {
            return new Gradient(true, Color.Lime, Color.Orange, Color.Red);
        }
        #endregion

        /// <summary>
        /// A legend bar of exactly width x height pixels. Horizontal: the minimum at the left edge
        /// and the maximum at the right. Otherwise vertical: position 0 (category 0) at the top
        /// edge and the last at the bottom.
        /// </summary>
        public Bitmap GenerateLegendBMP(int width, int height, bool horizontal)
        {
            Bitmap bmp = new Bitmap(width, height);
            int length = horizontal ? width : height;
            int across = horizontal ? height : width;
            for (int i = 0; i < length; i++)
            {
                Color colour = ColourAt(length > 1 ? (double)i / (length - 1) : 0);
                for (int j = 0; j < across; j++)
                {
                    if (horizontal)
                    {
                        bmp.SetPixel(i, j, colour);
                    }
                    else
                    {
                        bmp.SetPixel(j, i, colour);
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// The colour at relative position t (0 to 1): categories take the nearest stop, so
        /// category i of n sits at i / (n - 1).
        /// </summary>
        private Color ColourAt(double t)
        {
            double s = t * (stops.Count - 1);
            if (categories)
            {
                return stops[(int)Math.Round(s)];
            }
            int i = Math.Min((int)s, stops.Count - 2);
            double f = s - i;
            Color a = stops[i];
            Color b = stops[i + 1];
            return Color.FromArgb(
                (int)Math.Round(a.R + f * (b.R - a.R)),
                (int)Math.Round(a.G + f * (b.G - a.G)),
                (int)Math.Round(a.B + f * (b.B - a.B)));
        }
    }
}

/*
 * Converts between the core Color and System.Drawing.Color channel for channel, alpha included,
 * and wraps the converted color in a System.Drawing SolidBrush for filling shapes.
 */
using SCOLOR = System.Drawing.Color;
using SBRUSH = System.Drawing.SolidBrush;

namespace CORE.Library.Graphics
{
    public static class DrawingColor
    {
        public static Color ToCoreColor(this SCOLOR color)
        {
            return new Color(color.A, color.R, color.G, color.B);
        }
        public static SCOLOR ToDrawingColor(this Color color)
        {
            return SCOLOR.FromArgb(color.A, color.R, color.G, color.B);
        }
        public static SBRUSH ToDrawingBrush(this Color color)
        {
            return new SBRUSH(color.ToDrawingColor());
        }
    }
}

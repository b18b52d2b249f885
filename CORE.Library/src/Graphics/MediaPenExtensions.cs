/*
 * Converts a Stroke into the WPF pieces a pen needs: brush, line join, line cap and dash array. It
 * also turns a Stroke or Border into a Thickness.
 */
using System.Linq;
using PCAP = System.Windows.Media.PenLineCap;
using PDoubleCollection = System.Windows.Media.DoubleCollection;
using PLIJN = System.Windows.Media.PenLineJoin;
using SBCOLOR = System.Windows.Media.SolidColorBrush;

namespace CORE.Library.Graphics
{
    public static class MediaStroke
    {
        public static SBCOLOR ToMediaBrush(this Stroke stroke) { return new SBCOLOR(stroke.Color.ToMediaColor()); }
        /// <summary>
        /// Mapped by name: StrokeCorners onto PenLineJoin and StrokeCaps onto PenLineCap.
        /// </summary>
        public static PLIJN ToMediaCorner(this Stroke stroke) { return (PLIJN)System.Enum.Parse(typeof(PLIJN), stroke.StrokeCorner.ToString()); }
        /// <summary>
        /// Enum.Parse throws ArgumentException when the core cap name has no same-named PenLineCap
        /// member.
        /// </summary>
        public static PCAP ToMediaCap(this Stroke stroke) { return (PCAP)System.Enum.Parse(typeof(PCAP), stroke.StrokeCap.ToString()); }
        /// <summary>
        /// The default pattern [0] becomes a one-element dash array.
        /// </summary>
        public static PDoubleCollection ToMediaPattern(this Stroke stroke) { return new PDoubleCollection(stroke.Pattern.ToArray()); }
    }

    public static class WindowsStroke
    {

        public static System.Windows.Thickness ToWindowsThickness(this Stroke stroke) { return new System.Windows.Thickness(stroke.Weight); }
        /// <summary>
        /// Thickness takes left, top, right and bottom in that order, so each side's weight lands
        /// on its own edge; side margins and padding are not used.
        /// </summary>
        public static System.Windows.Thickness ToWindowsThickness(this Border border) { return new System.Windows.Thickness(border.Left.Weight, border.Top.Weight, border.Right.Weight, border.Bottom.Weight); }
    }
}

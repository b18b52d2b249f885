/*
 * Converts core colors to WPF colors and solid brushes, and back again. The byte casts keep their
 * values because the core setters clamp channels into 0..255.
 */
using SWCOLOR = System.Windows.Media.Color;
using SWBRUSH = System.Windows.Media.SolidColorBrush;
using SWCOLORSET = System.Windows.Media.Colors;
using System.Windows.Media;
using System;

namespace CORE.Library.Graphics {
    public static class MediaColor {

        /// <summary>
        /// Not an extension method, so it is called as MediaColor.ToCoreColor(color).
        /// </summary>
        public static Color ToCoreColor(System.Windows.Media.Color color) {
            return new Color(color.A, color.R, color.G, color.B);
        }
        public static SWCOLOR ToMediaColor(this Color color) { return SWCOLOR.FromArgb((byte)color.A, (byte)color.R, (byte)color.G, (byte)color.B); }
        public static SWBRUSH ToMediaBrush(this Color color) { return new SWBRUSH(color.ToMediaColor()); }
    }
    public static class NullableMediaColor {
        /// <summary>
        /// Wraps the color in a Nullable that always has a value.
        /// </summary>
        public static Nullable<SWCOLOR> ToNullableMediaColor(this Color color) { return SWCOLOR.FromArgb((byte)color.A, (byte)color.R, (byte)color.G, (byte)color.B); }
    }
}

/*
 * Maps the core Font onto WPF text types: font family, brush, typeface, alignments, decorations,
 * weight and style. The typeface is assembled from the family, italic and bold helpers here, with
 * stretch fixed at Normal.
 */
using SWFONTFAMILY = System.Windows.Media.FontFamily;
using SWBRUSH = System.Windows.Media.SolidColorBrush;
using SWTYPEFACE = System.Windows.Media.Typeface;
using System.Windows;

namespace CORE.Library.Graphics {
    public static class MediaFont {
        public static SWFONTFAMILY ToMediaFontFamily(this Font font) { return new SWFONTFAMILY(font.Family); }
        /// <summary>
        /// The brush uses the font's own Color.
        /// </summary>
        public static SWBRUSH ToMediaBrush(this Font font) { return new SWBRUSH(font.Color.ToMediaColor()); }
        public static SWTYPEFACE GetTypeFace(this Font font) { return new SWTYPEFACE(font.ToMediaFontFamily(), font.GetWindowsItalic(), font.GetWindowsBold(), FontStretches.Normal); }
    }
    public static class WindowFont {
        /// <summary>
        /// Horizontal alignment maps by name, Justify onto Stretch; the other casts map by
        /// underlying number. Horizontal and text alignment read the same core value.
        /// </summary>
        public static HorizontalAlignment GetWindowsHorizontalAlign(this Font font) { return font.HorizontalAlignment == Enums.HorizontalAlignments.Justify ? HorizontalAlignment.Stretch : (HorizontalAlignment)System.Enum.Parse(typeof(HorizontalAlignment), font.HorizontalAlignment.ToString()); }
        /// <summary>
        /// Cast by underlying number, so the core vertical enum must line up with WPF's numbering.
        /// </summary>
        public static VerticalAlignment GetWindowsVerticalAlign(this Font font) { return (VerticalAlignment)font.VerticalAlignment; }
        public static TextAlignment GetWindowsTextAlign(this Font font) { return (TextAlignment)font.HorizontalAlignment; }
        /// <summary>
        /// Each set flag adds one decoration, so several can combine; with none set the collection
        /// is empty.
        /// </summary>
        public static TextDecorationCollection GetWindowsStyle(this Font font) {
            TextDecorationCollection decorations = new TextDecorationCollection();
            if (font.IsUnderlined) decorations.Add(TextDecorations.Underline);
            if (font.IsBaselined) decorations.Add(TextDecorations.Baseline);
            if (font.IsOverlined) decorations.Add(TextDecorations.OverLine);
            if (font.IsStrikethrough) decorations.Add(TextDecorations.Strikethrough);
            return decorations;
        }
        /// <summary>
        /// Produces only Bold or Normal, never an intermediate weight.
        /// </summary>
        public static FontWeight GetWindowsBold(this Font font) { return font.IsBold ? FontWeights.Bold : FontWeights.Normal; }
        public static FontStyle GetWindowsItalic(this Font font) { return font.IsItalic ? FontStyles.Italic : FontStyles.Normal; }
    }
}

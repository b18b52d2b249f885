/*
 * Builds System.Drawing fonts and alignment values from the core Font. Each style flag maps to one
 * FontStyle bit or to Regular, which is zero, and the bits are ORed together.
 */
using SFONT = System.Drawing.Font;
using SFONTSTYLE = System.Drawing.FontStyle;

namespace CORE.Library.Graphics
{
    public static class DrawingFont
    {
        public static SFONT ToDrawingFont(this Font font)
        {
            // Bold and underline set yields Bold | Underline; with no flags set every helper
            // returns Regular, so the font is plain. Size is narrowed to float.
            return new SFONT(font.Family, (float)font.Size, BoldStyle(font.IsBold) | ItalicStyle(font.IsItalic) | UnderlineStyle(font.IsUnderlined) | StrikeoutStyle(font.IsStrikethrough));
        }
        /// <summary>
        /// Both alignments are cast by underlying number, so the core enums must line up
        /// numerically with the target ones.
        /// </summary>
        public static System.Windows.Forms.HorizontalAlignment GetDrawingHorizontalAlign(this Font font) { return (System.Windows.Forms.HorizontalAlignment)font.HorizontalAlignment; }
        public static int GetDrawingVerticalAlign(this Font font) { return (int)font.VerticalAlignment; }

        private static SFONTSTYLE BoldStyle(bool bln) { return bln ? SFONTSTYLE.Bold : SFONTSTYLE.Regular; }
        private static SFONTSTYLE ItalicStyle(bool bln) { return bln ? SFONTSTYLE.Italic : SFONTSTYLE.Regular; }
        private static SFONTSTYLE UnderlineStyle(bool bln) { return bln ? SFONTSTYLE.Underline : SFONTSTYLE.Regular; }
        private static SFONTSTYLE StrikeoutStyle(bool bln) { return bln ? SFONTSTYLE.Strikeout : SFONTSTYLE.Regular; }
    }
}

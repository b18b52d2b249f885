/*
 * Checks the conversions from the library's colours, fills and fonts to System.Drawing and Windows
 * Forms types, and the colour conversion back.
 */
using CORE.Library.Graphics;
using Xunit;
using SD = System.Drawing;

namespace CORE.Tests.Graphics
{
    public class DrawingConversionTests
    {
        [Fact]
        public void CoreStylesBecomeSystemDrawingColoursBrushesAndFonts()
        {
            var color = new Color(128, 10, 20, 30);
            // The four-argument Color keeps ARGB order, matching SD.Color.FromArgb.
            Assert.Equal(SD.Color.FromArgb(128, 10, 20, 30), color.ToDrawingColor());
            Assert.Equal(color.ToArgbIntArray(), SD.Color.FromArgb(128, 10, 20, 30).ToCoreColor().ToArgbIntArray());
            Assert.Equal(SD.Color.FromArgb(128, 10, 20, 30), ((SD.SolidBrush)color.ToDrawingBrush()).Color);
            // A gradient fill converts to a solid brush of its Background colour.
            Assert.Equal(SD.Color.FromArgb(128, 10, 20, 30), ((SD.SolidBrush)new FillGradient(new GradientLinear()) { Background = color }.ToDrawingBrush()).Color);

            // The two true flags come out as Bold and Underline, and the font is disposed after
            // use.
            using (var font = new Font("Arial", 14, color, Enums.Justifications.MiddleRight, true, false, true).ToDrawingFont())
            {
                Assert.Equal(SD.FontStyle.Bold | SD.FontStyle.Underline, font.Style);
                Assert.Equal(14f, font.Size);
            }
        }

        [Fact]
        public void AlignmentsMapOntoWindowsFormsByMeaning()
        {
            var font = new Font("Arial", 10, ColorSet.Black, Enums.Justifications.MiddleCenter);
            Assert.Equal(System.Windows.Forms.HorizontalAlignment.Center, font.GetDrawingHorizontalAlign());
            // Middle vertical alignment maps to 1.
            Assert.Equal(1, font.GetDrawingVerticalAlign());
            font.SetHorizontalAlignment(Enums.HorizontalAlignments.Right);
            Assert.Equal(System.Windows.Forms.HorizontalAlignment.Right, font.GetDrawingHorizontalAlign());
        }
    }
}

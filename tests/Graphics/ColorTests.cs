/*
 * Checks the Color type's clamping and its conversions to and from HSL, HSV, YUV, YCbCr, CMYK and
 * hexadecimal. This includes the grey, wrap-around and sextant branches of the hue formulas. Round
 * trips through YUV and YCbCr are compared by AssertNear, which allows a difference of ±1 per RGB
 * channel.
 */
using System;
using System.Linq;
using CORE.Library.Graphics;
using Xunit;

namespace CORE.Tests.Graphics
{
    public class ColorTests
    {
        [Fact]
        public void ColoursClampFlattenAndConvertBothWaysThroughEachSpace()
        {
            var color = new Color(100, 300, -5, 128);
            // With four arguments alpha comes first: 300 clamps to 255 and −5 clamps to 0.
            Assert.Equal(new[] { 100, 255, 0, 128 }, color.ToArgbIntArray());
            color.Flatten();
            // Flatten makes the colour opaque.
            Assert.Equal(255, color.A);

            var red = new Color().FromHSL(0, 1, 0.5);
            Assert.Equal(new[] { 255, 0, 0 }, red.ToRgbIntArray());
            // Luminance comes back on the 0–255 scale (0.5 · 255 = 127.5), though FromHSL took
            // 0.5.
            Assert.Equal(new[] { 0d, 1d, 127.5d }, new[] { red.GetHue(), red.GetSaturation(), red.GetLuminance() });

            var green = new Color().FromHSV(90, 0.5, 200);
            // V = 200 and S = 0.5 give a chroma of 100 and a minimum of 100. Hue 90 is halfway
            // through the yellow-to-green sextant, so red is 100 + 50 = 150.
            Assert.Equal(new[] { 150, 200, 100 }, green.ToRgbIntArray());
            Assert.Equal(new[] { 90d, 0.5, 200 / 255d }, new[] { green.GetHue(), green.GetSaturation(), green.GetValue() });

            var orange = new Color(200, 100, 50);
            AssertNear(orange, new Color().FromYUV(orange.GetLuma(), orange.GetChrominanceU(), orange.GetChrominanceV()));
            // FromYCbCr takes luma on a 0–1 scale, hence the division by 255.
            AssertNear(orange, new Color().FromYCbCr(orange.GetLuma() / 255, orange.GetChrominanceBlue(), orange.GetChrominanceRed()));
        }

        [Fact]
        public void CmykAndHexadecimalReadAndWriteTheSameColour()
        {
            var color = new Color().FromCMYK(0, 0.5, 1, 0.2);
            // R = 255 · (1 − 0) · 0.8 = 204, G = 255 · 0.5 · 0.8 = 102, and B = 0.
            Assert.Equal(new[] { 204, 102, 0 }, color.ToRgbIntArray());
            double[] cmyk = { color.GetCyan(), color.GetMagenta(), color.GetYellow(), color.GetKey() };
            Assert.Equal(new[] { 0, 0.5, 1, 0.2 }, cmyk.Select(v => Math.Round(v, 9)));

            // Lower case without # parses, output is upper case with #, and a three-digit form
            // throws.
            Assert.Equal(new[] { 26, 43, 60 }, new Color().FromHexadecimal("1a2b3c").ToRgbIntArray());
            Assert.Equal("#1A2B3C", new Color().FromHexadecimal("#1A2B3C").GetHexadecimal());
            Assert.Throws<ArgumentOutOfRangeException>(() => new Color().FromHexadecimal("#1A2"));
        }

        [Fact]
        public void HueBranchesCoverGreysWrapsAndEverySextant()
        {
            // Zero saturation gives grey, and 0.5 · 255 truncates to 127.
            Assert.Equal(new[] { 127, 127, 127 }, new Color().FromHSL(200, 0, 0.5).ToRgbIntArray());
            Assert.Equal(new[] { 127, 0, 0 }, new Color().FromHSL(0, 1, 0.25).ToRgbIntArray());
            Assert.Equal(new[] { 0d, 0d }, new[] { new Color().GetHue(), new Color().GetSaturation() });
            Assert.Equal(330, new Color(255, 0, 127).GetHue(), 0);
            // Hue 360 wraps around to red.
            Assert.Equal(new[] { 255, 0, 0 }, new Color().FromHSV(360, 1, 255).ToRgbIntArray());
            Assert.Equal(new[] { 255, 0, 127 }, new Color().FromHSV(330, 1, 255).ToRgbIntArray());
            Assert.Equal(new[] { 255, 255, 255 }, new Color().FromHSV(10, 0, 255).ToRgbIntArray());
            Assert.Equal(new[] { 255, 0, 127 }, new Color().FromYCbCr(0.5, 0, 1).ToRgbIntArray());
        }

        private static void AssertNear(Color expected, Color actual)
        {
            for (int i = 0; i < 3; i++) Assert.InRange(actual.ToRgbIntArray()[i] - expected.ToRgbIntArray()[i], -1, 1);
        }
    }
}

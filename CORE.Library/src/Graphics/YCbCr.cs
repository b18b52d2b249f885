/*
 * FromYCbCr ignores the color it extends and mixes Y, Cb and Cr into red, green and blue. Each mix
 * is clamped to 0 to 1 before scaling by 255, so out-of-range mixes saturate instead of
 * overflowing. The two getters compute Cb and Cr from channels divided by 255.
 */
using System;
using System.Linq;

namespace CORE.Library.Graphics {
  [Serializable()]
  public static class YCbCr {
      public static Color FromYCbCr(this Color color, double Y, double Cb, double Cr) {
          // E.g. Y 0.5 with Cr 0.5 gives 0.5 + 0.7011 = 1.2011, clamped to 1, so red is 255.
          var red = (int)(255 * Math.Max(0, Math.Min(1, (float)(Y + 0f * Cb + 1.4022 * Cr))));
          var green = (int)(255 * Math.Max(0, Math.Min(1, (float)(Y - 0.3456 * Cb - 0.7145 * Cr))));
          var blue = (int)(255 * Math.Max(0, Math.Min(1, (float)(Y + 1.7710 * Cb + 0f * Cr))));
          return new Color(red, green, blue);
      }

      public static double GetChrominanceBlue(this Color color) {
          return -0.1687 * (color.R / 255.0) - 0.3313 * (color.G / 255.0) + 0.5000 * (color.B / 255.0);
      }

      public static double GetChrominanceRed(this Color color) {
          return (float)(0.5000 * (color.R / 255.0) - 0.4184 * (color.G / 255.0) - 0.0816 * (color.B / 255.0));
      }
  }
}

/*
 * Works in channel-scale values: GetLuma weights R, G and B, and the U and V getters add 128 so
 * zero chroma sits at 128. FromYUV removes that offset before mixing and truncates each channel to
 * int without clamping.
 */
using System;

namespace CORE.Library.Graphics {
  [Serializable()]
  public static class YUV {
      public static Color FromYUV(this Color color, double y, double u, double v) {
          // E.g. y 100 with v 228 gives 100 + 140.75, truncated to red 240.
          var red = (int)(y + 1.4075 * (v - 128));
          var green = (int)(y - 0.3455 * (u - 128) - 0.7169 * (v - 128));
          var blue = (int)(y + 1.7790 * (u - 128));
          return new Color(red, green, blue);
      }

      public static double GetLuma(this Color color) {
          return (color.R) * 0.299 + (color.G) * 0.587 + (color.B) * 0.114;
      }


      public static double GetChrominanceU(this Color color) {
          return (color.R) * -0.168736 + (color.G) * -0.331264 + (color.B) * 0.5 + 128;
      }


      public static double GetChrominanceV(this Color color) {
          return (color.R) * 0.5 + (color.G) * -0.418688 + (color.B) * -0.081312 + 128;
      }
  }
}

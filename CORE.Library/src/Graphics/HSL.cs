/*
 * Extension methods convert between Color and hue, saturation and lightness. FromHSL ignores the
 * color it extends and builds a new one from H in degrees and S and L as fractions, calling
 * HueToRGB once per channel with hue offsets of a third. GetHue and GetSaturation work from the
 * largest and smallest channel and their difference; GetLuminance averages those two without
 * dividing by 255.
 */
using System;
using System.Linq;

namespace CORE.Library.Graphics {
  [Serializable()]
  public static class HSL {
      public static Color FromHSL(this Color color, double H, double S, double L) {
          int r = 0;
          int g = 0;
          int b = 0;
          double l = L;
          // Zero saturation is gray: every channel is L * 255 truncated; e.g. L 0.5 gives 127.
          if (S == 0) {
              var temp = (int)(l * 255);
              b = temp;
              g = temp;
              r = temp;
          }
          else {
              double v1, v2;
              var hue = H / 360;
              // v2 and v1 are the upper and lower channel levels; e.g. L 0.5 with S 1 gives v2 1
              // and v1 0.
              v2 = (l < 0.5) ? (l * (1 + S)) : ((l + S) - (l * S));
              v1 = 2 * l - v2;
              // Red uses hue plus a third and blue hue minus a third; HueToRGB wraps values that
              // fall outside 0 to 1.
              r = (int)(255 * HueToRGB(v1, v2, hue + (1f / 3f)));
              g = (int)(255 * HueToRGB(v1, v2, hue));
              b = (int)(255 * HueToRGB(v1, v2, hue - (1f / 3f)));
          }
          return new Color(r, g, b);
      }

      /// <summary>
      /// Picks a level from the hue position vH, wrapped into 0 to 1: rising from v1 to v2 over the
      /// first sixth, held at v2 until one half, falling back to v1 by two thirds, then v1.
      /// </summary>
      private static double HueToRGB(double v1, double v2, double vH) {
          if (vH < 0) {
              vH += 1;
          }
          if (vH > 1) {
              vH -= 1;
          }
          if ((6 * vH) < 1) {
              return (v1 + (v2 - v1) * 6 * vH);
          }
          if ((2 * vH) < 1) {
              return v2;
          }
          if ((3 * vH) < 2) {
              return (v1 + (v2 - v1) * ((2f / 3f) - vH) * 6);
          }

          return v1;
      }

      public static double GetHue(this Color color) {
          double chroma;
          double hue = 0;
          var min = Math.Min(Math.Min(color.R, color.G), color.B);
          double S;
          var max = Math.Max(Math.Max(color.R, color.G), color.B);
          chroma = max - min;
          // A black color has max 0, so S is set to 0 instead of dividing, and the hue then stays
          // 0.
          if (max == 0) {
              S = 0;
          }
          else {
              S = chroma / max;
          }

          if (S == 0) {
              hue = 0;
          }
          else {
              // The sector is measured from the max channel in sixths of the circle, then scaled
              // by 60 to degrees; e.g. R 0, G 255, B 0 takes the green branch: 2 + 0 gives 2, so
              // 120.
              if (color.R == max) {
                  hue = (color.G - color.B) / chroma;
              }
              else if (color.G == max) {
                  hue = 2 + ((color.B - color.R) / chroma);
              }
              else if (color.B == max) {
                  hue = 4 + ((color.R - color.G) / chroma);
              }

              hue *= 60;
              // A red max with blue above green gives a negative sector; e.g. -0.5 becomes -30
              // degrees, then 330.
              if (hue < 0) {
                  hue += 360;
              }
          }

          return hue;
      }

      public static double GetSaturation(this Color color) {
          double chroma;
          var min = Math.Min(Math.Min(color.R, color.G), color.B);
          double S;
          var max = Math.Max(Math.Max(color.R, color.G), color.B);
          chroma = max - min;
          if (max == 0) {
              S = 0;
          }
          else {
              S = chroma / max;
          }

          return S;
      }

      public static double GetLuminance(this Color color) {
          return (Math.Max(Math.Max(color.R, color.G), color.B) + Math.Min(Math.Min(color.R, color.G), color.B)) / 2.0;
      }
  }
}

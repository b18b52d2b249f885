/*
 * FromHSV ignores the color it extends and builds a new one from H in degrees, S and V. The hue is
 * split into six 60-degree sectors, and each sector picks which of V, p, q and t feed red, green
 * and blue before each is truncated to int. GetValue returns the largest channel divided by 255.
 */
using System;
using System.Linq;

namespace CORE.Library.Graphics {
  [Serializable()]
  public static class HSV {
      public static Color FromHSV(this Color color, double H, double S, double V) {
          double R = 0d;
          double G = 0d;
          double B = 0d;
          if (S == 0) {
              R = V;
              G = V;
              B = V;
          }
          else {
              // 360 maps to sector 0 instead of 6; other hues become sector units, e.g. 150 gives
              // 2.5, so i is 2 and f is 0.5.
              if (H == 360) {
                  H = 0;
              }
              else {
                  H = H / 60;
              }

              int i = (int)Math.Truncate(H);
              double f = H - i;
              double p = V * (1 - S);
              double q = V * (1 - (S * f));
              double t = V * (1 - (S * (1 - f)));
              switch (i) {
                  case 0:
                      R = V;
                      G = t;
                      B = p;
                      break;
                  case 1:
                      R = q;
                      G = V;
                      B = p;
                      break;
                  case 2:
                      R = p;
                      G = V;
                      B = t;
                      break;
                  case 3:
                      R = p;
                      G = q;
                      B = V;
                      break;
                  case 4:
                      R = t;
                      G = p;
                      B = V;
                      break;
                  // Sector 5 and any higher sector land here.
                  default:
                      R = V;
                      G = p;
                      B = q;
                      break;
              }
          }

          return new Color((int)R, (int)G, (int)B);
      }

      public static double GetValue(this Color color) {
          return Math.Max(Math.Max(color.R, color.G), color.B) / 255.0;
      }
  }
}

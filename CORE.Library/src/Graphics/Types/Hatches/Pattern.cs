/*
 * Pattern extends Hatch with a color that starts black and is copied along with the hatch
 * settings; Hatches has nothing beyond its empty constructor.
 */
using System;

namespace CORE.Library.Graphics.Types.Hatches {
  [Serializable()]
  public class Hatches {
      public Hatches() {

      }
  }

  [Serializable()]
  public class Pattern : Hatch {
      private Color color { get; set; } = ColorSet.Black;

      public Pattern() {

      }
      public Pattern(Pattern pattern) : base(pattern) {
          this.color = pattern.color;
      }

      public Color Color { get => color; set => color = value; }
  }
}

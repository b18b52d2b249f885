/*
 * Settings for a hatch fill: an origin location, scale, rotation, spacing, two fill-mode units and
 * a tiling mode, each exposed by a get/set property. Defaults are location (0, 0), scale 1 and
 * spacing 1. The copy constructor copies the base part and then every setting.
 */
using CORE.Library.Geometries;
using System;

namespace CORE.Library.Graphics {
  [Serializable()]
  public class Hatch : GraphicBase {
      private UV location { get; set; } = new UV(0, 0);
      private double scale { get; set; } = 1;
      private double rotation { get; set; }
      private double spacing { get; set; } = 1;
      private CORE.Library.Graphics.Enums.FillModes unit { get; set; }
      private CORE.Library.Graphics.Enums.FillModes contentUnit { get; set; }
      private CORE.Library.Graphics.Enums.TilingModes tileMode { get; set; }

      public Hatch() {

      }
      public Hatch(Hatch hatch) : base(hatch) {
          this.location = hatch.location;
          this.scale = hatch.scale;
          this.rotation = hatch.rotation;
          this.spacing = hatch.spacing;
          this.unit = hatch.unit;
          this.contentUnit = hatch.contentUnit;
          this.tileMode = hatch.tileMode;
      }

      public UV Location { get => location; set => location = value; }
      public double Scale { get => scale; set => scale = value; }
      public double Rotation { get => rotation; set => rotation = value; }
      public double Spacing { get => spacing; set => spacing = value; }
      public CORE.Library.Graphics.Enums.FillModes Unit { get => this.unit; set => this.unit = value; }
      public CORE.Library.Graphics.Enums.FillModes ContentUnit { get => this.contentUnit; set => this.contentUnit = value; }
      public CORE.Library.Graphics.Enums.TilingModes TileMode { get => this.tileMode; set => this.tileMode = value; }
  }
}

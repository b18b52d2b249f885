/*
 * A linear gradient: the Gradient base supplies colors, positions and fill settings, and this
 * subclass adds a rotation angle. Each constructor except the copy one sets the gradient type to
 * Linear; the copy constructor takes the type from the source through the base copy. Constructors
 * given only colors space positions evenly through SetColorsOnly, while those given positions
 * store both lists as passed.
 */
using CORE.Library.Geometries;
using System;
using System.Collections.Generic;

namespace CORE.Library.Graphics {
  [Serializable()]
  public class GradientLinear : Gradient {
      private double angle { get; set; }
      public GradientLinear() {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Linear;
      }
      /// <summary>
      /// The base copy shares the source's color and position lists, so edits to those lists show
      /// in both gradients.
      /// </summary>
      public GradientLinear(GradientLinear gradient) : base(gradient) {
          this.angle = gradient.angle;
      }
      public GradientLinear(List<Color> colors) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Linear;
          SetColorsOnly(colors);
      }
      public GradientLinear(List<Color> colors, List<double> parameters) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Linear;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
      }
      public GradientLinear(List<Color> colors, double rotationAngle) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Linear;
          SetColorsOnly(colors);
          this.angle = rotationAngle;
      }
      public GradientLinear(List<Color> colors, List<double> parameters, double rotationAngle) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Linear;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
          this.angle = rotationAngle;
      }

      public double Angle { get => this.angle; set => this.angle = value; }
  }
}

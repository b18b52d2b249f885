/*
 * A radial gradient: on top of the base colors and positions it keeps a center location, a focus
 * point and separate X and Y radii. Each non-copy constructor sets the gradient type to Radial,
 * then either spaces positions evenly through SetColorsOnly or stores the given position list, and
 * overwrites only the settings it receives. The copy constructor takes all of these from the
 * source.
 */
using CORE.Library.Geometries;
using System;
using System.Collections.Generic;

namespace CORE.Library.Graphics {
  [Serializable()]
  public class GradientRadial : Gradient {
      /// <summary>
      /// Both radii start at 1; the uniformRadius constructors write one value to both.
      /// </summary>
      private double radiusX { get; set; } = 1;
      private double radiusY { get; set; } = 1;
      /// <summary>
      /// Center and focus both start at (0.5, 0.5), so constructors that take only a location leave
      /// the focus at that point even when the center moves.
      /// </summary>
      private UV location { get; set; } = new UV(1d / 2, 1d / 2);
      private UV focus { get; set; } = new UV(1d / 2, 1d / 2);

      public GradientRadial() {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
      }
      /// <summary>
      /// The base copy shares the source's color and position lists; location and focus are
      /// assigned directly from the source.
      /// </summary>
      public GradientRadial(GradientRadial gradient) : base(gradient) {
          this.radiusX = gradient.radiusX;
          this.radiusY = gradient.radiusY;
          this.location = gradient.location;
          this.focus = gradient.focus;
      }

      public GradientRadial(List<Color> colors) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          SetColorsOnly(colors);
      }
      public GradientRadial(List<Color> colors, List<double> parameters) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
      }
      public GradientRadial(List<Color> colors, UV location) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          SetColorsOnly(colors);
          this.location = location;
      }
      public GradientRadial(List<Color> colors, List<double> parameters, UV location) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
          this.location = location;
      }
      public GradientRadial(List<Color> colors, UV location, UV focus) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          SetColorsOnly(colors);
          this.location = location;
          this.focus = focus;
      }
      public GradientRadial(List<Color> colors, List<double> parameters, UV location, UV focus) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
          this.location = location;
          this.focus = focus;
      }
      /// <summary>
      /// One radius for both axes; e.g. uniformRadius 2 gives RadiusX 2 and RadiusY 2.
      /// </summary>
      public GradientRadial(List<Color> colors, UV location, UV focus, double uniformRadius) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          SetColorsOnly(colors);
          this.location = location;
          this.focus = focus;
          this.radiusX = uniformRadius;
          this.radiusY = uniformRadius;
      }
      public GradientRadial(List<Color> colors, UV location, UV focus, double radiusX, double radiusY) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          SetColorsOnly(colors);
          this.location = location;
          this.focus = focus;
          this.radiusX = radiusX;
          this.radiusY = radiusY;
      }
      /// <summary>
      /// Stores the caller's lists as given, with no even spacing applied, unlike the overloads
      /// that take colors alone.
      /// </summary>
      public GradientRadial(List<Color> colors, List<double> parameters, UV location, UV focus, double uniformRadius) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
          this.location = location;
          this.focus = focus;
          this.radiusX = uniformRadius;
          this.radiusY = uniformRadius;
      }
      public GradientRadial(List<Color> colors, List<double> parameters, UV location, UV focus, double radiusX, double radiusY) {
          this.GradientType = CORE.Library.Graphics.Enums.GradientTypes.Radial;
          this.ColorCollection = colors;
          this.ParameterSet = parameters;
          this.location = location;
          this.focus = focus;
          this.radiusX = radiusX;
          this.radiusY = radiusY;
      }

      public double RadiusX { get => this.radiusX; set => this.radiusX = value; }
      public double RadiusY { get => this.radiusY; set => this.radiusY = value; }
      public UV Location { get => location; set => location = value; }
      public UV Focus { get => focus; set => focus = value; }
  }
}

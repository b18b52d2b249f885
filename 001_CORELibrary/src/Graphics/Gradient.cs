using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Graphics {
  /// <summary>
  /// Ordered color stops, each paired by index with a position in parameterSet. Defaults to black
  /// at 0 and white at 1.
  /// </summary>
  [Serializable()]
  public class Gradient : GraphicBase {
      private CORE.Library.Graphics.Enums.GradientTypes gradientType { get; set; }
      private List<CORE.Library.Graphics.Color> colorSet { get; set; } = new List<CORE.Library.Graphics.Color>() { ColorSet.Black, ColorSet.White };
      private List<double> parameterSet { get; set; } = new List<double>() { 0d, 1d };
      private CORE.Library.Graphics.Enums.FillModes fillMode { get; set; } = CORE.Library.Graphics.Enums.FillModes.Local;
      private CORE.Library.Graphics.Enums.FillTilings tileMode { get; set; }

      public Gradient() { }
      /// <summary>
      /// Assigns the source's list instances, so the copy and the source share colors and
      /// positions; editing one changes both.
      /// </summary>
      public Gradient(Gradient gradient) : base(gradient) {
          this.gradientType = gradient.gradientType;
          this.colorSet = gradient.colorSet;
          this.fillMode = gradient.fillMode;
          this.tileMode = gradient.tileMode;
          this.parameterSet = gradient.parameterSet;
      }

      public Gradient(List<Color> colors) {
          SetColorsOnly(colors);
      }
      /// <summary>
      /// Both lists are kept by reference and their counts are not compared.
      /// </summary>
      public Gradient(List<Color> colors, List<double> parameters) {
          this.colorSet = colors;
          this.parameterSet = parameters;
      }
      public Gradient(string name, List<Color> colors, List<double> parameters) {
          this.Name = name;
          this.colorSet = colors;
          this.parameterSet = parameters;
      }

      /// <summary>
      /// Positions are evenly spaced from 0 and the last is (n - 1) / n, not 1; e.g. 4 colors give
      /// 0, 0.25, 0.5, 0.75. An empty list leaves no positions.
      /// </summary>
      public void SetColorsOnly(List<Color> colors) {
          this.colorSet = colors;
          // Clears in place, so any gradient sharing this list sees the new positions.
          this.parameterSet.Clear();
          for (double j = 0; j < this.colorSet.Count; j++) {
              this.parameterSet.Add((1d / this.colorSet.Count) * j);
          }
      }
      public void SetGradient(List<Color> colors, List<double> parameters) {
          this.colorSet = colors;
          this.parameterSet = parameters;
      }

      /// <summary>
      /// Both lists reverse in place but keep their values, so positions become descending; e.g. 0,
      /// 1 becomes 1, 0.
      /// </summary>
      public void Flip() {
          this.colorSet.Reverse();
          this.parameterSet.Reverse();
      }

      public Enums.GradientTypes GradientType { get => this.gradientType; set => this.gradientType = value; }
      public List<Color> ColorCollection { get => this.colorSet; set => this.colorSet = value; }
      public List<double> ParameterSet { get => this.parameterSet; set => this.parameterSet = value; }
      public Enums.FillModes FillMode { get => this.fillMode; set => this.fillMode = value; }
      public Enums.FillTilings TileMode { get => this.tileMode; set => this.tileMode = value; }
  }
}

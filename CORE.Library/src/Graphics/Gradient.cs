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
      /// positions; editing a list changes both, while SetColorsOnly and SetGradient give new lists.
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
      /// Positions are evenly spaced from 0 to 1; e.g. 5 colors give 0, 0.25, 0.5, 0.75, 1 and one
      /// color gives 0. An empty list leaves no positions.
      /// </summary>
      public void SetColorsOnly(List<Color> colors) {
          this.colorSet = colors;
          // A new list, as for the colors, so a gradient sharing the old lists keeps its positions.
          this.parameterSet = new List<double>();
          for (double j = 0; j < this.colorSet.Count; j++) {
              this.parameterSet.Add(j / Math.Max(1, this.colorSet.Count - 1));
          }
      }
      public void SetGradient(List<Color> colors, List<double> parameters) {
          this.colorSet = colors;
          this.parameterSet = parameters;
      }

      /// <summary>
      /// Both lists reverse in place and each position p becomes 1 - p, so the colors run the other
      /// way with positions still ascending; e.g. black at 0 and white at 0.2 become white at 0.8
      /// and black at 1.
      /// </summary>
      public void Flip() {
          this.colorSet.Reverse();
          this.parameterSet.Reverse();
          for (int i = 0; i < this.parameterSet.Count; i++) this.parameterSet[i] = 1d - this.parameterSet[i];
      }

      public Enums.GradientTypes GradientType { get => this.gradientType; set => this.gradientType = value; }
      public List<Color> ColorCollection { get => this.colorSet; set => this.colorSet = value; }
      public List<double> ParameterSet { get => this.parameterSet; set => this.parameterSet = value; }
      public Enums.FillModes FillMode { get => this.fillMode; set => this.fillMode = value; }
      public Enums.FillTilings TileMode { get => this.tileMode; set => this.tileMode = value; }
  }
}

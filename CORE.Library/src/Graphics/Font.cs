/*
 * Holds text styling: family, size, angle, color, style flags and a placement value kept in two
 * linked forms. The packed justification and the separate horizontal and vertical alignments stay
 * in step because each of the three Set methods writes both forms, while the public alignment
 * properties only read them. The other settings are plain get/set properties over private backing
 * properties. The copy constructor copies every one of them after the base copy.
 */
using System;

namespace CORE.Library.Graphics {
  [Serializable()]
  public class Font : GraphicBase {
      /// <summary>
      /// Read-only: change placement through SetJustification, SetHorizontalAlignment or
      /// SetVerticalAlignment so the packed and split forms agree.
      /// </summary>
      public virtual CORE.Library.Graphics.Enums.Justifications Justification => this.justification;
      public virtual CORE.Library.Graphics.Enums.HorizontalAlignments HorizontalAlignment => this.horizontalAlignment;
      public virtual CORE.Library.Graphics.Enums.VerticalAlignments VerticalAlignment => this.verticalAlignment;

      /// <summary>
      /// These defaults stay in force wherever a constructor doesn't assign; e.g. Font("Verdana")
      /// keeps size 10, black color and type "Custom".
      /// </summary>
      private string type { get; set; } = "Custom";
      private string family { get; set; } = "Arial";
      private double size { get; set; } = 10;
      private double angle { get; set; }
      private Color color { get; set; } = ColorSet.Black;
      private CORE.Library.Graphics.Enums.HorizontalAlignments horizontalAlignment { get; set; }
      private CORE.Library.Graphics.Enums.VerticalAlignments verticalAlignment { get; set; }
      /// <summary>
      /// Encodes both alignments as vertical * 4 + horizontal, matching the arithmetic in the three
      /// Set methods.
      /// </summary>
      private CORE.Library.Graphics.Enums.Justifications justification { get; set; }
      private bool isBold { get; set; }
      private bool isItalic { get; set; }
      private bool isUnderlined { get; set; }
      private bool isStrikethrough { get; set; }
      private bool isBaselined { get; set; }
      private bool isOverlined { get; set; }

      public Font() { }
      /// <summary>
      /// Copies the base part first, then each field one by one, so any new field needs its own
      /// line here or copies will fall back to its default.
      /// </summary>
      public Font(Font font) : base(font) {
          this.type = font.type;
          this.family = font.family;
          this.size = font.size;
          this.angle = font.angle;
          this.color = font.color;
          this.horizontalAlignment = font.horizontalAlignment;
          this.verticalAlignment = font.verticalAlignment;
          this.justification = font.justification;
          this.isBold = font.isBold;
          this.isItalic = font.isItalic;
          this.isUnderlined = font.isUnderlined;
          this.isStrikethrough = font.isStrikethrough;
          this.isBaselined = font.isBaselined;
          this.isOverlined = font.isOverlined;
      }
      public Font(string family) {
          this.family = family;
      }
      public Font(string family, double size) {
          this.family = family;
          this.size = size;
      }
      public Font(string family, double size, Color fontColor) {
          this.family = family;
          this.size = size;
          this.color = fontColor;
      }
      public Font(string family, double size, Color fontColor,
          CORE.Library.Graphics.Enums.Justifications justify) {
          this.family = family;
          this.size = size;
          this.color = fontColor;
          this.justification = justify;
          // SetJustification also derives both alignments from justify; assigning the field alone
          // would leave them at zero.
          this.SetJustification(justify);
      }
      public Font(string family, double size, Color fontColor,
          CORE.Library.Graphics.Enums.Justifications justify, bool bold, bool italic, bool underline) {
          this.family = family;
          this.size = size;
          this.color = fontColor;
          this.justification = justify;
          this.SetJustification(justify);
          this.isBold = bold;
          this.isItalic = italic;
          this.isUnderlined = underline;
      }

      public void SetJustification(CORE.Library.Graphics.Enums.Justifications justify) {
          this.justification = justify;
          // Splits the packed value: the remainder by 4 is the horizontal part and the quotient
          // the vertical; e.g. 6 gives horizontal 2 and vertical 1.
          this.horizontalAlignment = (CORE.Library.Graphics.Enums.HorizontalAlignments)((int)justify % 4);
          this.verticalAlignment = (CORE.Library.Graphics.Enums.VerticalAlignments)((int)justify / 4);
      }
      public void SetHorizontalAlignment(CORE.Library.Graphics.Enums.HorizontalAlignments horizontalAlign) {
          this.horizontalAlignment = horizontalAlign;
          // Rebuilds the packed value from the new horizontal part and the stored vertical one;
          // e.g. vertical 1 with horizontal 3 gives 7, which SetJustification would split back
          // into the same pair only while the horizontal value is below 4.
          this.justification = (CORE.Library.Graphics.Enums.Justifications)((int)this.verticalAlignment * 4 + (int)horizontalAlign);
      }
      public void SetVerticalAlignment(CORE.Library.Graphics.Enums.VerticalAlignments verticalAlign) {
          this.verticalAlignment = verticalAlign;
          // Same packing from the other side: with horizontal 2 stored, setting vertical 2 gives
          // justification 10.
          this.justification = (CORE.Library.Graphics.Enums.Justifications)((int)verticalAlign * 4 + (int)this.horizontalAlignment);
      }

      public string Type { get => this.type; set => this.type = value; }
      public string Family { get => this.family; set => this.family = value; }
      public double Size { get => this.size; set => this.size = value; }
      public double Angle { get => this.angle; set => this.angle = value; }
      public Color Color { get => this.color; set => this.color = value; }
      public bool IsBold { get => this.isBold; set => this.isBold = value; }
      public bool IsItalic { get => this.isItalic; set => this.isItalic = value; }
      public bool IsUnderlined { get => this.isUnderlined; set => this.isUnderlined = value; }
      public bool IsStrikethrough { get => this.isStrikethrough; set => this.isStrikethrough = value; }
      public bool IsBaselined { get => this.isBaselined; set => this.isBaselined = value; }
      public bool IsOverlined { get => this.isOverlined; set => this.isOverlined = value; }
  }

  [Serializable()]
  public class Fonts {
      public Fonts() {

      }
  }
}

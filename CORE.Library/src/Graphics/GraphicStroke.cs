/*
 * Describes lines and boxes. Stroke holds weight, color, dash pattern, caps, corners and miter
 * limit, and Side is a Stroke with its own margin and padding Offsets. Border holds four Sides,
 * and Offset pairs a distance with a unit. Copying is mostly by reference, so sides built from one
 * stroke can share Color objects and pattern lists, and edits through one show through the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Graphics {
    [Serializable]
    public class Border {
        private Side top { get; set; } = new Side();
        private Side bottom { get; set; } = new Side();
        private Side left { get; set; } = new Side();
        private Side right { get; set; } = new Side();

        public Border() { }
        /// <summary>
        /// The four Side objects are shared with the source border, so changing a side on either
        /// border changes both.
        /// </summary>
        public Border (Border border) { top = border.top; bottom = border.bottom; left = border.left; right = border.right;  }
        /// <summary>
        /// Each side is a separate Side, but all four share the uniform stroke's Color and pattern
        /// list because Stroke copying passes references.
        /// </summary>
        public Border (Stroke uniformStroke) { top = new Side(uniformStroke); bottom = new Side(uniformStroke); left = new Side(uniformStroke); right = new Side(uniformStroke); }
        public Border (Stroke topStroke, Stroke bottomStroke, Stroke leftStroke, Stroke rightStroke) { top = new Side(topStroke); bottom = new Side(bottomStroke); left = new Side(leftStroke); right = new Side(rightStroke); }
        
        public Side Top { get { return top; } set { top = value; } }
        public Side Bottom { get { return bottom; } set { bottom = value; } }
        public Side Left { get { return left; } set { left = value; } }
        public Side Right { get { return right; } set { right = value; } }

        /// <summary>
        /// Mutates the existing Side objects, so a border that shares them through the copy
        /// constructor changes too.
        /// </summary>
        public void SetUniformWeight(double weight) { top.Weight = weight; bottom.Weight = weight; left.Weight = weight; right.Weight = weight; }
        public void SetUniformColor(Color color) { top.Color = color; bottom.Color = color; left.Color = color; right.Color = color; }
        /// <summary>
        /// All four sides receive the same list instance, so adding a dash length later alters
        /// every side.
        /// </summary>
        public void SetUniformPattern(List<double> pattern) { top.Pattern = pattern; bottom.Pattern = pattern; left.Pattern = pattern; right.Pattern = pattern; }
        /// <summary>
        /// One Offset instance is shared by all four sides.
        /// </summary>
        public void SetUniformMargin(Offset margin) { top.margin = margin; bottom.margin = margin; left.margin = margin; right.margin = margin; }
        public void SetUniformPadding(Offset padding) { top.padding = padding; bottom.padding = padding; left.padding = padding; right.padding = padding; }
    }
    [Serializable]
    public class Offset {
        private double distance { get; set; }
        private Enums.GraphicUnits graphicUnit { get; set; }

        public Offset() { }
        public Offset(Offset offset) { distance = offset.distance; graphicUnit = offset.graphicUnit; }
        public Offset(double offsetDistance) { distance = offsetDistance; }
        public Offset(double offsetDistance, Enums.GraphicUnits graphicUnit) { distance = offsetDistance; this.graphicUnit = graphicUnit; }

        public double Distance { get { return distance; } set { distance = value; } }
        public Enums.GraphicUnits GraphicUnit { get { return graphicUnit; } set { graphicUnit = value; } }
    }
    [Serializable]
    public class Side : Stroke {
        /// <summary>
        /// Public fields, written directly by Border's uniform setters.
        /// </summary>
        public Offset padding = new Offset();
        public Offset margin = new Offset();
        public Side() { }
        /// <summary>
        /// Copies only the Stroke part, so margin and padding start as new zero Offsets.
        /// </summary>
        public Side(Side side) : base(side) { }
        public Side(Stroke stroke) : base(stroke) { }
        public Side(Stroke stroke, Offset margin, Offset padding) : base(stroke) { this.margin = margin; this.padding = padding; }
    }
    [Serializable]
    public class Stroke : GraphicBase {
        private double weight { get; set; } = 1;
        private Color color { get; set; } = ColorSet.Black;
        /// <summary>
        /// A single zero means a solid line, as IsSolid checks.
        /// </summary>
        private List<double> pattern { get; set; } = new List<double>() { 0 };
        private int dashoffset { get; set; }
        private Enums.StrokeCaps strokeCap { get; set; } = Enums.StrokeCaps.Round;
        private Enums.StrokeCorners strokeCorner { get; set; } = Enums.StrokeCorners.Round;
        private double miterLimit { get; set; }

        public Stroke() : base() { }
        /// <summary>
        /// Color and Pattern are copied by reference, so the copy shares them with the source.
        /// </summary>
        public Stroke(Stroke stroke) : base(stroke) { Name = stroke.Name; weight = stroke.weight; color = stroke.color; pattern = stroke.pattern; dashoffset = stroke.dashoffset; strokeCap = stroke.strokeCap; strokeCorner = stroke.strokeCorner; miterLimit = stroke.miterLimit; }
        public Stroke(Color color) { this.color = color; }
        public Stroke(double weight) { this.weight = weight; }
        public Stroke(Color color, double weight) { this.color = color; this.weight = weight; }
        public Stroke(Color color, double weight, List<double> pattern) { this.pattern = pattern; this.color = color; this.weight = weight; }
        /// <summary>
        /// The array is copied into a new list, so later edits to the array do not reach the
        /// stroke.
        /// </summary>
        public Stroke(Color color, double weight, double[] pattern) { this.pattern = pattern.ToList(); this.color = color; this.weight = weight; }

        public double Weight { get { return weight; } set { weight = value; } }
        public Color Color { get { return color; } set { color = value; } }
        public List<double> Pattern { get { return pattern; } set { pattern = value; } }
        public int DashOffset { get { return dashoffset; } set { dashoffset = value; } }
        public Enums.StrokeCaps StrokeCap { get { return strokeCap; } set { strokeCap = value; } }
        public Enums.StrokeCorners StrokeCorner { get { return strokeCorner; } set { strokeCorner = value; } }
        public double MiterLimit { get { return miterLimit; } set { miterLimit = value; } }
        /// <summary>
        /// Solid only when the pattern is exactly one zero: [0] is solid, while [], [0, 0] and [4,
        /// 2] are not.
        /// </summary>
        public bool IsSolid() {
            bool isSolid = false;
            if (Pattern.Count == 1 && Pattern[0] == 0) isSolid = true;
            return isSolid;
        }
    }
}

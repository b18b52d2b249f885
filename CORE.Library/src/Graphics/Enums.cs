/*
 * Nested enums describing how 2D graphics are filled, tiled, aligned and stroked, and which units
 * they use; the outer static class only groups them, so each is referred to as Enums.FillTypes and
 * so on.
 */
namespace CORE.Library.Graphics
{
    [System.Serializable]
    public static class Enums
    {
        public enum FillModes
        {
            Global,
            Local
        }

        public enum FillTilings
        {
            Pad,
            Mirror,
            Repeat
        }

        /// <summary>
        /// Fill kinds; Solid and Pattern also appear in PatternTypes as a narrower two-way choice.
        /// </summary>
        public enum FillTypes
        {
            Solid,
            Gradient,
            Pattern,
            Bitmap
        }

        public enum GradientTypes
        {
            Linear,
            Radial
        }
        
        /// <summary>
        /// Horizontal alignment options, in the same order as the horizontal part of each
        /// Justifications row.
        /// </summary>
        public enum HorizontalAlignments
        {
            Left,
            Right,
            Center,
            Justify
        }

        /// <summary>
        /// Twelve values, one per pairing of Top, Middle and Bottom with Left, Right, Center and
        /// Justify, listed row by row.
        /// </summary>
        public enum Justifications
        {
            TopLeft,
            TopRight,
            TopCenter,
            TopJustify,
            MiddleLeft,
            MiddleRight,
            MiddleCenter,
            MiddleJustify,
            BottomLeft,
            BottomRight,
            BottomCenter,
            BottomJustify
        }

        public enum PatternTypes
        {
            Solid,
            Pattern
        }

        public enum StrokeCaps
        {
            Flat,
            Round,
            Square,
            Triangle
        }

        public enum StrokeCorners
        {
            Bevel,
            Miter,
            Round
        }

        public enum TilingModes
        {
            None,
            FlipX,
            FlipY,
            FlipXY
        }

        public enum GraphicUnits
        {
            px,
            pt
        }

        public enum VerticalAlignments
        {
            Top,
            Middle,
            Bottom
        }
    }
}

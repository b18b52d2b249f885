/*
 * Converts core fills and gradients into WPF brushes. MediaBrush.ToMediaBrush dispatches on the
 * fill's tag, sending gradient fills to the linear or radial converter and everything else to a
 * solid brush of the background. Both gradient converters build their stops through
 * GetGradientCollection. They cast the core fill and tile modes by number onto WPF's mapping mode
 * and spread method.
 */
using System.Windows;
using SWBRUSH = System.Windows.Media.Brush;
using SWBRUSHLINEAR = System.Windows.Media.LinearGradientBrush;
using SWBRUSHRADIAL = System.Windows.Media.RadialGradientBrush;
using System;
using SWSOLIDCOLORBRUSH = System.Windows.Media.SolidColorBrush;
using GLINEAR = CORE.Library.Graphics.GradientLinear;
using GRADIAL = CORE.Library.Graphics.GradientRadial;
using SFILLTYPES = CORE.Library.Graphics.Enums.FillTypes;
using SWBRUSHGRADIENT = System.Windows.Media.GradientBrush;

namespace CORE.Library.Graphics
{
    public static class MediaBrush
    {
        /// <summary>
        /// Ignores the fill type and always returns a solid brush of the background.
        /// </summary>
        public static SWBRUSH GetSolidMediaBrush(this Fill fill) { return new SWSOLIDCOLORBRUSH(fill.Background.ToMediaColor()); }
        public static SWBRUSH ToMediaBrush(this Fill fill) {
            switch (fill.FillType) {
                case SFILLTYPES.Bitmap: return fill.Background.ToMediaBrush();
                case SFILLTYPES.Gradient:
                    // Throws InvalidCastException if the tag says Gradient but the object is not a
                    // FillGradient.
                    FillGradient fillGradient = (FillGradient)fill;
                    // Every gradient type other than Radial is cast to GradientLinear, which
                    // throws if the object is not one.
                    return (fillGradient.Gradient.GradientType == Enums.GradientTypes.Radial)
                        ? ((GRADIAL)fillGradient.Gradient).ToMediaBrushRadial()
                        : ((GLINEAR)fillGradient.Gradient).ToMediaBrushLinear();
                case SFILLTYPES.Pattern: return fill.Background.ToMediaBrush();
                default: return fill.Background.ToMediaBrush();
            }
        }
    }
    
    public static class MediaBrushLinear
    {
        public static SWBRUSHGRADIENT ToMediaBrushLinear(this GLINEAR gradient) {
            // FillMode and TileMode are cast by underlying number to BrushMappingMode and
            // GradientSpreadMethod.
            SWBRUSHLINEAR brush = new SWBRUSHLINEAR(gradient.GetGradientCollection()) {
                MappingMode = (System.Windows.Media.BrushMappingMode)gradient.FillMode,
                SpreadMethod = (System.Windows.Media.GradientSpreadMethod)gradient.TileMode
            };
            // Converts the angle from degrees. Start and end then lie on opposite sides of a
            // circle of radius 0.5 centred at (0.5, 0.5), with sine on X and cosine on Y. At pi/2
            // radians the start is (1, 0.5) and the end (0, 0.5); at zero it runs from (0.5, 1) to
            // (0.5, 0).
            double Radians = gradient.Angle / 180 * Math.PI;
            // Rounding to whole percent removes tiny floating errors, such as cos of pi/2 not
            // being exactly zero.
            double startX = Math.Round((50.0 + Math.Sin(Radians) * 50)) / 100;
            double startY = Math.Round((50.0 + Math.Cos(Radians) * 50)) / 100;
            double endX = Math.Round((50.0 + Math.Sin(Radians + Math.PI) * 50)) / 100;
            double endY = Math.Round((50.0 + Math.Cos(Radians + Math.PI) * 50)) / 100;
            brush.StartPoint = new Point(startX, startY);
            brush.EndPoint = new Point(endX, endY);
            return brush;
        }
    }
    public static class RadialMediaBrush
    {
        public static SWBRUSHGRADIENT ToMediaBrushRadial(this GradientRadial gradient) {
            // Location sets the gradient origin and Focus the centre.
            return new SWBRUSHRADIAL(gradient.GetGradientCollection()) {
                MappingMode = (System.Windows.Media.BrushMappingMode)gradient.FillMode,
                SpreadMethod = (System.Windows.Media.GradientSpreadMethod)gradient.TileMode,
                GradientOrigin = new Point(gradient.Location.U, gradient.Location.V),
                Center = new Point(gradient.Focus.U, gradient.Focus.V),
                RadiusX = gradient.RadiusX,
                RadiusY = gradient.RadiusY
            };
        }
        /// <summary>
        /// The cast throws InvalidCastException unless the gradient is a GradientRadial.
        /// </summary>
        public static SWBRUSHGRADIENT ToRadialMediaBrush(this Gradient gradient) { return ((GradientRadial)gradient).ToMediaBrushRadial(); }
    }
    public static class MediaStopCollection
    {
        /// <summary>
        /// Stop i pairs color i with parameter i, so ParameterSet needs at least as many entries as
        /// ColorCollection or indexing throws. Negative parameters are made positive: -0.25 gives
        /// offset 0.25.
        /// </summary>
        public static System.Windows.Media.GradientStopCollection GetGradientCollection(this Gradient gradient) {
            System.Windows.Media.GradientStopCollection collection = new System.Windows.Media.GradientStopCollection();
            for (int i = 0; i < gradient.ColorCollection.Count; i++){
                collection.Add(new System.Windows.Media.GradientStop(gradient.ColorCollection[i].ToMediaColor(), Math.Abs(gradient.ParameterSet[i])));
            }
            return collection;
        }
    }
}

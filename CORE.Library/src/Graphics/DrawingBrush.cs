/*
 * Turns a Fill into a System.Drawing brush or a WPF brush by switching on its FillType tag. The
 * System.Drawing path yields a solid brush of the background color for every fill type. The WPF
 * path builds linear or radial gradient brushes for gradient fills and solid brushes otherwise.
 */
using SBRUSH = System.Drawing.Brush;
using SWBRUSH = System.Windows.Media.Brush;
using SWSOLIDCOLORBRUSH = System.Windows.Media.SolidColorBrush;
using SWBRUSHRADIAL = System.Windows.Media.RadialGradientBrush;
using SWPOINT = System.Windows.Point;
using SFILLTYPES = CORE.Library.Graphics.Enums.FillTypes;

namespace CORE.Library.Graphics
{
    public static class DrawingBrush
    {
        
        /// <summary>
        /// Every case returns the same solid brush from Background, so gradient, bitmap and pattern
        /// fills all render as their background color here.
        /// </summary>
        public static SBRUSH ToDrawingBrush(this Fill fill) {
            switch (fill.FillType) {
                case SFILLTYPES.Bitmap: return fill.Background.ToDrawingBrush();
                case SFILLTYPES.Gradient: return fill.Background.ToDrawingBrush();
                case SFILLTYPES.Pattern: return fill.Background.ToDrawingBrush();
                default: return fill.Background.ToDrawingBrush();
            }
        }
        /// <summary>
        /// Not an extension method, unlike MediaBrush.ToMediaBrush, so it is called as
        /// DrawingBrush.ToMediaBrush(fill).
        /// </summary>
        public static SWBRUSH ToMediaBrush(Fill fill) {
            switch (fill.FillType) {
                case SFILLTYPES.Bitmap: return new SWSOLIDCOLORBRUSH(fill.Background.ToMediaColor());
                case SFILLTYPES.Gradient:
                    // The cast throws InvalidCastException if the tag says Gradient but the object
                    // is not a FillGradient; any gradient type other than Radial is treated as
                    // linear.
                    FillGradient fillGradient = (FillGradient)fill;
                    if (fillGradient.Gradient.GradientType != Enums.GradientTypes.Radial) {
                        GradientLinear gradientLinear = (GradientLinear)fillGradient.Gradient;
                        return gradientLinear.ToMediaBrushLinear();
                    }
                    GradientRadial gradientRadial = (GradientRadial)fillGradient.Gradient;
                    // Focus becomes the center and Location the origin; unlike ToMediaBrushRadial,
                    // MappingMode and SpreadMethod are left at the brush's defaults.
                    return new SWBRUSHRADIAL(gradientRadial.GetGradientCollection()) {
                        Center = new SWPOINT(gradientRadial.Focus.U, gradientRadial.Focus.V),
                        GradientOrigin = new SWPOINT(gradientRadial.Location.U, gradientRadial.Location.V),
                        RadiusX = gradientRadial.RadiusX,
                        RadiusY = gradientRadial.RadiusY
                    };
                case SFILLTYPES.Pattern: return new SWSOLIDCOLORBRUSH(fill.Background.ToMediaColor());
                default: return new SWSOLIDCOLORBRUSH(fill.Background.ToMediaColor());
            }
        }
    }
}

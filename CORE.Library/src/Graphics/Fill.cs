/*
 * Defines the fill hierarchy: an abstract Fill carries a FillType tag and a background color,
 * FillPattern adds tiling, units and a frame, and the concrete classes stamp their tag in their
 * constructors. Brush converters switch on that tag and cast to the matching class, so the tag and
 * the runtime type must agree. Copy constructors copy references, so copies share Color, Gradient
 * and Region objects with their source.
 */
using System;
using SFILLTYPES = CORE.Library.Graphics.Enums.FillTypes;

namespace CORE.Library.Graphics {
    [Serializable]
    public abstract class Fill : GraphicBase {

        private Enums.FillTypes fillType { get; set; }
        private Color background { get; set; } = ColorSet.Black;

        public Fill() : base() { }
        public Fill(Fill fill) : base(fill) {
            // Background is copied by reference, so calling SetARGB on one fill's background
            // changes the other's too.
            this.fillType = fill.fillType;
            this.background = fill.background;
        }

        /// <summary>
        /// The tag can be set freely and is not tied to the runtime class, yet converters that see
        /// Gradient cast to FillGradient.
        /// </summary>
        public Enums.FillTypes FillType { get { return fillType; } set { fillType = value; } }
        public Color Background { get { return background; } set { background = value; } }
    }
    [Serializable]
    public class FillBitmap : FillPattern {
        public FillBitmap() : base() { FillType = SFILLTYPES.Bitmap; }
        public FillBitmap(FillBitmap fillBitmap) : base(fillBitmap) { FillType = SFILLTYPES.Bitmap; }
        public FillBitmap(Fill fill) : base(fill) { FillType = SFILLTYPES.Bitmap; }
    }
    [Serializable]
    public class FillGradient : FillPattern {

        /// <summary>
        /// Each new FillGradient starts with its own default Gradient.
        /// </summary>
        private Gradient gradient {get; set; } = new Gradient();

        public FillGradient() : base() { FillType = SFILLTYPES.Gradient; }
        /// <summary>
        /// The gradient is shared with the source, not copied.
        /// </summary>
        public FillGradient(FillGradient fillGradient) : base(fillGradient) { FillType = SFILLTYPES.Gradient; gradient = fillGradient.gradient; }
        /// <summary>
        /// Copies base fields from any fill but keeps a fresh default gradient.
        /// </summary>
        public FillGradient(Fill fill) : base(fill) { FillType = SFILLTYPES.Gradient; }
        /// <summary>
        /// Uses the base defaults, so ID and name are empty and the background is ColorSet.Black.
        /// </summary>
        public FillGradient(Gradient fillGradient) { FillType = SFILLTYPES.Gradient; gradient = fillGradient; }

        public Gradient Gradient { get { return gradient; } set { gradient = value; } }
    }
    [Serializable]
    public class FillHatch : FillPattern {
        public FillHatch() : base() { FillType = SFILLTYPES.Pattern; }
        public FillHatch(FillHatch fillHatch) : base(fillHatch) { FillType = SFILLTYPES.Pattern; }
        /// <summary>
        /// Hatch fills use the Pattern tag.
        /// </summary>
        public FillHatch(Fill fill) : base(fill) { FillType = SFILLTYPES.Pattern; }
    }
    [Serializable]
    public class FillPattern : Fill {
        /// <summary>
        /// Default tiling is Repeat, and the frame defaults to a 1-by-1 Region at the origin.
        /// </summary>
        private Enums.FillTilings fillTiling { get; set; } = Enums.FillTilings.Repeat;
        private Enums.FillModes fillMode { get; set; }
        private Enums.GraphicUnits units { get; set; }
        private Enums.GraphicUnits contentUnits { get; set; }
        private Region frame { get; set; } = new Region();

        /// <summary>
        /// Sets no tag, so a new FillPattern keeps the enum's default FillType value.
        /// </summary>
        public FillPattern() : base() { }
        /// <summary>
        /// Frame is shared with the source.
        /// </summary>
        public FillPattern(FillPattern fillPattern) : base(fillPattern) { fillTiling = fillPattern.fillTiling; fillMode = fillPattern.fillMode; units = fillPattern.units; contentUnits = fillPattern.contentUnits; frame = fillPattern.frame; }
        /// <summary>
        /// From a generic Fill, only ID, name, tag and background are copied; tiling, mode, units
        /// and frame keep their defaults.
        /// </summary>
        public FillPattern(Fill fill) : base(fill) { }

        public Enums.FillTilings FillTiling { get { return fillTiling; } set { fillTiling = value; } }
        public Enums.GraphicUnits Units { get { return units; } set { units = value; } }
        public Enums.GraphicUnits ContentUnits { get { return contentUnits; } set { contentUnits = value; } }
        public Enums.FillModes FillMode { get { return fillMode; } set { fillMode = value; } }
        public Region Frame { get { return frame; } set { frame = value; } }
    }
    [Serializable]
    public class FillSolid : Fill {
        public FillSolid() : base() { FillType = SFILLTYPES.Solid; }
        /// <summary>
        /// Stores the given Color reference, so later changes to that Color show in this fill.
        /// </summary>
        public FillSolid(Color color) { FillType = SFILLTYPES.Solid; Background = color; }
        /// <summary>
        /// Keeps the source's FillType through the base copy rather than stamping Solid.
        /// </summary>
        public FillSolid(FillSolid fillSolid) : base(fillSolid) { }
        public FillSolid(Fill fillSolid) : base(fillSolid) { FillType = SFILLTYPES.Solid; }
    }
}

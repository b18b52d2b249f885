/*
 * Checks how graphic styles share or own their parts. The Graphic copy constructor keeps
 * references to the source's fill, while Graphic.Clone copies its fill and stroke. Gradient and
 * pattern copies share some members and not others, and each default colour is its own instance.
 * The tests also cover gradient stop spacing and flipping, font alignments kept in step with
 * justification, mapping of caps, corners and alignments to WPF and Windows Forms by enum name,
 * stroke solidity, and border sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UV = CORE.Library.Geometries.UV;
using CORE.Library.Graphics;
using CORE.Library.Graphics.Types.Hatches;
using Xunit;

namespace CORE.Tests.Graphics
{
    public class GraphicStyleTests
    {
        [Fact]
        public void AGraphicCopySharesItsStylesAndACloneOwnsThem()
        {
            var graphic = new Graphic { ID = "wall", Fill = new FillSolid(new Color(10, 20, 30)), Stroke = new Stroke(new Color(200, 0, 0), 2, new[] { 4d, 2d }) };

            var copy = new Graphic(graphic);
            var clone = Graphic.Clone(graphic);
            // Changing the source after copying shows which parts each copy shares: the clone
            // keeps (10,20,30) and the dash list {4,2}.
            graphic.Fill.Background.R = 99;
            graphic.Stroke.Pattern.Add(1);

            // Clone keeps the ID, which ToString returns.
            Assert.Equal("wall", clone.ToString());
            Assert.Same(graphic.Fill, copy.Fill);
            Assert.Equal(new[] { 10, 20, 30 }, clone.Fill.Background.ToRgbIntArray());
            Assert.Equal(new[] { 4d, 2d }, clone.Stroke.Pattern);
            // A stroke with a dash pattern is not solid.
            Assert.False(clone.Stroke.IsSolid());
            // Each new FillPattern gets a unit frame at (0,0).
            Assert.Equal(new[] { 0d, 0d, 1d, 1d }, new[] { new FillPattern().Frame.X, new FillPattern().Frame.Y, new FillPattern().Frame.Width, new FillPattern().Frame.Height });
        }

        [Fact]
        public void EachDefaultColourIsItsOwnBlackOrWhite()
        {
            var fill = new FillSolid();
            var stroke = new Stroke();
            var gradient = new Gradient();
            // Changing the fill's background must not reach the stroke or any other default, so
            // each default colour is a separate object.
            fill.Background.R = 255;

            Assert.Equal(new[] { 0, 0, 0 }, stroke.Color.ToRgbIntArray());
            Assert.Equal(new[] { 0, 0, 0 }, new Font().Color.ToRgbIntArray());
            // Two gradients never share their default first colour.
            Assert.NotSame(gradient.ColorCollection[0], new Gradient().ColorCollection[0]);
            Assert.Equal(new[] { 255, 255, 255 }, gradient.ColorCollection[1].ToRgbIntArray());
            // A default gradient runs from black to white over stops 0 and 1.
            Assert.Equal(new[] { 0d, 1d }, gradient.ParameterSet);
        }

        [Fact]
        public void GradientStopsSpreadEvenlyFlipAndStaySharedByCopies()
        {
            var gradient = new Gradient(new List<Color> { new Color(), new Color(), new Color(), new Color(), new Color(255, 0, 0) });
            var copy = new Gradient(gradient);
            // Five colours with no stops spread evenly, with a step of 1 / 4 = 0.25.
            Assert.Equal(new[] { 0, 0.25, 0.5, 0.75, 1 }, gradient.ParameterSet);

            gradient.Flip();

            // Flip maps each stop t to 1 − t in reversed order. The even set maps onto itself, so
            // the copy's stops read the same.
            Assert.Equal(new[] { 0, 0.25, 0.5, 0.75, 1 }, copy.ParameterSet);
            // The copy shares the colour list, so the reversed order shows there: red, which was
            // last, is now first.
            Assert.Equal(255, copy.ColorCollection[0].R);
            var twoStops = new Gradient(new List<Color> { ColorSet.Black, ColorSet.White }, new List<double> { 0, 0.2 });
            twoStops.Flip();
            // Stops {0, 0.2} flip to {1 − 0.2, 1 − 0} = {0.8, 1}.
            Assert.Equal(new[] { 0.8, 1 }, twoStops.ParameterSet);

            copy.SetColorsOnly(new List<Color> { ColorSet.Black, ColorSet.White });
            // New colours without stops reset the copy to evenly spaced stops, while the original
            // keeps its five.
            Assert.Equal(new[] { 0d, 1d }, copy.ParameterSet);
            Assert.Equal(new[] { 0, 0.25, 0.5, 0.75, 1 }, gradient.ParameterSet);
        }

        [Fact]
        public void GradientsAndPatternsKeepTheirKindCentresAndSettingsThroughCopies()
        {
            var linear = new GradientLinear(new List<Color> { ColorSet.White, ColorSet.Black }, 45);
            var radial = new GradientRadial(new List<Color> { ColorSet.White, ColorSet.Black }, new UV(0.2, 0.3), new UV(0.4, 0.5), 2);
            var centred = new GradientRadial();
            var pattern = new Pattern { Scale = 2, Rotation = 30, Location = new UV(1, 1) };

            Assert.Equal(Enums.GradientTypes.Linear, new GradientLinear(linear).GradientType);
            Assert.Equal(45, new GradientLinear(linear).Angle);
            // An unset radial gradient is centred, with location and focus at (0.5, 0.5).
            Assert.Equal(new[] { 0.5, 0.5, 0.5, 0.5 }, new[] { centred.Location.U, centred.Location.V, centred.Focus.U, centred.Focus.V });
            var clone = (GradientRadial)Graphic.Clone(new FillGradient(radial)).Gradient;
            // The single radius 2 sets both RadiusX and RadiusY, and Clone keeps the focus.
            Assert.Equal(new[] { 0.4, 2, 2 }, new[] { clone.Focus.U, clone.RadiusX, clone.RadiusY });
            Assert.Equal(Enums.GradientTypes.Radial, clone.GradientType);

            var fill = new FillGradient(radial) { Units = Enums.GraphicUnits.pt, ContentUnits = Enums.GraphicUnits.pt };
            // Copying a gradient fill keeps both unit settings.
            Assert.Equal(new[] { Enums.GraphicUnits.pt, Enums.GraphicUnits.pt }, new[] { new FillGradient(fill).Units, new FillGradient(fill).ContentUnits });

            var copy = new Pattern(pattern);
            Assert.Equal(new[] { 2d, 30d }, new[] { copy.Scale, copy.Rotation });
            // The pattern copy takes the same Location object rather than a copy of it.
            Assert.Same(pattern.Location, copy.Location);
            // An unset pattern colour is black.
            Assert.Equal(new[] { 0, 0, 0 }, copy.Color.ToRgbIntArray());
        }

        [Fact]
        public void FontJustificationKeepsBothAlignmentsInStep()
        {
            var font = new Font("Arial", 12, ColorSet.Black, Enums.Justifications.BottomCenter);
            // The justification is split into its two halves.
            Assert.Equal(Enums.HorizontalAlignments.Center, font.HorizontalAlignment);
            Assert.Equal(Enums.VerticalAlignments.Bottom, font.VerticalAlignment);

            font.SetVerticalAlignment(Enums.VerticalAlignments.Top);
            // Changing one alignment rebuilds the justification from both alignments.
            Assert.Equal(Enums.Justifications.TopCenter, font.Justification);
            font.SetHorizontalAlignment(Enums.HorizontalAlignments.Right);
            Assert.Equal(Enums.Justifications.TopRight, font.Justification);
        }

        [Fact]
        public void WpfCapsCornersAndAlignmentsMapByName()
        {
            // Register is called before any of the WPF mappings are used.
            WpfEnums.Register();
            var caps = (Enums.StrokeCaps[])Enum.GetValues(typeof(Enums.StrokeCaps));
            // Every cap and corner value must map to a media value of the same name.
            Assert.Equal(caps.Select(c => c.ToString()), caps.Select(c => new Stroke { StrokeCap = c }.ToMediaCap().ToString()));
            var corners = (Enums.StrokeCorners[])Enum.GetValues(typeof(Enums.StrokeCorners));
            Assert.Equal(corners.Select(c => c.ToString()), corners.Select(c => new Stroke { StrokeCorner = c }.ToMediaCorner().ToString()));
            var font = new Font();
            // Alignments map by name, in the enum's declared order.
            Assert.Equal(new[] { "Left", "Right", "Center", "Stretch" }, ((Enums.HorizontalAlignments[])Enum.GetValues(typeof(Enums.HorizontalAlignments)))
                .Select(a => { font.SetHorizontalAlignment(a); return font.GetWindowsHorizontalAlign().ToString(); }));

            // Compiles only while fill.ToMediaBrush() resolves to one extension; not run (no WPF here).
            Func<Fill, object> toMediaBrush = fill => fill.ToMediaBrush();
        }

        [Fact]
        public void StrokePatternsAndBorderSidesFollowTheirSharingRules()
        {
            // A default stroke is solid, but an empty pattern or one made of zeros is not.
            Assert.True(new Stroke().IsSolid());
            Assert.False(new Stroke { Pattern = new List<double>() }.IsSolid());
            Assert.False(new Stroke { Pattern = new List<double> { 0, 0 } }.IsSolid());

            var red = new Stroke(new Color(255, 0, 0), 3);
            var border = new Border(red);
            // Changing the source stroke's colour after the border is built shows on its sides, so
            // they share that colour object.
            red.Color.G = 128;
            border.SetUniformMargin(new Offset(5));

            // Each side is its own stroke object.
            Assert.NotSame(border.Top, border.Left);
            Assert.Equal(new[] { 255, 128, 0 }, border.Left.Color.ToRgbIntArray());
            Assert.Equal(3, border.Bottom.Weight);
            // SetUniformMargin gives all sides one margin object, while padding stays separate for
            // each side.
            Assert.Same(border.Top.margin, border.Right.margin);
            Assert.NotSame(border.Top.padding, border.Right.padding);
        }
    }
}

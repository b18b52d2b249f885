/*
 * Checks axis-aligned bounding boxes and planar bounding frames built from points and from curves.
 * The tests cover extents, volume or area, containment, buffering and unit conversion.
 */
using System.Collections.Generic;
using CORE.Library.Geometries;
using CORE.Library.Units;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class BoundingTests
    {
        [Fact]
        public void BoxesAndFramesBoundPointsAndCurves()
        {
            var box = new BoundingBox(new List<Vertex> { new Vertex(1, 5, -1), new Vertex(-2, 3, 4), new Vertex(0, 0, 0) });
            GeometryAssert.Near(-2, 0, -1, box.Min);
            GeometryAssert.Near(1, 5, 4, box.Max);
            // Extents of 3 by 5 by 5 give a volume of 75.
            Assert.Equal(75, box.Volume, 9);
            // Containment includes the boundary, so the max corner counts as inside, while x 1.1
            // lies outside until a buffer of 1 widens each side.
            Assert.True(box.IsContained(new Vertex(1, 5, 4)));
            Assert.False(box.IsContained(new Vertex(1.1, 0, 0)));
            box.AddBuffer(1);
            Assert.True(box.IsContained(new Vertex(1.1, 0, 0)));
            box.ConvertUnits(LinearUnits.Meter, LinearUnits.Millimeter);
            // Metres to millimetres multiplies by 1000, turning the buffered max (2, 6, 5) into
            // (2000, 6000, 5000).
            GeometryAssert.Near(2000, 6000, 5000, box.Max);

            var curves = new List<ACurve> { new Line(new Vertex(0, 0, 0), new Vertex(3, 1, 2)), new Circle(new Vertex(-1, 2, 0), new Vertex(1, 4, 0), new Vertex(1, 0, 0)) };
            var curveBox = new BoundingBox(curves);
            // The circle through its three points has centre (1, 2) and radius 2, so the box uses
            // its full extent: x reaches -1 and 3, and y reaches 0 and 4, beyond what its defining
            // points alone give.
            GeometryAssert.Near(-1, 0, 0, curveBox.Min);
            GeometryAssert.Near(3, 4, 2, curveBox.Max);
            Assert.Equal(new Vector(4, 4, 2).Magnitude, curveBox.DiagonalLength, 9);

            var frame = new BoundingFrame(curves);
            Assert.Equal(4, frame.Width);
            Assert.Equal(4, frame.Height);
            // The frame's Volume is its plan area, 4 by 4.
            Assert.Equal(16, frame.Volume);
            frame.AddBuffer(0.5);
            Assert.Equal(-1.5, frame.U);
            // A z of 99 still counts as contained, so the frame checks only the in-plane
            // coordinates.
            Assert.True(frame.IsContained(new Vertex(3.5, 4.5, 99)));
            frame.AddPoints(new[] { new Vertex(10, -10, 0) });
            // The added point stretches the frame from the buffered U of -1.5 to 10, and the new
            // side gets no buffer.
            Assert.Equal(11.5, frame.Width);
            frame.ConvertUnits(LinearUnits.Meter, LinearUnits.Centimeter);
            // The minimum V of -10 metres becomes -1000 centimetres.
            Assert.Equal(-1000, frame.Min.V, 9);
        }
    }
}

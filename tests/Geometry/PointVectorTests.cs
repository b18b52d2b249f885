/*
 * Checks the arithmetic, in-place transforms, equality with and without a tolerance, parsing and
 * change events of Vertex and Vector, plus the point-on-segment, left-of-line and point-in-polygon
 * tests. The first test walks one vertex through a chain of rotate, move, mirror, project and unit
 * conversion, with each step starting from the last result. Round trips through ToString and
 * parsing also run under a culture whose decimal separator is a comma, so they must agree whatever
 * the current culture is.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CORE.Library.Geometries;
using CORE.Library.Units;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class PointVectorTests
    {
        [Fact]
        public void PointsAndVectorsComputeAndTransform()
        {
            var a = new Vertex(1, 2, 3);
            var b = new Vertex(4, 6, 3);
            // This is a 3-4-5 triangle: the points differ by (3,4,0).
            Assert.Equal(5, a.DistanceTo(b), 12);
            GeometryAssert.Near(3, 4, 0, a.VectorTo(b));
            GeometryAssert.Near(5, 8, 6, a + b);
            GeometryAssert.Near(0, 0, 1, Vector.XBasis.CrossProduct(Vector.YBasis));
            // 1·3 + 2·1 + 3·2 = 11.
            Assert.Equal(11, new Vector(1, 2, 3).DotProduct(new Vector(3, 1, 2)));
            // The flag picks the unit: false gives degrees and true gives radians.
            Assert.Equal(90, Vector.XBasis.AngleTo(Vector.YBasis, false).Value, 9);
            Assert.Equal(Math.PI, Vector.XBasis.AngleTo(new Vector(-2, 0, 0), true).Value, 9);
            Assert.Equal(0, new Vector(1, 1, 1).AngleTo(new Vector(2, 2, 2), false).Value, 9);

            var p = new Vertex(1, 0, 0);
            p.Rotate(Vector.ZBasis, new AngularUnit("Degree", 90));
            // (1,0,0) turned 90° about Z lands on (0,1,0), and the later move by (1,1,2) gives
            // (1,2,2).
            GeometryAssert.Near(0, 1, 0, p);
            p.Move(new Vector(1, 1, 2));
            GeometryAssert.Near(1, 2, 2, p);
            var plane = new Plane(Vector.ZBasis, new Vertex(0, 0, 1));
            // Mirroring about z = 1 sends z = 2 to 0, and projecting then lifts the point back
            // onto z = 1.
            p.MirrorAbout(plane);
            GeometryAssert.Near(1, 2, 0, p);
            p.ProjectOn(plane);
            GeometryAssert.Near(1, 2, 1, p);
            // Converting metres to millimetres multiplies every coordinate by 1000.
            p.Convert(LinearUnits.Meter, LinearUnits.Millimeter);
            GeometryAssert.Near(1000, 2000, 1000, p);

            var v = new Vector(3, 4, 0);
            v.ScaleBy(2);
            Assert.Equal(10, v.Magnitude, 12);
            // Setting Magnitude rescales along the same direction, so going from 10 back to 5
            // restores (3,4,0).
            v.Magnitude = 5;
            GeometryAssert.Near(3, 4, 0, v);

            Assert.True(a.Equals(new Vertex(1.05, 2, 3), new Vector(0.1, 0.1, 0.1)));
            // Without a tolerance a gap of 0.05 counts as unequal, yet a gap of 1e-9 counts as
            // equal, both through Equals(object) and through a HashSet, which also needs matching
            // hash codes.
            Assert.False(a.Equals(new Vertex(1.05, 2, 3)));
            Assert.True(a.Equals((object)new Vertex(1, 2, 3 + 1e-9)));
            Assert.True(new HashSet<Vertex> { a }.Contains(new Vertex(1, 2, 3 + 1e-9)));
            Assert.True(new HashSet<Vector> { new Vector(1, 2, 3) }.Contains(new Vector(1, 2, 3)));
        }

        [Fact]
        public void VectorRulesAndErrors()
        {
            // A zero vector has no direction to normalise.
            Assert.Throws<InvalidOperationException>(() => Vector.ZeroVector.Normalize());
            Assert.Throws<NotSupportedException>(() => Vector.XBasis.Scale(new Vertex(), Vector.XBasis, Vector.YBasis, Vector.ZBasis));
            // Opposite directions count as parallel, while the zero vector counts as parallel to
            // nothing.
            Assert.True(new Vector(1, 1, 0).IsParallelTo(new Vector(-2, -2, 0)));
            // (1,1,0)·(−1,1,5) = −1 + 1 + 0 = 0.
            Assert.True(new Vector(1, 1, 0).IsPerpendicularTo(new Vector(-1, 1, 5)));
            Assert.False(Vector.ZeroVector.IsParallelTo(Vector.XBasis));
            // The set mixes axis-aligned, negative and general vectors, and CreateOrthogonal must
            // give a non-zero perpendicular for each one.
            foreach (var v in new[] { Vector.XBasis, new Vector(-1, 0, 0), new Vector(1, 2, 3), new Vector(-3, -1, 0.5), new Vector(0, 1, -1) })
            {
                Assert.Equal(0, v.DotProduct(v.CreateOrthogonal()), 9);
                Assert.False(v.CreateOrthogonal().IsZero);
            }

            int events = 0;
            var unit = new Vector(0, 1, 0);
            unit.VectorModified += (s, e) => events++;
            // Normalising a vector that is already unit raises no VectorModified event, while
            // Negate raises exactly one.
            unit.Normalize();
            Assert.Equal(0, events);
            unit.Negate();
            Assert.Equal(1, events);
            Assert.Equal(new Vector(1, 2, 3), new Vector("1,2,3"));
            // Two components fail to parse and leave the out value zero.
            Assert.False(Vector.TryParse("1,2", out Vector parsed));
            Assert.True(parsed.IsZero);

            var culture = CultureInfo.CurrentCulture;
            // German formatting uses a comma as the decimal separator. That would clash with the
            // comma between components if ToString or parsing followed the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(new Vector(1.5, 2, 3), new Vector(new Vector(1.5, 2, 3).ToString()));
                Assert.True(Vector.TryParse(new Vector(1.5, 2, 3).ToString(), out parsed));
                GeometryAssert.Near(1.5, 2, 3, parsed);
                Assert.True(Vertex.TryParse(new Vertex(1.5, 2, 3).ToString(), out Vertex vertex));
                GeometryAssert.Near(1.5, 2, 3, vertex);
            }
            finally
            {
                // The culture is restored in finally so later tests keep the original culture even
                // if an assertion throws.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void VertexRulesParseEventsAndPolygonTests()
        {
            Assert.True(Vertex.TryParse("1.5,2,3", out Vertex parsed));
            GeometryAssert.Near(1.5, 2, 3, parsed);
            // A failed parse also zeroes the out vertex.
            Assert.False(Vertex.TryParse("1,2,x", out parsed));
            GeometryAssert.Near(0, 0, 0, parsed);
            Assert.Equal("1.5,2,3", new Vertex("1.5,2,3").ToString());

            var kinds = new System.Collections.Generic.List<PrimativeModificationType>();
            var v = new Vertex(1, 0, 0);
            v.VertexModified += (s, e) => kinds.Add(((PrimativeGeometryEventArgs)e).ModificationType);
            // Half a turn about Z sends (1,0,0) to (−1,0,0), and the last event raised reports
            // Rotation.
            v.Rotate(Vector.ZBasis, new AngularUnit("Radian", Math.PI));
            GeometryAssert.Near(-1, 0, 0, v);
            Assert.Equal(PrimativeModificationType.Rotation, kinds[kinds.Count - 1]);

            var segment = new Line(new Vertex(0, 0, 0), new Vertex(2, 0, 0));
            // Endpoints count as on the segment, while points beyond its end or 0.1 off it do not.
            Assert.True(new Vertex(2, 0, 0).IsOnLineSegment(segment));
            Assert.False(new Vertex(3, 0, 0).IsOnLineSegment(segment));
            Assert.False(new Vertex(1, 0.1, 0).IsOnLineSegment(segment));
            // A point above the segment from (0,0) to (2,0) lies to its left and gives a positive
            // value.
            Assert.True(new Vertex(0, 1, 0).IsLeftOfLine(segment) > 0);

            var square = new Polyline(new System.Collections.Generic.List<Vertex>
            {
                new Vertex(0, 0, 0), new Vertex(4, 0, 0), new Vertex(4, 4, 0), new Vertex(0, 4, 0)
            });
            // The four points are not yet closed, so the test gives null rather than true or
            // false.
            Assert.Null(new Vertex(1, 1, 0).IsInClosedPolyline(square));
            square.CloseCurve();
            Assert.True(new Vertex(1, 1, 0).IsInClosedPolyline(square));
            Assert.False(new Vertex(5, 1, 0).IsInClosedPolyline(square));
        }
    }
}

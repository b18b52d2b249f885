/*
 * Checks Line and Polyline behaviour. For lines this covers measuring, evaluation by normalised or
 * absolute parameter, closest point, parsing and the "x,y,z/x,y,z" text form, reversal, splitting,
 * intersection and overlap. For polylines it covers closing, flipping, shifting, cleaning, edge
 * lookup, containment and cloning.
 */
using System.Collections.Generic;
using CORE.Library.Geometries;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class LinePolylineTests
    {
        /// <summary>
        /// Reads the numbers as x, y pairs with z 0, so it expects an even count.
        /// </summary>
        static List<Vertex> Points(params double[] xy)
        {
            var points = new List<Vertex>();
            for (int i = 0; i < xy.Length; i += 2)
                points.Add(new Vertex(xy[i], xy[i + 1], 0));
            return points;
        }

        [Fact]
        public void LinesAndPolylinesMeasureEvaluateAndReshape()
        {
            var line = new Line(new Vertex(0, 0, 0), new Vertex(10, 0, 0));
            Assert.Equal(10, line.Length);
            // Parameter 0.25 normalised and 2.5 absolute name the same point on a 10-long line.
            GeometryAssert.Near(2.5, 0, 0, line.Evaluate(0.25, true));
            GeometryAssert.Near(2.5, 0, 0, line.Evaluate(2.5, false));
            var closest = line.ClosestPoint(new Vertex(3, 5, 0));
            GeometryAssert.Near(3, 0, 0, closest.Point);
            // The nearest point to (3, 5) is (3, 0), at normalised parameter 0.3 and distance 5.
            Assert.Equal(0.3, closest.Parameter, 12);
            Assert.Equal(5, closest.Distance, 12);
            Assert.True(closest.IsInDomain);
            Assert.True(new Line("0,0,0/10,0,0").Equals(line));
            Assert.Equal("0,0,0/10,0,0", line.ToString());
            // GetReversed returns a new line and leaves the original's start at the origin.
            var reversed = line.GetReversed();
            GeometryAssert.Near(10, 0, 0, reversed.Start);
            GeometryAssert.Near(0, 0, 0, line.Start);
            // The parameters are applied in ascending order, so cuts at 2.5 and 5 give pieces
            // ending at 2.5, 5 and 10.
            Assert.Equal(new[] { 2.5, 5, 10 }, line.Split(new List<double> { 0.5, 0.25 }).ConvertAll(l => l.End.X));

            var square = new Polyline(Points(0, 0, 2, 0, 2, 2, 0, 2));
            Assert.False(square.IsClosed);
            // Closing appends the first point, giving five points, an area of 4 and a perimeter of
            // 8.
            square.CloseCurve();
            Assert.True(square.IsClosed);
            Assert.Equal(5, square.Points.Count);
            Assert.Equal(4, square.GetArea(), 12);
            Assert.Equal(8, square.Length, 12);
            // Flip reverses the direction but keeps the start, so the second point becomes (0, 2).
            square.Flip();
            GeometryAssert.Near(0, 2, 0, square.Points[1]);
            // Opening drops the repeated end point again.
            square.OpenCurve();
            Assert.Equal(4, square.Points.Count);

            // A partial overlap from 4 to 12 counts, while a separate span from 11 to 12 does not.
            Assert.True(Line.IsOverlapped(line, new Line(new Vertex(4, 0, 0), new Vertex(12, 0, 0))));
            Assert.False(Line.IsOverlapped(line, new Line(new Vertex(11, 0, 0), new Vertex(12, 0, 0))));
        }

        [Fact]
        public void LineIntersectionAndOverlapRules()
        {
            var a = new Line(new Vertex(0, 0, 0), new Vertex(10, 0, 0));
            var crossing = new Line(new Vertex(4, -2, 0), new Vertex(4, 8, 0));
            GeometryAssert.Near(4, 0, 0, a.LineLineIntersection(crossing, 1e-6));
            // The crossing is 0.4 along a and 0.2 along the crossing line, which runs from y -2 to
            // 8.
            Assert.True(a.Intersection(crossing, 1e-6, out double ta, out double tb, true));
            Assert.Equal(0.4, ta, 9);
            Assert.Equal(0.2, tb, 9);
            var touching = new Line(new Vertex(10, 0, 0), new Vertex(10, 5, 0));
            // Meeting at a's endpoint returns a's own End vertex, not a copy.
            Assert.Same(a.End, a.LineLineIntersection(touching, 1e-6));
            Assert.Null(a.LineLineIntersection(new Line(new Vertex(20, -1, 0), new Vertex(20, 1, 0)), 1e-6));
            // Collinear overlapping lines give no single intersection point.
            Assert.Null(a.LineLineIntersection(new Line(new Vertex(2, 0, 0), new Vertex(5, 0, 0)), 1e-6));
            Assert.Null(a.Intersection(new Line(new Vertex(20, -1, 0), new Vertex(20, 1, 0)), 1e-6, true));
            var short4 = new Line(new Vertex(4, 1, 0), new Vertex(4, 5, 0));
            // The short line stops at y 1. With false its extension meets a at (4, 0, 0); with
            // true the segments do not meet, so the result is null.
            GeometryAssert.Near(4, 0, 0, a.Intersection(short4, 1e-6, false));
            Assert.Null(a.Intersection(short4, 1e-6, true));

            // Reversed and partially overlapping collinear lines overlap, while an offset parallel
            // line and a crossing line do not.
            Assert.True(Line.IsOverlapped(a, new Line(new Vertex(10, 0, 0), new Vertex(0, 0, 0))));
            Assert.True(Line.IsOverlapped(a, new Line(new Vertex(12, 0, 0), new Vertex(5, 0, 0))));
            Assert.False(Line.IsOverlapped(a, new Line(new Vertex(0, 1, 0), new Vertex(10, 1, 0))));
            Assert.False(Line.IsOverlapped(a, crossing));
            // Splitting at parameter 1.0, the very end, leaves one line.
            Assert.Single(a.Split(1.0));
            // Text without the slash separator fails to parse and sets the out line to null.
            Assert.False(Line.TryParse("1,2,3", out Line bad));
            Assert.Null(bad);
        }

        [Fact]
        public void PolylineEditingRules()
        {
            var closed = new Polyline(Points(0, 0, 1, 0, 1, 1, 0, 1), true);
            // On a closed four-point square, a shift of 5 wraps to 1, so the polyline starts at
            // (1, 0) and still closes on (1, 0).
            closed.ShiftPolyline(5);
            Assert.True(closed.IsClosed);
            GeometryAssert.Near(1, 0, 0, closed.Points[0]);
            GeometryAssert.Near(1, 0, 0, closed.Points[4]);

            var noisy = new Polyline(Points(0, 0, 0, 0, 1, 0, 1, 0.001, 3, 0));
            // The repeated origin and the point 0.001 off (1, 0) are removed, leaving three
            // points.
            noisy.RemoveZeroLengthSegments(0.01);
            Assert.Equal(3, noisy.Points.Count);
            var steps = new Polyline(Points(0, 0, 0.4, 0, 0.8, 0, 1.2, 0));
            // Every segment is 0.4, shorter than 0.5, so only two points remain.
            steps.RemoveZeroLengthSegments(0.5);
            Assert.Equal(2, steps.Points.Count);
            // (0,0), (1,0) and (3,0) are collinear, so only the two end points are kept.
            noisy.MergeAlignedLineSegments();
            Assert.Equal(2, noisy.Points.Count);
            GeometryAssert.Near(3, 0, 0, noisy.Points[1]);

            // Edge requests that do not fit the polyline return null rather than throwing, and the
            // edge found by GetEdge(1, 0) starts at the shifted square's second point, (1, 1).
            Assert.Null(noisy.GetEdge(1));
            Assert.Null(closed.GetEdge(0, 2));
            GeometryAssert.Near(1, 1, 0, closed.GetEdge(1, 0).Start);

            var outer = new Polyline(Points(0, 0, 10, 0, 10, 10, 0, 10), true);
            // A small triangle inside the square is enclosed, but a line leaving the square is
            // not.
            Assert.True(outer.EnclosesPolyline(new Polyline(Points(2, 2, 3, 2, 3, 3))));
            Assert.False(outer.EnclosesPolyline(new Polyline(Points(2, 2, 12, 2))));

            var copy = (Polyline)outer.Clone();
            Assert.True(copy.Equals(outer, null));
            // Editing the clone's vertex leaves the original at 10, so the clone holds its own
            // points; a tolerance of 1 still accepts the 0.5 difference.
            copy.Points[1].X = 10.5;
            Assert.False(copy.Equals(outer, null));
            Assert.True(copy.Equals(outer, new Vector(1, 1, 1)));
            Assert.Equal(10, outer.Points[1].X);
        }
    }
}

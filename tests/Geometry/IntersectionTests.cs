/*
 * Compares two intersection solvers on crossing, skew, parallel and out-of-range lines, then runs
 * the trim-and-extend manager with each solver. The plain solver reports a closest-approach middle
 * point even when lines miss, and its overloads take a tolerance and a flag. The Core solver
 * treats lines that cross in plan as meeting despite a height gap. It throws NotSupportedException
 * for closest points and for the tolerance overload.
 */
using System;
using System.Collections.Generic;
using CORE.Library.Geometries;
using CORE.Library.Geometries.Intersections;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class IntersectionTests
    {
        static Line L(double x0, double y0, double z0, double x1, double y1, double z1)
        {
            return new Line(new Vertex(x0, y0, z0), new Vertex(x1, y1, z1));
        }

        [Fact]
        public void SolversIntersectCrossingSkewAndParallelLines()
        {
            var solver = new IntersectionSolver();
            var line = L(0, 0, 0, 10, 0, 0);
            // The lines meet at x 4, which is 0.4 along the first line and 0.5 along the second,
            // since that line runs from y -5 to 5.
            Assert.True(solver.LineLine(line, L(4, -5, 0, 4, 5, 0), out double a, out double b));
            Assert.Equal(0.4, a, 9);
            Assert.Equal(0.5, b, 9);
            Assert.False(solver.LineLine(line, L(4, -5, 2, 4, 5, 2), out Vertex middle));
            GeometryAssert.Near(4, 0, 1, middle);
            // A tolerance of 3 with the flag false lets the 2-unit gap count as a hit.
            Assert.True(solver.LineLine(line, L(4, -5, 2, 4, 5, 2), out middle, 3, false));
            Assert.False(solver.LineLine(line, L(0, 1, 0, 10, 1, 0), out a, out b));
            // The crossing at x 14 lies beyond the 10-long line, so the result is false, and
            // middle is (12, 0, 0), halfway between the line's end and the other line.
            Assert.False(solver.LineLine(line, L(14, -5, 0, 14, 5, 0), out middle));
            GeometryAssert.Near(12, 0, 0, middle);
            Assert.False(solver.LineLine(line, L(2, 0, 0, 6, 0, 0), out middle));
            GeometryAssert.Near(4, 0, 0, middle);
            // The point is 2 from the line, which passes a limit of 5 but fails a limit of 1.
            Assert.True(solver.ClosestPointToLine(line, new Vertex(3, 2, 0), out Vertex closest, 5));
            GeometryAssert.Near(3, 0, 0, closest);
            Assert.False(solver.ClosestPointToLine(line, new Vertex(3, 2, 0), out closest, 1));

            var core = new CoreIntersectionSolver();
            Assert.True(core.LineLine(line, L(4, -5, 7, 4, 5, 7), out a, out b));
            Assert.Equal(0.4, a, 9);
            Assert.Equal(0.5, b, 9);
            Assert.True(core.LineLine(line, L(4, -5, 7, 4, 5, 7), out middle));
            // The Core solver puts the meeting point on the first line's height, at z 0.
            GeometryAssert.Near(4, 0, 0, middle);
            Assert.False(core.LineLine(line, L(14, -5, 0, 14, 5, 0), out a, out b));
            Assert.False(core.LineLine(line, L(0, 1, 0, 10, 1, 0), out middle));
            Assert.Throws<NotSupportedException>(() => core.ClosestPointToLine(line, new Vertex(), out closest, 1));
            Assert.Throws<NotSupportedException>(() => core.LineLine(line, line, out a, out b, 1, true));
        }

        [Fact]
        public void ManagerTrimsAndExtendsLinesToTheirBoundaries()
        {
            // Both solvers must produce the same trimming results.
            foreach (IIntersectionSolver solver in new IIntersectionSolver[] { new IntersectionSolver(), new CoreIntersectionSolver() })
            {
                var manager = new IntersectionManager(solver);
                var boundaries = new List<Line> { L(10, -5, 0, 10, 5, 0), L(-5, -5, 0, -5, 5, 0) };
                var shortLine = L(0, 0, 0, 9, 0, 0);
                var longLine = L(-6, 1, 0, 11, 1, 0);
                var farLine = L(0, 3, 0, 5, 3, 0);
                // With a reach of 2, the short line's end at x 9 extends to the boundary at x 10.
                // The long line is cut to both boundaries. The far line is 5 from each boundary
                // and stays unchanged. Only changed lines are returned, in input order, and they
                // are edited in place.
                var changed = manager.TrimOrExtendCurves(boundaries, new List<Line> { shortLine, longLine, farLine }, 2);
                Assert.Equal(new[] { shortLine, longLine }, changed);
                GeometryAssert.Near(10, 0, 0, shortLine.End, 4);
                GeometryAssert.Near(0, 0, 0, shortLine.Start);
                GeometryAssert.Near(-5, 1, 0, longLine.Start, 4);
                GeometryAssert.Near(10, 1, 0, longLine.End, 4);
                GeometryAssert.Near(5, 3, 0, farLine.End);
            }
            var extender = new IntersectionManager(new CoreIntersectionSolver());
            // Extending by 3 moves the end from 2 to 5; with the flag false the returned line ends
            // at -1, one unit beyond the original start.
            GeometryAssert.Near(5, 0, 0, extender.ExtendLine(L(0, 0, 0, 2, 0, 0), 3).End);
            GeometryAssert.Near(-1, 0, 0, extender.ExtendLine(L(0, 0, 0, 2, 0, 0), 1, false).End);
            Assert.True(extender.LineLine(L(0, 0, 0, 2, 0, 0), L(1, -1, 0, 1, 1, 0), out double t0, out double t1));
            Assert.Equal(0.5, t0, 9);
        }
    }
}

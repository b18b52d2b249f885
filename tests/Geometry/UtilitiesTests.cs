/*
 * Checks standalone geometry helpers: plane angles between points, vector angles folded into
 * ranges, areas, centroids, turn senses, and the beam and brace orientation rules. It also checks
 * how TurnRange classifies the turn at the middle of three points. Each angle helper measures the
 * direction from the first point to the second within the named coordinate plane.
 */
using System;
using System.Collections.Generic;
using CORE.Library.Geometries;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class UtilitiesTests
    {
        static Vertex V(double x, double y, double z = 0) { return new Vertex(x, y, z); }

        [Fact]
        public void UtilitiesMeasureAnglesAreasCentroidsAndTurns()
        {
            // The step (−1,1) points at 135°.
            Assert.Equal(135, Utilities.AngleBetweenPointsXYInDegrees(V(1, 1), V(0, 2)), 9);
            // In XZ only the X and Z parts count, and (0, 1) is 90°.
            Assert.Equal(Math.PI / 2, Utilities.AngleBetweenPointsXZInRadians(V(0, 0), V(0, 5, 1)), 9);
            // Straight down in YZ, (0,−1), reads as 270°.
            Assert.Equal(270, Utilities.AngleBetweenPointsYZInDegrees(V(0, 0, 1), V(0, 0, 0)), 9);
            // (−1,−1) lies at 225°, and folding it into the range [0, π) leaves 45°, which is π/4.
            Assert.Equal(Math.PI / 4, Utilities.AngleOfVector(new Vector(-1, -1, 0), range0ToPi: true), 9);
            Assert.Equal(315, Utilities.AngleOfVector(new Vector(1, -1, 0), range0ToTau: true, radians: false), 9);
            var triangle = new List<Vertex> { V(0, 0), V(4, 0), V(0, 3) };
            // ½ · 4 · 3 = 6, and Area3D gets the same result for a matching triangle lying in x =
            // 0.
            Assert.Equal(6, Utilities.AreaXY(triangle), 9);
            Assert.Equal(6, Utilities.Area3D(V(0, 0, 1), V(0, 4, 1), V(0, 0, 4)), 9);
            GeometryAssert.Near(4.0 / 3, 1, 0, Utilities.GetCentroid(triangle));
            GeometryAssert.Near(4.0 / 3, 1, 0, Utilities.GetAverageVertex(triangle));
            // (0,0) → (1,1) → (2,0) bends clockwise, while the collinear run is not a clockwise
            // turn.
            Assert.True(Utilities.ClockTurnDescribedByPoints(V(0, 0), V(1, 1), V(2, 0)) > 0);
            Assert.True(Utilities.AreDescribingClockwiseTurnIn2D(V(0, 0), V(1, 1), V(2, 0)));
            Assert.False(Utilities.AreDescribingClockwiseTurnIn2D(V(0, 0), V(1, 1), V(2, 2)));

            var range = new TurnRange(10, false);
            // The heading change is measured counter-clockwise and (0, PI) is the Right band.
            Assert.Equal(TurnDirection.Right, range.GetTurnDirection(V(0, 0), V(1, 0), V(1, 1), out double angle));
            Assert.Equal(Math.PI / 2, angle, 9);
            Assert.Equal(TurnDirection.Left, range.GetTurnDirection(V(0, 0), V(1, 0), V(1, -1), out angle));
            // Under this range a deflection of about 2.9° (atan 0.05) is Straight and one of about
            // 177° is Backward.
            Assert.Equal(TurnDirection.Straight, range.GetTurnDirection(V(0, 0), V(1, 0), V(2, 0.05), out angle));
            Assert.Equal(TurnDirection.Backward, range.GetTurnDirection(V(0, 0), V(1, 0), V(0, 0.05), out angle));
            // Rising or falling out of the plane reads as Up or Down.
            Assert.Equal(TurnDirection.Up, range.GetTurnDirection(V(0, 0), V(1, 0), V(1, 0, 3), out angle));
            Assert.Equal(TurnDirection.Down, range.GetTurnDirection(V(0, 0), V(1, 0), V(1, 0, -3), out angle));
            // A vertical first leg gives None.
            Assert.Equal(TurnDirection.None, range.GetTurnDirection(V(0, 0), V(0, 0, 1), V(1, 0), out angle));
            Assert.Equal(TurnDirection.Left, TurnRange.GetOppositeDirection(TurnDirection.Right));
        }

        [Fact]
        public void UtilityRules()
        {
            Assert.Equal(-7 + 2 * Math.PI, Utilities.NormalizeAngle(-7), 12);
            // Due +X reads as 2π, not 0.
            Assert.Equal(2 * Math.PI, Utilities.AngleBetweenPointsXYInRadians(V(0, 0), V(5, 0)), 12);
            // Rising 1 over a run of 0.4 still counts as relatively vertical.
            Assert.True(Utilities.IsCurveRelativelyVertical(new Line(V(0, 0, 0), V(0.4, 0, 1))));
            // Coincident points are not vertical.
            Assert.False(Utilities.ArePointsRelativelyVertical(V(0, 0), V(0, 0)));
            Assert.True(Utilities.DoEndPointsDescribeAnOrientedBeam(V(0, 0), V(1, 0)));
            // Swapping the ends of the beam reverses the result.
            Assert.False(Utilities.DoEndPointsDescribeAnOrientedBeam(V(1, 0), V(0, 0)));
            // A height gap of 1e-9 is still level enough for a brace.
            Assert.True(Utilities.DoEndPointsDescribeAnOrientedBrace(V(0, 0, 1), V(5, 5, 1 + 1e-9)));
            Assert.False(Utilities.DoPointsDescribeAnOrientedBrace(V(0, 0, 2), V(0, 0, 1)));
            // Z is ignored, so the XY offset (3,4) gives 5.
            Assert.Equal(5, Utilities.DistanceXY(V(0, 0, 5), V(3, 4, 0)));
            Assert.Equal(new[] { 0, 1, 2 }, new Polygon(new List<Vertex> { V(0, 0), V(1, 0), V(0, 1) }).Indices);
        }
    }
}

/*
 * Exercises the curve types from simple circles to loops, profiles and surfaces. The tests check
 * that curves built from points derive the right centre, radius, control points and topology. They
 * check that Clone gives independent copies that Equals accepts until one copy is transformed.
 * They also check that Move, Rotate, Scale, MirrorAbout, unit conversion and projection reach
 * every point of composite shapes. Equals takes an optional tolerance vector or null.
 */
using System;
using System.Collections.Generic;
using CORE.Library.Geometries;
using CORE.Library.Units;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class CurveTests
    {
        /// <summary>
        /// The z coordinate defaults to 0, keeping the planar cases short.
        /// </summary>
        static Vertex V(double x, double y, double z = 0) { return new Vertex(x, y, z); }

        [Fact]
        public void CurvesBuildFromPointsCloneCompareAndTransformEveryPoint()
        {
            // Three points on the unit circle yield centre (0, 0, 0), radius 1 and a normal along
            // Z.
            var circle = new Circle(V(1, 0), V(-1, 0), V(0, 1));
            GeometryAssert.Near(0, 0, 0, circle.Center);
            Assert.Equal(1, circle.Radius, 9);
            Assert.True(circle.Plane.Normal.IsParallelTo(Vector.ZBasis));
            // Moving the clone leaves the original centre in place, so the two circles share no
            // vertex.
            var movedCircle = (Circle)circle.Clone();
            Assert.True(movedCircle.Equals(circle, null));
            movedCircle.Move(new Vector(2, 0, 0));
            GeometryAssert.Near(2, 0, 0, movedCircle.Center);
            GeometryAssert.Near(0, 0, 0, circle.Center);

            var ellipse = new Ellipse(Plane.ZBasis, 2, 1, 0.3);
            Assert.Equal(2, ellipse.RadiusX, 9);
            Assert.Equal(1, ellipse.RadiusY, 9);
            Assert.Equal(0.3, ellipse.Angle);
            Assert.Equal(2, ((Ellipse)ellipse.Clone()).RadiusX, 9);

            var arc = new Arc(V(1, 0), V(0, 1), V(-1, 0));
            // A 90 degree turn about Z maps (1,0) to (0,1), (0,1) to (-1,0) and (-1,0) to (0,-1).
            arc.Rotate(Vector.ZBasis, new AngularUnit("Degree", 90));
            GeometryAssert.Near(0, 1, 0, arc.Start);
            GeometryAssert.Near(-1, 0, 0, arc.Mid);
            GeometryAssert.Near(0, -1, 0, arc.End);
            var arcCopy = (Arc)arc.Clone();
            // The middle vertices are different objects, so Clone copies the points rather than
            // sharing them.
            Assert.NotSame(arc.Mid, arcCopy.Mid);
            Assert.True(arcCopy.Equals(arc));
            // The reversed arc starts where the original ends.
            GeometryAssert.Near(0, -1, 0, arc.GetReversed().Start);

            var cubic = new CubicBezierSpline(new List<CubicBezierSpan>
            {
                new CubicBezierSpan(V(0, 0), V(1, 1), V(2, 1), V(3, 0)),
                new CubicBezierSpan(V(3, 0), V(4, -1), V(5, -1), V(6, 0))
            });
            // Adjacent spans share their joint point, so two four-point spans give seven points,
            // not eight.
            Assert.Equal(new double[] { 0, 1, 2, 3, 4, 5, 6 }, new List<Vertex>(cubic.Points).ConvertAll(p => p.X));

            var quadratic = new QuadraticBezierSpline(new List<QuadraticBezierSpan>
            {
                new QuadraticBezierSpan(V(0, 0), V(1, 1), V(2, 0)),
                new QuadraticBezierSpan(V(2, 0), V(3, -1), V(4, 0))
            });
            Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, quadratic.ControlPoints.ConvertAll(p => p.X));
            // Topology[1] indexes the second span into the shared list and reuses index 2 at the
            // joint.
            Assert.Equal(new[] { 2, 3, 4 }, quadratic.Topology[1].GetIndices());

            var knots = new List<double> { 0, 0, 0, 1, 1, 1 };
            var nurbs = new NurbsSpline(3, 3, false, new Coordinates(new[] { V(0, 0, 1), V(1, 2, 1), V(3, 2, 1), V(4, 0, 1) }), knots);
            var nurbsCopy = (NurbsSpline)nurbs.Clone();
            Assert.True(nurbsCopy.Equals(nurbs, null));
            // Mirroring about the Z-basis plane flips every z from 1 to -1, after which the copy
            // no longer equals the original.
            nurbsCopy.MirrorAbout(Plane.ZBasis);
            Assert.All(nurbsCopy.Points, p => Assert.Equal(-1, p.Z, 9));
            Assert.False(nurbsCopy.Equals(nurbs, null));
        }

        [Fact]
        public void CurveRulesAndErrors()
        {
            // Two points paired with two knots are rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => new NurbsSpline(3, 3, false, new Coordinates(new[] { V(0, 0), V(1, 1) }), new List<double> { 0, 1 }));
            var line = new Line(V(0, 0), V(1, 0));
            // Evaluating an arc with the normalised flag set throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => new Arc(V(1, 0), V(0, 1), V(-1, 0)).Evaluate(0.5, true));
            // A line and a polyline through the same points are not equal, so the curve type takes
            // part in Equals.
            Assert.False(line.Equals(new Polyline(new List<Vertex> { V(0, 0), V(1, 0) }), null));
            // A tolerance of 0.1 accepts the 0.01 offset at the end, while reversing a line's
            // direction makes it unequal.
            Assert.True(line.Equals(new Line(V(0, 0), V(1.01, 0)), new Vector(0.1, 0.1, 0.1)));
            Assert.False(line.Equals(new Line(V(1, 0), V(0, 0)), null));
            // A different point count makes the polylines unequal.
            Assert.False(new Polyline(new List<Vertex> { V(0, 0), V(1, 0), V(2, 0) }).Equals(new Polyline(new List<Vertex> { V(0, 0), V(1, 0) }), null));

            var spline = new Spline();
            spline.AddPoint(V(0, 0), 1);
            spline.AddPoint(V(1, 1), 2);
            var other = new Spline();
            other.AddPoint(V(0, 0), 1);
            other.AddPoint(V(1, 1), 3);
            // The splines share points but differ in the second value given for their last point,
            // so that value is compared too.
            Assert.False(spline.Equals(other, null));
            GeometryAssert.Near(0, 0, 0, spline.GetStartPoint());

            var p0 = V(0, 0);
            var closed = new QuadraticBezierSpline(new List<QuadraticBezierSpan>
            {
                new QuadraticBezierSpan(p0, V(1, 1), V(2, 0)),
                new QuadraticBezierSpan(V(2, 0), V(3, 1), V(4, 0)),
                new QuadraticBezierSpan(V(4, 0), V(2, -3), V(0, 0))
            });
            // The last span ends on the first point, so it reuses index 0; three spans therefore
            // give six control points, and the last topology entry is 4, 5, 0.
            Assert.Equal(6, closed.ControlPoints.Count);
            Assert.Equal(new[] { 4, 5, 0 }, closed.Topology[2].GetIndices());
            var single = new QuadraticBezierSpline(new List<QuadraticBezierSpan> { new QuadraticBezierSpan(V(0, 0), V(1, 1), V(2, 0)) });
            // A single span keeps its three control points in order.
            Assert.Equal(new double[] { 0, 1, 2 }, single.ControlPoints.ConvertAll(p => p.X));
            Assert.True(single.Equals(single.Clone(), null));
        }

        [Fact]
        public void ScaleProjectEllipsePlaneAndLoopCloneRules()
        {
            var polyline = new Polyline(new List<Vertex> { V(1, 1, 1), V(2, 3, 4) });
            // Scale takes an origin and three axis vectors whose lengths act as factors, so
            // factors of 2 about the origin double each coordinate.
            polyline.Scale(V(0, 0, 0), new Vector(2, 0, 0), new Vector(0, 2, 0), new Vector(0, 0, 2));
            GeometryAssert.Near(2, 2, 2, polyline.Points[0]);
            GeometryAssert.Near(4, 6, 8, polyline.Points[1]);
            var vertex = V(2, 3, 4);
            // About origin (1,1,0) with factors 3, 1 and 2, the point (2,3,4) maps to x = 1 + 3·1
            // = 4, y = 3 and z = 2·4 = 8.
            vertex.Scale(V(1, 1, 0), new Vector(3, 0, 0), new Vector(0, 1, 0), new Vector(0, 0, 2));
            GeometryAssert.Near(4, 3, 8, vertex);

            var cplane = new CPlane(V(0, 0, 5), new Vector(1, 0, 0), new Vector(0, 1, 0));
            // Projecting onto the plane at z 5 keeps x and y, and the point 2 above the plane has
            // a signed distance of +2.
            GeometryAssert.Near(1, 2, 5, cplane.Project(V(1, 2, 7)));
            Assert.Equal(2, cplane.SignedDistanceTo(V(1, 2, 7)), 9);

            var ellipse = (Ellipse)new Ellipse(Plane.ZBasis, 2, 1, Math.PI / 6).Clone();
            GeometryAssert.Near(0, 0, 0, ellipse.Center);
            Assert.Equal(2, ellipse.RadiusX, 9);
            Assert.Equal(1, ellipse.RadiusY, 9);
            Assert.Equal(Math.PI / 6, ellipse.Angle, 9);

            // A pipe section's first loop is the outer wall and its second is the bore, and Clone
            // keeps the IsInterior flags.
            var pipe = (Profile)new CORE.Library.Templates.Sections.SectionPipe(4, 0.5).SectionProfiles[0].Clone();
            Assert.False(pipe[0].IsInterior);
            Assert.True(pipe[1].IsInterior);
        }

        [Fact]
        public void LoopsProfilesAndSurfacesActOnEveryCurve()
        {
            var square = new Polyline(new List<Vertex> { V(0, 0), V(2, 0), V(2, 2), V(0, 2) }, true);
            var outer = new Loop(square);
            // The closed square from (0,0) to (2,2) has centroid (1, 1) and box max (2, 2, 0).
            GeometryAssert.Near(1, 1, 0, outer.GetCentroid());
            GeometryAssert.Near(2, 2, 0, outer.GetBoundingBox().Max);
            // The circle through these points is centred at (1, 1) with radius 0.5, and the true
            // argument marks the loop as interior.
            var hole = new Loop(new Circle(V(1.5, 1), V(0.5, 1), V(1, 1.5)), true);
            Assert.True(hole.IsInterior);

            var profile = new Profile();
            profile.Add(outer);
            profile.Add(hole);
            var copy = (Profile)profile.Clone();
            Assert.True(copy.Equals(profile, null));
            // Cloning a profile keeps each curve's concrete type.
            Assert.IsType<Circle>(copy[1][0]);
            copy.Move(new Vector(0, 0, 3));
            // Move reaches every point of every curve in every loop of the copy, and the original
            // stays at z 0.
            Assert.All(copy, loop => Assert.All(loop, curve => Assert.All(curve.Points, p => Assert.Equal(3, p.Z))));
            Assert.All(profile[0][0].Points, p => Assert.Equal(0, p.Z));
            Assert.False(copy.Equals(profile, null));
            copy.Move(new Vector(0, 0, -3));
            // After moving back, changing only the Name still breaks equality, so the name is
            // compared.
            copy.Name = "Q";
            Assert.False(copy.Equals(profile, null));

            var mixed = new Loop(new ACurve[] { new Line(V(0, 0), V(1, 0)), new Arc(V(1, 0), V(2, 1), V(3, 0)),
                new CubicBezierSpline(new List<CubicBezierSpan> { new CubicBezierSpan(V(3, 0), V(3, 1), V(1, 1), V(0, 0)) }) });
            var mixedCopy = (Loop)mixed.Clone();
            Assert.True(mixedCopy.Equals(mixed, null));
            Assert.IsType<CubicBezierSpline>(mixedCopy[2]);
            mixedCopy.Convert(LinearUnits.Meter, LinearUnits.Centimeter);
            // Metres to centimetres scales the arc's middle point (2, 1) to (200, 100).
            GeometryAssert.Near(200, 100, 0, ((Arc)mixedCopy[1]).Mid);

            var surface = new ASurface(new Line(V(0, 0), V(1, 0)), new Line(V(1, 0), V(1, 1)));
            var surfaceCopy = (ASurface)surface.Clone();
            Assert.True(surfaceCopy.Equals(surface, null));
            surfaceCopy.Rotate(Vector.ZBasis, new AngularUnit("Degree", 180));
            // A 180 degree turn about Z sends the copy's end (1,1) to (-1,-1) and leaves the
            // source surface unchanged.
            GeometryAssert.Near(-1, -1, 0, surfaceCopy.Curves[1].End);
            GeometryAssert.Near(1, 1, 0, surface.Curves[1].End);
            surfaceCopy.ProjectOn(new Plane(Vector.ZBasis, V(0, 0, 5)));
            // ProjectOn moves every curve onto the plane at z 5.
            Assert.All(surfaceCopy.Curves, c => Assert.Equal(5, c.Start.Z, 9));
            // An empty planar surface does not equal a surface with curves.
            Assert.False(new PlanarSurface().Equals(surface, null));
        }
    }
}

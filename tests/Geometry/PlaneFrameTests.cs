/*
 * Exercises planes, construction planes, coordinate frames, rotation matrices and rays, both for
 * what each returns for a point and for how each changes when it is moved, rotated, mirrored or
 * projected in place. Point queries such as Project, ClosestPoint and MirrorAbout return new
 * vertices, and the caller-vertex checks rely on that. Move, Rotate, MirrorAbout and ProjectOn
 * called on a plane, frame or ray change that object itself. The second test covers rejected
 * inputs, equality within a tolerance, NaN results for rays that never meet, and 4×4 homogeneous
 * matrices applied to a point column.
 */
using System;
using CORE.Library.Geometries;
using CORE.Library.Numerics;
using CORE.Library.Units;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class PlaneFrameTests
    {
        [Fact]
        public void PlanesFramesMatricesAndRaysProjectMirrorAndTransform()
        {
            var plane = new Plane(new Vertex(1, 0, 0), new Vertex(0, 1, 0), new Vertex(0, 0, 0));
            GeometryAssert.Near(0, 0, 1, plane.Normal);
            // Project drops the 5 along the +Z normal and MirrorAbout flips its sign. The signed
            // distance is +5 because the point lies on the normal's side.
            GeometryAssert.Near(2, 3, 0, plane.Project(new Vertex(2, 3, 5)));
            GeometryAssert.Near(2, 3, -5, plane.MirrorAbout(new Vertex(2, 3, 5)));
            Assert.Equal(5, plane.SignedDistanceTo(new Vertex(2, 3, 5)), 9);
            plane.Move(new Vector(0, 0, 1));
            // Moving the plane up by 1 leaves the point 5 − 1 = 4 above it.
            Assert.Equal(4, plane.DistanceTo(new Vertex(2, 3, 5)), 9);

            var cplane = new CPlane(new Vertex(1, 1, 0), new Vector(1, 0, 0), new Vector(1, 1, 0));
            // The Y hint (1,1,0) loses its X part but keeps its length √2, giving (0,√2,0).
            GeometryAssert.Near(0, Math.Sqrt(2), 0, cplane.YAxis);
            // Evaluate uses unit axes: (1,1,0) + 2·X + 3·Y = (3,4,0), so the √2 length of YAxis
            // does not scale the result.
            GeometryAssert.Near(3, 4, 0, cplane.Evaluate(new Vertex(2, 3, 0)));
            // The expected result is the point's offsets from the origin (1,1,0) along X, Y and
            // the normal: (2,3,5).
            GeometryAssert.Near(2, 3, 5, cplane.ClosestPoint(new Vertex(3, 4, 5)));
            GeometryAssert.Near(3, 4, -5, cplane.MirrorAbout(new Vertex(3, 4, 5)));
            var caller = new Vertex(3, 4, 5);
            cplane.ClosestPoint(caller);
            cplane.MirrorAbout(caller);
            plane.ClosestPoint(caller, Vector.XBasis);
            // None of the three calls may change the vertex passed in, because they hand back new
            // vertices.
            GeometryAssert.Near(3, 4, 5, caller);
            Assert.Equal(5, cplane.SignedDistanceTo(caller), 9);

            var frame = new CoordinateSystem(new Vertex(1, 2, 3), Vector.YBasis, Vector.XBasis.CreateNegate(), Vector.ZBasis);
            var moved = new Vertex(1, 1, 1);
            // Transform maps local (1,1,1) to origin + 1·Y + 1·(−X) + 1·Z = (0,3,4) and changes
            // the vertex in place.
            frame.Transform(moved);
            GeometryAssert.Near(0, 3, 4, moved);
            var turned = new Vector(1, 1, 1);
            // A vector gets the same mix of axes but no shift by the origin, giving (−1,1,1).
            frame.Transform(turned);
            GeometryAssert.Near(-1, 1, 1, turned);

            var degrees90 = new AngularUnit("Degree", 90);
            // The axis length 5 must not matter, so rotating about (0,0,5) must match the plain
            // Z-axis matrix.
            NumericalMatrix general = Matrix3D.RotationAroundArbitraryVectorMatrix(new Vector(0, 0, 5), degrees90);
            NumericalMatrix aboutZ = Matrix3D.RotationAroundZAxisMatrix(degrees90);
            // i / 3 and i % 3 walk the 3×3 block row by row, so i = 5 checks entry [1,2].
            for (int i = 0; i < 9; i++)
                Assert.Equal(aboutZ[i / 3, i % 3], general[i / 3, i % 3], 12);

            var ray = new Ray(new Vertex(0, 0, 0), new Vector(2, 0, 0));
            GeometryAssert.Near(5, 0, 0, ray.IntersectionWith(new Ray(new Vertex(5, -5, 0), Vector.YBasis)));
            // The ray's direction length of 2 plays no part, and the hit on the plane x = 7 is
            // still (7,0,0).
            GeometryAssert.Near(7, 0, 0, ray.IntersectionWith(new Plane(Vector.XBasis, new Vertex(7, 3, 3))));
            ray.Rotate(Vector.ZBasis, degrees90);
            // After rotation the direction reads as a unit vector, so (2,0,0) turned 90° gives
            // (0,1,0).
            GeometryAssert.Near(0, 1, 0, ray.UnitDirection);
            var offAxis = new Ray(new Vertex(1, 0, 0), Vector.XBasis);
            offAxis.Rotate(Vector.ZBasis, degrees90);
            // Rotate also turns the origin about an axis through the world origin, so (1,0,0) goes
            // to (0,1,0).
            GeometryAssert.Near(0, 1, 0, offAxis.Origin);

            // Mirrors, projections and turns act on the whole plane or ray, about a plane that is off
            // the world origin.
            var atFive = new Plane(new Vector(0, 0, 2), new Vertex(0, 0, 5));
            var slanted = new Ray(new Vertex(), new Vector(1, 0, 1));
            // Mirroring about z = 5 sends the origin's z of 0 to 10 and flips the direction's Z
            // part, turning (1,0,1) into (1,0,−1), normalised to √0.5.
            slanted.MirrorAbout(atFive);
            GeometryAssert.Near(0, 0, 10, slanted.Origin);
            GeometryAssert.Near(Math.Sqrt(0.5), 0, -Math.Sqrt(0.5), slanted.UnitDirection);
            // Projection puts the origin on z = 5 and flattens the direction to (1,0,0).
            slanted.ProjectOn(atFive);
            GeometryAssert.Near(0, 0, 5, slanted.Origin);
            GeometryAssert.Near(1, 0, 0, slanted.UnitDirection);
            var low = new Plane(Vector.ZBasis, new Vertex(0, 0, 1));
            low.MirrorAbout(atFive);
            GeometryAssert.Near(0, 0, 9, low.Origin);
            // The mirrored plane sits at 10 − 1 = 9 and its normal turns over.
            GeometryAssert.Near(0, 0, -1, low.Normal);
            low.ProjectOn(atFive);
            // Projecting onto atFive must leave atFive untouched, including its normal length of
            // 2. Moving low afterwards must not drag atFive's origin, so the two planes share no
            // vertex.
            GeometryAssert.Near(0, 0, 2, atFive.Normal);
            low.Move(new Vector(1, 0, 0));
            GeometryAssert.Near(0, 0, 5, atFive.Origin);

            var frameAt = new CPlane(new Vertex(1, 0, 0), Vector.XBasis, Vector.YBasis);
            frameAt.Rotate(Vector.ZBasis, degrees90);
            GeometryAssert.Near(0, 1, 0, frameAt.Origin);
            GeometryAssert.Near(0, 1, 0, frameAt.XAxis);
            frameAt.MirrorAbout(new Plane(Vector.YBasis, new Vertex(0, 2, 0)));
            GeometryAssert.Near(0, 3, 0, frameAt.Origin);
            // The mirror plane y = 2 sends the origin's y of 1 to 3 and flips XAxis (0,1,0). YAxis
            // (−1,0,0) lies in the mirror and stays as it is.
            GeometryAssert.Near(0, -1, 0, frameAt.XAxis);
            GeometryAssert.Near(-1, 0, 0, frameAt.YAxis);
            var tilted = new CPlane(new Vertex(1, 2, 3), Vector.XBasis, new Vector(0, 1, 1));
            tilted.ProjectOn(atFive);
            GeometryAssert.Near(1, 2, 5, tilted.Origin);
            GeometryAssert.Near(1, 0, 0, tilted.XAxis);
            // The Y axis (0,1,1) flattens to (0,1,0) and the origin drops to z = 5.
            GeometryAssert.Near(0, 1, 0, tilted.YAxis);
            GeometryAssert.Near(0, 0, 5, atFive.Origin);
        }

        [Fact]
        public void PlaneRayAndMatrixRules()
        {
            // Collinear points and parallel in-plane vectors cannot span a plane, so both throw.
            Assert.Throws<ArgumentException>(() => new Plane(new Vertex(1, 0, 0), new Vertex(2, 0, 0), new Vertex(0, 0, 0)));
            Assert.Throws<ArgumentException>(() => new Plane(Vector.XBasis, Vector.XBasis, new Vertex()));
            // The tolerance is per component: the normals (0,0,2) and (0,0,2.05) differ by 0.05,
            // which is less than 0.1.
            Assert.True(new Plane(new Vector(0, 0, 2), new Vertex(1, 1, 1)).Equals(new Plane(new Vector(0, 0, 2.05), new Vertex(1, 1, 1)), new Vector(0.1, 0.1, 0.1)));
            Assert.False(Plane.ZBasis.Equals(Plane.XBasis));

            var plane = new Plane(new Vector(0, 0, 3), new Vertex());
            // A normal of length 3 does not scale distances, so the mirror and the distance both
            // use the true 5.
            GeometryAssert.Near(1, 2, -5, plane.MirrorAbout(new Vertex(1, 2, 5)));
            Assert.Equal(5, plane.DistanceTo(new Vertex(1, 2, 5)), 9);
            plane.Rotate(Vector.XBasis, new AngularUnit("Radian", Math.PI / 2));
            // Turning +Z by +90° about X gives −Y, by the right-hand rule.
            GeometryAssert.Near(0, -1, 0, plane.Normal);

            var normalPlane = new CPlane(new Vertex(), new Vector(0, 0, 4));
            // Given only a normal, the construction plane picks unit in-plane axes that are
            // perpendicular to each other and reports the normal as a unit vector.
            Assert.True(normalPlane.XAxis.IsUnit && normalPlane.XAxis.IsPerpendicularTo(normalPlane.YAxis));
            GeometryAssert.Near(0, 0, 1, normalPlane.Normal);

            var x = new Ray(new Vertex(), Vector.XBasis);
            // Parallel rays and skew rays both give a NaN vertex rather than throwing.
            Assert.True(x.IntersectionWith(new Ray(new Vertex(0, 1, 0), new Vector(-3, 0, 0))).IsNAN);
            Assert.True(x.IntersectionWith(new Ray(new Vertex(0, 1, 1), Vector.ZBasis)).IsNAN);
            Assert.True(x.Equals(x.Clone()));

            // The point becomes the column (1,2,3,1), and the trailing 1 lets the translation
            // column act on it.
            var point = new Vertex(1, 2, 3).CreateColumn4Matrix();
            var translated = Matrix3D.TranslationMatrix(new Vector(1, 1, 1)).CreateMultiply(point);
            var scaled = Matrix3D.ScaleMatrix(new Vector(2, 3, 4)).CreateMultiply(point);
            var mirrored = Matrix3D.ReflectionXZMatrix().CreateMultiply(point);
            Assert.Equal(new[] { 2.0, 3, 4, 1 }, translated.OneDData);
            Assert.Equal(new[] { 2.0, 6, 12, 1 }, scaled.OneDData);
            // Reflection in the XZ plane negates only Y.
            Assert.Equal(new[] { 1.0, -2, 3, 1 }, mirrored.OneDData);
            // At 90° the rotation matrix holds −sin in [1,2] about X and +sin in [0,2] about Y.
            Assert.Equal(-1, Matrix3D.RotationAroundXAxisMatrix(new AngularUnit("Radian", Math.PI / 2))[1, 2], 12);
            Assert.Equal(1, Matrix3D.RotationAroundYAxisMatrix(new AngularUnit("Radian", Math.PI / 2))[0, 2], 12);
        }
    }
}

/*
 * Checks that the obsolete extension methods in the Rhinoceros5 namespace give the same results as
 * calls made directly through the New alias. Warning CS0618 is turned off because every call
 * through the obsolete methods would raise it.
 */
#pragma warning disable CS0618
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CORE.Library.Rhinoceros5.Extensions;
using Rhino;
using Rhino.Geometry;
using Xunit;
using New = CORE.Library.Rhinoceros;

namespace CORE.Tests.Rhino
{
    /// <summary>
    /// The obsolete Rhinoceros5.Extensions forwarders reach the results of CORE.Library.Rhinoceros.
    /// </summary>
    public class ObsoleteExtensionsTests
    {
        [Fact]
        public void ForwardersGiveTheConversionsResults()
        {
            Assert.Equal(new Point3d(1, 2, 3), new Point3d(1, 2, 3).ToCoreVertex().ToRhPoint3d());
            Assert.Equal(new Vector3f(1, 2, 3), new Vector3f(1, 2, 3).ToCoreVector().ToRhVector3f());
            // Here a Vector2f goes through ToCorePoint2d and comes back as a Point2d, not as a
            // vector.
            Assert.Equal(new Point2d(1, 2), new Vector2f { X = 1, Y = 2 }.ToCorePoint2d().ToRhPoint2d());
            Plane plane = new Plane(new Point3d(1, 2, 3), new Vector3d(1, 1, 0), new Vector3d(-1, 1, 1));
            // No tolerance is used here: the plane reached through the forwarder must equal the
            // direct result exactly.
            Assert.Equal(New.CoordToRh.ToRhPlane(New.CoordToCore.ToCoreCPlane(plane)), plane.ToCoreCPlane().ToRhPlane());

            Circle circle = new Circle(new Plane(new Point3d(1, 2, 3), Vector3d.ZAxis), 2);
            Assert.Equal(New.CurveToRh.ToRhCircle(New.CurveToCore.ToCoreCircle(circle)).Center, circle.ToCoreCircle().ToRhCircle().Center);
            Arc arc = new Arc(new Point3d(0, 0, 0), new Point3d(1, 1, 0), new Point3d(2, 0, 0));
            Assert.Equal(arc.MidPoint, arc.ToCoreArc().ToRhArc().MidPoint);
            Curve curve = NurbsCurve.Create(false, 3, new[] { new Point3d(0, 0, 0), new Point3d(1, 2, 0), new Point3d(3, 2, 1), new Point3d(4, 0, 0) });
            // Both sides map their Bézier points with ToRhPoint3d, so the two sequences compare as
            // Rhino points.
            Assert.Equal(New.CurveToCore.ToCoreBezierSpline(curve).Points.Select(New.CoordToRh.ToRhPoint3d),
                curve.ToCoreBezierSpline().Points.Select(p => p.ToRhPoint3d()));

            Mesh mesh = ConversionTests.QuadAndTriangles();
            Mesh back = mesh.ToCoreMesh().ToRhMesh();
            Mesh expected = New.MeshToRh.ToRhMesh(New.MeshToCore.ToCoreMesh(mesh));
            Assert.Equal(expected.Vertices, back.Vertices);
            Assert.Equal(expected.Faces, back.Faces);
            Assert.Equal(expected.VertexColors, back.VertexColors);
            // A single face colour is used for every triangle, both halves of the quad included.
            Assert.Equal(new[] { Color.Red, Color.Red, Color.Red, Color.Red }, mesh.ToCoreMesh(new List<Color> { Color.Red }).FaceColors);

            var font = new global::Rhino.DocObjects.Font("Arial", global::Rhino.DocObjects.Font.FontWeight.Bold, global::Rhino.DocObjects.Font.FontStyle.Upright, false, false);
            Assert.Equal("Arial", font.ToCoreFont().Family);
            Assert.True(font.ToCoreFont().IsBold);
            Assert.Same(CORE.Library.Units.LinearUnits.Meter, new RhinoDoc { ModelUnitSystem = UnitSystem.Meters }.ToCoreUnitLength());
        }
    }
}

/*
 * Round-trips Rhino geometry through the CORE geometry types and back, checking what each
 * conversion keeps and what it changes. Quads are split into triangles, curves are reduced to
 * chords or cubic Bézier spans, and vertex data is kept only when it matches the vertex count. The
 * helpers Near and QuadAndTriangles are internal and are also used by the other Rhino test
 * classes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CORE.Library.Rhinoceros;
using CORE.Library.Units;
using Rhino;
using Rhino.Geometry;
using Xunit;
using G = CORE.Library.Geometries;

namespace CORE.Tests.Rhino
{
    /// <summary>
    /// 002: Rhino geometry, fonts and document units to CORE, and CORE geometry back to Rhino.
    /// </summary>
    public class ConversionTests
    {
        /// <summary>
        /// Compares points by distance within 1e-6, so rounding from plane and arc maths does not
        /// fail the test, and puts both points in the failure message.
        /// </summary>
        internal static void Near(Point3d expected, Point3d actual)
        {
            Assert.True(expected.DistanceTo(actual) < 1e-6, expected + " != " + actual);
        }

        /// <summary>
        /// Builds a flat mesh at z = 0 with six vertices, one quad (0,1,2,3) and two triangles,
        /// texture coordinates (x / 2, y) and one colour per vertex. Vertex 3's colour, with alpha
        /// 128, is the only one not fully opaque.
        /// </summary>
        internal static Mesh QuadAndTriangles()
        {
            Mesh mesh = new Mesh();
            foreach (Point3d point in new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(1, 1, 0), new Point3d(0, 1, 0), new Point3d(2, 0, 0), new Point3d(2, 1, 0) })
            {
                mesh.Vertices.Add(point);
                mesh.TextureCoordinates.Add(point.X / 2, point.Y);
            }
            mesh.Faces.AddFace(0, 1, 2, 3);
            mesh.Faces.AddFace(1, 4, 2);
            mesh.Faces.AddFace(4, 5, 2);
            // Normals are computed after the faces exist; on this flat mesh they all point along
            // +Z.
            mesh.Normals.ComputeNormals();
            mesh.VertexColors.SetColors(new[] { Color.Red, Color.Lime, Color.Blue, Color.FromArgb(128, 10, 20, 30), Color.White, Color.Black });
            return mesh;
        }

        [Fact]
        public void PointsPlanesAndCurvesComeBackFromCore()
        {
            // Each value converts to CORE and straight back and must come out equal, covering
            // double and float points, vectors and 2D values.
            Assert.Equal(new Point3d(1, 2, 3), new Point3d(1, 2, 3).ToCoreVertex().ToRhPoint3d());
            Assert.Equal(new Point3f(1, 2, 3), new Point3f(1, 2, 3).ToCoreVertex().ToRhPoint3f());
            Assert.Equal(new Vector3d(1, 2, 3), new Vector3d(1, 2, 3).ToCoreVector().ToRhVector3d());
            Assert.Equal(new Vector3f(1, 2, 3), new Vector3f(1, 2, 3).ToCoreVector().ToRhVector3f());
            Assert.Equal(new Point2d(1, 2), new Point2d(1, 2).ToCoreUV().ToRhPoint2d());
            Assert.Equal(new Point2f(1, 2), new Point2f(1, 2).ToCoreUV().ToRhPoint2f());
            Assert.Equal(new Vector2d(1, 2), new Vector2d(1, 2).ToCoreUV().ToRhVector2d());
            Assert.Equal(new Vector2f { X = 1, Y = 2 }, new Vector2f { X = 1, Y = 2 }.ToCoreUV().ToRhVector2f());

            Plane tilted = new Plane(new Point3d(1, 2, 3), new Vector3d(1, 1, 0), new Vector3d(-1, 1, 1));
            G.Plane plane = tilted.ToCorePlane();
            Near(tilted.Origin, plane.Origin.ToRhPoint3d());
            // For ToCorePlane only the origin and the normal are compared, while ToCoreCPlane
            // below must also keep the X and Y axes.
            Near(new Point3d(tilted.ZAxis), new Point3d(plane.Normal.ToRhVector3d()));
            Plane level = new Plane(new Point3d(1, 2, 3), Vector3d.ZAxis).ToCorePlane().ToRhPlane();
            Near(new Point3d(1, 2, 3), level.Origin);
            Near(new Point3d(0, 0, 1), new Point3d(level.ZAxis));
            Plane cplane = tilted.ToCoreCPlane().ToRhPlane();
            Near(tilted.Origin, cplane.Origin);
            Near(new Point3d(tilted.XAxis), new Point3d(cplane.XAxis));
            Near(new Point3d(tilted.YAxis), new Point3d(cplane.YAxis));

            Line line = new Line(1, 2, 3, 4, 5, 6).ToCoreLine().ToRhLine();
            Assert.Equal(new Line(1, 2, 3, 4, 5, 6), line);
            // The arc through (0,0,0), (1,1,0) and (2,0,0) is the upper half of a unit circle
            // about (1,0,0), so its angle is π.
            Arc arc = new Arc(new Point3d(0, 0, 0), new Point3d(1, 1, 0), new Point3d(2, 0, 0)).ToCoreArc().ToRhArc();
            Near(new Point3d(1, 0, 0), arc.Center);
            Near(new Point3d(1, 1, 0), arc.MidPoint);
            Assert.Equal(System.Math.PI, arc.Angle, 9);
            Polyline polyline = new Polyline(new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(1, 1, 1) });
            Assert.Equal(polyline, polyline.ToCorePolyline().ToRhPolyline());
        }

        [Fact]
        public void CirclesEllipsesLinesAndFramesKeepTheirShape()
        {
            Circle circle = new Circle(new Plane(new Point3d(1, 2, 3), Vector3d.ZAxis), 2);
            // With radius 2 about (1, 2, 3), the three points are expected at (1, 4, 3), (3, 2, 3)
            // and (-1, 2, 3).
            G.Circle coreCircle = circle.ToCoreCircle();
            // The top, the right and the left of the circle.
            Assert.Equal(new[] { new Point3d(1, 4, 3), new Point3d(3, 2, 3), new Point3d(-1, 2, 3) },
                coreCircle.Points.Select(v => v.ToRhPoint3d()));
            Circle back = coreCircle.ToRhCircle();
            Near(circle.Center, back.Center);
            Assert.Equal(2, back.Radius, 9);
            // The absolute dot product of the normals must be 1, so the circle may come back with
            // its normal flipped and still pass.
            Assert.Equal(1, System.Math.Abs(back.Normal * circle.Normal), 9);

            Ellipse ellipse = new Ellipse(new Plane(new Point3d(1, 1, 0), Vector3d.ZAxis), 3, 1).ToCoreEllipse().ToRhEllipse();
            Near(new Point3d(1, 1, 0), ellipse.Plane.Origin);
            Assert.Equal(new[] { 3.0, 1.0 }, new[] { ellipse.Radius1, ellipse.Radius2 });
            // The major axis must stay parallel to world X, and the absolute value accepts either
            // direction.
            Assert.Equal(1, System.Math.Abs(ellipse.Plane.XAxis * Vector3d.XAxis), 9);
            // Turned clockwise, the ellipse comes back turned the same way.
            Plane turned = new Plane(new Point3d(1, 1, 0), Vector3d.ZAxis);
            // A negative angle of π/6 about +Z is a 30 degree clockwise turn.
            turned.Rotate(-System.Math.PI / 6, Vector3d.ZAxis);
            ellipse = new Ellipse(turned, 3, 1).ToCoreEllipse().ToRhEllipse();
            Assert.Equal(1, System.Math.Abs(ellipse.Plane.XAxis * turned.XAxis), 9);

            // A curve becomes its chord; a CORE line becomes a degree-1 curve.
            G.Line chord = new ArcCurve(new Arc(new Point3d(0, 0, 0), new Point3d(1, 1, 0), new Point3d(2, 0, 0))).ToCoreLine();
            // The chord of the half circle runs from (0,0,0) to (2,0,0), so the degree-1 curve
            // made from it has its midpoint at (1,0,0).
            Assert.Equal(new Line(0, 0, 0, 2, 0, 0), chord.ToRhLine());
            Curve lineCurve = chord.ToRhCurve();
            Assert.Equal(1, lineCurve.Degree);
            Near(new Point3d(1, 0, 0), lineCurve.PointAt(lineCurve.Domain.Mid));

            Polyline frame = new G.BoundingFrame(new G.UV(1, 2), new G.UV(3, 5)).ToRhPolyline();
            // Corners run (minX,minY), (minX,maxY), (maxX,maxY), (maxX,minY) at z = 0. Only the
            // first four are compared because the closed polyline repeats its start.
            Assert.Equal(new[] { new Point3d(1, 2, 0), new Point3d(1, 5, 0), new Point3d(3, 5, 0), new Point3d(3, 2, 0) }, frame.Take(4));
            Assert.True(frame.IsClosed);
        }

        [Fact]
        public void CubicBezierSplineSharesSpanEndsAndComesBackAsTheSameCurve()
        {
            // Six control points at degree 3 make 6 - 3 = 3 spans.
            NurbsCurve curve = NurbsCurve.Create(false, 3, new[] { new Point3d(0, 0, 0), new Point3d(1, 2, 0), new Point3d(3, 2, 1),
                new Point3d(4, 0, 0), new Point3d(6, -1, 0), new Point3d(7, 1, 2) });
            G.CubicBezierSpline spline = curve.ToCoreBezierSpline();
            Near(new Point3d(7, 1, 2), curve.PointAtEnd);
            // Three cubic spans share their end points, giving 1 + 3 × 3 = 10 points, with the
            // span ends at indices 3 and 6.
            Assert.Equal(10, spline.Points.Count);
            Near(curve.PointAt(curve.SpanDomain(0).T1), spline.Points[3].ToRhPoint3d());
            Near(curve.PointAt(curve.SpanDomain(1).T1), spline.Points[6].ToRhPoint3d());

            Curve back = spline.ToRhCubicBezierSpline();
            // Points are compared at the same fraction of each span rather than at the same
            // parameter, so only the shape of each span has to match.
            Assert.Equal(curve.GetLength(), back.GetLength(), 6);
            for (int i = 0; i < 3; i++)
            {
                Near(curve.PointAt(curve.SpanDomain(i).ParameterAt(0.3)), back.PointAt(back.SpanDomain(i).ParameterAt(0.3)));
            }
        }

        [Fact]
        public void MeshesSplitQuadsAndKeepColoursUVsAndNormals()
        {
            Mesh mesh = QuadAndTriangles();
            G.Mesh core = mesh.ToCoreMesh();
            // The quad 0,1,2,3 splits into 0,1,2 and 2,3,0, and the two triangles keep their order
            // after it.
            Assert.Equal(new[] { "0,1,2", "2,3,0", "1,4,2", "4,5,2" }, core.Faces.Select(f => f.A + "," + f.B + "," + f.C));
            Assert.Equal(mesh.VertexColors.Select(c => c.ToArgb()), core.VertexColors.Select(c => c.ToArgb()));
            Assert.Equal(6, core.UVs.Count);
            // Vertex 1 sits at (1,0,0), so its UV is (1 / 2, 0).
            Assert.Equal(0.5, core.UVs[1].U);
            Assert.Equal(6, core.Normals.Count);

            Mesh back = core.ToRhMesh();
            // Split quads are not rejoined, so the mesh comes back with four triangles.
            Assert.Equal(4, back.Faces.TriangleCount);
            Assert.Equal(mesh.VertexColors.Select(c => c.ToArgb()), back.VertexColors.Select(c => c.ToArgb()));
            Assert.Equal(mesh.TextureCoordinates, back.TextureCoordinates);
            Assert.Equal(mesh.Normals, back.Normals);

            // Colours only when one for each vertex; normals rebuilt when none are given.
            core.VertexColors.RemoveAt(0);
            core.Normals.Clear();
            // With five colours for six vertices, no colours come back. With no normals given,
            // they are rebuilt as +Z for this flat mesh.
            back = core.ToRhMesh();
            Assert.Equal(0, back.VertexColors.Count);
            Assert.Equal(Enumerable.Repeat(new Vector3f(0, 0, 1), 6), back.Normals);
            mesh.VertexColors.Clear();
            mesh.VertexColors.Add(Color.Red);
            // A single colour on the Rhino side is likewise not carried over.
            Assert.Empty(mesh.ToCoreMesh().VertexColors);

            // Face colours follow the Rhino faces, the last one standing in for faces beyond the list.
            G.Mesh faceColoured = mesh.ToCoreMesh(new List<Color> { Color.Red, Color.Blue });
            // Red is face 0, the quad, so both of its triangles get it. Blue is face 1, and face
            // 2, past the end of the two-colour list, reuses Blue.
            Assert.Equal(new[] { Color.Red, Color.Red, Color.Blue, Color.Blue }, faceColoured.FaceColors);
        }

        [Fact]
        public void FontsAndDocumentUnitsConvert()
        {
            var font = new global::Rhino.DocObjects.Font("Arial", global::Rhino.DocObjects.Font.FontWeight.Bold, global::Rhino.DocObjects.Font.FontStyle.Italic, false, false);
            CORE.Library.Graphics.Font coreFont = font.ToCoreFont();
            // Bold weight and italic style must turn into the IsBold and IsItalic flags.
            Assert.Equal(new object[] { "Arial", true, true }, new object[] { coreFont.Family, coreFont.IsBold, coreFont.IsItalic });

            RhinoDoc doc = new RhinoDoc();
            var units = new Dictionary<UnitSystem, LinearUnit>
            {
                { UnitSystem.Millimeters, LinearUnits.Millimeter }, { UnitSystem.Centimeters, LinearUnits.Centimeter },
                { UnitSystem.Meters, LinearUnits.Meter }, { UnitSystem.Inches, LinearUnits.Inch }, { UnitSystem.Feet, LinearUnits.Feet },
                { UnitSystem.Yards, null }, { UnitSystem.Kilometers, null }
            };
            foreach (var unit in units)
            {
                doc.ModelUnitSystem = unit.Key;
                // Assert.Same expects the shared LinearUnits instances rather than equal copies.
                // Yards and Kilometers have no CORE match and give null.
                Assert.Same(unit.Value, doc.ToCoreUnitLength());
            }
        }
    }
}

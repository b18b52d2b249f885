/*
 * Exercises the RhinoUtil helpers: flattened, turned and shifted top surfaces built from meshes;
 * mesh and curve conversion to g3 and back; cutting curves by dash patterns; and meshing an arrow
 * outline. Pyramid builds the same shape welded or unwelded, so the top-surface test sees both
 * shared and repeated corner vertices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CORE.CFD.RhinoUtil;
using CORE.Library.Rhinoceros;
using Rhino.Geometry;
using Xunit;
using G = CORE.Library.Geometries;

namespace CORE.Tests.Rhino
{
    /// <summary>
    /// 003 Utilities: vegetation top surfaces, g3 round trips, dash patterns and the arrow mesh.
    /// </summary>
    public class UtilitiesTests
    {
        /// <summary>A 2 x 1 pyramid 5 high at (x, 0); unwelded, every face has its own corners.</summary>
        private static G.Mesh Pyramid(double x, bool welded)
        {
            var corners = new[] { new G.Vertex(x, 0, 0), new G.Vertex(x + 2, 0, 0), new G.Vertex(x + 2, 1, 0), new G.Vertex(x, 1, 0) };
            G.Mesh mesh = new G.Mesh();
            // Vertex 0 is the apex in both forms. The unwelded form never uses it and adds its own
            // apex copy for each face.
            mesh.AddVertex(new G.Vertex(x + 1, 0.5, 5));
            for (int i = 0; i < 4; i++)
            {
                if (welded)
                {
                    mesh.AddVertex(corners[i]);
                    // Face i joins corner i + 1, the next corner (wrapping from 4 back to 1) and
                    // the apex, so the last face is (4, 1, 0).
                    mesh.AddFace(new G.MeshFace(i + 1, (i + 1) % 4 + 1, 0));
                }
                else
                {
                    mesh.AddVertex(corners[i]);
                    mesh.AddVertex(corners[(i + 1) % 4]);
                    mesh.AddVertex(new G.Vertex(x + 1, 0.5, 5));
                    // The three vertices just added are the last three in the list, giving 1 + 3 ×
                    // 4 = 13 vertices in all.
                    mesh.AddFace(new G.MeshFace(mesh.Vertices.Count - 3, mesh.Vertices.Count - 2, mesh.Vertices.Count - 1));
                }
            }
            return mesh;
        }

        [Fact]
        public void VegetationTopSurfaceLiesOnTopOfEachMeshTurnedAndShifted()
        {
            List<G.Mesh> tops = Utilities.GenerateVegetationTopSurface(new List<G.Mesh> { Pyramid(0, true), Pyramid(10, false) }, out G.Mesh merged);

            Assert.Equal(2, tops.Count);
            foreach (G.Mesh top in tops)
            {
                // Both inputs must give five vertices and four faces, so the unwelded pyramid's 13
                // vertices come back as 5, all at the apex height of 5.
                Assert.Equal(5, top.Vertices.Count);
                Assert.Equal(4, top.Faces.Count);
                Assert.All(top.Vertices, v => Assert.Equal(5, v.Z, 6));
            }
            // The apex is the centre of the 5° turn; corner (x, 0) turns about it; both move by (0.05, 0.05).
            ConversionTests.Near(new Point3d(1.05, 0.55, 5), tops[0].Vertices[0].ToRhPoint3d());
            // Corner (0,0) lies at (-1, -0.5) from the apex. Turned 5° counter-clockwise it sits
            // at (-0.95262, -0.58525) from it, which is (0.04738, -0.08525). Adding the 0.05 shift
            // gives the expected point.
            ConversionTests.Near(new Point3d(0.0973832, -0.0352531, 5), tops[0].Vertices[1].ToRhPoint3d());
            ConversionTests.Near(new Point3d(11.05, 0.55, 5), tops[1].Vertices[0].ToRhPoint3d());
            Assert.Equal(10, merged.Vertices.Count);
            Assert.Equal(8, merged.Faces.Count);
            // The merged mesh holds both tops back to back: 5 + 5 vertices and 4 + 4 faces, with
            // the second top starting at index 5.
            Assert.Equal(tops[1].Vertices.Select(v => v.X), merged.Vertices.Skip(5).Select(v => v.X));
        }

        [Fact]
        public void MeshesAndCurvesComeBackFromG3()
        {
            Mesh mesh = ConversionTests.QuadAndTriangles();
            Mesh back = Utilities.ToRhinoMesh(Utilities.ToDMesh3(mesh));
            Assert.Equal(mesh.Vertices, back.Vertices);
            // After the g3 trip the quad comes back split as 0,1,2 and 0,2,3, with the second half
            // placed after the two triangles.
            Assert.Equal(new[] { "0,1,2", "1,4,2", "4,5,2", "0,2,3" }, back.Faces.Select(f => f.A + "," + f.B + "," + f.C));
            // Only red, green and blue come back, so vertex 3's half-transparent colour returns
            // opaque.
            Assert.Equal(mesh.VertexColors.Select(c => Color.FromArgb(c.R, c.G, c.B)), back.VertexColors);
            Mesh plain = ConversionTests.QuadAndTriangles();
            plain.VertexColors.Clear();
            // A mesh with no colours gets none back.
            Assert.Empty(Utilities.ToRhinoMesh(Utilities.ToDMesh3(plain)).VertexColors);

            Arc arc = new Arc(new Point3d(0, 0, 0), new Point3d(1, 1, 0), new Point3d(2, 0, 0));
            g3.DCurve3 dCurve = Utilities.ToDCurve3(new ArcCurve(arc));
            // The arc is sampled into more than ten points, each within 0.01 of the unit radius
            // about its centre. The curve rebuilt from them keeps both ends of the arc.
            Assert.True(dCurve.Vertices.Count() > 10);
            Curve curve = Utilities.ToRhinoCurve(dCurve);
            ConversionTests.Near(arc.StartPoint, curve.PointAtStart);
            ConversionTests.Near(arc.EndPoint, curve.PointAtEnd);
            Assert.All(dCurve.Vertices, v => Assert.Equal(1, new Point3d(v.x, v.y, v.z).DistanceTo(arc.Center), 2));

            Curve line = Utilities.ToRhinoCurve(Utilities.LineToDCurve3(new Line(1, 2, 3, 4, 5, 6)));
            Assert.Equal(new Line(1, 2, 3, 4, 5, 6), new Line(line.PointAtStart, line.PointAtEnd));
        }

        [Fact]
        public void DashPatternsCutACurveIntoDashes()
        {
            Curve line = new LineCurve(new Point3d(0, 0, 0), new Point3d(10.5, 0, 0));
            double[] dash = Utilities.ParseDashPattern(Utilities.DashPattern["Dash"], 1);
            // Dash and gap are both 1 long; the last dash stops at the end of the curve.
            Assert.Equal(new[] { "0-1", "2-3", "4-5", "6-7", "8-9", "10-10.5" },
                Utilities.ApplyDashPattern(line, dash).Select(c => Math.Round(c.PointAtStart.X, 6) + "-" + Math.Round(c.PointAtEnd.X, 6)));

            // At scale 2, DashDot parses to the four lengths 2, 2, 0.2 and 2.
            Assert.Equal(new[] { 2, 2, 0.2, 2 }, Utilities.ParseDashPattern(Utilities.DashPattern["DashDot"], 2));
            Assert.Null(Utilities.ParseDashPattern(Utilities.DashPattern["None"], 1));
            // None parses to null, and a null pattern leaves the curve whole, returning that same
            // curve object as the only item.
            Assert.Same(line, Utilities.ApplyDashPattern(line, null).Single());
            Assert.Equal("x is not a valid number.", Assert.Throws<Exception>(() => Utilities.ParseDashPattern("1.0 x", 1)).Message);
            // A token that isn't a number throws with the message shown, and a zero length throws
            // too.
            Assert.Throws<Exception>(() => Utilities.ParseDashPattern("1.0 0", 1));

            Dictionary<string, string> patterns = Utilities.DashPattern;
            patterns.Clear();
            // Clearing the dictionary that was read does not change the next read, which still
            // lists the four names in this order.
            Assert.Equal(new[] { "None", "Dot", "Dash", "DashDot" }, Utilities.DashPattern.Keys);
        }

        [Fact]
        public void ArrowIsAFlatMeshOfItsOutline()
        {
            Plane plane = new Plane(new Point3d(0, 0, 5), Vector3d.ZAxis);
            // The plane lies at z = 5 with a +Z normal, and every vertex is expected to stay on
            // it.
            Mesh arrow = Utilities.DrawArrow(plane, 2, 1, 10);

            Assert.Equal(9, arrow.Vertices.Count);
            Assert.All(arrow.Vertices, v => Assert.Equal(5, v.Z));
            BoundingBox box = arrow.GetBoundingBox(true);
            // The exact box corners and the total triangle area of about 16.113961 fix the
            // outline's shape, so a change to its proportions fails here.
            ConversionTests.Near(new Point3d(2, -2.5 - Math.Sqrt(2) / 4, 5), box.Min);
            ConversionTests.Near(new Point3d(12 + Math.Sqrt(2) / 2, 2.5 + Math.Sqrt(2) / 4, 5), box.Max);
            double area = arrow.Faces.Sum(f => new Triangle3d(arrow.Vertices[f.A], arrow.Vertices[f.B], arrow.Vertices[f.C]).Area);
            Assert.Equal(16.113961, area, 5);
        }
    }
}

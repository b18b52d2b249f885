/*
 * Checks that a Mesh keeps vertices, faces, normals, UVs and their optional colours in separate
 * lists, and that MeshCreator.CreateSphere builds a closed, outward-facing sphere of the expected
 * size. The sphere check walks every face and puts its directed edges in a set, so a repeated edge
 * fails the Add, then requires each edge's reverse to be in the set too.
 */
using System.Collections.Generic;
using System.Drawing;
using CORE.Library.Geometries;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class MeshTests
    {
        [Fact]
        public void MeshesCollectPartsAndSpheresCloseAroundTheirCentre()
        {
            var mesh = new Mesh();
            mesh.AddVertex(new Vertex(0, 0, 0), Color.Red);
            mesh.AddVertex(new Vertex(1, 0, 0));
            mesh.AddFace(new MeshFace(0, 1, 0), Color.Blue);
            mesh.AddNormal(Vector.ZBasis);
            mesh.AddUV(new UV(0.5, 1));
            Assert.Equal(2, mesh.Vertices.Count);
            // Only the first vertex was given a colour, so the colour list holds one entry, not
            // one per vertex.
            Assert.Equal(new[] { Color.Red }, mesh.VertexColors);
            Assert.Equal(new[] { Color.Blue }, mesh.FaceColors);
            Assert.Single(mesh.Faces);
            Assert.Single(mesh.Normals);
            Assert.Equal(0.5, mesh.UVs[0].U);

            var centre = new Vertex(1, 2, 3);
            var sphere = MeshCreator.CreateSphere(centre, 2, 4, 6);
            // With 4 and 6, three rings of 6 vertices plus two poles give 20. The two bands
            // between rings give 2 · 6 quads of two triangles each, and each pole adds 6
            // triangles, so there are 36 faces.
            Assert.Equal(3 * 6 + 2, sphere.Vertices.Count);
            Assert.Equal(2 * 6 * 2 + 2 * 6, sphere.Faces.Count);
            Assert.All(sphere.Vertices, v => Assert.Equal(2, v.DistanceTo(centre), 9));
            // Index 18 comes right after the 18 ring vertices and sits at the centre plus (0,0,2).
            GeometryAssert.Near(1, 2, 5, sphere.Vertices[18]);

            // Closed and consistently wound: each directed edge once, each face facing outward.
            var edges = new HashSet<string>();
            foreach (MeshFace f in sphere.Faces)
            {
                int[] i = { f.A, f.B, f.C };
                for (int k = 0; k < 3; k++)
                    Assert.True(edges.Add(i[k] + ">" + i[(k + 1) % 3]));
                Vertex a = sphere.Vertices[f.A], b = sphere.Vertices[f.B], c = sphere.Vertices[f.C];
                Vector normal = a.VectorTo(b).CrossProduct(a.VectorTo(c));
                Assert.True(normal.DotProduct(centre.VectorTo(a)) > 0);
            }
            Assert.All(edges, e => Assert.Contains(e.Split('>')[1] + ">" + e.Split('>')[0], edges));
        }
    }
}

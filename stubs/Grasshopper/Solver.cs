// Stand-in for Grasshopper's Delaunay solver (Grasshopper.Kernel.Geometry.Delaunay.Solver): the
// triangulation is NetTopologySuite's Delaunay builder; faces index the nodes in their input order
// and turn counter-clockwise. The builder needs no jitter for collinear or cocircular nodes, so
// jitter_amount is not used.
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Algorithm;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Geometry.Delaunay
{
    public static class Solver
    {
        public static List<Face> Solve_Faces(Node2List nodes, double jitter_amount)
        {
            var index = new Dictionary<Coordinate, int>();
            for (int i = nodes.Count - 1; i >= 0; i--)
                index[new Coordinate(nodes[i].X, nodes[i].Y)] = i;
            var builder = new DelaunayTriangulationBuilder();
            builder.SetSites(index.Keys.ToList());
            GeometryCollection triangles = builder.GetTriangles(GeometryFactory.Default);
            var faces = new List<Face>();
            for (int i = 0; i < triangles.NumGeometries; i++)
            {
                Coordinate[] c = triangles.GetGeometryN(i).Coordinates;
                faces.Add(Orientation.IsCCW(c) ? new Face(index[c[0]], index[c[1]], index[c[2]]) : new Face(index[c[0]], index[c[2]], index[c[1]]));
            }
            return faces;
        }

        /// <summary>A mesh of the nodes at Z = 0 and the faces, solved first when none are given.</summary>
        public static Mesh Solve_Mesh(Node2List nodes, double jitter_amount, ref List<Face> faces)
        {
            if (faces == null || faces.Count == 0)
                faces = Solve_Faces(nodes, jitter_amount);
            var mesh = new Mesh();
            foreach (Point2d node in nodes)
                mesh.Vertices.Add(node.X, node.Y, 0);
            foreach (Face face in faces)
                mesh.Faces.AddFace(face.A, face.B, face.C);
            return mesh;
        }
    }
}

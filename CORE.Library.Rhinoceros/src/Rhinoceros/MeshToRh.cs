/*
 * Builds a new Rhino mesh from a library mesh. Vertices, and colours when there is exactly one per
 * vertex, go in first, then faces, texture coordinates and normals. Each face becomes a triangle
 * through ToRhMeshFace. Indices are kept in input order, so faces still point at the right
 * vertices.
 */
using System;
using System.Linq;
using Rh = Rhino;
using RhG = Rhino.Geometry;
using G = CORE.Library.Geometries;


namespace CORE.Library.Rhinoceros
{
    public static class MeshToRh
    {
        /// <summary>
        /// Converts <see cref="G.Mesh"/> into <see cref="RhG.Mesh"/>
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>   
        public static RhG.Mesh ToRhMesh(this G.Mesh input)
        {
            RhG.Mesh rhMesh = new RhG.Mesh();

            // Colours are copied only when their count equals the vertex count; otherwise none are
            // kept, so 8 vertices with 7 colours give an uncoloured mesh.
            if (input.VertexColors.Count != input.Vertices.Count)
            {
                foreach (var item in input.Vertices)
                {
                    rhMesh.Vertices.Add(item.ToRhPoint3d());
                }
            }
            else
            {
                for (int i = 0; i < input.Vertices.Count; i++)
                {
                    rhMesh.Vertices.Add(input.Vertices[i].ToRhPoint3d());
                    rhMesh.VertexColors.Add(input.VertexColors[i]);
                }
            }

            foreach (var item in input.Faces)
            {
                rhMesh.Faces.AddFace(item.ToRhMeshFace());
            }

            if (input.UVs.Count > 0)
            {
                foreach (var item in input.UVs)
                {
                    rhMesh.TextureCoordinates.Add(item.ToRhPoint2f());
                }
            }

            if (input.Normals.Count > 0)
            {
                foreach (var item in input.Normals)
                {
                    rhMesh.Normals.Add(new RhG.Vector3d(item.X, item.Y, item.Z));
                }
            }
            else
            {
                // With no input normals, Rhino derives them from the faces, which is why faces are
                // added before this step.
                rhMesh.RebuildNormals();
            }

            return rhMesh;
        }

        /// <summary>
        /// Converts <see cref="G.MeshFace"/> into <see cref="RhG.MeshFace"/>
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static RhG.MeshFace ToRhMeshFace(this G.MeshFace input)
        {
            // Only A, B and C are read, so every face becomes a triangle.
            return new RhG.MeshFace(input.A, input.B, input.C);
        }
    }
}

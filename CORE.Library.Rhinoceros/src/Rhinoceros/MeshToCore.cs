/*
 * Converts a RhinoCommon mesh into a CORE mesh with only triangular faces. Vertices are copied in
 * their original order, so face indices still refer to the same points. One overload also brings
 * over per-vertex colours, texture coordinates and normals. The other gives each face a colour
 * from a list in Rhino face order, and copies normals but not vertex colours or texture
 * coordinates.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CORE.Library.Geometries;

namespace CORE.Library.Rhinoceros
{
    /// <summary>
    /// Provides methods to convert RhinoCommon meshes to CORE meshes.
    /// </summary>
    public static class MeshToCore
    {
        public static Mesh ToCoreMesh(this Rhino.Geometry.Mesh input)
        {
            Mesh returnMesh = new Mesh();

            // Colours are copied only when there is exactly one per vertex; otherwise vertices go
            // in without colour and any colours present are dropped.
            if (input.VertexColors.Count != input.Vertices.Count)
            {
                foreach (var vert in input.Vertices)
                {
                    returnMesh.Vertices.Add(vert.ToCoreVertex());
                }
            }
            else
            {
                for (int i = 0; i < input.Vertices.Count; i++)
                {
                    // The Rhino colour is packed to an ARGB integer and unpacked into a
                    // System.Drawing.Color for AddVertex.
                    returnMesh.AddVertex(input.Vertices[i].ToCoreVertex(),Color.FromArgb(input.VertexColors[i].ToArgb()));
                }
            }

            foreach (Rhino.Geometry.MeshFace face in input.Faces)
            {
                if (face.IsQuad)
                {
                    // A quad A,B,C,D is split along its A-C diagonal into A,B,C and C,D,A. This
                    // keeps the winding, and therefore the facing, of the original face.
                    MeshFace face0 = new MeshFace(face.A, face.B, face.C);
                    MeshFace face1 = new MeshFace(face.C, face.D, face.A);
                    returnMesh.Faces.Add(face0);
                    returnMesh.Faces.Add(face1);
                }
                else
                {
                    MeshFace face0 = new MeshFace(face.A, face.B, face.C);
                    returnMesh.Faces.Add(face0);
                }
            }

            if (input.TextureCoordinates.Count > 0)
            {
                foreach (var uv in input.TextureCoordinates)
                {
                    returnMesh.UVs.Add(uv.ToCoreUV());
                }
            }

            // Normals are copied as given and in the input's order, without checking their count
            // against the vertex count.
            foreach (var vector in input.Normals)
            {
                returnMesh.AddNormal(new Vector(vector.X,vector.Y,vector.Z));
            }
            return returnMesh;
        }

        public static Mesh ToCoreMesh(this Rhino.Geometry.Mesh input, List<Color> faceColors)
        {
            Mesh returnMesh = new Mesh();

            foreach (var vert in input.Vertices)
            {
                    returnMesh.Vertices.Add(vert.ToCoreVertex());
            }

            var facesEnum = input.Faces.GetEnumerator();
            // i counts Rhino faces, not CORE triangles, so both halves of a quad take the same
            // colour.
            int i = 0;

            while (facesEnum.MoveNext())
            {
                if (facesEnum.Current.IsQuad)
                {
                    MeshFace face0 = new MeshFace(facesEnum.Current.A, facesEnum.Current.B, facesEnum.Current.C);
                    MeshFace face1 = new MeshFace(facesEnum.Current.C, facesEnum.Current.D, facesEnum.Current.A);

                    if (faceColors.Count > i)
                    {
                        returnMesh.AddFace(face0,faceColors[i]);
                        returnMesh.AddFace(face1,faceColors[i]);
                    }
                    else
                    {
                        // Faces beyond the end of the list reuse its last colour. With three
                        // colours and five faces, faces 3 and 4 both get the third colour.
                        returnMesh.AddFace(face0, faceColors.Last());
                        returnMesh.AddFace(face1, faceColors.Last());
                    }
                }
                else
                {
                    MeshFace face0 = new MeshFace(facesEnum.Current.A, facesEnum.Current.B, facesEnum.Current.C);

                    if (faceColors.Count > i)
                    {
                        returnMesh.AddFace(face0, faceColors[i]);
                    }
                    else
                    {
                        returnMesh.AddFace(face0, faceColors.Last());
                    }
                }

                i++;
            }

            foreach (var vector in input.Normals)
            {
                returnMesh.AddNormal(new Vector(vector.X, vector.Y, vector.Z));
            }
           
            return returnMesh;
        }
    }
}

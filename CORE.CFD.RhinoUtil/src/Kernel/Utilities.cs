using CORE.Library.Geometries;
using g3;

namespace CORE.CFD.Kernel
{
    /// <summary>
    /// Shared names and conversions of the CFD kernel.
    /// </summary>
    public static class Utilities
    {
        #region Variables
        /// <summary>
        /// The layer types of a study's scene, as the layer selection names them; index 3 is the
        /// ground.
        /// </summary>
        public static readonly string[] TypeNames = { "Context", "Scenario", "Vegetation", "Ground" };
        #endregion

        #region Methods
        /// <summary>
        /// Vertices and triangles in the same order and axes. Vertex colours are kept, channels in
        /// the 0–255 range, when there is one for each vertex.
        /// </summary>
        public static DMesh3 ToDMesh(Mesh mesh)
        {
            bool coloured = mesh.VertexColors.Count == mesh.Vertices.Count;
            DMesh3 dMesh3 = new DMesh3(true, coloured);
            for (int i = 0; i < mesh.Vertices.Count; i++)
            {
                Vertex vertex = mesh.Vertices[i];
                dMesh3.AppendVertex(new NewVertexInfo { v = new Vector3d(vertex.X, vertex.Y, vertex.Z) });
                if (coloured)
                {
                    dMesh3.SetVertexColor(i, new Vector3f(mesh.VertexColors[i].R, mesh.VertexColors[i].G, mesh.VertexColors[i].B));
                }
            }
            foreach (MeshFace face in mesh.Faces)
            {
                dMesh3.AppendTriangle(face.A, face.B, face.C);
            }
            return dMesh3;
        }
        #endregion
    }
}

// Replacement for geometry3Sharp's triangle mesh (g3.DMesh3): vertices with optional colours, and
// triangles, both with dense ids from 0 (nothing is ever removed, so a compacting copy is a plain
// copy). A mesh made without colours keeps none and reads every colour as white (1, 1, 1). Normals
// are taken and not kept: nothing reads them back.
using System.Collections.Generic;
using System.Linq;

namespace g3
{
    public class DMesh3
    {
        private readonly List<Vector3d> vertices = new List<Vector3d>();
        private readonly List<Vector3f> colors;
        private readonly List<Index3i> triangles = new List<Index3i>();

        public DMesh3(bool bWantNormals = true, bool bWantColors = false, bool bWantUVs = false, bool bWantTriGroups = false)
        {
            colors = bWantColors ? new List<Vector3f>() : null;
        }

        public DMesh3(DMesh3 copy, bool bCompact)
        {
            vertices.AddRange(copy.vertices);
            colors = copy.colors?.ToList();
            triangles.AddRange(copy.triangles);
        }

        public int VertexCount => vertices.Count;

        public bool HasVertexColors => colors != null;

        public AxisAlignedBox3d CachedBounds => new AxisAlignedBox3d(
            new Vector3d(vertices.Min(v => v.x), vertices.Min(v => v.y), vertices.Min(v => v.z)),
            new Vector3d(vertices.Max(v => v.x), vertices.Max(v => v.y), vertices.Max(v => v.z)));

        public int AppendVertex(NewVertexInfo info)
        {
            vertices.Add(info.v);
            colors?.Add(new Vector3f(1, 1, 1));
            return vertices.Count - 1;
        }

        public int AppendTriangle(int v0, int v1, int v2)
        {
            triangles.Add(new Index3i(v0, v1, v2));
            return triangles.Count - 1;
        }

        public void SetVertexColor(int vID, Vector3f c)
        {
            if (colors != null)
                colors[vID] = c;
        }

        public Vector3f GetVertexColor(int vID) => colors?[vID] ?? new Vector3f(1, 1, 1);

        public IEnumerable<Vector3d> Vertices() => vertices;

        public IEnumerable<Index3i> Triangles() => triangles;
    }
}

// Replacement for geometry3Sharp's new-vertex record (g3.NewVertexInfo): position and normal.
namespace g3
{
    public struct NewVertexInfo
    {
        public Vector3d v;
        public Vector3f n;
    }
}

// Replacement for geometry3Sharp's float vector (g3.Vector3f), used for normals and colours: the
// components only.
namespace g3
{
    public struct Vector3f
    {
        public float x, y, z;

        public Vector3f(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}

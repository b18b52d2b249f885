// Replacement for geometry3Sharp's axis-aligned box (g3.AxisAlignedBox3d): its corners and centre.
namespace g3
{
    public struct AxisAlignedBox3d
    {
        public Vector3d Min, Max;

        public AxisAlignedBox3d(Vector3d min, Vector3d max)
        {
            Min = min;
            Max = max;
        }

        public Vector3d Center => new Vector3d((Min.x + Max.x) / 2, (Min.y + Max.y) / 2, (Min.z + Max.z) / 2);
    }
}

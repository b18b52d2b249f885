// Stand-in for Grasshopper's Delaunay triangle (Grasshopper.Kernel.Geometry.Delaunay.Face): three
// indices into the solver's node list.
namespace Grasshopper.Kernel.Geometry.Delaunay
{
    public struct Face
    {
        public Face(int a, int b, int c)
        {
            A = a;
            B = b;
            C = c;
        }

        public int A { get; }

        public int B { get; }

        public int C { get; }
    }
}

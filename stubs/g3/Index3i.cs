// Replacement for geometry3Sharp's index triple (g3.Index3i): a triangle's three vertex ids.
namespace g3
{
    public struct Index3i
    {
        public int a, b, c;

        public Index3i(int a, int b, int c)
        {
            this.a = a;
            this.b = b;
            this.c = c;
        }
    }
}

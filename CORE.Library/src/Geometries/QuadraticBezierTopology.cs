/*
 * Three integer indices A, B and C naming a span's start, control and end points in a spline's
 * vertex list; the empty constructor defaults them to 0, 1 and 2, and GetIndices returns them in
 * that order as a new list.
 */
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class QuadraticBezierTopology
    {
        public QuadraticBezierTopology()
        {
        }

        public QuadraticBezierTopology(int a, int b, int c)
        {
            A = a;
            B = b;
            C = c;
        }

        public List<int> GetIndices()
        {
            return new List<int> { A, B, C };
        }

        private int a { get; set; }
        private int b { get; set; } = 1;
        private int c { get; set; } = 2;

        public int A { get { return a; } set { a = value; } }
        public int B { get { return b; } set { b = value; } }
        public int C { get { return c; } set { c = value; } }

    }
}

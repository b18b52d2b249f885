/*
 * Holds a chain of quadratic Bezier spans as one flat vertex list plus a list of index triples
 * (start, control, end) into it. Building from spans lays out the first start, then each span's
 * control and end, and leaves out the last end when the chain closes on the first start;
 * BuildSplineTopology then writes triples matching that layout, with the closing triple pointing
 * back to index 0. Building from plain control points uses BuildTopology, which steps by three.
 * Equals and ControlPoints read only the vertex list.
 */
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class QuadraticBezierSpline : ACurve
    {
        /// <summary>
        /// Created with the object so the constructors can add triples to it; the empty constructor
        /// leaves it empty.
        /// </summary>
        private List<QuadraticBezierTopology> topology = new List<QuadraticBezierTopology>();
        public QuadraticBezierSpline() : base(new List<Vertex>())
        {
        }

        public QuadraticBezierSpline(List<QuadraticBezierSpan> spans) : base(BuildSpline(spans))
        {
            BuildSplineTopology(spans);
        }

        public QuadraticBezierSpline(List<Vertex> ControlPoints, bool isClosed) : base(ControlPoints)
        {
            BuildTopology(ControlPoints.Count, isClosed);
        }

        private void BuildSplineTopology(List<QuadraticBezierSpan> spans)
        {
            int k = 0;
            for (int i = 0; i < spans.Count - 1; i++)
            {
                k = i * 2;
                // With three open spans the vertices are S0,C0,E0,C1,E1,C2,E2 at indices 0 to 6,
                // giving (0,1,2), (2,3,4) and then (4,5,6); closed, E2 is not stored and the last
                // triple is (4,5,0).
                topology.Add(new QuadraticBezierTopology(k, k + 1, k + 2));
            }
            // The last span starts at index 2*(Count-1).
            k = (spans.Count - 1) * 2;
            // This test must agree with the one in BuildSpline, or the final triple would point
            // past or short of the stored vertices.
            if (spans[0].Start.Equals(spans[spans.Count - 1].End))
            {
                topology.Add(new QuadraticBezierTopology(k, k + 1, 0));
            }
            else
            {
                topology.Add(new QuadraticBezierTopology(k, k + 1, k + 2));
            }
        }

        private void BuildTopology(int count, bool isClosed)
        {
            int k = 0;
            int e = 0;
            if (!isClosed)
            {
                e = 1;
            }
            // Integer division sets the count: 7 open points give 7 / 4 + 1 = 2 triples, (0,1,2)
            // and (3,4,5).
            for (int i = 0; i < count / 4 + e; i++)
            {
                k = i * 3;
                topology.Add(new QuadraticBezierTopology(k, k + 1, k + 2));
            }
            if (isClosed)
            {
                topology.Add(new QuadraticBezierTopology(k, k + 1, 0));
            }
        }

        private static List<Vertex> BuildSpline(List<QuadraticBezierSpan> spans)
        {
            List<Vertex> vs = new List<Vertex>();
            int endOffset = spans.Count - 1;
            // Only the first span's start is added, since each later span is taken to start where
            // the previous one ended; an empty span list throws here.
            vs.Add(spans[0].Start);
            for (int i = 0; i < spans.Count - 1; i++)
            {
                vs.Add(spans[i].ControlPoint);
                vs.Add(spans[i].End);
            }
            vs.Add(spans[endOffset].ControlPoint);
            if (!spans[0].Start.Equals(spans[endOffset].End))
            {
                vs.Add(spans[endOffset].End);  
            }            
            return vs;
        }

        public override Vertex GetStartPoint()
        {
            return coords.First();
        }

        public Vertex GetAverageVertex()
        {
            return Utilities.GetAverageVertex(this.coords);
        }

        public override bool Equals(AGeometry geometry, Vector tolerance)
        {
            // Only the vertex list is compared, in order and within tolerance; the topology is not
            // checked.
            if(geometry.GetType() == typeof(QuadraticBezierSpline))
            {
                QuadraticBezierSpline qT = (QuadraticBezierSpline)geometry;
                if (qT.coords.Count != this.coords.Count)
                {
                    return false;
                }
                for (int i = 0, l = qT.coords.Count; i < l; i++)
                {
                    if(this.coords[i].Equals(qT.coords[i], tolerance) == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public List<QuadraticBezierTopology> Topology
        {
            get { return topology; }
            set { topology = value; }
        }

        /// <summary>
        /// Returns a new list, so edits to it do not change the spline's vertices.
        /// </summary>
        public List<Vertex> ControlPoints { get { return this.coords.ToList(); } }
    }
}

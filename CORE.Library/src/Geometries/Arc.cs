using System;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// Arc through its start, mid and end points, which fix it uniquely.
    /// </summary>
    [Serializable]
    public class Arc : ACurve
    {
        public Arc(Vertex start, Vertex mid, Vertex end) : base(new Vertex[] { start, mid, end })
        {
        }

        /// <summary>
        /// The point halfway along the arc.
        /// </summary>
        public Vertex Mid { get { return coords[1]; } }
    }
}

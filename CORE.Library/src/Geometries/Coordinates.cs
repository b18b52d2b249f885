using System;
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// The points of a curve, as a list of vertices.
    /// </summary>
    [Serializable]
    public class Coordinates : AGeometryCollection<Vertex>
    {
        public Coordinates()
        {
        }

        /// <summary>
        /// Copies the sequence into a new list; the vertices themselves are kept, not cloned.
        /// </summary>
        public Coordinates(IEnumerable<Vertex> vertices)
        {
            geoms = new List<Vertex>(vertices);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using CORE.Library.Geometries;

namespace CORE.Library.Octree.Geometry
{
    /// <summary>
    /// An ordered series of XYZ values representing a vector path.
    /// </summary>     
    public class Polyline
    {
        /// <summary>
        /// Set only in the constructor, so it does not follow later changes to Vertices.
        /// </summary>
        public bool isClosed;
        public List<Vertex> Vertices = new List<Vertex>();      

        private Polyline(List<Vertex> vertices)
        {
            this.Vertices = vertices;           

            // The list must hold at least one vertex, because First throws on an empty list.
            if (Vertices.First() == Vertices.Last())
                isClosed = true;
            else
                isClosed = false;
        }

        /// <summary>
        /// Returns the Axis Aligned Bounding box of the polyline.
        /// </summary>
        /// <param name="buffer">Specifies the overlap amount.</param>
        public BoundingBoxAxisAligned getBoundingBox(double buffer = 0)
        {
            return new BoundingBoxAxisAligned(Vertices, buffer);
        }
    }
}

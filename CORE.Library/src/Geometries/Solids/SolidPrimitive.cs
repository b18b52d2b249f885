/*
 * Serializable container describing a solid: its topology, bounding box, shells, faces, edges and
 * derived geometry. There is no constructor, so every list stays null until a caller assigns it.
 */
using System.Collections.Generic;
using GeometricPrimative = CORE.Library.Geometries.AGeometry;

namespace CORE.Library.Geometries.Solids
{
    [System.Serializable]
    public class SolidPrimitive
    {
        public TopologySolid TopologyPlex { get; set; }

        public BoundingBox Bounds { get; set; }

        public List<TopologyShell> TopologyForms { get; set; }

        public List<GeometricPrimative> DerivativePrimitives { get; set; }

        public List<TopologyFace> TopologyFaces { get; set; }

        public List<TopologyEdge> TopologyEdges { get; set; }
    }
}

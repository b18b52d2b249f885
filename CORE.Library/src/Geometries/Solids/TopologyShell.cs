/*
 * Shell of a solid listing faces and edges, both settable only inside this class.
 */
using System.Collections.Generic;

namespace CORE.Library.Geometries.Solids
{
    [System.Serializable]
    public class TopologyShell : TopologyPrimative
    {
        public List<TopologyFace> Faces { get; private set; }

        public List<TopologyEdge> Edges { get; private set; }
    }
}

/*
 * Face of a solid; its Edges list is set only inside this class.
 */
using System.Collections.Generic;

namespace CORE.Library.Geometries.Solids
{
    [System.Serializable]
    public class TopologyFace : TopologyPrimative
    {
        public List<TopologyEdge> Edges { get; private set; }
    }
}

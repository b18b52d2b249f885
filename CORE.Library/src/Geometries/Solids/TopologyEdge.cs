/*
 * Edge of a solid; adds nothing to its base class.
 */
namespace CORE.Library.Geometries.Solids
{
    [System.Serializable]
    public class TopologyEdge : TopologyPrimative
    {

    }
}

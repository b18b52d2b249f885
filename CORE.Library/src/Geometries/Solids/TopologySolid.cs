namespace CORE.Library.Geometries.Solids
{
    /// <summary>
    /// Solid topology element; adds nothing beyond the shared bounds and derivative primitives.
    /// </summary>
    [System.Serializable]
    public class TopologySolid : TopologyPrimative
    {

    }
}

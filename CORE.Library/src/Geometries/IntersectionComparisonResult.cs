/*
 * Serializable result of comparing how two geometries intersect.
 */
namespace CORE.Library.Geometries
{
    [System.Serializable]
    public enum IntersectionComparisonResult
    {
        Overlap,
        Point,
        Disjoint,
        Equal
    }
}

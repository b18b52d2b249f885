/*
 * Whether a member is excluded from, on the edge of, or included in a lateral system.
 */
namespace CORE.Library
{
    public enum LateralSystemMemberType
    {
        Excluded,
        Edge,
        Included
    }
}

/*
 * Which local axis of a framing member is strong, or Other.
 */
namespace CORE.Library
{
    public enum FramingStrongAxis
    {
        XX,
        YY,
        Other
    }
}

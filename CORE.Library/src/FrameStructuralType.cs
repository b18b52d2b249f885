/*
 * Structural role of a frame member, with Other as the fallback.
 */
namespace CORE.Library
{
    public enum FrameStructuralType
    {
        Column,
        Framing,
        Brace,
        Beam,
        Girder,
        Other
    }
}

/*
 * Kind of connection at a framing member's end, or None.
 */
namespace CORE.Library
{
    public enum FramingEndConnection
    {
        None,
        Axial,
        Moment,
        Shear
    }
}

/*
 * Kinds of change applied to a surface; names and values match CurveModificationType one for one.
 */
namespace CORE.Library.Geometries
{
    public enum SurfaceModificationType
    {
        None = 0,
        Translation = 1,
        Reflection = 2,
        Replacement = 3,
        Rotation = 4,
        Dilation = 5,
        Start = 6,
        End = 7,
        Inner = 8
    }
}

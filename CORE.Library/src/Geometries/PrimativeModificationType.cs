/*
 * Serializable kinds of change to a primitive; values 0 to 5 match the curve and surface lists,
 * while 6 to 8 name single coordinates.
 */
namespace CORE.Library.Geometries
{
    [System.Serializable]
    public enum PrimativeModificationType
    {
        None = 0,
        Translation = 1,
        Reflection = 2,
        Replacement = 3,
        Rotation = 4,
        Dilation = 5,
        XCoordinate = 6,
        YCoordinate = 7,
        ZCoordinate = 8
    }
}

/*
 * Relative direction of a turn, including vertical and backward moves.
 */
namespace CORE.Library.Geometries
{
    public enum TurnDirection
    {
        None,
        Right,
        Left,
        Straight,
        Backward,
        Up,
        Down
    }
}

/*
 * Unit system choice: imperial, or metric in metres or centimetres.
 */
namespace CORE.Library
{
    public enum TTUnit
    {
        Imperial,
        Meters,
        Centimeters
    }
}

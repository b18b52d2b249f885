/*
 * Integer ids for angle units: radians 1100, degrees 1101.
 */
namespace CORE.Library.KernelUnits
{
    public static class AngularUnitIds
    {
        public const int rad = 1100;
        public const int deg = 1101;
    }
}

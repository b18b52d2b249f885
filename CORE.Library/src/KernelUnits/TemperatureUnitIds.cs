/*
 * Temperature unit ids: Celsius 800, Fahrenheit 801, Kelvin 802.
 */
namespace CORE.Library.KernelUnits
{
    public static class TemperatureUnitIds
    {
        public const int C = 800;
        public const int F = 801;
        public const int K = 802;
    }
}

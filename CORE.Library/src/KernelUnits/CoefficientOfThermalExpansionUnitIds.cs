/*
 * Integer ids for thermal expansion coefficients per degree Kelvin, Celsius or Fahrenheit, from
 * 1500.
 */
namespace CORE.Library.KernelUnits
{
    public static class CoefficientOfThermalExpansionUnitIds
    {
        public const int LengthPerLengthPerDegreeKelvin = 1500;
        public const int LengthPerLengthPerDegreeCelsius = 1501;
        public const int LengthPerLengthPerDegreeFahrenheit = 1502;
    }
}

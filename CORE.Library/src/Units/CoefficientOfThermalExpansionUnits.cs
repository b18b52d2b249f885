/*
 * Thermal expansion coefficient units relative to per-kelvin. Kelvin and Celsius share Value 1
 * because their degree steps are equal. The Fahrenheit Value 0.5556 means that 1 per K becomes (1
 * × 0.5556) / 1 ≈ 0.556 per °F.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class CoefficientOfThermalExpansionUnits
    {
        public static readonly CoefficientOfThermalExpansionUnit LengthPerLengthPerDegreeKelvin = new CoefficientOfThermalExpansionUnit("LengthPerLengthPerDegreeKelvin", 1);
        public static readonly CoefficientOfThermalExpansionUnit LengthPerLengthPerDegreeCelsius = new CoefficientOfThermalExpansionUnit("LengthPerLengthPerDegreeCelsius", 1);
        public static readonly CoefficientOfThermalExpansionUnit LengthPerLengthPerDegreeFahrenheit = new CoefficientOfThermalExpansionUnit("LengthPerLengthPerDegreeFahrenheit", 0.5555555555556);
    }
}

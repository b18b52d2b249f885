/*
 * Converts values between units of the same quantity and formats byte counts. Every scale-based
 * method passes its two units to InternalConverter. That method relies on each unit's Value
 * meaning how many of that unit make one base unit. The typed parameters stop, say, a force unit
 * from being passed to Linear. Temperature is the exception and chooses a formula by unit Name
 * instead.
 */
using System;

namespace CORE.Library.Units
{
    public class Convert
    {
        /// <summary>
        /// Divides by 1024 until the size drops below 1024 or the largest suffix, TB, is reached,
        /// then formats with up to two decimals. For example, 1536 gives "1.5 KB" and 1024 gives "1
        /// KB", while values under 1024, including negatives, stay in B.
        /// </summary>
        public static string GetDataSizeHumanReadable(double size)
        {
            string[] suffixes = { "B", "KB", "MB", "GB", "TB" };
            int counter = 0;
            // The counter bound keeps the index inside suffixes, so 5000 TB of input is reported
            // as "5000 TB" rather than as a larger unit.
            while(size >= 1024 && (counter + 1) < suffixes.Length)
            {
                counter++;
                size = size / 1024;
            }

            return string.Format("{0:0.##} {1}", size, suffixes[counter]);
        }

        /// <summary>
        /// Multiplying by the target's Value and dividing by the source's converts in one step
        /// through the base unit: 500 mm to feet is (500 × 3.2808399) / 1000 ≈ 1.6404. A source
        /// Value of zero yields infinity or NaN rather than an exception.
        /// </summary>
        static double InternalConverter(double value, Unit fromUnit, Unit toUnit) => (value * toUnit.Value) / fromUnit.Value;

        public static double Linear(double value, LinearUnit fromUnit, LinearUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Force(double value, ForceUnit fromUnit, ForceUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Moment(double value, MomentUnit fromUnit, MomentUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Area(double value, AreaUnit fromUnit, AreaUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double VolumeOrSectionModulus(double value, VolumeOrSectionModulusUnit fromUnit, VolumeOrSectionModulusUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Energy(double value, EnergyUnit fromUnit, EnergyUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Mass(double value, MassUnit fromUnit, MassUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        /// <summary>
        /// Temperature has no common scale factor, so this branches on the unit Name.
        /// TemperatureUnits stores NaN as each Value, so InternalConverter cannot be used here.
        /// Any name that is neither Fahrenheit nor Celsius is treated as Kelvin.
        /// </summary>
        public static double Temperature(double value, TemperatureUnit fromUnit, TemperatureUnit toUnit)
        {
            if (fromUnit.Name == TemperatureUnits.Fahrenheit.Name)
            {
                // A target named Fahrenheit, or any name not listed, returns the input unchanged.
                if (toUnit.Name == TemperatureUnits.Kelvin.Name)
                    return ConversionFactors.FahrenheitToKelvin(value);
                else if (toUnit.Name == TemperatureUnits.Celsius.Name)
                    return ConversionFactors.FahrenheitToCelsius(value);
                else
                    return value;
            }
            else if (fromUnit.Name == TemperatureUnits.Celsius.Name)
            {
                // For example 100 °C gives 212 °F or 373.15 K.
                if (toUnit.Name == TemperatureUnits.Kelvin.Name)
                    return ConversionFactors.CelsiusToKelvin(value);
                else if (toUnit.Name == TemperatureUnits.Fahrenheit.Name)
                    return ConversionFactors.CelsiusToFahrenheit(value);
                else
                    return value;
            }
            else
            {
                if (toUnit.Name == TemperatureUnits.Fahrenheit.Name)
                    return ConversionFactors.KelvinToFahrenheit(value);
                else if (toUnit.Name == TemperatureUnits.Celsius.Name)
                    return ConversionFactors.KelvinToCelsius(value);
                else
                    return value;
            }
        }

        public static double Acceleration(double value, AccelerationUnit fromUnit, AccelerationUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Stress(double value, StressUnit fromUnit, StressUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        /// <summary>
        /// 90 degrees to radians is (90 × 1) / 57.2958 ≈ 1.5708.
        /// </summary>
        public static double Angle(double value, AngularUnit fromUnit, AngularUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double Density(double value, DensityUnit fromUnit, DensityUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double MomentOfInertia(double value, MomentOfInertiaUnit fromUnit, MomentOfInertiaUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double CoefficientOfThermalExpansion(double value, CoefficientOfThermalExpansionUnit fromUnit, CoefficientOfThermalExpansionUnit toUnit) => InternalConverter(value, fromUnit, toUnit);

        public static double ForcePerLength(double value, ForcePerLengthUnit fromUnit, ForcePerLengthUnit toUnit) => InternalConverter(value, fromUnit, toUnit);
    }
}

/*
 * Conversion constants and helpers shared by the Unit classes. Universal is the route every As
 * method here takes: equal ids pass through, temperature ids go to Temperature for offset-based
 * formulas, and every other pair is scaled by the ratio of the factors that
 * Unit.GetConversionFactor returns. Temperature, angle and data-size helpers are also exposed for
 * direct use.
 */
using System;
using System.Windows;

using CORE.Library.Geometries;

namespace CORE.Library.KernelUnits
{
    public class Convert
    {
        public static double MillisecondsToSeconds
        {
            get
            {
                return 1000.0;
            }
        }

        public static double SpecificWeightToDensity
        {
            get
            {
                // 12^3 = 1728, so the factor is 1 / (386 × 1728) = 1 / 667008.
                return 1.0 / (386.0 * Math.Pow(12, 3));
            }
        }

        // Temperature Conversions
        public static double FahrenheitToCelsius(double f)          // F --> C
        {
            return (f - 32) * (5.0 / 9.0);
        }

        public static double FahrenheitToKelvin(double f)           // F --> K
        {
            // Converts through Celsius: 212 F becomes 100 C, then 373.15 K.
            return Convert.CelsiusToKelvin(Convert.FahrenheitToCelsius(f));
        }

        public static double CelsiusToKelvin(double c)            // C --> K  
        {
            return c + 273.15;
        }

        public static double CelsiusToFahrenheit(double c)           // C --> F
        {
            return c * 9.0 / 5.0 + 32;
        }

        public static double KelvinToFahrenheit(double k)            // K --> F
        {
            return Convert.CelsiusToFahrenheit(Convert.KelvinToCelsius(k));
        }

        public static double KelvinToCelsius(double k)             // K --> C
        {
            return k - 273.15;
        }

        public static double RadiansToDegrees
        {
            get
            {
                return 180.0 / Math.PI;
            }
        }

        public static double DegreesToRadians
        {
            get
            {
                return Math.PI / 180.0;
            }
        }

        public static string GetDataSizeHumanReadable(double size)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            int order = 0;
            // Divides by 1024 until the size is under 1024 or has reached TB, the last entry: 1536
            // gives 1.5 KB, and sizes beyond TB stay in TB with a large number.
            while(size >= 1024.0 && order + 1 < sizes.Length)
            {
                order++;
                size /= 1024.0;
            }

            // The 0.## format keeps at most two decimals and drops trailing zeros.
            return String.Format("{0:0.##} {1}", size, sizes[order]);
        }

        #region Generic Helpers

        private static double InternalConverter(double value, double fromFactor, double toFactor)
        {
            // Multiplies by the target factor and divides by the source factor: with fromFactor 1
            // and toFactor 12, a value of 2 becomes 24.
            return value * toFactor / fromFactor;
        }

        #endregion Generic Helpers

        #region Generic Mapping Utilities (used by Unit classes)

        public static double Universal(double value, int fromType, int toType)
        {
            // Equal ids return the value untouched, which also skips the factor lookup.
            if(fromType == toType)
            {
                return value;
            }
            // Only fromType is checked against TemperatureUnit; toType is cast to that enum as it
            // is.
            if(Enum.IsDefined(typeof(Unit.TemperatureUnit), fromType))
            {
                return Temperature(value, (Unit.TemperatureUnit)fromType, (Unit.TemperatureUnit)toType);
            }

            // Every non-temperature pair is pure scaling, so zero maps to zero.
            return InternalConverter(value, Unit.GetConversionFactor(fromType), Unit.GetConversionFactor(toType));
        }

        /// <summary>
        /// Temperature needs offsets, not just factors, so Universal hands temperatures to this; any
        /// from-unit not F or C is treated as K.
        /// </summary>
        public static double Temperature(double value, Unit.TemperatureUnit fromType, Unit.TemperatureUnit toType)
        {
            if(fromType == Unit.TemperatureUnit.F)
            {
                if(toType == Unit.TemperatureUnit.K)
                {
                    return Convert.FahrenheitToKelvin(value);
                }
                else if(toType == Unit.TemperatureUnit.C)
                {
                    return Convert.FahrenheitToCelsius(value);
                }
                else
                {
                    // Identical units on both sides fall to the else branch and return the value
                    // unchanged.
                    return value;
                }
            }
            else if(fromType == Unit.TemperatureUnit.C)
            {
                if(toType == Unit.TemperatureUnit.K)
                {
                    return Convert.CelsiusToKelvin(value);
                }
                else if(toType == Unit.TemperatureUnit.F)
                {
                    return Convert.CelsiusToFahrenheit(value);
                }
                else
                {
                    return value;
                }
            }
            else
            {
                if(toType == Unit.TemperatureUnit.F)
                {
                    return Convert.KelvinToFahrenheit(value);
                }
                else if(toType == Unit.TemperatureUnit.C)
                {
                    return Convert.KelvinToCelsius(value);
                }
                else
                {
                    return value;
                }
            }
        }

        #endregion Generic Mapping Utilities (used by Unit classes)
    }
}

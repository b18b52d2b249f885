/*
 * Celsius, Fahrenheit and Kelvin identified by Name alone; each Value is NaN, so any scale-factor
 * arithmetic with them gives NaN.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class TemperatureUnits
    {
        public static readonly TemperatureUnit Celsius = new TemperatureUnit("Celsius", double.NaN);
        public static readonly TemperatureUnit Fahrenheit = new TemperatureUnit("Fahrenheit", double.NaN);
        public static readonly TemperatureUnit Kelvin = new TemperatureUnit("Kelvin", double.NaN);
    }
}

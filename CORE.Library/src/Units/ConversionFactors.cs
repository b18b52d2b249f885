/*
 * Supplies numeric conversion factors as static expression-bodied properties, evaluated anew on
 * each read, along with temperature functions that need an offset and so cannot be plain factors.
 * The length, force and angle properties named AToB are multipliers: a value in A times the factor
 * gives B, for example 2 ft × FeetToMeters = 0.6096 m. Some factors are built from others, and
 * AngularUnits and UnitUtil read several of them.
 */
using System;

namespace CORE.Library.Units
{
    public static class ConversionFactors
    {
        public static double MillisecondsToSeconds => 1000d;

        public static double PascalToPSI => 0.000145037738;

        public static double PascalSecToPSIMSec => 0.145037738;

        /// <summary>
        /// Reciprocal of PascalToPSI, about 6894.76 pascals per psi.
        /// </summary>
        public static double PSIToPascal => 1d/PascalToPSI;

        /// <summary>
        /// For example (212 − 32) × 5/9 = 100.
        /// </summary>
        public static double FahrenheitToCelsius(double f) => (f - 32) * (5d/9d);

        /// <summary>
        /// Chains through Celsius: 212 °F gives 100 °C, then 373.15 K.
        /// </summary>
        public static double FahrenheitToKelvin(double f) => CelsiusToKelvin(FahrenheitToCelsius(f));

        public static double CelsiusToKelvin(double c) => c + 273.15;

        public static double CelsiusToFahrenheit(double c) => c * 9d/5d + 32;

        public static double KelvinToFahrenheit(double k) => CelsiusToFahrenheit(KelvinToCelsius(k));

        public static double KelvinToCelsius(double k) => k - 273.15;

        /// <summary>
        /// Evaluates to 1 / (386 × 1728) = 1 / 667008, about 1.499e-6.
        /// </summary>
        public static double SpecificWeightToDensity => 1 / (386d * Math.Pow(12d, 3d));

        public static double RadiansToDegrees => 180 / Math.PI;

        public static double DegreesToRadians => Math.PI / 180;

        public static double FeetToInches => 12;

        public static double FeetToMeters => 0.3048;

        public static double FeetToCentimeters => 30.48;

        public static double FeetToMillimeters => 304.8;

        public static double InchesToFeet => 1 / FeetToInches;

        public static double MetersToFeet => 3.28084;

        public static double CentimetersToFeet => 0.0328084;

        public static double MillimetersToFeet => 0.00328084;

        /// <summary>
        /// Derived as (1/12) × 0.3048 = 0.0254.
        /// </summary>
        public static double InchesToMeters => InchesToFeet * FeetToMeters;

        /// <summary>
        /// Derived as 304.8 / 12 = 25.4.
        /// </summary>
        public static double InchesToMillimeters => InchesToFeet * FeetToMillimeters;

        public static double CentimetersToMeters => 0.01;

        public static double CentimetersToMillimeters => (10) / 1;

        public static double MillimetersToMeters => 0.001;

        public static double MetersToMillimeters => (1000) / 1;

        public static double NewtonToKiloNewton => 0.001;

        public static double NewtonToKgf => 0.1019716213;

        public static double NewtonToTon => 0.0001019716;

        public static double NewtonToKip => 0.0002248089;

        public static double NewtonToPound => 0.2248089431;

        public static double TonToKiloNewton => 9.80665;

        public static double TonToKgf => 1000.0;

        public static double TonTokip => 2.2046226219;

        public static double TonTolb => 2204.6226219;

        public static double kgfToKiloNewton => 0.00980665;

        public static double kgfToNewton => 9.80665;

        public static double kgfTokip => 0.0022046226;

        public static double kgfTolb => 2.2046226219;

        public static double kipToNewton => 4448.2216153;

        public static double kipTolb => 1000.0;
    }
}

/*
 * Length units with the meter as base; each Value counts the unit in one meter. Conversion passes
 * through meters, so 12 inches to feet is (12 × 3.2808399) / 39.3700787 ≈ 1.0, and 2 m to
 * millimeters is 2000.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class LinearUnits
    {
        public static readonly LinearUnit Millimeter = new LinearUnit("Millimeter", 1000);
        public static readonly LinearUnit Centimeter = new LinearUnit("Centimeter", 100);
        public static readonly LinearUnit Decimeter = new LinearUnit("Decimeter", 10);
        public static readonly LinearUnit Meter = new LinearUnit("Meter", 1);
        public static readonly LinearUnit Kilometer = new LinearUnit("Kilometer", 0.001);
        public static readonly LinearUnit Inch = new LinearUnit("Inch", 39.3700787);
        public static readonly LinearUnit Feet = new LinearUnit("Feet", 3.2808399);
        public static readonly LinearUnit Yards = new LinearUnit("Yards", 1.093613298);
        public static readonly LinearUnit Miles = new LinearUnit("Miles", 0.0006213711922);
    }
}

/*
 * Acceleration units for Convert.Acceleration, with meters per second squared as the base. Each
 * Value is how many of the unit make one m/s², so 2 m/s² becomes (2 × 3.28) / 1 = 6.56 ft/s².
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class AccelerationUnits
    {
        public static readonly AccelerationUnit MetersPerSecondSquared = new AccelerationUnit("MetersPerSecondSquared", 1);
        public static readonly AccelerationUnit CentimetersPerSecondSquared = new AccelerationUnit("CentimetersPerSecondSquared", 100);
        public static readonly AccelerationUnit FeetPerSecondSquared = new AccelerationUnit("FeetPerSecondSquared", 3.28);
        public static readonly AccelerationUnit InchesPerSecondSquared = new AccelerationUnit("InchesPerSecondSquared", 39.4);
    }
}

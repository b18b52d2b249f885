/*
 * Angle units with the radian as base; Degree's Value, 180/π ≈ 57.2958, is degrees per radian.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class AngularUnits
    {
        public static readonly AngularUnit Radian = new AngularUnit("Radian", 1);
        public static readonly AngularUnit Degree = new AngularUnit("Degree", ConversionFactors.RadiansToDegrees);
    }
}

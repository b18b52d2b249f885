/*
 * Volume and section modulus units with the cubic centimeter as base; each Value counts the unit
 * in one cm³. For example, 1 in³ is 1 / 0.06102432 ≈ 16.387 cm³, and 1 cm³ is 1000 mm³.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class VolumeOrSectionModulusUnits
    {
        public static readonly VolumeOrSectionModulusUnit CubicMillimeter = new VolumeOrSectionModulusUnit("CubicMillimeter", 1000);
        public static readonly VolumeOrSectionModulusUnit CubicCentimeter = new VolumeOrSectionModulusUnit("CubicCentimeter", 1);
        public static readonly VolumeOrSectionModulusUnit CubicMeter = new VolumeOrSectionModulusUnit("CubicMeter", 0.000001);
        public static readonly VolumeOrSectionModulusUnit CubicInch = new VolumeOrSectionModulusUnit("CubicInch", 0.06102432015888);
        public static readonly VolumeOrSectionModulusUnit CubicFoot = new VolumeOrSectionModulusUnit("CubicFoot", 0.000035315);
        public static readonly VolumeOrSectionModulusUnit CubicYard = new VolumeOrSectionModulusUnit("CubicYard", 0.00000130795);
    }
}

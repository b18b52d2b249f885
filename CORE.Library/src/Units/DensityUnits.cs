/*
 * Density units with kilograms per cubic meter as base; each Value counts the unit in one kg/m³.
 * For example, 1000 kg/m³ to g/cm³ is (1000 × 0.001) / 1 = 1, and to lb/ft³ it is about 62.43.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class DensityUnits
    {
        public static readonly DensityUnit KilogramPerCubicMeter = new DensityUnit("KilogramPerCubicMeter", 1);
        public static readonly DensityUnit KilogramPerCubicCentimeter = new DensityUnit("KilogramPerCubicCentimeter", 0.000001);
        public static readonly DensityUnit GramPerCubicCentimeter = new DensityUnit("GramPerCubicCentimeter", 0.001);
        public static readonly DensityUnit PoundPerCubicInch = new DensityUnit("PoundPerCubicInch", 0.0000361272920001);
        public static readonly DensityUnit PoundPerCubicFoot = new DensityUnit("PoundPerCubicFoot", 0.06242796057617);
        public static readonly DensityUnit PoundPerCubicYard = new DensityUnit("PoundPerCubicYard", 1.685554935556);
    }
}

/*
 * Line-load units with newtons per meter as base; each Value counts the unit in one N/m. The kip
 * entries are the pound entries divided by 1000, and 1 kip/ft converts to 1 / 0.00006854 ≈ 14590
 * N/m.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class ForcePerLengthUnits
    {
        public static readonly ForcePerLengthUnit NewtonPerMeter = new ForcePerLengthUnit("NewtonPerMeter", 1);
        public static readonly ForcePerLengthUnit KilonewtonPerMeter = new ForcePerLengthUnit("KilonewtonPerMeter", 0.001);
        public static readonly ForcePerLengthUnit PoundPerFoot = new ForcePerLengthUnit("PoundPerFoot", 0.06854009595);
        public static readonly ForcePerLengthUnit KipPerFoot = new ForcePerLengthUnit("KipPerFoot", 0.00006854009595);
        public static readonly ForcePerLengthUnit PoundPerInch = new ForcePerLengthUnit("PoundPerInch", 0.00571014716277);
        public static readonly ForcePerLengthUnit KipPerInch = new ForcePerLengthUnit("KipPerInch", 0.00000571014716277);
    }
}

/*
 * Energy units with the joule as base, each Value being the count of that unit in one joule. For
 * example, 1000 J converts to about 737.56 ft·lb or 0.948 BTU.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class EnergyUnits
    {
        public static readonly EnergyUnit Joule = new EnergyUnit("Joule", 1);
        public static readonly EnergyUnit BritishThermalUnit = new EnergyUnit("BritishThermalUnit", 0.0009478169284846102);
        public static readonly EnergyUnit FootPound = new EnergyUnit("FootPound", 0.737562);
        public static readonly EnergyUnit Calorie15 = new EnergyUnit("Calorie15", 0.23892008123);
        public static readonly EnergyUnit TonneOfTNT = new EnergyUnit("TonneOfTNT", 2.390057361376673e-10);
    }
}

/*
 * Force units with the newton as base; each Value counts the unit in one newton, so 10 kN to kgf
 * is (10 × 0.10197) / 0.001 = 1019.7. The Name strings of the tonne and ton entries differ from
 * their field names, which matters only where a Name is compared or shown.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class ForceUnits
    {
        public static readonly ForceUnit Newton = new ForceUnit("Newton", 1);
        public static readonly ForceUnit Kilonewton = new ForceUnit("Kilonewton", 0.001);
        public static readonly ForceUnit Meganewton = new ForceUnit("Meganewton", 0.000001);
        public static readonly ForceUnit KilogramForce = new ForceUnit("KilogramForce", 0.10197);
        public static readonly ForceUnit MetricTonneForce = new ForceUnit("MetricTonne", 0.0001019716212978);

        public static readonly ForceUnit PoundForce = new ForceUnit("PoundForce", 0.22481);
        public static readonly ForceUnit Kip = new ForceUnit("Kip", 0.0002248);
        public static readonly ForceUnit ShortTonForce = new ForceUnit("ShortTon", 0.0001124044715499);
        public static readonly ForceUnit LongTonForce = new ForceUnit("LongTon", 0.0001003611353125);
    }
}

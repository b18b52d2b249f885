using System;

namespace CORE.Library.Units
{
    /// <summary>
    /// Each Value is the number of units in one kilogram. MetricTonne, ShortTon and LongTon are
    /// typed ForceUnit, so they cannot be passed to Convert.Mass, which takes MassUnit.
    /// </summary>
    [Serializable]
    public static class MassUnits
    {
        public static readonly MassUnit Gram = new MassUnit("Gram", 1000);
        public static readonly MassUnit Kilogram = new MassUnit("Kilogram", 1);
        public static readonly ForceUnit MetricTonne = new ForceUnit("MetricTonne", 0.001);
        public static readonly MassUnit Pound = new MassUnit("Pound", 2.2046226218);
        public static readonly MassUnit Slug = new MassUnit("Slug", 0.0685218);
        public static readonly ForceUnit ShortTon = new ForceUnit("ShortTon", 0.0011023113109);
        public static readonly ForceUnit LongTon = new ForceUnit("LongTon", 0.00098420652761);
    }
}

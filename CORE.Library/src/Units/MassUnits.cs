/*
 * Mass units for Convert.Mass with the kilogram as base. For example, 10 lb is (10 × 1) /
 * 2.2046226218 ≈ 4.536 kg, and one slug is 1 / 0.0685218 ≈ 14.59 kg.
 */
using System;

namespace CORE.Library.Units
{
    /// <summary>
    /// Each Value is the number of units in one kilogram.
    /// </summary>
    [Serializable]
    public static class MassUnits
    {
        public static readonly MassUnit Gram = new MassUnit("Gram", 1000);
        public static readonly MassUnit Kilogram = new MassUnit("Kilogram", 1);
        public static readonly MassUnit MetricTonne = new MassUnit("MetricTonne", 0.001);
        public static readonly MassUnit Pound = new MassUnit("Pound", 2.2046226218);
        public static readonly MassUnit Slug = new MassUnit("Slug", 0.0685218);
        public static readonly MassUnit ShortTon = new MassUnit("ShortTon", 0.0011023113109);
        public static readonly MassUnit LongTon = new MassUnit("LongTon", 0.00098420652761);
    }
}

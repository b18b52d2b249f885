/*
 * Stress units with the pascal as base; each Value counts the unit in one pascal. For example, 250
 * MPa to ksi is (250 × 0.000000145) / 0.000001 = 36.25.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class StressUnits
    {
        public static readonly StressUnit Pascal = new StressUnit("Pascal", 1);
        public static readonly StressUnit Hectopascal = new StressUnit("Hectopascal", 0.01);
        public static readonly StressUnit Kilopascal = new StressUnit("Kilopascal", 0.001);
        public static readonly StressUnit Megapascal = new StressUnit("Megapascal", 0.000001);
        public static readonly StressUnit Gigapascal = new StressUnit("Gigapascal", 0.000000001);
        /// <summary>
        /// Shares Value 1 with Pascal, just as the kilonewton and meganewton entries below share
        /// their Values with Kilopascal and Megapascal, so converting between such pairs returns
        /// the input unchanged.
        /// </summary>
        public static readonly StressUnit NewtonPerSquareMeter = new StressUnit("NewtonPerSquareMeter", 1);
        public static readonly StressUnit KilonewtonPerSquareMeter = new StressUnit("KilonewtonPerSquareMeter", 0.001);
        public static readonly StressUnit MeganewtonPerSquareMeter = new StressUnit("MeganewtonPerSquareMeter", 0.000001);
        /// <summary>
        /// Equal in Value to Megapascal, so 1 N/mm² converts to 1 MPa.
        /// </summary>
        public static readonly StressUnit NewtonPerSquareMillimeter = new StressUnit("NewtonPerSquareMillimeter", 0.000001);
        public static readonly StressUnit MetricTonnePerSquareMeter = new StressUnit("MetricTonnePerSquareMeter", 0.00010197162);
        public static readonly StressUnit PoundPerSquareInch = new StressUnit("PoundPerSquareInch", 0.000145);
        /// <summary>
        /// Its Name string reads "KipsPerSquareInch", unlike the field name.
        /// </summary>
        public static readonly StressUnit KipPerSquareInch = new StressUnit("KipsPerSquareInch", 0.000000145);
        public static readonly StressUnit PoundPerSquareFoot = new StressUnit("PoundPerSquareFoot", 0.02089);
        public static readonly StressUnit USTonPerSquareFoot = new StressUnit("USTonPerSquareFoot", 0.00001044);
    }
}

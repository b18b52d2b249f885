/*
 * Represents a temperature as a value plus a TemperatureUnit id, with degrees F as the default,
 * and adds arithmetic and aggregate helpers that work in F. The pairwise Max and Min use Unit's
 * comparison operators. The list versions compare AsDefaultUnitType directly against a sentinel
 * seed. Avg builds on the + and / operators.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.KernelUnits
{
    public class Temperature : Unit
    {
        public const Unit.TemperatureUnit DefaultUnit = Unit.TemperatureUnit.F;
        public Temperature(double value, Unit.TemperatureUnit unitType = Unit.TemperatureUnit.F) : base(value, (int)unitType, (int)DefaultUnit) { }

        public string ToString(Unit.TemperatureUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), GetSymbol((int)unitType));
        }
        public double As(Unit.TemperatureUnit unitType)
        {
            // When the requested unit matches the stored one, the raw value is returned untouched
            // and Convert.Universal is skipped.
            if ((int)unitType == _UnitType)
                return _Value;
            return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// Scaling and summing work in F: each operand is first converted to F, offset included,
        /// by Convert.Temperature.
        /// </summary>
        public static Temperature operator *(Temperature T, double scalar) { return new Temperature(T.AsDefaultUnitType * scalar, Unit.TemperatureUnit.F); }
        public static Temperature operator *(double scalar, Temperature T) { return new Temperature(T.AsDefaultUnitType * scalar, Unit.TemperatureUnit.F); }
        public static Temperature operator /(Temperature T, double scalar) { return new Temperature(T.AsDefaultUnitType / scalar, Unit.TemperatureUnit.F); }
        public static Temperature operator +(Temperature T1, Temperature T2) { return new Temperature(T1.AsDefaultUnitType + T2.AsDefaultUnitType, Unit.TemperatureUnit.F); }
        public static Temperature operator -(Temperature T1, Temperature T2) { return new Temperature(T1.AsDefaultUnitType - T2.AsDefaultUnitType, Unit.TemperatureUnit.F); }

        /// <summary>
        /// These sentinels at the double extremes seed the list Min and Max scans below.
        /// </summary>
        public static Temperature MaxValue { get { return new Temperature(Double.MaxValue, Unit.TemperatureUnit.F); } }
        public static Temperature MinValue { get { return new Temperature(Double.MinValue, Unit.TemperatureUnit.F); } }
        public static Temperature Max(Temperature u1, Temperature u2)
        {
            // Both operands carry the F default id, so > is a plain value comparison; on a tie u2
            // is returned.
            if (u1 > u2)
                return u1;
            return u2;
        }
        public static Temperature Max(List<Temperature> list)
        {
            // An empty list returns this MinValue sentinel instead of throwing. The winner keeps
            // its own unit, and because the test is a strict >, the earliest of equal maxima is
            // kept.
            Temperature max = MinValue;
            for (int i = 0; i < list.Count; i++)
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            return max;
        }
        public static Temperature Min(Temperature u1, Temperature u2)
        {
            if (u1 < u2)
                return u1;
            return u2;
        }
        public static Temperature Min(List<Temperature> list)
        {
            // Mirrors the list Max: an empty list returns the MaxValue sentinel, and the first of
            // equal minima is kept.
            Temperature min = MaxValue;
            for (int i = 0; i < list.Count; i++)
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            return min;
        }
        public static Temperature Avg(Temperature u1, Temperature u2)
        {
            // For 50 F and 70 F the sum is 120 F, which halves to 60 F; the result is always built
            // in F.
            return (u1 + u2) / 2;
        }
        public static Temperature Avg(List<Temperature> list)
        {
            Temperature sum = new Temperature(0, Unit.TemperatureUnit.F);
            for (int i = 0; i < list.Count; i++)
                sum += list[i];
            // With an empty list the sum stays at its zero seed and is divided by a count of 0,
            // which in double arithmetic gives NaN or an infinity rather than an exception.
            return sum / list.Count;
        }

    }

}

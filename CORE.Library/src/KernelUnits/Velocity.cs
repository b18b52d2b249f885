/*
 * Represents a speed as a value plus a VelocityUnit id, with mph as the default, and offers the
 * same arithmetic and aggregate helpers as Temperature. The operators work on mph values and
 * return mph results. Max, Min and Avg build on Unit's comparison operators, the sentinel
 * properties and the + and / operators.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.KernelUnits
{
    public class Velocity : Unit
    {
        public const Unit.VelocityUnit DefaultUnit = Unit.VelocityUnit.mph;
        public Velocity(double value, Unit.VelocityUnit unitType = Unit.VelocityUnit.mph) : base(value, (int)unitType, (int)DefaultUnit) { }

        public string ToString(Unit.VelocityUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), GetSymbol((int)unitType));
        }
        public double As(Unit.VelocityUnit unitType)
        {
            // Asking for the stored unit returns the raw value without calling Convert.Universal.
            if ((int)unitType == _UnitType)
                return _Value;
            return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        public static Velocity operator *(Velocity v, double scalar) { return new Velocity(v.AsDefaultUnitType * scalar, Unit.VelocityUnit.mph); }
        public static Velocity operator *(double scalar, Velocity v) { return new Velocity(v.AsDefaultUnitType * scalar, Unit.VelocityUnit.mph); }
        public static Velocity operator /(Velocity v, double scalar) { return new Velocity(v.AsDefaultUnitType / scalar, Unit.VelocityUnit.mph); }
        public static Velocity operator +(Velocity v1, Velocity v2) { return new Velocity(v1.AsDefaultUnitType + v2.AsDefaultUnitType, Unit.VelocityUnit.mph); }
        public static Velocity operator -(Velocity v1, Velocity v2) { return new Velocity(v1.AsDefaultUnitType - v2.AsDefaultUnitType, Unit.VelocityUnit.mph); }

        public static Velocity MaxValue { get { return new Velocity(Double.MaxValue, Unit.VelocityUnit.mph); } }
        public static Velocity MinValue { get { return new Velocity(Double.MinValue, Unit.VelocityUnit.mph); } }
        public static Velocity Max(Velocity u1, Velocity u2)
        {
            // Every Velocity built here carries the mph default id, so > compares values; equal
            // inputs return u2.
            if (u1 > u2)
                return u1;
            return u2;
        }
        public static Velocity Max(List<Velocity> list)
        {
            // An empty list returns the MinValue sentinel. The chosen element keeps its own unit,
            // and because the test is a strict >, the earliest of equal maxima wins.
            Velocity max = MinValue;
            for (int i = 0; i < list.Count; i++)
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            return max;
        }
        public static Velocity Min(Velocity u1, Velocity u2)
        {
            if (u1 < u2)
                return u1;
            return u2;
        }
        public static Velocity Min(List<Velocity> list)
        {
            // As in Max, an empty list returns the MaxValue sentinel, and the first of equal
            // minima is kept.
            Velocity min = MaxValue;
            for (int i = 0; i < list.Count; i++)
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            return min;
        }
        public static Velocity Avg(Velocity u1, Velocity u2)
        {
            // For 30 mph and 50 mph the sum of 80 mph halves to 40 mph.
            return (u1 + u2) / 2;
        }
        public static Velocity Avg(List<Velocity> list)
        {
            Velocity sum = new Velocity(0, Unit.VelocityUnit.mph);
            for (int i = 0; i < list.Count; i++)
                sum += list[i];
            // With an empty list the division is by a count of 0, which gives NaN or an infinity
            // from double arithmetic instead of an exception.
            return sum / list.Count;
        }
    }

}

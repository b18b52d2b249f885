/*
 * Represents a duration as a value plus a TimeUnit id, with milliseconds as the default; each
 * arithmetic operator reads its operands in ms and returns a new Time in ms.
 */
using System;

namespace CORE.Library.KernelUnits
{
    public class Time : Unit
    {
        public const Unit.TimeUnit DefaultUnit = Unit.TimeUnit.ms;
        public Time(double value, Unit.TimeUnit unitType = Unit.TimeUnit.ms) : base(value, (int)unitType, (int)DefaultUnit) { }

        public string ToString(Unit.TimeUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), GetSymbol((int)unitType));
        }
        public double As(Unit.TimeUnit unitType)
        {
            // A request for the stored unit returns the raw value without going through
            // Convert.Universal.
            if ((int)unitType == _UnitType)
                return _Value;
            return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// Results are stored in ms whatever unit the operand used, so a Time built in s comes back
        /// from scaling in ms.
        /// </summary>
        public static Time operator *(Time t, double scalar) { return new Time(t.AsDefaultUnitType * scalar, Unit.TimeUnit.ms); }
        public static Time operator *(double scalar, Time t) { return new Time(t.AsDefaultUnitType * scalar, Unit.TimeUnit.ms); }
        public static Time operator /(Time t, double scalar) { return new Time(t.AsDefaultUnitType / scalar, Unit.TimeUnit.ms); }
        public static Time operator +(Time t1, Time t2) { return new Time(t1.AsDefaultUnitType + t2.AsDefaultUnitType, Unit.TimeUnit.ms); }
        public static Time operator -(Time t1, Time t2) { return new Time(t1.AsDefaultUnitType - t2.AsDefaultUnitType, Unit.TimeUnit.ms); }
    }
}

using System;

namespace CORE.Library.KernelUnits
{
    /// <summary>
    /// Frequency quantity in Hz by default; unlike its sibling classes, it overrides ToString and
    /// adds its own Equals and CompareTo.
    /// </summary>
    public class Frequency : Unit
    {
        public const Unit.FrequencyUnit DefaultUnit = Unit.FrequencyUnit.Hz;

        /// <summary>
        /// The third base argument is a fixed class-specific value handed to Unit.
        /// </summary>
        public Frequency(double value, Unit.FrequencyUnit unitType = Unit.FrequencyUnit.Hz)
            : base(value, (int) unitType, (int) DefaultUnit)
        {
        }

        /// <returns>String representation.</returns>
        public override string ToString()
        {
            // Always prints in the default unit, whatever unit was stored.
            return string.Format("{0} {1}", AsDefaultUnitType, Unit.GetSymbol(DefaultUnitTypeId));
        }

        /// <returns>String representation.</returns>
        public string ToString(Unit.FrequencyUnit unitType)
        {
            return string.Format("{0} {1}", As(unitType), Unit.GetSymbol((int) unitType));
        }

        public double As(Unit.FrequencyUnit unitType)
        {
            // A same-unit request returns the stored value without conversion.
            if ((int) unitType == _UnitType) return _Value; // let's not waste cpu cycles
            return Convert.Universal(_Value, _UnitType, (int) unitType);
        }

        /// <summary>
        /// Exact double equality after conversion to Hz, so values that differ only by rounding
        /// compare unequal. Throws if otherUnit is null.
        /// </summary>
        public bool Equals(Frequency otherUnit)
        {
            return AsDefaultUnitType == otherUnit.AsDefaultUnitType;
        }

        public int CompareTo(Frequency other)
        {
            // The other value is converted into this instance's stored unit, so the comparison is
            // done in this object's unit, not in Hz.
            return _Value.CompareTo(other.As(_UnitType));
        }

        /// <summary>
        ///     Multiply <paramref name="f" /> by scalar <paramref name="scalar" /> to get a new frequency.
        /// </summary>
        /// <param name="f">Frequency to multiply.</param>
        /// <param name="scalar">Scalar value to multiply <paramref name="f" /> by.</param>
        public static Frequency operator *(Frequency f, double scalar)
        {
            // The result is always in Hz, whatever unit f had.
            return new Frequency(f.AsDefaultUnitType*scalar, Unit.FrequencyUnit.Hz);
        }

        /// <summary>
        ///     Scalar multiplication in the form of <paramref name="scalar" />*<paramref name="f" />.
        /// </summary>
        /// <param name="scalar">Scalar value to multiply by <paramref name="f" />.</param>
        /// <param name="f">Frequency to multiply.</param>
        public static Frequency operator *(double scalar, Frequency f)
        {
            return new Frequency(f.AsDefaultUnitType*scalar, Unit.FrequencyUnit.Hz);
        }

        /// <summary>
        ///     Scalar division of <paramref name="f" /> by <paramref name="scalar" />.
        /// </summary>
        /// <param name="f">Frequency to divide.</param>
        /// <param name="scalar">Scalar value to divide by in the form of <paramref name="f" />/<paramref name="scalar" />.</param>
        public static Frequency operator /(Frequency f, double scalar)
        {
            return new Frequency(f.AsDefaultUnitType/scalar, Unit.FrequencyUnit.Hz);
        }

        /// <summary>
        ///     Add one frequency <paramref name="f1" /> to another <paramref name="f2" />.
        /// </summary>
        /// <param name="f1">1st Frequency to add.</param>
        /// <param name="f2">2nd Frequency to add.</param>
        public static Frequency operator +(Frequency f1, Frequency f2)
        {
            // Both operands are converted to Hz before adding.
            return new Frequency(f1.AsDefaultUnitType + f2.AsDefaultUnitType, Unit.FrequencyUnit.Hz);
        }

        /// <summary>
        ///     Subtract one frequency <paramref name="f2" /> from another <paramref name="f1" />.
        /// </summary>
        /// <param name="f1">1st Frequency to subtract <paramref name="f2" /> from.</param>
        /// <param name="f2">2nd Frequency to subtract from <paramref name="f1" />.</param>
        public static Frequency operator -(Frequency f1, Frequency f2)
        {
            return new Frequency(f1.AsDefaultUnitType - f2.AsDefaultUnitType, Unit.FrequencyUnit.Hz);
        }

        /// <summary>
        ///     Maximum value that can be represented in <see cref="Unit.FrequencyUnit.Hz" />.
        /// </summary>
        public static Frequency MaxValue
        {
            get { return new Frequency(double.MaxValue, Unit.FrequencyUnit.Hz); }
        }

        /// <summary>
        ///     Minimum value that can be represented in <see cref="Unit.FrequencyUnit.Hz" />.
        /// </summary>
        public static Frequency MinValue
        {
            get { return new Frequency(double.MinValue, Unit.FrequencyUnit.Hz); }
        }

        /// <summary>
        ///     Returns the greater of two frequencies.
        /// </summary>
        public static Frequency Max(Frequency u1, Frequency u2)
        {
            return u1 > u2 ? u1 : u2;
        }

        /// <summary>
        ///     Get the maximum frequency in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of frequencies to check.</param>
        /// <returns>The maximuim value of <see cref="Frequency" /> in the list.</returns>
        public static Frequency Max(System.Collections.Generic.List<Frequency> list)
        {
            // An empty list returns MinValue.
            var max = MinValue;
            for (var i = 0; i < list.Count; i++)
            {
                // The strict comparison keeps the first of any equal maxima.
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType) max = list[i];
            }
            return max;
        }

        /// <summary>
        ///     Returns the lesser of two frequencies.
        /// </summary>
        public static Frequency Min(Frequency u1, Frequency u2)
        {
            return u1 < u2 ? u1 : u2;
        }

        /// <summary>
        ///     Get the minimum frequency in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of frequencies to check.</param>
        /// <returns>The minimuim value of <see cref="Frequency" /> in the list.</returns>
        public static Frequency Min(System.Collections.Generic.List<Frequency> list)
        {
            // An empty list returns MaxValue.
            var min = MaxValue;
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType) min = list[i];
            }
            return min;
        }

        /// <summary>
        ///     Returns the average of two frequencies.
        /// </summary>
        public static Frequency Avg(Frequency u1, Frequency u2)
        {
            return (u1 + u2)/2.0;
        }

        /// <summary>
        ///     Get the average frequency in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of frequencies to check.</param>
        /// <returns>The average value of <see cref="Frequency" /> in the list.</returns>
        public static Frequency Avg(System.Collections.Generic.List<Frequency> list)
        {
            // An empty list gives 0/0 Hz, a NaN frequency.
            var avg = new Frequency(0, Unit.FrequencyUnit.Hz);
            for (var i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg/list.Count;
        }
    }
}

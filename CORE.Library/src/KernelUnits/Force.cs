using System.Collections.Generic;

namespace CORE.Library.KernelUnits
{
    /// <summary>
    /// Force quantity whose default unit is kips; scalar arithmetic and sums return kips, while
    /// derived quantities are computed in lbf.
    /// </summary>
    public class Force : Unit
    {
        public const Unit.ForceUnit DefaultUnit = Unit.ForceUnit.k;
        /// <summary>
        /// The third base argument is a fixed class-specific value handed to Unit.
        /// </summary>
        public Force(double value, Unit.ForceUnit unitType = Unit.ForceUnit.k) : base(value, (int)unitType, (int)DefaultUnit) { }

        public double As(Unit.ForceUnit unitType)
        {
            // Reading back in the stored unit returns the stored value with no conversion.
            if ((int)unitType == _UnitType) return _Value; // let's not waste cpu cycles
            return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <param name="unitType">Unit type.</param>
        /// <returns>String representation.</returns>
        public string ToString(Unit.ForceUnit unitType)
        {
            return string.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        ///     Multiply <paramref name="F" /> by scalar <paramref name="scalar" /> to get a new force.
        /// </summary>
        /// <param name="F">Force to multiply.</param>
        /// <param name="scalar">Scalar value to multiply <paramref name="F" /> by.</param>
        public static Force operator *(Force F, double scalar)
        {
            return new Force(F.AsDefaultUnitType * scalar, Unit.ForceUnit.k);
        }

        /// <summary>
        ///     Scalar multiplication in the form of <paramref name="scalar" />*<paramref name="F" />.
        /// </summary>
        /// <param name="scalar">Scalar value to multiply by <paramref name="F" />.</param>
        /// <param name="F">Force to multiply.</param>
        public static Force operator *(double scalar, Force F)
        {
            return new Force(F.AsDefaultUnitType * scalar, Unit.ForceUnit.k);
        }

        /// <summary>
        ///     Scalar division of <paramref name="F" /> by <paramref name="scalar" />.
        /// </summary>
        /// <param name="F">Force to divide.</param>
        /// <param name="scalar">Scalar value to divide by in the form of <paramref name="F" />/<paramref name="scalar" />.</param>
        public static Force operator /(Force F, double scalar)
        {
            return new Force(F.AsDefaultUnitType / scalar, Unit.ForceUnit.k);
        }

        public static Length operator /(Force F, ForcePerLength q)
        {
            // lbf divided by pli gives inches. For example, 1200 lbf over 100 pli gives 12 in.
            return new Length(F.As(Unit.ForceUnit.lbf) / q.As(Unit.ForcePerLengthUnit.pli), Unit.LengthUnit.inch);
        }

        public static ForcePerLength operator /(Force F, Length L)
        {
            // Length is taken in feet here, so the result is plf; this differs from the pli basis
            // used in operator / with ForcePerLength.
            return new ForcePerLength(F.As(Unit.ForceUnit.lbf) / L.As(Unit.LengthUnit.ft), Unit.ForcePerLengthUnit.plf);
        }

        public static Stress operator /(Force F, Area A)
        {
            // lbf over in2 gives psi.
            return new Stress(F.As(Unit.ForceUnit.lbf) / A.As(Unit.AreaUnit.in2), Unit.StressUnit.psi);
        }

        public static Area operator /(Force F, Stress stress)
        {
            // lbf over psi gives in2. For example, 1000 lbf over 500 psi gives 2 in2.
            return new Area(F.As(Unit.ForceUnit.lbf) / stress.As(Unit.StressUnit.psi), Unit.AreaUnit.in2);
        }

        public static Moment operator *(Force f, Length d)
        {
            // Force is taken in lbf and length in ft, so the moment is lb·ft, not kip·ft.
            return new Moment(f.As(Unit.ForceUnit.lbf) * d.As(Unit.LengthUnit.ft), Unit.MomentUnit.lbxft);
        }

        /// <summary>
        ///     Add one force <paramref name="F2" /> to another <paramref name="F1" />.
        /// </summary>
        /// <param name="F1">1st Force to add.</param>
        /// <param name="F2">2nd Force to add.</param>
        public static Force operator +(Force F1, Force F2)
        {
            // Both operands are converted to kips before adding, so mixed input units sum
            // correctly.
            return new Force(F1.AsDefaultUnitType + F2.AsDefaultUnitType, Unit.ForceUnit.k);
        }

        /// <summary>
        ///     Subtract one force <paramref name="F2" /> from another <paramref name="F1" />.
        /// </summary>
        /// <param name="F1">1st Force to subtract <paramref name="F2" /> from.</param>
        /// <param name="F2">2nd Force to subtract from <paramref name="F1" />.</param>
        public static Force operator -(Force F1, Force F2)
        {
            return new Force(F1.AsDefaultUnitType - F2.AsDefaultUnitType, Unit.ForceUnit.k);
        }

        public static Force Zero
        {
            // A fresh instance is built on every access, so callers can use it as a starting
            // accumulator without sharing state.
            get { return new Force(0, Unit.ForceUnit.k); }
        }

        /// <summary>
        ///     Maximum value that can be represented in <see cref="Unit.ForceUnit.k" />.
        /// </summary>
        public static Force MaxValue
        {
            get { return new Force(double.MaxValue, Unit.ForceUnit.k); }
        }

        /// <summary>
        ///     Minimum value that can be represented in <see cref="Unit.ForceUnit.k" />.
        /// </summary>
        public static Force MinValue
        {
            get { return new Force(double.MinValue, Unit.ForceUnit.k); }
        }

        /// <summary>
        ///     Returns the greater of two forces.
        /// </summary>
        public static Force Max(Force u1, Force u2)
        {
            return u1 > u2 ? u1 : u2;
        }

        /// <summary>
        ///     Get the maximum force in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of forces to check.</param>
        /// <returns>The maximuim value of <see cref="Force" /> in the list.</returns>
        public static Force Max(List<Force> list)
        {
            // An empty list returns MinValue.
            var max = MinValue;
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType) max = list[i];
            }
            return max;
        }

        /// <summary>
        ///     Returns the lesser of two forces.
        /// </summary>
        public static Force Min(Force u1, Force u2)
        {
            return u1 < u2 ? u1 : u2;
        }

        /// <summary>
        ///     Get the minimum force in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of forces to check.</param>
        /// <returns>The minimuim value of <see cref="Force" /> in the list.</returns>
        public static Force Min(List<Force> list)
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
        ///     Returns the average of two forces.
        /// </summary>
        public static Force Avg(Force u1, Force u2)
        {
            return (u1 + u2)/2.0;
        }

        /// <summary>
        ///     Get the average force in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of forces to check.</param>
        /// <returns>The average value of <see cref="Force" /> in the list.</returns>
        public static Force Avg(List<Force> list)
        {
            // Dividing by list.Count when the list is empty gives 0/0, so the result is a NaN
            // force.
            var avg = Zero;
            for (var i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg/list.Count;
        }
    }
}

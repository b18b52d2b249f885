using System;

namespace CORE.Library.KernelUnits
{
    /// <summary>
    /// Density quantity stored with its own unit id; arithmetic results are always rebuilt in pci,
    /// whatever units the operands used.
    /// </summary>
    public class Density : Unit
    {
        public const Unit.DensityUnit DefaultUnit = Unit.DensityUnit.pci;

        /// <summary>
        /// The third base argument is the default unit id (pci), in which Unit works out
        /// AsDefaultUnitType and comparisons.
        /// </summary>
        public Density(double value, Unit.DensityUnit unitType = Unit.DensityUnit.pci)
            : base(value, (int) unitType, (int) DefaultUnit)
        {
        }

        /// <returns>String representation.</returns>
        public string ToString(Unit.DensityUnit unitType)
        {
            return string.Format("{0} {1}", As(unitType), Unit.GetSymbol((int) unitType));
        }

        public double As(Unit.DensityUnit unitType)
        {
            // Returning the stored value skips a conversion round trip, so no rounding is added
            // when the caller asks for the stored unit.
            if ((int) unitType == _UnitType) return _Value; // let's not waste cpu cycles
            return Convert.Universal(_Value, _UnitType, (int) unitType);
        }

        /// <summary>
        ///     Multiply <paramref name="p" /> by scalar <paramref name="scalar" /> to get a new density.
        /// </summary>
        /// <param name="p">Density to multiply.</param>
        /// <param name="scalar">Scalar value to multiply <paramref name="p" /> by.</param>
        public static Density operator *(Density p, double scalar)
        {
            // The product comes back in pci even when p was in another unit; callers needing the
            // original unit must convert back with As.
            return new Density(p.AsDefaultUnitType*scalar, Unit.DensityUnit.pci);
        }

        /// <returns>Clone.</returns>
        public Density Clone()
        {
            // A clone is rebuilt in pci rather than in the source unit, so ToString() of a clone
            // may differ in unit from the original.
            var unitType = Unit.DensityUnit.pci; //defaultUnitType
            return new Density(As(unitType), unitType);
        }

        /// <summary>
        ///     Scalar multiplication in the form of <paramref name="scalar" />*<paramref name="p" />.
        /// </summary>
        /// <param name="scalar">Scalar value to multiply by <paramref name="p" />.</param>
        /// <param name="p">Density to multiply.</param>
        public static Density operator *(double scalar, Density p)
        {
            return new Density(p.AsDefaultUnitType*scalar, Unit.DensityUnit.pci);
        }

        /// <summary>
        ///     Scalar division of <paramref name="p" /> by <paramref name="scalar" />.
        /// </summary>
        /// <param name="p">Density to divide.</param>
        /// <param name="scalar">Scalar value to divide by in the form of <paramref name="p" />/<paramref name="scalar" />.</param>
        public static Density operator /(Density p, double scalar)
        {
            return new Density(p.AsDefaultUnitType/scalar, Unit.DensityUnit.pci);
        }

        /// <summary>
        /// Both operands are brought to inch-based units first, so the product is lbf per square
        /// inch. For example, 0.1 pci times 12 in gives 1.2 psi.
        /// </summary>
        public static Stress operator *(Density p, Length L)
        {
            return new Stress(L.As(Unit.LengthUnit.inch) * p.As(Unit.DensityUnit.pci), Unit.StressUnit.psi);
        }

        /// <summary>
        /// Density (pci) times area (in2) gives lbf per inch, so the result is tagged pli rather
        /// than the plf default.
        /// </summary>
        public static ForcePerLength operator *(Density p, Area A)
        {
            return new ForcePerLength(p.As(Unit.DensityUnit.pci) * A.As(Unit.AreaUnit.in2), Unit.ForcePerLengthUnit.pli);
        }

        /// <summary>
        /// Density times volume in in3 gives total weight in lbf. For example, 0.284 pci times 100
        /// in3 gives 28.4 lbf.
        /// </summary>
        public static Force operator *(Density p, Length3 L3)
        {
            return new Force(p.As(Unit.DensityUnit.pci) * L3.As(Unit.Length3Unit.in3), Unit.ForceUnit.lbf);
        }

        /// <summary>
        ///     Add one density <paramref name="p1" /> to another <paramref name="p2" />.
        /// </summary>
        /// <param name="p1">1st Density to add.</param>
        /// <param name="p2">2nd Density to add.</param>
        public static Density operator +(Density p1, Density p2)
        {
            return new Density(p1.AsDefaultUnitType + p2.AsDefaultUnitType, Unit.DensityUnit.pci);
        }

        /// <summary>
        ///     Subtract one density <paramref name="p2" /> from another <paramref name="p1" />.
        /// </summary>
        /// <param name="p1">1st Density to subtract <paramref name="p2" /> from.</param>
        /// <param name="p2">2nd Density to subtract from <paramref name="p1" />.</param>
        public static Density operator -(Density p1, Density p2)
        {
            return new Density(p1.AsDefaultUnitType - p2.AsDefaultUnitType, Unit.DensityUnit.pci);
        }

        /// <summary>
        ///     Maximum value that can be represented in <see cref="Unit.DensityUnit.pci" />.
        /// </summary>
        public static Density MaxValue
        {
            get { return new Density(Double.MaxValue, Unit.DensityUnit.pci); }
        }

        /// <summary>
        ///     Minimum value that can be represented in <see cref="Unit.DensityUnit.pci" />.
        /// </summary>
        public static Density MinValue
        {
            get { return new Density(Double.MinValue, Unit.DensityUnit.pci); }
        }

        /// <summary>
        ///     Returns the greater of two densities.
        /// </summary>
        public static Density Max(Density u1, Density u2)
        {
            return u1 > u2 ? u1 : u2;
        }

        /// <summary>
        ///     Get the maximum density in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of densities to check.</param>
        /// <returns>The maximuim value of <see cref="Density" /> in the list.</returns>
        public static Density Max(System.Collections.Generic.List<Density> list)
        {
            // Seeded with the most negative double so that any element beats it; an empty list
            // returns MinValue itself.
            var max = MinValue;
            for (var i = 0; i < list.Count; i++)
            {
                // Comparison is done in the default unit so elements stored in different units
                // compare correctly; on ties the first element kept wins.
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType) max = list[i];
            }
            return max;
        }

        /// <summary>
        ///     Returns the lesser of two densities.
        /// </summary>
        public static Density Min(Density u1, Density u2)
        {
            return u1 < u2 ? u1 : u2;
        }

        /// <summary>
        ///     Get the minimum density in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of densities to check.</param>
        /// <returns>The minimuim value of <see cref="Density" /> in the list.</returns>
        public static Density Min(System.Collections.Generic.List<Density> list)
        {
            // An empty list returns MaxValue rather than failing.
            var min = MaxValue;
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType) min = list[i];
            }
            return min;
        }

        /// <summary>
        ///     Returns the average of two densities.
        /// </summary>
        public static Density Avg(Density u1, Density u2)
        {
            return (u1 + u2)/2.0;
        }

        /// <summary>
        ///     Get the average density in the <paramref name="list" />.
        /// </summary>
        /// <param name="list">The list of densities to check.</param>
        /// <returns>The average value of <see cref="Density" /> in the list.</returns>
        public static Density Avg(System.Collections.Generic.List<Density> list)
        {
            // The running sum starts at zero pci. An empty list divides 0 by 0, which yields a NaN
            // density rather than an exception.
            var avg = new Density(0, Unit.DensityUnit.pci);
            for (var i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg/list.Count;
        }
    }
}

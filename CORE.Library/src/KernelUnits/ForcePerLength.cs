namespace CORE.Library.KernelUnits
{
    /// <summary>
    /// Line load whose default is plf. Scalar arithmetic returns plf, while products with Area work
    /// in pli.
    /// </summary>
    public class ForcePerLength : Unit
    {
        public const Unit.ForcePerLengthUnit DefaultUnit = Unit.ForcePerLengthUnit.plf;

        /// <summary>
        /// The third base argument is a fixed class-specific value handed to Unit.
        /// </summary>
        public ForcePerLength(double value, Unit.ForcePerLengthUnit unitType = Unit.ForcePerLengthUnit.plf)
            : base(value, (int) unitType, (int) DefaultUnit)
        {
        }

        /// <param name="unitType">Unit type.</param>
        /// <returns>String representation.</returns>
        public string ToString(Unit.ForcePerLengthUnit unitType)
        {
            return string.Format("{0} {1}", As(unitType), Unit.GetSymbol((int) unitType));
        }

        /// <param name="unitType">Unit type.</param>
        /// <returns>Value converted to the specified unit.</returns>
        public double As(Unit.ForcePerLengthUnit unitType)
        {
            // A same-unit request skips conversion and returns the stored value.
            if ((int) unitType == _UnitType) return _Value; // let's not waste cpu cycles
            return Convert.Universal(_Value, _UnitType, (int) unitType);
        }

        /// <summary>
        ///     Multiply <paramref name="w" /> by scalar <paramref name="scalar" /> to get a new
        ///     <see cref="ForcePerLength" />.
        /// </summary>
        /// <param name="w">Force per length to multiply.</param>
        /// <param name="scalar">Scalar value to multiply <paramref name="w" /> by.</param>
        public static ForcePerLength operator *(ForcePerLength w, double scalar)
        {
            return new ForcePerLength(w.AsDefaultUnitType * scalar, Unit.ForcePerLengthUnit.plf);
        }

        /// <summary>
        ///     Scalar multiplication in the form of <paramref name="scalar" />*<paramref name="w" />.
        /// </summary>
        /// <param name="scalar">Scalar value to multiply by <paramref name="w" />.</param>
        /// <param name="w">Force per length to multiply.</param>
        public static ForcePerLength operator *(double scalar, ForcePerLength w)
        {
            return new ForcePerLength(w.AsDefaultUnitType * scalar, Unit.ForcePerLengthUnit.plf);
        }

        /// <summary>
        ///     Scalar division of <paramref name="w" /> by <paramref name="scalar" />.
        /// </summary>
        /// <param name="w">Force per length to divide.</param>
        /// <param name="scalar">Scalar value to divide by in the form of <paramref name="w" />/<paramref name="scalar" />.</param>
        public static ForcePerLength operator /(ForcePerLength w, double scalar)
        {
            return new ForcePerLength(w.AsDefaultUnitType / scalar, Unit.ForcePerLengthUnit.plf);
        }

        public static Stress operator /(ForcePerLength w, Length L)
        {
            // plf divided by ft gives pounds per square foot, so the result is psf. For example,
            // 200 plf over 4 ft gives 50 psf.
            return new Stress(w.As(Unit.ForcePerLengthUnit.plf) / L.As(Unit.LengthUnit.ft), Unit.StressUnit.psf);
        }

        public static Force operator *(ForcePerLength w, Length L)
        {
            // plf times ft gives lbf. For example, 50 plf over 10 ft gives 500 lbf.
            return new Force(w.As(Unit.ForcePerLengthUnit.plf) * L.As(Unit.LengthUnit.ft), Unit.ForceUnit.lbf);
        }

        public static Moment operator *(ForcePerLength w, Area A)
        {
            // pli times in2 gives lb·in. For example, 10 pli times 6 in2 gives 60 lb·in.
            return new Moment(A.As(Unit.AreaUnit.in2) * w.As(Unit.ForcePerLengthUnit.pli), Unit.MomentUnit.lbxin);
        }

        /// <summary>
        ///     Add one force per length <paramref name="w2" /> to another <paramref name="w1" />.
        /// </summary>
        /// <param name="w1">1st Force Per Length to add.</param>
        /// <param name="w2">2nd Force Per Length to add.</param>
        public static ForcePerLength operator +(ForcePerLength w1, ForcePerLength w2)
        {
            // Both operands are converted to plf first, so mixing pli and plf adds correctly.
            return new ForcePerLength(w1.AsDefaultUnitType + w2.AsDefaultUnitType, Unit.ForcePerLengthUnit.plf);
        }

        /// <summary>
        ///     Subtract one force per length <paramref name="w2" /> from another <paramref name="w1" />.
        /// </summary>
        /// <param name="w1">1st Force Per Length to subtract <paramref name="w2" /> from.</param>
        /// <param name="w2">2nd Force Per Length to subtract from <paramref name="w1" />.</param>
        public static ForcePerLength operator -(ForcePerLength w1, ForcePerLength w2)
        {
            return new ForcePerLength(w1.AsDefaultUnitType - w2.AsDefaultUnitType, Unit.ForcePerLengthUnit.plf);
        }

        /// <summary>
        ///     Returns the greater of two force per lengths.
        /// </summary>
        public static ForcePerLength Max(ForcePerLength w1, ForcePerLength w2)
        {
            // On equal values w2 is returned, since the comparison is strict.
            return w1 > w2 ? w1 : w2;
        }

        /// <summary>
        ///     Returns the lesser of two force per lengths.
        /// </summary>
        public static ForcePerLength Min(ForcePerLength w1, ForcePerLength w2)
        {
            // On equal values w2 is returned.
            return w1 < w2 ? w1 : w2;
        }
    }
}

using System;

namespace CORE.Library.KernelUnits
{
    /// <summary>
    /// Energy quantity; all arithmetic results come back in joules.
    /// </summary>
    public class Energy : Unit
    {
        public const Unit.EnergyUnit DefaultUnit = Unit.EnergyUnit.J;

        /// <summary>
        /// The third base argument is a fixed class-specific value handed to Unit.
        /// </summary>
        public Energy(double value, Unit.EnergyUnit unitType = Unit.EnergyUnit.J)
            : base(value, (int) unitType, (int) DefaultUnit)
        {
        }

        /// <returns>String representation.</returns>
        public string ToString(Unit.EnergyUnit unitType)
        {
            return string.Format("{0} {1}", As(unitType), Unit.GetSymbol((int) unitType));
        }

        public double As(Unit.EnergyUnit unitType)
        {
            // An exact unit match returns the stored value untouched, avoiding a conversion round
            // trip.
            if ((int) unitType == _UnitType) return _Value; // let's not waste cpu cycles
            return Convert.Universal(_Value, _UnitType, (int) unitType);
        }

        /// <summary>
        ///     Compute result of the multiplication of the energy (<paramref name="E" />.AsDefaultUnitType) by a scalar value
        ///     (<paramref name="scalar" />) to get a new energy.
        /// </summary>
        /// <param name="E">Energy to multiply.</param>
        /// <param name="scalar">Scalar value to multiply <paramref name="E" /> by.</param>
        /// <returns>
        ///     <paramref name="E" />.AsDefaultUnitType *<paramref name="scalar" />, returns Energy in default units, i.e.
        ///     Joules
        /// </returns>
        public static Energy operator *(Energy E, double scalar)
        {
            // Scaling happens on the joule value, so a kJ input comes back as J. For example, 2 kJ
            // times 3 gives 6000 J.
            return new Energy(E.AsDefaultUnitType * scalar, Unit.EnergyUnit.J);
        }

        /// <summary>
        ///     Scalar multiplication in the form of <paramref name="scalar" />*<paramref name="E" />.
        /// </summary>
        /// <param name="scalar">Scalar value to multiply by <paramref name="E" />.</param>
        /// <param name="E">Energy to multiply.</param>
        public static Energy operator *(double scalar, Energy E)
        {
            return new Energy(E.AsDefaultUnitType * scalar, Unit.EnergyUnit.J);
        }

        /// <summary>
        ///     Scalar division of <paramref name="E" /> by <paramref name="scalar" />.
        /// </summary>
        /// <param name="E">Energy to divide.</param>
        /// <param name="scalar">Scalar value to divide by in the form of <paramref name="E" />/<paramref name="scalar" />.</param>
        public static Energy operator /(Energy E, double scalar)
        {
            return new Energy(E.AsDefaultUnitType / scalar, Unit.EnergyUnit.J);
        }

        /// <summary>
        ///     Add one energy <paramref name="E2" /> to another <paramref name="E1" />.
        /// </summary>
        /// <param name="E1">1st Energy to add.</param>
        /// <param name="E2">2nd Energy to add.</param>
        public static Energy operator +(Energy E1, Energy E2)
        {
            // Mixed-unit operands are safe to add, since both are converted to joules first.
            return new Energy(E1.AsDefaultUnitType + E2.AsDefaultUnitType, Unit.EnergyUnit.J);
        }

        /// <summary>
        ///     Subtract one energy <paramref name="E2" /> from another <paramref name="E1" />.
        /// </summary>
        /// <param name="E1">1st Energy to subtract <paramref name="E2" /> from.</param>
        /// <param name="E2">2nd Energy to subtract from <paramref name="E1" />.</param>
        public static Energy operator -(Energy E1, Energy E2)
        {
            return new Energy(E1.AsDefaultUnitType - E2.AsDefaultUnitType, Unit.EnergyUnit.J);
        }
    }
}

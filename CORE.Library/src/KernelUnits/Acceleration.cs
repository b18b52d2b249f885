/*
 * Acceleration quantity built on Unit: a value keeps the unit it was made in, As converts on
 * request, and the scalar operators return results in g0. Multiplying by a Mass gives a Force in
 * newtons after both operands are converted.
 */
using System;

using static CORE.Library.KernelUnits.Unit;

namespace CORE.Library.KernelUnits
{
    [HelpURL("https://help.unitdocs.example/code/units/acceleration")]
    public class Acceleration : Unit
    {
        #region DEFAULT UNITS

        public const AccelerationUnit DefaultUnit = AccelerationUnit.g0;

        #endregion DEFAULT UNITS

        #region CONSTRUCTORS

        public Acceleration(double value, AccelerationUnit unitType = AccelerationUnit.g0) : base(value, (int)unitType, (int)DefaultUnit) { }

        #endregion CONSTRUCTORS

        #region GETTERS

        public string ToString(AccelerationUnit unitType)
        {
            return String.Format("{0} {1}", this.As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(AccelerationUnit unitType)
        {
            // When the requested unit matches the stored one, the value comes back unconverted;
            // otherwise Convert.Universal maps between the two unit ids.
            if((int)unitType == _UnitType)
            {
                return _Value;
            }
            else
            {
                return Convert.Universal(_Value, _UnitType, (int)unitType);
            }
        }

        #endregion GETTERS

        #region OPERATORS

        public static Acceleration operator *(Acceleration a, double scalar)
        {
            // The operand is read through AsDefaultUnitType and the product is labeled
            // DefaultUnit, so a value made in m_s2 comes back in g0.
            return new Acceleration(a.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Acceleration operator *(double scalar, Acceleration a)
        {
            return new Acceleration(a.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Acceleration operator /(Acceleration a, double scalar)
        {
            return new Acceleration(a.AsDefaultUnitType / scalar, DefaultUnit);
        }

        #region Outputs

        public static Force operator *(Acceleration a, Mass m)
        {
            // Both operands are moved to kg and m/s² first so the product is in newtons: 2 kg
            // times 3 m/s² gives 6 N.
            return new Force(m.As(MassUnit.kg) * a.As(AccelerationUnit.m_s2), ForceUnit.N);
        }

        #endregion Outputs

        #endregion OPERATORS
    }
}

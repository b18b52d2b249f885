/*
 * Angle quantity on Unit whose arithmetic works in radians: each operator reads its operands
 * through AsDefaultUnitType and builds the result with AngularUnit.rad, which is the same unit as
 * DefaultUnit.
 */
using System;

using static CORE.Library.KernelUnits.Convert;
using static CORE.Library.KernelUnits.Unit;

namespace CORE.Library.KernelUnits
{
    [HelpURL("https://help.unitdocs.example/code/units/angle")]
    public class Angle : Unit
    {
        #region DEFAULT UNITS
        
        public const AngularUnit DefaultUnit = AngularUnit.rad;

        #endregion DEFAULT UNITS

        #region CONSTRUCTORS

        public Angle(double value, AngularUnit unitType = AngularUnit.rad) : base(value, (int)unitType, (int)DefaultUnit) { }

        #endregion CONSTRUCTORS

        #region GETTERS

        public string ToString(AngularUnit unitType)
        {
            // Formats the converted value followed by the symbol that Unit gives for the requested
            // unit.
            return String.Format("{0} {1}", this.As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(AngularUnit unitType)
        {
            // The same unit returns the stored value with no conversion; any other unit goes
            // through Convert.Universal.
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

        public static Angle operator *(Angle a, double scalar)
        {
            return new Angle(a.AsDefaultUnitType * scalar, AngularUnit.rad);
        }

        public static Angle operator *(double scalar, Angle a)
        {
            return new Angle(a.AsDefaultUnitType * scalar, AngularUnit.rad);
        }

        public static Angle operator /(Angle a, double scalar)
        {
            return new Angle(a.AsDefaultUnitType / scalar, AngularUnit.rad);
        }

        public static Angle operator +(Angle a1, Angle a2)
        {
            // Both angles are read in the default unit, so operands made in different units can be
            // added; the sum comes back in radians whatever units the inputs used.
            return new Angle(a1.AsDefaultUnitType + a2.AsDefaultUnitType, AngularUnit.rad);
        }

        public static Angle operator -(Angle a1, Angle a2)
        {
            return new Angle(a1.AsDefaultUnitType - a2.AsDefaultUnitType, AngularUnit.rad);
        }

        #endregion OPERATORS
    }
}

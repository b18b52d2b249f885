/*
 * Coefficient of thermal expansion quantity on Unit, stored in the unit it was made in and
 * converted on request by As. Scaling, sum and difference all read their operands through
 * AsDefaultUnitType and return a new value labeled with the per-degree-Fahrenheit default unit.
 */
using System;

using static CORE.Library.KernelUnits.Unit;

namespace CORE.Library.KernelUnits
{
    [HelpURL("https://help.unitdocs.example/code/units/coefficient-of-thermal-expansion")]
    public class CoefficientOfThermalExpansion : Unit
    {
        #region DEFAULT UNITS

        public const CoefficientOfThermalExpansionUnit DefaultUnit = CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeFahrenheit;

        #endregion DEFAULT UNITS

        #region CONSTRUCTORS

        public CoefficientOfThermalExpansion(double value, CoefficientOfThermalExpansionUnit unitType = CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeFahrenheit) : base(value, (int)unitType, (int)DefaultUnit) { }

        #endregion CONSTRUCTORS

        #region GETTERS

        public string ToString(CoefficientOfThermalExpansionUnit unitType)
        {
            return String.Format("{0} {1}", this.As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(CoefficientOfThermalExpansionUnit unitType)
        {
            // There is no conversion when the requested unit is the stored one; otherwise
            // Convert.Universal scales by the two units' factors.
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

        public static CoefficientOfThermalExpansion operator *(CoefficientOfThermalExpansion a, double scalar)
        {
            // Scaling returns the default unit: a value made in another unit comes back converted
            // and relabeled, not in its original unit.
            return new CoefficientOfThermalExpansion(a.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static CoefficientOfThermalExpansion operator *(double scalar, CoefficientOfThermalExpansion a)
        {
            return new CoefficientOfThermalExpansion(a.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static CoefficientOfThermalExpansion operator /(CoefficientOfThermalExpansion a, double scalar)
        {
            return new CoefficientOfThermalExpansion(a.AsDefaultUnitType / scalar, DefaultUnit);
        }

        public static CoefficientOfThermalExpansion operator +(CoefficientOfThermalExpansion a1, CoefficientOfThermalExpansion a2)
        {
            // Operands in different units are added only after both are read in the default unit,
            // so the sum is meaningful across units.
            return new CoefficientOfThermalExpansion(a1.AsDefaultUnitType + a2.AsDefaultUnitType, DefaultUnit);
        }

        public static CoefficientOfThermalExpansion operator -(CoefficientOfThermalExpansion a1, CoefficientOfThermalExpansion a2)
        {
            return new CoefficientOfThermalExpansion(a1.AsDefaultUnitType - a2.AsDefaultUnitType, DefaultUnit);
        }

        #endregion OPERATORS
    }
}

/*
 * Represents a squared stress as a value plus a Stress2Unit id, with ksi² as the default. Each
 * arithmetic operator reads its operands in ksi² through AsDefaultUnitType and builds a new ksi²
 * result. Sqrt turns the ksi² value into a Stress in ksi.
 */
using System;

namespace CORE.Library.KernelUnits
{
	public class Stress2 :Unit
    {
        public const Unit.Stress2Unit DefaultUnit = Unit.Stress2Unit.ksiSquared;
        public Stress2(double value, Unit.Stress2Unit unitType = Unit.Stress2Unit.ksiSquared) : base(value, (int)unitType, (int)DefaultUnit) { }

        public string ToString(Unit.Stress2Unit unitType)
        {
            return String.Format("{0} {1}", As(unitType), GetSymbol((int)unitType));
        }
        public double As(Unit.Stress2Unit unitType)
        {
            // Asking for the stored unit returns the raw value without calling Convert.Universal.
            if ((int)unitType == _UnitType)
                return _Value;
            return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        public static Stress2 operator *(Stress2 fSq, double scalar) { return new Stress2(fSq.AsDefaultUnitType * scalar, Unit.Stress2Unit.ksiSquared); }
        public static Stress2 operator *(double scalar, Stress2 fSq) { return new Stress2(fSq.AsDefaultUnitType * scalar, Unit.Stress2Unit.ksiSquared); }
        public static Stress2 operator /(Stress2 fSq, double scalar) { return new Stress2(fSq.AsDefaultUnitType / scalar, Unit.Stress2Unit.ksiSquared); }
        public static Stress2 operator +(Stress2 fSq1, Stress2 fSq2) { return new Stress2(fSq1.AsDefaultUnitType + fSq2.AsDefaultUnitType, Unit.Stress2Unit.ksiSquared); }
        public static Stress2 operator -(Stress2 fSq1, Stress2 fSq2) { return new Stress2(fSq1.AsDefaultUnitType - fSq2.AsDefaultUnitType, Unit.Stress2Unit.ksiSquared); }

        /// <summary>
        /// For example, 4 ksi² gives a Stress of 2 ksi, and a negative value gives NaN from
        /// Math.Sqrt.
        /// </summary>
        public static Stress Sqrt(Stress2 S) { return new Stress(Math.Sqrt(S.As(Unit.Stress2Unit.ksiSquared)), Unit.StressUnit.ksi); }

    }
}

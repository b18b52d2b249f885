/*
 * Area quantity on Unit with square inches as the default unit. Same-type arithmetic works through
 * AsDefaultUnitType and returns in2; mixed-type operators first convert every operand to an
 * inch-and-pound unit and label the result in the matching unit, such as in4, lbf or pli. The
 * bounds helpers give Max, Min and Avg for pairs and for lists.
 */
using System;
using System.Collections.Generic;

using static CORE.Library.KernelUnits.Unit;

namespace CORE.Library.KernelUnits
{
    [HelpURL("https://help.unitdocs.example/code/units/area")]
    public class Area : Unit
    {
        #region DEFAULT UNITS

        public const AreaUnit DefaultUnit = AreaUnit.in2;

        #endregion DEFAULT UNITS

        #region CONSTRUCTORS

        public Area(double value, AreaUnit unitType = AreaUnit.in2) : base(value, (int)unitType, (int)DefaultUnit) { }

        #endregion CONSTRUCTORS

        #region GETTERS

        public string ToString(AreaUnit unitType)
        {
            return String.Format("{0} {1}", this.As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(AreaUnit unitType)
        {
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

        #region HELPERS

        public Area Clone()
        {
            // The copy is made from the value converted to in2, so the clone holds in2 even when
            // the original was built in another unit.
            AreaUnit unitType = AreaUnit.in2;
            return new Area(this.As(unitType), unitType);
        }

        #endregion HELPERS

        #region OPERATORS

        public static Area operator *(Area A, double scalar)
        {
            return new Area(A.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Area operator *(double scalar, Area A)
        {
            return new Area(A.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Area operator /(Area A, double scalar)
        {
            return new Area(A.AsDefaultUnitType / scalar, DefaultUnit);
        }

        public static Area operator +(Area A1, Area A2)
        {
            return new Area(A1.AsDefaultUnitType + A2.AsDefaultUnitType, DefaultUnit);
        }

        public static Area operator -(Area A1, Area A2)
        {
            return new Area(A1.AsDefaultUnitType - A2.AsDefaultUnitType, DefaultUnit);
        }

        #region Outputs

        public static Length6 operator *(Area A, Length4 L4)
        {
            // The product is in in6: 2 in2 times 3 in4 gives 6 in6.
            return new Length6(L4.As(Length4Unit.in4) * A.As(AreaUnit.in2), Length6Unit.in6);
        }

        public static Force operator *(Area A, Stress stress)
        {
            // Stress and pressure are taken in psi against in2, so 3 psi over 2 in2 yields 6 lbf.
            return new Force(stress.As(StressUnit.psi) * A.As(AreaUnit.in2), ForceUnit.lbf);
        }

        public static Force operator *(Area A, Pressure pressure)
        {
            return new Force(pressure.As(PressureUnit.psi) * A.As(AreaUnit.in2), ForceUnit.lbf);
        }
        public static ForcePerLength operator *(Area A, Density p)
        {
            // Density in pci times area in in2 gives a force per length in pli.
            return new ForcePerLength(p.As(DensityUnit.pci) * A.As(AreaUnit.in2), ForcePerLengthUnit.pli);
        }

        public static Moment operator *(Area A, ForcePerLength w)
        {
            return new Moment(A.As(AreaUnit.in2) * w.As(ForcePerLengthUnit.pli), MomentUnit.lbxin);
        }

        public static Length4 operator *(Area A1, Area A2)
        {
            return new Length4(A1.As(AreaUnit.in2) * A2.As(AreaUnit.in2), Length4Unit.in4);
        }

        /// <summary>
        /// This operator is declared here because C# requires one operand to be the declaring type;
        /// 12 in3 over 4 in2 gives 3 inch.
        /// </summary>
        public static Length operator /(Length3 L3, Area A)
        {
            return new Length(L3.As(Length3Unit.in3) / A.As(AreaUnit.in2), LengthUnit.inch);
        }

        public static Length3 operator *(Area A, Length L)
        {
            return new Length3(A.As(AreaUnit.in2) * L.As(LengthUnit.inch), Length3Unit.in3);
        }

        public static Length Sqrt(Area A)
        {
            // Takes the square root of the in2 value, so 9 in2 gives 3 inch.
            return new Length(Math.Sqrt(A.As(AreaUnit.in2)), LengthUnit.inch);
        }

        #endregion Outputs

        #endregion OPERATORS

        #region BOUNDS AND MIN/MAX

        public static Area MaxValue
        {
            get
            {
                // Serves as the seed of Min(list), so any smaller finite element replaces it.
                return new Area(Double.MaxValue, DefaultUnit);
            }
        }

        public static Area MinValue
        {
            get
            {
                return new Area(Double.MinValue, DefaultUnit);
            }
        }

        public static Area Max(Area u1, Area u2)
        {
            // When the two areas are equal, u2 is returned.
            if(u1 > u2)
            {
                return u1;
            }
            else
            {
                return u2;
            }
        }

        public static Area Max(List<Area> list)
        {
            // Starts from MinValue and keeps the first of several equal maxima because the test is
            // strict; an empty list returns MinValue itself.
            Area max_value = MinValue;
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i].AsDefaultUnitType > max_value.AsDefaultUnitType)
                {
                    max_value = list[i];
                }
            }
            return max_value;
        }

        public static Area Min(Area u1, Area u2)
        {
            if(u1 < u2)
            {
                return u1;
            }
            else
            {
                return u2;
            }
        }

        public static Area Min(List<Area> list)
        {
            // An empty list returns MaxValue.
            Area min_value = MaxValue;
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i].AsDefaultUnitType < min_value.AsDefaultUnitType)
                {
                    min_value = list[i];
                }
            }
            return min_value;
        }

        public static Area Avg(Area u1, Area u2)
        {
            // The sum and the halving both run in in2, so 2 in2 and 4 in2 average to 3 in2.
            return (u1 + u2) / 2.0;
        }

        public static Area Avg(List<Area> list)
        {
            Area sum = new Area(0.0, DefaultUnit);
            for(int i = 0; i < list.Count; i++)
            {
                sum += list[i];
            }
            // The total is summed in in2 and then divided by the count; an empty list gives 0/0,
            // which is NaN.
            return sum / (double)list.Count;
        }

        #endregion BOUNDS AND MIN/MAX
    }
}

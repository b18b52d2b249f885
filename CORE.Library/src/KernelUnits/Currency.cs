/*
 * Money quantity on Unit with US dollars as the default unit; values keep their construction unit
 * and As converts through Convert.Universal. Arithmetic returns new Currency objects in USDollars,
 * and the bounds section supplies extreme values plus Max, Min and Avg for pairs and lists.
 */
using System;
using System.Collections.Generic;

using static CORE.Library.KernelUnits.Unit;

namespace CORE.Library.KernelUnits
{
    [HelpURL("https://help.unitdocs.example/code/units/currency")]
    public class Currency : Unit
    {
        #region DEFAULT UNITS

        public const CurrencyUnit DefaultUnit = CurrencyUnit.USDollars;

        #endregion DEFAULT UNITS

        #region CONSTRUCTORS

        public Currency(double value, CurrencyUnit unitType = CurrencyUnit.USDollars) : base(value, (int)unitType, (int)DefaultUnit) { }

        #endregion CONSTRUCTORS

        #region GETTERS

        public string ToString(CurrencyUnit unitType)
        {
            return String.Format("{0} {1}", this.As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(CurrencyUnit unitType)
        {
            // A matching unit returns the stored value unchanged, which avoids a trip through the
            // conversion factors.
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

        public static Currency operator *(Currency c, double scalar)
        {
            // The result is rebuilt in DefaultUnit from the operand read through
            // AsDefaultUnitType, so scaling never keeps a non-default unit.
            return new Currency(c.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Currency operator *(double scalar, Currency c)
        {
            return new Currency(c.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Currency operator /(Currency c, double scalar)
        {
            return new Currency(c.AsDefaultUnitType / scalar, DefaultUnit);
        }

        public static Currency operator +(Currency c1, Currency c2)
        {
            // Operands built in different currency units are both read in USDollars before they
            // are added.
            return new Currency(c1.AsDefaultUnitType + c2.AsDefaultUnitType, DefaultUnit);
        }

        public static Currency operator -(Currency c1, Currency c2)
        {
            return new Currency(c1.AsDefaultUnitType - c2.AsDefaultUnitType, DefaultUnit);
        }

        #endregion OPERATORS

        #region BOUNDS AND MIN/MAX

        public static Currency MaxValue
        {
            get
            {
                // Double.MaxValue as a Currency; Min(list) starts from it.
                return new Currency(Double.MaxValue, DefaultUnit);
            }
        }

        public static Currency MinValue
        {
            get
            {
                return new Currency(Double.MinValue, DefaultUnit);
            }
        }

        public static Currency Max(Currency u1, Currency u2)
        {
            // Uses the comparison operator of Unit; when the two are equal, u2 is returned.
            if(u1 > u2)
            {
                return u1;
            }
            else
            {
                return u2;
            }
        }

        public static Currency Max(List<Currency> list)
        {
            // Seeded with MinValue, so an empty list yields MinValue, and the first of several
            // equal maxima wins because the test is strict.
            Currency max_value = MinValue;
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i].AsDefaultUnitType > max_value.AsDefaultUnitType)
                {
                    max_value = list[i];
                }
            }
            return max_value;
        }

        public static Currency Min(Currency u1, Currency u2)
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

        public static Currency Min(List<Currency> list)
        {
            // Seeded with MaxValue; an empty list returns it unchanged.
            Currency min_value = MaxValue;
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i].AsDefaultUnitType < min_value.AsDefaultUnitType)
                {
                    min_value = list[i];
                }
            }
            return min_value;
        }

        public static Currency Avg(Currency u1, Currency u2)
        {
            // Reuses + and /, so the average is in USDollars: 10 and 20 give 15.
            return (u1 + u2) / 2.0;
        }

        public static Currency Avg(List<Currency> list)
        {
            // Accumulates with +, and each step creates a new Currency in the default unit.
            Currency sum = new Currency(0.0, DefaultUnit);
            for(int i = 0; i < list.Count; i++)
            {
                sum += list[i];
            }
            // An empty list divides 0 by 0 and yields NaN.
            return sum / (double)list.Count;
        }

        #endregion BOUNDS AND MIN/MAX
    }
}

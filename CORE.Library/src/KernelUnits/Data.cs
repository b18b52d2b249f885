/*
 * Data-size quantity on Unit with megabytes as the default unit. A value remembers its
 * construction unit and As converts on request; the operators and list helpers all work through
 * AsDefaultUnitType and return Data labeled MB.
 */
using System;
using System.Collections.Generic;

using static CORE.Library.KernelUnits.Unit;

namespace CORE.Library.KernelUnits
{
    [HelpURL("https://help.unitdocs.example/code/units/data")]
    public class Data : Unit
    {
        #region DEFAULT UNITS

        public const DataUnit DefaultUnit = DataUnit.MB;

        #endregion DEFAULT UNITS

        #region CONSTRUCTORS

        public Data(double value, DataUnit unitType = DataUnit.MB) : base(value, (int)unitType, (int)DefaultUnit) { }

        #endregion CONSTRUCTORS

        #region GETTERS

        public string ToString(DataUnit unitType)
        {
            // The number is printed with default double formatting, followed by the symbol that
            // Unit returns for the requested unit.
            return String.Format("{0} {1}", this.As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(DataUnit unitType)
        {
            // The same unit short-circuits; other units are converted by Convert.Universal from
            // the stored unit, not from MB.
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

        public static Data operator *(Data D, double scalar)
        {
            // Scaling rebuilds the value in MB from AsDefaultUnitType.
            return new Data(D.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Data operator *(double scalar, Data D)
        {
            return new Data(D.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Data operator /(Data D, double scalar)
        {
            return new Data(D.AsDefaultUnitType / scalar, DefaultUnit);
        }

        public static Data operator +(Data D1, Data D2)
        {
            // Gives the sum of two sizes in MB, whatever units they were made in.
            return new Data(D1.AsDefaultUnitType + D2.AsDefaultUnitType, DefaultUnit);
        }

        public static Data operator -(Data D1, Data D2)
        {
            return new Data(D1.AsDefaultUnitType - D2.AsDefaultUnitType, DefaultUnit);
        }

        #endregion OPERATORS

        #region BOUNDS AND MIN/MAX

        public static Data MaxValue
        {
            get
            {
                return new Data(Double.MaxValue, DefaultUnit);
            }
        }

        public static Data MinValue
        {
            get
            {
                // Double.MinValue, the most negative double, seeds Max(list).
                return new Data(Double.MinValue, DefaultUnit);
            }
        }

        public static Data Max(Data u1, Data u2)
        {
            // Relies on the comparison operator of Unit; ties return u2.
            if(u1 > u2)
            {
                return u1;
            }
            else
            {
                return u2;
            }
        }

        public static Data Max(List<Data> list)
        {
            // An empty list returns MinValue; among equal maxima the first one stays because the
            // comparison is strict.
            Data max_value = MinValue;
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i].AsDefaultUnitType > max_value.AsDefaultUnitType)
                {
                    max_value = list[i];
                }
            }
            return max_value;
        }

        public static Data Min(Data u1, Data u2)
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

        public static Data Min(List<Data> list)
        {
            // Mirror of Max(list): seeded with MaxValue, which is what an empty list returns.
            Data min_value = MaxValue;
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i].AsDefaultUnitType < min_value.AsDefaultUnitType)
                {
                    min_value = list[i];
                }
            }
            return min_value;
        }

        public static Data Avg(Data u1, Data u2)
        {
            // Averages a pair in MB: 2 MB and 6 MB give 4 MB.
            return (u1 + u2) / 2.0;
        }

        public static Data Avg(List<Data> list)
        {
            // The running total starts at zero MB; an empty list then divides 0 by 0 and returns
            // NaN.
            Data sum = new Data(0.0, DefaultUnit);
            for(int i = 0; i < list.Count; i++)
            {
                sum += list[i];
            }
            return sum / (double)list.Count;
        }

        #endregion BOUNDS AND MIN/MAX
    }
}

/*
 * General extension helpers: date to epoch seconds, null-tolerant strings, enum descriptions,
 * character stripping, tolerance comparisons of doubles, linear rescaling and bulk insertion into
 * a HashSet.
 */
using CORE.Library.Geometries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace CORE.Library
{
    public static class ExtensionMethods
    {
        public static double ConvertToUnixTimestamp(this DateTime value)
        {
            // The origin has DateTimeKind.Unspecified and subtraction ignores Kind, so the input's
            // ticks are used as they are with no time-zone shift; the floor drops fractions, so
            // 1.9 s gives 1 and -0.5 s before the origin gives -1.
            var origin = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            var diff = value - origin;
            return Math.Floor(diff.TotalSeconds);
        }

        public static string ToSafeString(this object value)
        {
            if(value == null)
            {
                return string.Empty;
            }
            return value.ToString();
        }

        public static string Description(this System.Enum value)
        {
            // Looks up the enum member's field by name and returns the text of its first
            // DescriptionAttribute, or the member name when it has none.
            DescriptionAttribute[] da = (DescriptionAttribute[])(value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false));
            if(da != null && da.Length > 0)
                return da[0].Description;
            else
                return value.ToString();
        }

        public static string RemoveCharacters(this string data, string characters = "?&\\/'\";")
        {
            string removed = data;
            foreach(char c in characters)
            {
                // One Replace pass per listed character removes every occurrence of it.
                removed = removed.Replace(c.ToString(), "");
            }

            return removed;
        }

        public static bool IsAlmostEqual(this double val, double compVal)
        {
            return IsAlmostZero(val - compVal);
        }

        public static bool IsAlmostEqual(this double val, double compVal, double tolerance)
        {
            return IsAlmostZero(val - compVal, tolerance);
        }

        public static bool IsAlmostZero(this double val)
        {
            return IsAlmostZero(val, Geometries.Utilities.DoubleComp);
        }

        public static bool IsAlmostZero(this double val, double tolerance)
        {
            // The comparison is strict, so a difference exactly equal to the tolerance does not
            // count as equal.
            return Math.Abs(val) < tolerance;
        }

        public static double Remap(this double value, double currMin, double currMax, double newMin, double newMax)
        {
            // Linear map: 5 in 0..10 mapped to 0..100 gives 0 + 5*100/10 = 50; values outside the
            // current range map outside the new one.
            return newMin + (value - currMin) * (newMax - newMin) / (currMax - currMin);
        }

        public static void AddRange<T>(this HashSet<T> set, IEnumerable<T> objs)
        {
            foreach(T obj in objs)
            {
                if(!set.Contains(obj))
                {
                    set.Add(obj);
                }
            }
        }
    }
}

/*
 * Builds a name-to-integer map from the public static fields of a type, so passing an enum such as
 * Unit.LengthUnit gives entries like mm mapped to 100 and cm mapped to 101.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CORE.Library.KernelUnits
{
    public static class PopulateUnit
    {
        public static Dictionary<string, int> GetList(Type type)
        {
            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Static | BindingFlags.Public);

            Dictionary<string, int> list = new Dictionary<string, int>();
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                // The unboxing cast to int throws InvalidCastException for any field whose value
                // is not an int or an int-based enum.
                int unitValue = (int)fieldInfos[i].GetValue(null);
                list.Add(fieldInfos[i].Name, unitValue);
            }

            return list;
        }
    }

}

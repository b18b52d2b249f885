/*
 * Turns a Rhino document's length unit into a library linear unit by parsing the unit's
 * upper-cased name against a private enum of five abbreviations. Any unit outside those five
 * yields null instead of an error.
 */
using System;
using Rh = Rhino;
using C = CORE.Library;
using CU = CORE.Library.Units;

namespace CORE.Library.Rhinoceros
{
    public static class UnitToCore
    {
        private enum RhinoLengthUnits
        {
            MM,
            CM,
            M,
            IN,
            FT
        };

        public static CU.LinearUnit ToCoreUnitLength(this Rh.RhinoDoc input)
        {
            // Upper-casing lets a name such as "mm" match the enum member MM.
            string rUnit = input.GetUnitSystemName(true, false, false, true).ToUpperInvariant();

            try
            {
                // Enum.Parse throws for names outside the enum, such as "KM", and that exception
                // is turned into null below.
                switch ((RhinoLengthUnits)Enum.Parse(typeof(RhinoLengthUnits), rUnit))
                {
                    case RhinoLengthUnits.MM:
                        return CU.LinearUnits.Millimeter;
                    case RhinoLengthUnits.CM:
                        return CU.LinearUnits.Centimeter;
                    case RhinoLengthUnits.M:
                        return CU.LinearUnits.Meter;
                    case RhinoLengthUnits.IN:
                        return CU.LinearUnits.Inch;
                    case RhinoLengthUnits.FT:
                        return CU.LinearUnits.Feet;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                return null;
            }

            // This is reached when the parsed value matches no case, as with a numeric string like
            // "7", which Enum.Parse accepts.
            return null;
        }   
    }
}

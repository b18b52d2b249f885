// Stand-in for the Rhino host's document (Rhino.RhinoDoc): the active document with its view and
// object tables and its model units. Rhino itself is not here.
using System.Collections.Generic;
using Rhino.DocObjects.Tables;

namespace Rhino
{
    public class RhinoDoc
    {
        public RhinoDoc()
        {
            Views = new ViewTable(this);
            Objects = new ObjectTable();
        }

        /// <summary>The document the host has open; null when none is.</summary>
        public static RhinoDoc ActiveDoc { get; set; }

        public ViewTable Views { get; }

        public ObjectTable Objects { get; }

        /// <summary>The model's length unit; a new document is in millimeters.</summary>
        public UnitSystem ModelUnitSystem { get; set; } = UnitSystem.Millimeters;

        /// <summary>The page units are not held: either flag names the model unit.</summary>
        public string GetUnitSystemName(bool modelUnits, bool capitalize, bool singular, bool abbreviate)
        {
            string name;
            if (abbreviate)
            {
                if (!Abbreviations.TryGetValue(ModelUnitSystem, out name))
                    name = ModelUnitSystem.ToString();
            }
            else
            {
                name = ModelUnitSystem.ToString().ToLowerInvariant();
                if (singular)
                    name = name == "feet" ? "foot" : name == "inches" ? "inch" : name.TrimEnd('s');
            }
            return capitalize ? char.ToUpperInvariant(name[0]) + name.Substring(1) : name;
        }

        private static readonly Dictionary<UnitSystem, string> Abbreviations = new Dictionary<UnitSystem, string>
        {
            { UnitSystem.Microns, "um" }, { UnitSystem.Millimeters, "mm" }, { UnitSystem.Centimeters, "cm" },
            { UnitSystem.Meters, "m" }, { UnitSystem.Kilometers, "km" }, { UnitSystem.Inches, "in" },
            { UnitSystem.Feet, "ft" }, { UnitSystem.Yards, "yd" }, { UnitSystem.Miles, "mi" }
        };
    }
}

/*
 * Defines the abstract Unit, a name paired with a scale Value, and one empty subclass per physical
 * quantity. The subclasses add no data; their distinct types let the Convert methods accept only
 * units of the matching quantity at compile time. Instances are shared through the static readonly
 * fields of the unit catalog classes, where readonly fixes only the reference, not the fields.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public abstract class Unit
    {
        /// <summary>
        /// Convert.Temperature compares this to choose a formula; the scale-based conversions
        /// ignore it.
        /// </summary>
        public string Name;
        /// <summary>
        /// Count of this unit in one base unit of its quantity, used as both multiplier and divisor
        /// in Convert. It is public and writable, so changing it on a shared instance alters every
        /// later conversion that uses that instance.
        /// </summary>
        public double Value;

        /// <summary>
        /// Stores both arguments as given, with no check for null names or for zero or NaN values.
        /// </summary>
        public Unit(string name, double value)
        {
            Name = name;
            Value = value;
        }
    }

    [Serializable]
    public class DataUnit : Unit
    { public DataUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class LinearUnit : Unit
    {
        public LinearUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class ForceUnit : Unit
    {
        public ForceUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class MomentUnit : Unit
    {
        public MomentUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class AreaUnit : Unit
    {
        public AreaUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class VolumeOrSectionModulusUnit : Unit
    {
        public VolumeOrSectionModulusUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class EnergyUnit : Unit
    {
        public EnergyUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class MassUnit : Unit
    {
        public MassUnit(string name, double value) : base(name, value)
        {
        }
    }

    /// <summary>
    /// Carries NaN as its Value in TemperatureUnits, so only its Name takes part in conversion.
    /// </summary>
    [Serializable]
    public class TemperatureUnit : Unit
    {
        public TemperatureUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class AccelerationUnit : Unit
    {
        public AccelerationUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class StressUnit : Unit
    {
        public StressUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class AngularUnit : Unit
    {
        public AngularUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class DensityUnit : Unit
    {
        public DensityUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class MomentOfInertiaUnit : Unit
    {
        public MomentOfInertiaUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class CoefficientOfThermalExpansionUnit : Unit
    {
        public CoefficientOfThermalExpansionUnit(string name, double value) : base(name, value)
        {
        }
    }

    [Serializable]
    public class ForcePerLengthUnit : Unit
    {
        public ForcePerLengthUnit(string name, double value) : base(name, value)
        {
        }
    }

    /// <summary>
    /// This class and the three below it have no Serializable attribute, unlike the types above.
    /// </summary>
    public class SpecificHeatUnit : Unit
    {
        public SpecificHeatUnit(string name, double value) : base(name, value)
        {
        }
    }

    public class FluxUnit : Unit
    {
        public FluxUnit(string name, double value) : base(name, value)
        {
        }
    }

    public class ConvectionUnit : Unit
    {
        public ConvectionUnit(string name, double value) : base(name, value)
        {
        }
    }

    public class ThermalConductivityUnit : Unit
    {
        public ThermalConductivityUnit(string name, double value) : base(name, value)
        {
        }
    }
}

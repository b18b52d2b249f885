/*
 * Holds a sheet-metal gauge as a gauge number plus a sheet material, and turns that pair into a
 * thickness by looking the number up in the GaugeMaps table for the material. The constructor
 * checks the number against the material's range before storing it, and Thickness, As, CompareTo
 * and both Equals overloads all work through the looked-up Length. JSON carries only the number
 * and the material, under the names "value" and "material"; Thickness is derived each time it is
 * read and is not serialized.
 */
using System;
using Newtonsoft.Json;

namespace CORE.Library.KernelUnits
{        
    public class Gauge : IEquatable<Gauge>, IEquatable<Length>, IComparable<Length>
    {
        [JsonProperty(PropertyName = "value")]
        public int Number
        {
            get { return this._Number; }
            set { this._Number = value; }
        }

        [JsonProperty(PropertyName = "material")]
        public SheetMaterial SheetMaterial
        {
            get { return this._MaterialType; }
            set { this._MaterialType = value; }
        }
        /// <summary>
        /// Validate runs before any field is set, so an out-of-range number throws
        /// ArgumentOutOfRangeException and no object is created; for example, new Gauge(2) throws
        /// because Standard Steel starts at 3.
        /// </summary>
        public Gauge(int number, SheetMaterial materialType = SheetMaterial.StandardSteel)
        {
            Validate(number, materialType);
            _Number = number;
            _MaterialType = materialType;
        }
        private int _Number;
        private SheetMaterial _MaterialType;

        #region  Properties

        [JsonIgnore]
        public Length Thickness
        {
            get
            {
                // Each call picks the map for the current material and indexes it by _Number, so a
                // change of material through SheetMaterial or SetMaterialType changes the result.
                // For example, gauge 16 gives 0.0598 inch for Standard Steel and 0.0635 inch for
                // Galvanized Steel.
                if (_MaterialType == SheetMaterial.StandardSteel) return GaugeMaps.StandardSteelGaugeMap[_Number];                
                else if (_MaterialType == SheetMaterial.GalvanizedSteel) return GaugeMaps.GalvanizedSteelGaugeMap[_Number];
                else if (_MaterialType == SheetMaterial.StainlessSteel) return GaugeMaps.StainlessSteelGaugeMap[_Number];
                else if (_MaterialType == SheetMaterial.Aluminum) return GaugeMaps.AluminumGaugeMap[_Number];
                else throw new Exception(String.Format("The material type {0} is not supported.", _MaterialType));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only replaces the material; the number is not checked again against the new material's
        /// range.
        /// </summary>
        public void SetMaterialType(SheetMaterial newType)
        {
            this._MaterialType = newType;
        }
        /// <summary>
        /// Each material has its own inclusive range, and negative numbers are accepted only for
        /// Stainless Steel and Aluminum; a material outside these four branches passes without a
        /// check.
        /// </summary>
        private void Validate(int number, SheetMaterial materialType)
        {
            if (materialType == SheetMaterial.StandardSteel)
            {
                if (number < 3 || number > 38) throw new ArgumentOutOfRangeException("Gauge Number", "The gauge number defined is out of range for a Standard Steel sheet material.");
            }
            else if (materialType == SheetMaterial.GalvanizedSteel)
            {
                if (number < 8 || number > 32) throw new ArgumentOutOfRangeException("Gauge Number", "The gauge number defined is out of range for a Galvanized Steel sheet material.");
            }
            else if (materialType == SheetMaterial.StainlessSteel)
            {
                if (number < -6 || number > 38) throw new ArgumentOutOfRangeException("Gauge Number", "The gauge number defined is out of range for a Stainless Steel sheet material.");
            }
            else if (materialType == SheetMaterial.Aluminum)
            {
                if (number < -5 || number > 40) throw new ArgumentOutOfRangeException("Gauge Number", "The gauge number defined is out of range for an Aluminum sheet material.");
            }
        }
        #endregion

        #region Casting

        public double As(Unit.LengthUnit unitType)
        {
            return Thickness.As(unitType);
        }
        #endregion

        #region Comparison

        public int CompareTo(Length that)
        {
            return Thickness.CompareTo(that);
        }

        #region Equatable

        public bool Equals(Length other)
        {
            return Thickness.Equals(other);
        }

        /// <summary>
        /// Equality goes by the thicknesses compared with Length's == operator, not by the number
        /// or the material themselves.
        /// </summary>
        public bool Equals(Gauge other)
        {
            if (other == null) return false;
            return Thickness == other.Thickness;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types of both sides must pass this check before the cast; if obj is
            // still not a Gauge, the as-cast gives null and Equals(Gauge) returns false.
            if (!Utilities.Comparisons.ShareSemanticNet(GetType(), obj.GetType()))
            {
                return false;
            }

            return Equals(obj as Gauge);
        }

        /// <summary>
        /// The static object.Equals checks reference identity and null on either side before
        /// calling the Equals(object) override, so null == null is true and a single null side is
        /// false.
        /// </summary>
        public static bool operator ==(Gauge m1, Gauge m2)
        {
            return Equals(m1, m2);
        }

        public static bool operator !=(Gauge m1, Gauge m2)
        {
            return !Equals(m1, m2);
        }

        #endregion

        #endregion
    }
}

/*
 * Abstract base for every physical quantity here. It stores a magnitude, the integer id of the
 * unit that magnitude is in, and the id of its kind's default unit, which each subclass passes to
 * the constructor. The ordering operators, CompareTo, Equals(Unit), ==, != and division all read
 * values through AsDefaultUnitType, which hands the conversion to Convert.Universal. Unit ids come
 * from the nested enums, each numbered from its own base so that every id is distinct, and
 * GetSymbol and GetConversionFactor switch on those ids. Only Value and UnitType are written to
 * JSON, under the names value and unit.
 */
using System;
using Newtonsoft.Json;

namespace CORE.Library.KernelUnits
{
    public abstract class Unit : IHasDefaultUnitType, IEquatable<Unit>, IComparable<Unit>
    {
        /// <summary>
        /// Magnitude in the unit named by _UnitType, which is not necessarily the default unit.
        /// </summary>
        protected double _Value;
        /// <summary>
        /// Integer form of one nested enum member; the symbol lookup and conversions read it, and
        /// it is serialized as unit.
        /// </summary>
        protected int _UnitType;
        /// <summary>
        /// Set by the subclass constructor, this id identifies the kind of quantity, and TypeEquals
        /// compares only this id. It is not written to JSON, so after deserialization it holds
        /// whatever the constructor gave it.
        /// </summary>
        protected int _DefaultUnitType;
        /// <summary>
        /// Absolute tolerance in the default unit, used only by == and !=. Two Times, whose default
        /// is ms, count as equal within 0.001 ms, and two Temperatures within 0.001 degrees F.
        /// </summary>
        public const double EqualityTolerance = 0.001;



        /// <summary>
        /// Stores the arguments as given; nothing checks that unitType belongs to the same enum as
        /// defaultUnitType.
        /// </summary>
        public Unit(double value, int unitType, int defaultUnitType)
        {
            _Value = value;
            _UnitType = unitType;
            _DefaultUnitType = defaultUnitType;
        }

        /// <summary>
        /// Unlike the typed As overloads in the subclasses, this calls Convert.Universal even when
        /// unitType equals the stored unit.
        /// </summary>
        public double As(int unitType)
        {
            return Convert.Universal(_Value, _UnitType, unitType);
        }

        /// <summary>
        /// Not serialized, since it is derived from Value and UnitType.
        /// </summary>
        [JsonIgnore]
        public double AsDefaultUnitType
        {
            get
            {
                // Converts on every read; the comparisons, CompareTo, Equals(Unit), ==, != and
                // division all rely on this getter.
                return As(_DefaultUnitType);
            }
            set
            {
                // Setting replaces the unit as well as the number, so the value is taken as
                // already being in the default unit. For example, assigning 5 to a Time stored in
                // s turns it into 5 ms.
                _UnitType = _DefaultUnitType;
                _Value = value;
            }
        }

        /// <summary>
        /// Raw magnitude in the stored unit, serialized as value. Setting it does not convert
        /// anything, so the new number must already be in UnitType.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double Value {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Exposes the kind-defining id that TypeEquals reads; it is not serialized.
        /// </summary>
        [JsonIgnore]
        public int DefaultUnitTypeId
        {
            get { return _DefaultUnitType; }
        }

        /// <summary>
        /// Serialized as unit, the integer enum id. Changing it reinterprets the stored number
        /// without converting it, so a Time of 1000 ms becomes 1000 s.
        /// </summary>
        [JsonProperty(PropertyName = "unit")]
        public int UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        /// <summary>
        /// Prints the number in its stored unit without converting it, such as 5 ms; an id with no
        /// GetSymbol case throws.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", _Value, GetSymbol(_UnitType));
        }
        /// <summary>
        /// Returns a plain double ratio of the two default-unit values. The kinds are not checked,
        /// and a zero divisor gives an infinity or NaN from double division.
        /// </summary>
        public static double operator /(Unit u1, Unit u2)
        {
            return u1.AsDefaultUnitType / u2.AsDefaultUnitType;
        }

        /// <summary>
        /// Unlike the ordering operators, a kind mismatch throws here instead of returning false.
        /// Values are compared exactly, without EqualityTolerance, and a null other throws a
        /// NullReferenceException inside TypeEquals.
        /// </summary>
        public int CompareTo(Unit other)
        {
            if (TypeEquals(other))
                return AsDefaultUnitType.CompareTo(other.AsDefaultUnitType);
            else
                throw new Exception("Only units of the same type can be compared.");
        }

        /// <summary>
        /// Falls back to object reference equality, so two distinct instances holding the same
        /// quantity are unequal here while Equals(Unit) or == may call them equal.
        /// EqualityComparer&lt;Unit&gt;.Default, used by methods such as List&lt;Unit&gt;.Contains,
        /// picks Equals(Unit) because the class implements IEquatable&lt;Unit&gt;.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashes the raw Value and UnitType rather than the default-unit value, so 1 s and
            // 1000 ms hash differently. For a Time of 2 ms the result is 91 plus the hash of 2.0,
            // then that times 7 plus 1700, the ms id. The unchecked keyword lets the arithmetic
            // wrap even in a checked build.
            int result = unchecked(13 * 7 + Value.GetHashCode());
            result = unchecked(result * 7 + UnitType.GetHashCode());
            return result;
        }

        public bool Equals(Unit otherUnit)
        {
            // Requires the same kind and exactly equal default-unit values, with no tolerance; a
            // null argument throws when TypeEquals reads its id.
            return TypeEquals(otherUnit) && ValueEquals(otherUnit);
        }

        protected bool TypeEquals(Unit otherUnit)
        {
            // Two quantities are of one kind only when they carry the same default unit id, so a
            // Time (1700) and a Velocity (3100) do not match.
            return DefaultUnitTypeId == otherUnit.DefaultUnitTypeId;
        }
        protected bool ValueEquals(Unit otherUnit)
        {
            // Uses exact double equality, so values that differ by less than EqualityTolerance are
            // unequal here while == calls them equal.
            return AsDefaultUnitType == otherUnit.AsDefaultUnitType;
        }

        /// <summary>
        /// When the operands are of different kinds, this and the other ordering operators return
        /// false rather than throw, so neither u1 &gt; u2 nor u1 &lt; u2 holds; a null operand
        /// throws a NullReferenceException.
        /// </summary>
        public static bool operator >(Unit u1, Unit u2)
        {
            return u1.TypeEquals(u2) && u1.AsDefaultUnitType > u2.AsDefaultUnitType;
        }

        public static bool operator >=(Unit u1, Unit u2)
        {
            return u1.TypeEquals(u2) && u1.AsDefaultUnitType >= u2.AsDefaultUnitType;
        }

        public static bool operator <(Unit u1, Unit u2)
        {
            return u1.TypeEquals(u2) && u1.AsDefaultUnitType < u2.AsDefaultUnitType;
        }

        public static bool operator <=(Unit u1, Unit u2)
        {
            return u1.TypeEquals(u2) && u1.AsDefaultUnitType <= u2.AsDefaultUnitType;
        }

        public static bool operator ==(Unit u1, Unit u2)
        {
            // Two nulls are equal and a single null is unequal; the checks use "is null" so that
            // this overloaded operator is not called again.
            if (u1 is null && u2 is null)
                return true;
            if (u1 is null || u2 is null)
                return false;

            // No kind check is made here, so quantities of different kinds are compared only by
            // their default-unit numbers. For example, Times of 1000 ms and 1000.0005 ms differ by
            // 0.0005, which is within 0.001, so they are equal.
            return Math.Abs(u1.AsDefaultUnitType - u2.AsDefaultUnitType) <= EqualityTolerance;
        }

        public static bool operator !=(Unit u1, Unit u2)
        {
            // Mirrors == case by case: the null results are inverted, and the difference must
            // exceed EqualityTolerance.
            if (u1 is null && u2 is null)
                return false;
            if (u1 is null || u2 is null)
                return true;

            return Math.Abs(u1.AsDefaultUnitType - u2.AsDefaultUnitType) > EqualityTolerance;
        }

        /// <summary>
        /// Maps any unit id from the nested enums to its display text by switching on the integer.
        /// This works because each enum uses its own numbering base, and the compiler rejects a
        /// duplicate case label if a new member collides with an existing id. Some texts repeat
        /// across kinds, such as Tonne for both MetricTonneForce and MetricTonne, so a symbol alone
        /// does not identify a unit.
        /// </summary>
        public static string GetSymbol(int enumId)
        {
            switch (enumId)
            {
                //Data
                case (int)Unit.DataUnit.B: return "B";
                case (int)Unit.DataUnit.kB: return "kB";
                case (int)Unit.DataUnit.MB: return "MB";
                case (int)Unit.DataUnit.GB: return "GB";
                case (int)Unit.DataUnit.TB: return "TB";

                //Length
                case (int)Unit.LengthUnit.mm: return "mm";
                case (int)Unit.LengthUnit.cm: return "cm";
                case (int)Unit.LengthUnit.dm: return "dm";
                case (int)Unit.LengthUnit.m: return "m";
                case (int)Unit.LengthUnit.km: return "km";
                case (int)Unit.LengthUnit.inch: return "in";
                case (int)Unit.LengthUnit.ft: return "ft";
                case (int)Unit.LengthUnit.yd: return "yd";
                case (int)Unit.LengthUnit.mi: return "mi";

                //Force
                case (int)Unit.ForceUnit.N: return "N";
                case (int)Unit.ForceUnit.kN: return "kN";
                case (int)Unit.ForceUnit.MN: return "MN";
                case (int)Unit.ForceUnit.kgf: return "kgf";
                case (int)Unit.ForceUnit.MetricTonneForce: return "Tonne";
                case (int)Unit.ForceUnit.lbf: return "lbf";
                case (int)Unit.ForceUnit.k: return "kip";
                case (int)Unit.ForceUnit.ShortTonForce: return "Ton(Short)";
                case (int)Unit.ForceUnit.LongTonForce: return "Ton(Long)";

                //Moment
                case (int)Unit.MomentUnit.Nxm: return "N-m";
                case (int)Unit.MomentUnit.kNxm: return "kN-m";
                case (int)Unit.MomentUnit.kgfxm: return "kgf-m";
                case (int)Unit.MomentUnit.lbxft: return "lbf-ft";
                case (int)Unit.MomentUnit.lbxin: return "lbf-in";
                case (int)Unit.MomentUnit.kxft: return "k-ft";
                case (int)Unit.MomentUnit.kxin: return "k-in";

                //Area
                case (int)Unit.AreaUnit.mm2: return "mm^2";
                case (int)Unit.AreaUnit.m2: return "m^2";
                case (int)Unit.AreaUnit.in2: return "in^2";
                case (int)Unit.AreaUnit.ft2: return "ft^2";

                //Volume
                case (int)Unit.Length3Unit.mm3: return "mm^3";
                case (int)Unit.Length3Unit.cm3: return "cm^3";
                case (int)Unit.Length3Unit.m3: return "m^3";
                case (int)Unit.Length3Unit.in3: return "in^3";
                case (int)Unit.Length3Unit.ft3: return "ft^3";
                case (int)Unit.Length3Unit.yd3: return "yd^3";

                //Energy
                case (int)Unit.EnergyUnit.J: return "J";
                case (int)Unit.EnergyUnit.btu: return "btu";
                case (int)Unit.EnergyUnit.ftxlbf: return "ft-lbf";
                case (int)Unit.EnergyUnit.cal: return "cal";
                case (int)Unit.EnergyUnit.TonneOfTNT: return "Tonnes of TNT";

                //Mass
                case (int)Unit.MassUnit.g: return "g";
                case (int)Unit.MassUnit.kg: return "kg";
                case (int)Unit.MassUnit.MetricTonne: return "Tonne";
                case (int)Unit.MassUnit.lb: return "lb";
                case (int)Unit.MassUnit.slug: return "slug";
                case (int)Unit.MassUnit.ton: return "Ton(Short)";
                case (int)Unit.MassUnit.LongTon: return "Ton(Long)";

                //Acceleration
                case (int)Unit.AccelerationUnit.m_s2: return "m/s/s";
                case (int)Unit.AccelerationUnit.cm_s2: return "cm/s/s";
                case (int)Unit.AccelerationUnit.g0: return "g0";
                case (int)Unit.AccelerationUnit.ft_s2: return "ft/s/s";
                case (int)Unit.AccelerationUnit.in_s2: return "in/s/s";

                //Stress
                case (int)Unit.StressUnit.Pa: return "Pa";
                case (int)Unit.StressUnit.hPa: return "hPa";
                case (int)Unit.StressUnit.kPa: return "kPa";
                case (int)Unit.StressUnit.MPa: return "MPa";
                case (int)Unit.StressUnit.GPa: return "GPa";
                case (int)Unit.StressUnit.N_m2: return "N/m^2";
                case (int)Unit.StressUnit.kN_m2: return "kN/m^2";
                case (int)Unit.StressUnit.MN_m2: return "MN/m^2";
                case (int)Unit.StressUnit.N_mm2: return "N/mm^2";
                case (int)Unit.StressUnit.tonne_m2: return "Tonne/m^2";
                case (int)Unit.StressUnit.psi: return "psi";
                case (int)Unit.StressUnit.ksi: return "ksi";
                case (int)Unit.StressUnit.psf: return "psf";
                case (int)Unit.StressUnit.ton_sf: return "Ton(Short)/ft^2";

                // Angular
                case (int)Unit.AngularUnit.rad: return "rad";
                case (int)Unit.AngularUnit.deg: return "deg";

                //Density
                case (int)Unit.DensityUnit.kg_m3: return "kg/m^3";
                case (int)Unit.DensityUnit.kg_cm3: return "kg/cm^3";
                case (int)Unit.DensityUnit.g_cm3: return "g/cm^3";
                case (int)Unit.DensityUnit.pci: return "lb/in^3";
                case (int)Unit.DensityUnit.pcf: return "pcf";
                case (int)Unit.DensityUnit.lb_yd3: return "lb/yd^3";

                //Length^4
                case (int)Unit.Length4Unit.mm4: return "mm^4";
                case (int)Unit.Length4Unit.in4: return "in^4";

                //Length^6
                case (int)Unit.Length6Unit.mm6: return "mm^6";
                case (int)Unit.Length6Unit.in6: return "in^6";

                // Coefficient of Thermal Expansion
                case (int)Unit.CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeKelvin: return "Length/Length/degK";
                case (int)Unit.CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeCelsius: return "Length/Length/degC";
                case (int)Unit.CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeFahrenheit: return "Length/Length/degF";

                //Force Per Length
                case (int)Unit.ForcePerLengthUnit.N_m: return "N/m";
                case (int)Unit.ForcePerLengthUnit.kN_m: return "kN/m";
                case (int)Unit.ForcePerLengthUnit.plf: return "lbf/ft";
                case (int)Unit.ForcePerLengthUnit.klf: return "k/ft";
                case (int)Unit.ForcePerLengthUnit.pli: return "lbf/in";
                case (int)Unit.ForcePerLengthUnit.kli: return "k/in";

                // Time
                case (int)Unit.TimeUnit.ms: return "ms";
                case (int)Unit.TimeUnit.s: return "s";
                case (int)Unit.TimeUnit.min: return "min";
                case (int)Unit.TimeUnit.hr: return "hr";
                case (int)Unit.TimeUnit.d: return "d";
                case (int)Unit.TimeUnit.yr: return "yr";

                //Pressure^2
                case (int)Unit.Stress2Unit.PaSquared: return "Pa^2";
                case (int)Unit.Stress2Unit.hPaSquared: return "hPa^2";
                case (int)Unit.Stress2Unit.kPaSquared: return "kPa^2";
                case (int)Unit.Stress2Unit.MPaSquared: return "MPa^2";
                case (int)Unit.Stress2Unit.GPaSquared: return "GPa^2";
                case (int)Unit.Stress2Unit.N_m2Squared: return "(N/m^2)^2";
                case (int)Unit.Stress2Unit.kN_m2Squared: return "(kN/m^2)^2";
                case (int)Unit.Stress2Unit.MN_m2Squared: return "(MN/m^2)^2";
                case (int)Unit.Stress2Unit.N_mm2Squared: return "(N/mm^2)^2";
                case (int)Unit.Stress2Unit.tonne_m2Squared: return "(Tonne/m^2)^2";
                case (int)Unit.Stress2Unit.psiSquared: return "psi^2";
                case (int)Unit.Stress2Unit.ksiSquared: return "ksi^2";
                case (int)Unit.Stress2Unit.psfSquared: return "psf^2";
                case (int)Unit.Stress2Unit.ton_sfSquared: return "(Ton[Short]/ft^2)^2";

                // Frequency
                case (int)Unit.FrequencyUnit.Hz: return "Hz";

                // Currency
                case (int)Unit.CurrencyUnit.USDollars: return "$";

                //Pressure
                case (int)Unit.PressureUnit.Pa: return GetSymbol((int)Unit.StressUnit.Pa);
                // Pressure ids reuse the matching Stress entries, so the two kinds print the same
                // symbols.
                case (int)Unit.PressureUnit.hPa: return GetSymbol((int)Unit.StressUnit.hPa);
                case (int)Unit.PressureUnit.kPa: return GetSymbol((int)Unit.StressUnit.kPa);
                case (int)Unit.PressureUnit.MPa: return GetSymbol((int)Unit.StressUnit.MPa);
                case (int)Unit.PressureUnit.GPa: return GetSymbol((int)Unit.StressUnit.GPa);
                case (int)Unit.PressureUnit.N_m2: return GetSymbol((int)Unit.StressUnit.N_m2);
                case (int)Unit.PressureUnit.kN_m2: return GetSymbol((int)Unit.StressUnit.kN_m2);
                case (int)Unit.PressureUnit.MN_m2: return GetSymbol((int)Unit.StressUnit.MN_m2);
                case (int)Unit.PressureUnit.N_mm2: return GetSymbol((int)Unit.StressUnit.N_mm2);
                case (int)Unit.PressureUnit.tonne_m2: return GetSymbol((int)Unit.StressUnit.tonne_m2);
                case (int)Unit.PressureUnit.psi: return GetSymbol((int)Unit.StressUnit.psi);
                case (int)Unit.PressureUnit.ksi: return GetSymbol((int)Unit.StressUnit.ksi);
                case (int)Unit.PressureUnit.psf: return GetSymbol((int)Unit.StressUnit.psf);
                case (int)Unit.PressureUnit.ton_sf: return GetSymbol((int)Unit.StressUnit.ton_sf);

                // Temperature
                case (int)Unit.TemperatureUnit.C: return "degC";
                case (int)Unit.TemperatureUnit.F: return "degF";
                case (int)Unit.TemperatureUnit.K: return "degK";

                // Velocity
                case (int)Unit.VelocityUnit.mph: return "mph";
                case (int)Unit.VelocityUnit.mips: return "mips";

                // Any id not listed above, such as an integer cast from outside every enum,
                // throws.
                default:
                    throw new Exception("The enum value of this unit type is not supported.");
            }
        }

        /// <summary>
        /// Returns how many of the given unit make up one reference unit of its kind, the reference
        /// being the unit whose factor is 1. Pressure ids delegate to their Stress entries.
        /// TemperatureUnit ids have no case here, so they fall through to the throwing default.
        /// </summary>
        public static double GetConversionFactor(int enumId)
        {
            switch (enumId)
            {
                //Data
                case (int)Unit.DataUnit.B: return 1;
                case (int)Unit.DataUnit.kB: return 0.001;
                case (int)Unit.DataUnit.MB: return 1e-06;
                case (int)Unit.DataUnit.GB: return 1e-09;
                case (int)Unit.DataUnit.TB: return 1e-12;

                //Length
                case (int)Unit.LengthUnit.mm: return 1000;
                // Length uses m as its reference: 1 m is 1000 mm or 39.3700787 in, so dividing
                // those two factors gives about 0.03937 in per mm.
                case (int)Unit.LengthUnit.cm: return 100;
                case (int)Unit.LengthUnit.dm: return 10;
                case (int)Unit.LengthUnit.m: return 1;
                case (int)Unit.LengthUnit.km: return 0.001;
                case (int)Unit.LengthUnit.inch: return 39.3700787;
                case (int)Unit.LengthUnit.ft: return 3.2808399;
                case (int)Unit.LengthUnit.yd: return 1.093613298;
                case (int)Unit.LengthUnit.mi: return 0.0006213711922;

                //Force
                case (int)Unit.ForceUnit.N: return 1;
                case (int)Unit.ForceUnit.kN: return 0.001;
                case (int)Unit.ForceUnit.MN: return 1e-06;
                case (int)Unit.ForceUnit.kgf: return 0.10197;
                case (int)Unit.ForceUnit.MetricTonneForce: return 0.0001019716212978;
                case (int)Unit.ForceUnit.lbf: return 0.22481;
                case (int)Unit.ForceUnit.k: return 0.0002248;
                case (int)Unit.ForceUnit.ShortTonForce: return 0.0001124044715499;
                case (int)Unit.ForceUnit.LongTonForce: return 0.0001003611353125;

                //Moment
                case (int)Unit.MomentUnit.Nxm: return 1;
                case (int)Unit.MomentUnit.kNxm: return 0.001;
                case (int)Unit.MomentUnit.kgfxm: return 0.1019716213;
                case (int)Unit.MomentUnit.lbxft: return 0.737562149;
                case (int)Unit.MomentUnit.lbxin: return 8.85074576738;
                case (int)Unit.MomentUnit.kxft: return 0.0007375621;
                case (int)Unit.MomentUnit.kxin: return 0.00885074576738;

                //Area
                case (int)Unit.AreaUnit.mm2: return 1e+06;
                case (int)Unit.AreaUnit.m2: return 1;
                case (int)Unit.AreaUnit.in2: return 1550;
                case (int)Unit.AreaUnit.ft2: return 10.76;

                //Volume
                case (int)Unit.Length3Unit.mm3: return 1000;
                // Volume uses cm³ as its reference rather than m³, so 1 cm³ is 1000 mm³ and 1e-06
                // m³.
                case (int)Unit.Length3Unit.cm3: return 1;
                case (int)Unit.Length3Unit.m3: return 1e-06;
                case (int)Unit.Length3Unit.in3: return 0.06102432015888;
                case (int)Unit.Length3Unit.ft3: return 3.5315e-05;
                case (int)Unit.Length3Unit.yd3: return 1.30795e-06;

                //Energy
                case (int)Unit.EnergyUnit.J: return 1;
                case (int)Unit.EnergyUnit.btu: return 0.0009478169284846102;
                case (int)Unit.EnergyUnit.ftxlbf: return 0.737562;
                case (int)Unit.EnergyUnit.cal: return 0.23892008123;
                case (int)Unit.EnergyUnit.TonneOfTNT: return 2.390057361376673e-10;

                //Mass
                case (int)Unit.MassUnit.g: return 1000;
                case (int)Unit.MassUnit.kg: return 1;
                case (int)Unit.MassUnit.MetricTonne: return 0.001;
                case (int)Unit.MassUnit.lb: return 2.2046226218;
                case (int)Unit.MassUnit.slug: return 0.0685218;
                case (int)Unit.MassUnit.ton: return 0.0011023113109;
                case (int)Unit.MassUnit.LongTon: return 0.00098420652761;

                //Acceleration
                case (int)Unit.AccelerationUnit.m_s2: return 9.80665;
                // Acceleration uses g0 as its reference, so 1 g0 is 9.80665 m/s² and about 386.09
                // in/s².
                case (int)Unit.AccelerationUnit.cm_s2: return 980.665;
                case (int)Unit.AccelerationUnit.g0: return 1;
                case (int)Unit.AccelerationUnit.ft_s2: return 32.17404855643044;
                case (int)Unit.AccelerationUnit.in_s2: return 386.08858267716533;

                //Stress
                case (int)Unit.StressUnit.Pa: return 1e+06;
                // Stress uses MPa as its reference, and MN/m² and N/mm² also have factor 1; 1 MPa
                // is 1e+06 Pa and about 145.04 psi.
                case (int)Unit.StressUnit.hPa: return 10000;
                case (int)Unit.StressUnit.kPa: return 1000;
                case (int)Unit.StressUnit.MPa: return 1;
                case (int)Unit.StressUnit.GPa: return 0.001;
                case (int)Unit.StressUnit.N_m2: return 1e+06;
                case (int)Unit.StressUnit.kN_m2: return 1000;
                case (int)Unit.StressUnit.MN_m2: return 1;
                case (int)Unit.StressUnit.N_mm2: return 1;
                case (int)Unit.StressUnit.tonne_m2: return 101.9716212978;
                case (int)Unit.StressUnit.psi: return 145.0377377299;
                case (int)Unit.StressUnit.ksi: return 0.1450377377299;
                case (int)Unit.StressUnit.psf: return 20885.43423311;
                case (int)Unit.StressUnit.ton_sf: return 10.44271711657;

                // Angular
                case (int)Unit.AngularUnit.rad: return 1;
                // Degrees take their factor from Convert.RadiansToDegrees, because the radian is
                // the reference with factor 1.
                case (int)Unit.AngularUnit.deg: return Convert.RadiansToDegrees;

                //Density
                case (int)Unit.DensityUnit.kg_m3: return 1;
                case (int)Unit.DensityUnit.kg_cm3: return 1e-06;
                case (int)Unit.DensityUnit.g_cm3: return 0.001;
                case (int)Unit.DensityUnit.pci: return 3.61272920001e-05;
                case (int)Unit.DensityUnit.pcf: return 0.06242796057617;
                case (int)Unit.DensityUnit.lb_yd3: return 1.685554935556;

                //Length^4
                case (int)Unit.Length4Unit.mm4: return 1;
                case (int)Unit.Length4Unit.in4: return 2.40250961e-06;

                //Length^6
                case (int)Unit.Length6Unit.mm6: return 1;
                case (int)Unit.Length6Unit.in6: return 3.72389734e-09;

                //Coefficient of Thermal Expansion
                case (int)Unit.CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeKelvin: return 1;
                // Kelvin and Celsius degrees have the same size, so both have factor 1. A
                // coefficient of 1 per degree C equals 0.5556 per degree F.
                case (int)Unit.CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeCelsius: return 1;
                case (int)Unit.CoefficientOfThermalExpansionUnit.LengthPerLengthPerDegreeFahrenheit: return 0.5555555555556;

                //Force Per Length
                case (int)Unit.ForcePerLengthUnit.N_m: return 175.126834645;
                // Force per length uses lbf/in as its reference, so 1 lbf/in is 12 lbf/ft, 0.001
                // k/in and about 175.13 N/m.
                case (int)Unit.ForcePerLengthUnit.kN_m: return 0.175126834645;
                case (int)Unit.ForcePerLengthUnit.plf: return 12;
                case (int)Unit.ForcePerLengthUnit.klf: return 0.012;
                case (int)Unit.ForcePerLengthUnit.pli: return 1;
                case (int)Unit.ForcePerLengthUnit.kli: return 0.001;

                // Time
                case (int)Unit.TimeUnit.ms: return 1;
                // Time uses ms as its reference, so 1 ms is 0.001 s, and the larger units follow
                // the same pattern.
                case (int)Unit.TimeUnit.s: return 0.001;
                case (int)Unit.TimeUnit.min: return 1.6667e-05;
                case (int)Unit.TimeUnit.hr: return 2.77783333e-07;
                case (int)Unit.TimeUnit.d: return 1.1574305541667e-08;
                case (int)Unit.TimeUnit.yr: return 3.171042614155342e-11;

                //Pressure^2
                case (int)Unit.Stress2Unit.PaSquared: return 1;
                // Squared stress uses Pa² as its reference, unlike the MPa reference of Stress.
                // Each factor squares the per-Pa count, so kPa² is 0.001² = 1e-06.
                case (int)Unit.Stress2Unit.hPaSquared: return Math.Pow(0.01, 2);
                case (int)Unit.Stress2Unit.kPaSquared: return Math.Pow(0.001, 2);
                case (int)Unit.Stress2Unit.MPaSquared: return Math.Pow(1e-06, 2);
                case (int)Unit.Stress2Unit.GPaSquared: return Math.Pow(1e-09, 2);
                case (int)Unit.Stress2Unit.N_m2Squared: return 1;
                case (int)Unit.Stress2Unit.kN_m2Squared: return Math.Pow(0.001, 2);
                case (int)Unit.Stress2Unit.MN_m2Squared: return Math.Pow(1e-06, 2);
                case (int)Unit.Stress2Unit.N_mm2Squared: return Math.Pow(1e-06, 2);
                case (int)Unit.Stress2Unit.tonne_m2Squared: return Math.Pow(0.00010197162, 2);
                case (int)Unit.Stress2Unit.psiSquared: return Math.Pow(0.000145, 2);
                case (int)Unit.Stress2Unit.ksiSquared: return Math.Pow(1.45e-07, 2);
                case (int)Unit.Stress2Unit.psfSquared: return Math.Pow(0.02089, 2);
                case (int)Unit.Stress2Unit.ton_sfSquared: return Math.Pow(1.044e-05, 2);

                // Frequency
                case (int)Unit.FrequencyUnit.Hz: return 1;

                // Currency
                case (int)Unit.CurrencyUnit.USDollars: return 1;

                //Pressure
                case (int)Unit.PressureUnit.Pa: return GetConversionFactor((int)Unit.StressUnit.Pa);
                // Pressure again delegates to the Stress ids of the same name, which keeps the
                // factors of the two kinds identical.
                case (int)Unit.PressureUnit.hPa: return GetConversionFactor((int)Unit.StressUnit.hPa);
                case (int)Unit.PressureUnit.kPa: return GetConversionFactor((int)Unit.StressUnit.kPa);
                case (int)Unit.PressureUnit.MPa: return GetConversionFactor((int)Unit.StressUnit.MPa);
                case (int)Unit.PressureUnit.GPa: return GetConversionFactor((int)Unit.StressUnit.GPa);
                case (int)Unit.PressureUnit.N_m2: return GetConversionFactor((int)Unit.StressUnit.N_m2);
                case (int)Unit.PressureUnit.kN_m2: return GetConversionFactor((int)Unit.StressUnit.kN_m2);
                case (int)Unit.PressureUnit.MN_m2: return GetConversionFactor((int)Unit.StressUnit.MN_m2);
                case (int)Unit.PressureUnit.N_mm2: return GetConversionFactor((int)Unit.StressUnit.N_mm2);
                case (int)Unit.PressureUnit.tonne_m2: return GetConversionFactor((int)Unit.StressUnit.tonne_m2);
                case (int)Unit.PressureUnit.psi: return GetConversionFactor((int)Unit.StressUnit.psi);
                case (int)Unit.PressureUnit.ksi: return GetConversionFactor((int)Unit.StressUnit.ksi);
                case (int)Unit.PressureUnit.psf: return GetConversionFactor((int)Unit.StressUnit.psf);
                case (int)Unit.PressureUnit.ton_sf: return GetConversionFactor((int)Unit.StressUnit.ton_sf);

                // Velocity
                case (int)Unit.VelocityUnit.mph: return 1;
                // Velocity uses mph as its reference, with 17600 mips per mph.
                case (int)Unit.VelocityUnit.mips: return 17600;

                default:
                    throw new Exception("The enum value of this unit type is not supported.");
            }
        }

        /// <summary>
        /// Enum values are the ids stored in _UnitType and written to JSON, so renumbering a member
        /// changes the meaning of saved data. DataUnit starts at the implicit 0, and every other
        /// enum begins at its own multiple of 100.
        /// </summary>
        public enum DataUnit
        {
            B,
            kB,
            MB,
            GB,
            TB
        }
        public enum LengthUnit
        {
            mm = 100,
            cm,
            dm,
            m,
            km,
            inch,
            ft,
            yd,
            mi
        }
        public enum ForceUnit
        {
            N = 200,
            kN,
            MN,
            kgf,
            MetricTonneForce,
            lbf,
            k,
            ShortTonForce,
            LongTonForce
        }
        public enum MomentUnit
        {
            Nxm = 300,
            kNxm,
            kgfxm,
            lbxft,
            lbxin,
            kxft,
            kxin
        }
        public enum AreaUnit
        {
            mm2 = 400,
            m2,
            in2,
            ft2
        }
        public enum Length3Unit
        {
            mm3 = 500,
            cm3,
            m3,
            in3,
            ft3,
            yd3
        }
        public enum EnergyUnit
        {
            J = 600,
            btu,
            ftxlbf,
            cal,
            TonneOfTNT
        }
        public enum MassUnit
        {
            g = 700,
            kg,
            MetricTonne,
            lb,
            slug,
            ton,
            LongTon
        }
        public enum AccelerationUnit
        {
            m_s2 = 900,
            cm_s2,
            g0,
            ft_s2,
            in_s2
        }
        public enum StressUnit
        {
            Pa = 1000,
            hPa,
            kPa,
            MPa,
            GPa,
            N_m2,
            kN_m2,
            MN_m2,
            N_mm2,
            tonne_m2,
            psi,
            ksi,
            psf,
            ton_sf
        }
        /// <summary>
        /// Mirrors StressUnit name for name, starting from 3000. GetSymbol and GetConversionFactor
        /// map each Pressure member to its Stress twin, so a member added to one enum needs a
        /// matching case for the other.
        /// </summary>
        public enum PressureUnit
        {
            Pa = 3000,
            hPa,
            kPa,
            MPa,
            GPa,
            N_m2,
            kN_m2,
            MN_m2,
            N_mm2,
            tonne_m2,
            psi,
            ksi,
            psf,
            ton_sf
        }
        /// <summary>
        /// Names follow StressUnit with a Squared suffix, numbered from 1800.
        /// </summary>
        public enum Stress2Unit
        {
            PaSquared = 1800,
            hPaSquared,
            kPaSquared,
            MPaSquared,
            GPaSquared,
            N_m2Squared,
            kN_m2Squared,
            MN_m2Squared,
            N_mm2Squared,
            tonne_m2Squared,
            psiSquared,
            ksiSquared,
            psfSquared,
            ton_sfSquared
        }
        public enum DensityUnit
        {
            kg_m3 = 1200,
            kg_cm3,
            g_cm3,
            pci,
            pcf,
            lb_yd3
        }
        public enum Length4Unit
        {
            mm4 = 1300,
            in4
        }
        public enum Length6Unit
        {
            mm6 = 1400,
            in6
        }
        public enum CoefficientOfThermalExpansionUnit
        {
            LengthPerLengthPerDegreeKelvin = 1500,
            LengthPerLengthPerDegreeCelsius,
            LengthPerLengthPerDegreeFahrenheit
        }
        public enum ForcePerLengthUnit
        {
            N_m = 1600,
            kN_m,
            plf,
            klf,
            pli,
            kli
        }
        public enum TimeUnit
        {
            ms = 1700,
            s,
            min,
            hr,
            d,
            yr
        }
        public enum AngularUnit
        {
            rad = 1100,
            deg
        }
        /// <summary>
        /// Ids run from 800 to 802, and F (801) is the Temperature class default.
        /// </summary>
        public enum TemperatureUnit
        {
            C = 800,
            F,
            K
        }
        public enum VelocityUnit
        {
            mph = 3100,
            mips
        }
        public enum FrequencyUnit
        {
            Hz = 1900
        }
        public enum CurrencyUnit
        {
            USDollars = 2000
        }
    }

}

/*
 * Defines typed physical quantities: length and its third, fourth and sixth powers, mass, moment,
 * pressure and stress. Each one wraps a double and an integer unit id, and storage is handed to
 * the Unit base. Each type reads its value in another unit through As. As returns the stored
 * number unchanged when the requested unit matches the stored id; otherwise it passes the number
 * to Convert.Universal. Same-kind arithmetic (+, -, scaling) reads operands through
 * AsDefaultUnitType and builds the result in the type's DefaultUnit, so a caller's chosen unit is
 * not carried into results. Cross-kind operators first convert each operand to a fixed set of
 * compatible units, such as inches with psi or feet with psf, and tag the result with the matching
 * derived unit.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.KernelUnits
{
    #region lengthdefinitions

    /// <summary>
    /// A length quantity whose results are kept in inches. Its product and quotient operators lead
    /// to Area, Length3, Length4, Pressure, ForcePerLength and Force.
    /// </summary>
    public class Length : Unit
    {
        /// <summary>
        /// The unit of every result from +, -, scaling, Clone, Zero and the Max/Min seeds. Because
        /// it is a const, it can also be used inside operators without an instance.
        /// </summary>
        public const LengthUnit DefaultUnit = LengthUnit.inch;

        /// <summary>
        /// Hands both the caller's unit id and the default unit id to the base as plain integers,
        /// since the base keeps units as ints rather than per-kind enums.
        /// </summary>
        public Length(double value, LengthUnit unitType = LengthUnit.inch)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        /// <summary>
        /// Converts the value into the requested unit before formatting, so the number and the
        /// symbol after the space always belong to the same unit.
        /// </summary>
        public String ToString(LengthUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// When the requested unit equals the stored unit id, the stored number is returned as is,
        /// which avoids a conversion round trip. Otherwise Convert.Universal receives the value,
        /// the source id and the target id.
        /// </summary>
        public double As(LengthUnit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// The copy is always built in inches, so a Length made in feet clones to an equal length
        /// stated in inches, not in feet.
        /// </summary>
        public Length Clone()
        {
            LengthUnit unitType = DefaultUnit;
            return new Length(As(unitType), unitType);
        }

        /// <summary>
        /// Scaling does not keep L's unit; the product is built in inches.
        /// </summary>
        public static Length operator *(Length L, double scalar)
        {
            return new Length(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        /// <summary>
        /// Mirrors the operator above so the scalar may stand on either side of the multiplication.
        /// </summary>
        public static Length operator *(double scalar, Length L)
        {
            return new Length(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        /// <summary>
        /// This is plain double division of the inch value, with no check on the scalar.
        /// </summary>
        public static Length operator /(Length L, double scalar)
        {
            return new Length(L.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// Converts the area to in² and the length to inches, so the quotient is in inches. For
        /// example, 12 in² / 3 in gives 4 in.
        /// </summary>
        public static Length operator /(Area A, Length L)
        {
            return new Length(A.As(AreaUnit.in2) / L.As(DefaultUnit), DefaultUnit);
        }

        /// <summary>
        /// in² times in gives a Length3 in in³. For example, 6 in² over 2 in gives 12 in³.
        /// </summary>
        public static Length3 operator *(Length L, Area A)
        {
            return new Length3(A.As(AreaUnit.in2) * L.As(DefaultUnit), Length3.DefaultUnit);
        }

        /// <summary>
        /// Inches times pci gives psi. For example, 120 in of material at 0.1 pci gives 12 psi.
        /// </summary>
        public static Pressure operator *(Length L, Density p)
        {
            return new Pressure(L.As(DefaultUnit) * p.As(DensityUnit.pci), PressureUnit.psi);
        }

        /// <summary>
        /// in times in³ gives in⁴; Length3 * Length gives the same value, so operand order does not
        /// matter.
        /// </summary>
        public static Length4 operator *(Length L, Length3 L3)
        {
            return new Length4(L.As(DefaultUnit) * L3.As(Length3.DefaultUnit), Length4.DefaultUnit);
        }

        /// <summary>
        /// in times psi gives pli. For example, 500 psi acting over 2 in gives 1000 pli.
        /// </summary>
        public static ForcePerLength operator *(Length L, Stress f)
        {
            return new ForcePerLength(L.As(DefaultUnit) * f.As(StressUnit.psi), ForcePerLengthUnit.pli);
        }

        /// <summary>
        /// Unlike Pressure * Length, which works in inches and psi and returns pli, this order
        /// works in feet and psf and returns plf. For example, 10 ft at 50 psf gives 500 plf.
        /// </summary>
        public static ForcePerLength operator *(Length L, Pressure q)
        {
            return new ForcePerLength(L.As(LengthUnit.ft) * q.As(Pressure.PressureUnit.psf), ForcePerLengthUnit.plf);
        }

        /// <summary>
        /// plf times ft gives lbf. For example, 200 plf over 12 ft gives 2400 lbf.
        /// </summary>
        public static Force operator *(Length L, ForcePerLength q)
        {
            return new Force(q.As(ForcePerLengthUnit.plf) * L.As(LengthUnit.ft), ForceUnit.lbf);
        }

        /// <summary>
        /// Both lengths are read in inches, so the result is in²; 3 in by 4 in gives 12 in².
        /// </summary>
        public static Area operator *(Length L1, Length L2)
        {
            return new Area(L1.As(DefaultUnit) * L2.As(DefaultUnit), AreaUnit.in2);
        }

        /// <summary>
        /// Operands may hold different units, because both are read in inches before adding.
        /// </summary>
        public static Length operator +(Length L1, Length L2)
        {
            return new Length(L1.AsDefaultUnitType + L2.AsDefaultUnitType, DefaultUnit);
        }

        /// <summary>
        /// A negative result is kept as is; nothing clamps it at zero.
        /// </summary>
        public static Length operator -(Length L1, Length L2)
        {
            return new Length(L1.AsDefaultUnitType - L2.AsDefaultUnitType, DefaultUnit);
        }

        /// <summary>
        /// Math.Pow is applied to the inch value, so 3 in gives 9 in².
        /// </summary>
        public static Area Pow2(Length L)
        {
            return new Area(Math.Pow(L.As(DefaultUnit), 2), AreaUnit.in2);
        }

        /// <summary>
        /// Cube of the inch value; 2 in gives 8 in³.
        /// </summary>
        public static Length3 Pow3(Length L)
        {
            return new Length3(Math.Pow(L.As(DefaultUnit), 3), Length3.DefaultUnit);
        }

        /// <summary>
        /// Fourth power of the inch value; 2 in gives 16 in⁴.
        /// </summary>
        public static Length4 Pow4(Length L)
        {
            return new Length4(Math.Pow(L.As(DefaultUnit), 4), Length4.DefaultUnit);
        }

        /// <summary>
        /// Sixth power of the inch value; 2 in gives 64 in⁶.
        /// </summary>
        public static Length6 Pow6(Length L)
        {
            return new Length6(Math.Pow(L.As(DefaultUnit), 6), Length6.DefaultUnit);
        }

        /// <summary>
        /// Change in length divided by the original length, all in inches. With Lo 100 in and L
        /// 100.2 in it gives 0.002; a shorter L gives a negative value; a zero Lo makes the divisor
        /// zero.
        /// </summary>
        public static Double NormalStrain(Length Lo, Length L)
        {
            return (L.As(DefaultUnit) - Lo.As(DefaultUnit)) / Lo.As(DefaultUnit);
        }

        #region max, min, avg
        /// <summary>
        /// Builds a new instance on every read. Min(list) uses it as its starting value.
        /// </summary>
        public static Length MaxValue { get { return new Length(Double.MaxValue, DefaultUnit); } }

        /// <summary>
        /// Double.MinValue is the most negative finite double, so any finite element beats it in
        /// Max(list).
        /// </summary>
        public static Length MinValue { get { return new Length(Double.MinValue, DefaultUnit); } }

        /// <summary>
        /// The result is one of the two passed instances, not a copy. When the values are equal, u2
        /// is returned.
        /// </summary>
        public static Length Max(Length u1, Length u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// Compares the inch values in one pass. Because the test is strict, the first of several
        /// equal maxima is the one returned. An empty list returns the MinValue seed, not an
        /// element.
        /// </summary>
        public static Length Max(List<Length> list)
        {
            Length max = Length.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        /// <summary>
        /// Returns one of the passed instances. When the values are equal, u2 is returned.
        /// </summary>
        public static Length Min(Length u1, Length u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// Same scan as Max(list) with the comparison reversed. An empty list returns the MaxValue
        /// seed, a Length at Double.MaxValue inches.
        /// </summary>
        public static Length Min(List<Length> list)
        {
            Length min = Length.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        /// <summary>
        /// Sums in inches and then halves. For example, 3 in and 5 in give 4 in.
        /// </summary>
        public static Length Avg(Length u1, Length u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// Sums with + and then divides by Count. An empty list leaves the divisor at zero.
        /// </summary>
        public static Length Avg(List<Length> list)
        {
            Length avg = Length.Zero;
            for (int i = 0; i < list.Count; i++)
            {
                // Each += builds a new Length through operator +, so the running sum stays in
                // inches.
                avg += list[i];
            }
            return avg / list.Count;
        }
        #endregion

        /// <summary>
        /// A new zero-inch instance on every read, used as the seed of Avg(list).
        /// </summary>
        public static Length Zero { get { return new Length(0.0, DefaultUnit); } }
    }

    #endregion

    #region length3

    /// <summary>
    /// A length-cubed quantity kept in in³. It can be divided by Length to give Area, and
    /// multiplied into Length4, Moment and Force.
    /// </summary>
    public class Length3 : Unit
    {
        /// <summary>
        /// Other types also use this constant as the target unit when they produce in³, for example
        /// Length * Area and Moment / Stress.
        /// </summary>
        public const Length3Unit DefaultUnit = Length3Unit.in3;

        public Length3(double value, Length3Unit unitType = Length3Unit.in3)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        /// <summary>
        /// Formats the value converted to the given unit, then the symbol found from the unit's
        /// integer id.
        /// </summary>
        public String ToString(Length3Unit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// Returns the stored number directly when the unit ids match; otherwise it calls
        /// Convert.Universal.
        /// </summary>
        public double As(Length3Unit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// The copy is expressed in in³, whatever unit the original was built with.
        /// </summary>
        public Length3 Clone()
        {
            Length3Unit unitType = DefaultUnit;
            return new Length3(As(unitType), unitType);
        }

        /// <summary>
        /// The result is built in in³, not in the operand's own unit.
        /// </summary>
        public static Length3 operator *(Length3 L, double scalar)
        {
            return new Length3(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Length3 operator *(double scalar, Length3 L)
        {
            return new Length3(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Length3 operator /(Length3 L, double scalar)
        {
            return new Length3(L.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// in³ divided by in gives in². For example, 24 in³ / 4 in gives 6 in².
        /// </summary>
        public static Area operator /(Length3 L3, Length L)
        {
            return new Area(L3.As(Length3.DefaultUnit) / L.As(Length.DefaultUnit), AreaUnit.in2);
        }

        /// <summary>
        /// Gives the same in⁴ value as Length * Length3.
        /// </summary>
        public static Length4 operator *(Length3 L3, Length L)
        {
            return new Length4(L.As(Length.DefaultUnit) * L3.As(Length3.DefaultUnit), Length4.DefaultUnit);
        }

        /// <summary>
        /// psi times in³ gives lb·in, not Moment's default kip·ft. For example, 30 in³ at 1000 psi
        /// gives 30000 lb·in.
        /// </summary>
        public static Moment operator *(Length3 L3, Stress f)
        {
            return new Moment(f.As(StressUnit.psi) * L3.As(Length3.DefaultUnit), MomentUnit.lbxin);
        }

        /// <summary>
        /// pci times in³ gives lbf. For example, 100 in³ at 0.1 pci gives 10 lbf.
        /// </summary>
        public static Force operator *(Length3 L3, Density p)
        {
            return new Force(p.As(DensityUnit.pci) * L3.As(Length3.DefaultUnit), ForceUnit.lbf);
        }

        /// <summary>
        /// Both operands are read in in³ before adding, so mixed units combine correctly.
        /// </summary>
        public static Length3 operator +(Length3 L1, Length3 L2)
        {
            return new Length3(L1.AsDefaultUnitType + L2.AsDefaultUnitType, DefaultUnit);
        }

        public static Length3 operator -(Length3 L1, Length3 L2)
        {
            return new Length3(L1.AsDefaultUnitType - L2.AsDefaultUnitType, DefaultUnit);
        }

        #region max, min, avg
        /// <summary>
        /// Builds a new instance on every read; it seeds Min(list).
        /// </summary>
        public static Length3 MaxValue { get { return new Length3(Double.MaxValue, DefaultUnit); } }

        public static Length3 MinValue { get { return new Length3(Double.MinValue, DefaultUnit); } }

        public static Length3 Max(Length3 u1, Length3 u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// Same rules as Length.Max(list): the first of equal maxima wins, and an empty list
        /// returns the MinValue seed.
        /// </summary>
        public static Length3 Max(List<Length3> list)
        {
            Length3 max = Length3.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        public static Length3 Min(Length3 u1, Length3 u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// An empty list returns the MaxValue seed; otherwise the first smallest element is
        /// returned.
        /// </summary>
        public static Length3 Min(List<Length3> list)
        {
            Length3 min = Length3.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        public static Length3 Avg(Length3 u1, Length3 u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// The seed is built inline because Length3 has no Zero property. An empty list leaves the
        /// divisor at zero.
        /// </summary>
        public static Length3 Avg(List<Length3> list)
        {
            Length3 avg = new Length3(0.0, DefaultUnit);
            for (int i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg / list.Count;
        }
        #endregion
    }

    #endregion

    #region length4

    /// <summary>
    /// A fourth-power length quantity kept in in⁴. It divides into Area or Length3 and multiplies
    /// by Area into Length6.
    /// </summary>
    public class Length4 : Unit
    {
        public const Length4Unit DefaultUnit = Length4Unit.in4;

        public Length4(double value, Length4Unit unitType = Length4Unit.in4)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        public String ToString(Length4Unit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// Returns the stored number directly when the ids match; otherwise it calls
        /// Convert.Universal.
        /// </summary>
        public double As(Length4Unit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// The copy is always stated in in⁴.
        /// </summary>
        public Length4 Clone()
        {
            Length4Unit unitType = DefaultUnit;
            return new Length4(As(unitType), unitType);
        }

        public static Length4 operator *(Length4 L, double scalar)
        {
            return new Length4(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Length4 operator *(double scalar, Length4 L)
        {
            return new Length4(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Length4 operator /(Length4 L, double scalar)
        {
            return new Length4(L.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// in⁴ divided by in² gives in². For example, 100 in⁴ / 25 in² gives 4 in².
        /// </summary>
        public static Area operator /(Length4 L4, Area A)
        {
            return new Area(L4.As(Length4.DefaultUnit) / A.As(AreaUnit.in2), AreaUnit.in2);
        }

        /// <summary>
        /// in⁴ divided by in gives in³. For example, 64 in⁴ / 4 in gives 16 in³.
        /// </summary>
        public static Length3 operator /(Length4 L4, Length L)
        {
            return new Length3(L4.As(Length4.DefaultUnit) / L.As(Length.DefaultUnit), Length3.DefaultUnit);
        }

        /// <summary>
        /// in⁴ times in² gives in⁶. For example, 10 in⁴ times 3 in² gives 30 in⁶.
        /// </summary>
        public static Length6 operator *(Length4 L4, Area A)
        {
            return new Length6(L4.As(Length4.DefaultUnit) * A.As(AreaUnit.in2), Length6.DefaultUnit);
        }

        public static Length4 operator +(Length4 L1, Length4 L2)
        {
            return new Length4(L1.AsDefaultUnitType + L2.AsDefaultUnitType, DefaultUnit);
        }

        public static Length4 operator -(Length4 L1, Length4 L2)
        {
            return new Length4(L1.AsDefaultUnitType - L2.AsDefaultUnitType, DefaultUnit);
        }

        #region max, min, avg
        public static Length4 MaxValue { get { return new Length4(Double.MaxValue, DefaultUnit); } }

        public static Length4 MinValue { get { return new Length4(Double.MinValue, DefaultUnit); } }

        public static Length4 Max(Length4 u1, Length4 u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal maxima wins; an empty list returns the MinValue seed.
        /// </summary>
        public static Length4 Max(List<Length4> list)
        {
            Length4 max = Length4.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        public static Length4 Min(Length4 u1, Length4 u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal minima wins; an empty list returns the MaxValue seed.
        /// </summary>
        public static Length4 Min(List<Length4> list)
        {
            Length4 min = Length4.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        public static Length4 Avg(Length4 u1, Length4 u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// Sums in in⁴ and divides by Count; an empty list leaves the divisor at zero.
        /// </summary>
        public static Length4 Avg(List<Length4> list)
        {
            Length4 avg = new Length4(0.0, DefaultUnit);
            for (int i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg / list.Count;
        }
        #endregion
    }

    #endregion

    #region length6

    /// <summary>
    /// A sixth-power length quantity kept in in⁶. It has only scaling, +, - and conversion, with no
    /// Clone or list helpers.
    /// </summary>
    public class Length6 : Unit
    {
        public const Length6Unit DefaultUnit = Length6Unit.in6;

        public Length6(double value, Length6Unit unitType = Length6Unit.in6)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        public String ToString(Length6Unit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// Returns the stored number directly when the unit ids match; otherwise it calls
        /// Convert.Universal.
        /// </summary>
        public double As(Length6Unit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        public static Length6 operator *(Length6 L, double scalar)
        {
            return new Length6(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Length6 operator *(double scalar, Length6 L)
        {
            return new Length6(L.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Length6 operator /(Length6 L, double scalar)
        {
            return new Length6(L.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// Both operands are read in in⁶, so the sum is in in⁶ whatever units they were built with.
        /// </summary>
        public static Length6 operator +(Length6 L1, Length6 L2)
        {
            return new Length6(L1.AsDefaultUnitType + L2.AsDefaultUnitType, DefaultUnit);
        }

        public static Length6 operator -(Length6 L1, Length6 L2)
        {
            return new Length6(L1.AsDefaultUnitType - L2.AsDefaultUnitType, DefaultUnit);
        }
    }

    #endregion

    #region mass

    /// <summary>
    /// A mass quantity kept in lb. Its only cross-kind operator gives Force.
    /// </summary>
    public class Mass : Unit
    {
        public const MassUnit DefaultUnit = MassUnit.lb;

        public Mass(double value, MassUnit unitType = MassUnit.lb)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        public String ToString(MassUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        public double As(MassUnit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// Converts the mass to kg and the acceleration to m/s², so the product is in newtons. For
        /// example, 2 kg at 9.81 m/s² gives 19.62 N.
        /// </summary>
        public static Force operator *(Mass m, Acceleration a)
        {
            return new Force(m.As(MassUnit.kg) * a.As(AccelerationUnit.m_s2), ForceUnit.N);
        }

        /// <summary>
        /// Scaling builds the result in lb, not in the operand's unit.
        /// </summary>
        public static Mass operator *(Mass m, double scalar)
        {
            return new Mass(m.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Mass operator *(double scalar, Mass m)
        {
            return new Mass(m.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Mass operator /(Mass m, double scalar)
        {
            return new Mass(m.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// Both masses are read in lb before adding.
        /// </summary>
        public static Mass operator +(Mass m1, Mass m2)
        {
            return new Mass(m1.AsDefaultUnitType + m2.AsDefaultUnitType, DefaultUnit);
        }

        public static Mass operator -(Mass m1, Mass m2)
        {
            return new Mass(m1.AsDefaultUnitType - m2.AsDefaultUnitType, DefaultUnit);
        }

        #region max, min, avg
        public static Mass MaxValue { get { return new Mass(Double.MaxValue, DefaultUnit); } }

        public static Mass MinValue { get { return new Mass(Double.MinValue, DefaultUnit); } }

        public static Mass Max(Mass u1, Mass u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal maxima wins; an empty list returns the MinValue seed.
        /// </summary>
        public static Mass Max(List<Mass> list)
        {
            Mass max = Mass.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        public static Mass Min(Mass u1, Mass u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal minima wins; an empty list returns the MaxValue seed.
        /// </summary>
        public static Mass Min(List<Mass> list)
        {
            Mass min = Mass.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        public static Mass Avg(Mass u1, Mass u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// The seed is built inline in lb. An empty list leaves the divisor at zero.
        /// </summary>
        public static Mass Avg(List<Mass> list)
        {
            Mass avg = new Mass(0.0, DefaultUnit);
            for (int i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg / list.Count;
        }
        #endregion
    }

    #endregion

    #region moment

    /// <summary>
    /// A moment quantity whose default is kip·ft, while its cross-kind quotients all read the
    /// moment in lb·in so they can pair with inches and psi.
    /// </summary>
    public class Moment : Unit
    {
        /// <summary>
        /// The unit of +, -, scaling, Abs and list helper results. Products that produce a Moment
        /// elsewhere, such as Stress * Length3, tag their result with lb·in instead.
        /// </summary>
        public const MomentUnit DefaultUnit = MomentUnit.kxft;

        public Moment(double value, MomentUnit unitType = MomentUnit.kxft)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        public String ToString(MomentUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// Returns the stored number directly when the unit ids match; otherwise it calls
        /// Convert.Universal.
        /// </summary>
        public double As(MomentUnit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        public static Moment operator *(Moment M, double scalar)
        {
            return new Moment(M.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Moment operator *(double scalar, Moment M)
        {
            return new Moment(M.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Moment operator /(Moment M, double scalar)
        {
            return new Moment(M.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// lb·in divided by psi gives in³. For example, 60000 lb·in at 2000 psi gives 30 in³.
        /// </summary>
        public static Length3 operator /(Moment M, Stress f)
        {
            return new Length3(M.As(MomentUnit.lbxin) / f.As(StressUnit.psi), Length3.DefaultUnit);
        }

        /// <summary>
        /// lb·in divided by in gives lbf. For example, 60000 lb·in over 12 in gives 5000 lbf.
        /// </summary>
        public static Force operator /(Moment M, Length L)
        {
            return new Force(M.As(MomentUnit.lbxin) / L.As(Length.DefaultUnit), ForceUnit.lbf);
        }

        /// <summary>
        /// lb·in divided by in³ gives psi. For example, 60000 lb·in over 30 in³ gives 2000 psi.
        /// </summary>
        public static Stress operator /(Moment M, Length3 L3)
        {
            return new Stress(M.As(MomentUnit.lbxin) / L3.As(Length3.DefaultUnit), StressUnit.psi);
        }

        /// <summary>
        /// lb·in divided by in² gives pli. For example, 6000 lb·in over 12 in² gives 500 pli.
        /// </summary>
        public static ForcePerLength operator /(Moment M, Area A)
        {
            return new ForcePerLength(M.As(MomentUnit.lbxin) / A.As(AreaUnit.in2), ForcePerLengthUnit.pli);
        }

        /// <summary>
        /// lb·in divided by pli gives in². For example, 6000 lb·in over 500 pli gives 12 in².
        /// </summary>
        public static Area operator /(Moment M, ForcePerLength w)
        {
            return new Area(M.As(MomentUnit.lbxin) / w.As(ForcePerLengthUnit.pli), AreaUnit.in2);
        }

        /// <summary>
        /// Both moments are read in the default unit before adding, so lb·in and kip·ft inputs
        /// combine.
        /// </summary>
        public static Moment operator +(Moment M1, Moment M2)
        {
            return new Moment(M1.AsDefaultUnitType + M2.AsDefaultUnitType, DefaultUnit);
        }

        public static Moment operator -(Moment M1, Moment M2)
        {
            return new Moment(M1.AsDefaultUnitType - M2.AsDefaultUnitType, DefaultUnit);
        }

        #region max, min, avg
        public static Moment MaxValue { get { return new Moment(Double.MaxValue, DefaultUnit); } }

        public static Moment MinValue { get { return new Moment(Double.MinValue, DefaultUnit); } }

        public static Moment Max(Moment u1, Moment u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal maxima wins; an empty list returns the MinValue seed.
        /// </summary>
        public static Moment Max(List<Moment> list)
        {
            Moment max = Moment.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        public static Moment Min(Moment u1, Moment u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal minima wins; an empty list returns the MaxValue seed.
        /// </summary>
        public static Moment Min(List<Moment> list)
        {
            Moment min = Moment.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        public static Moment Avg(Moment u1, Moment u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// The seed is built inline. An empty list leaves the divisor at zero.
        /// </summary>
        public static Moment Avg(List<Moment> list)
        {
            Moment avg = new Moment(0.0, DefaultUnit);
            for (int i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg / list.Count;
        }

        /// <summary>
        /// Takes the absolute value of the default-unit number, so the result is a new Moment in
        /// the default unit, never the passed instance.
        /// </summary>
        public static Moment Abs(Moment u1)
        {
            return new Moment(Math.Abs(u1.AsDefaultUnitType), DefaultUnit);
        }
        #endregion
    }

    #endregion

    #region pressure

    /// <summary>
    /// A pressure quantity kept in psf. Its cross-kind operators convert to psi so they pair with
    /// inch-based types.
    /// </summary>
    public class Pressure : Unit
    {
        public const PressureUnit DefaultUnit = PressureUnit.psf;

        public Pressure(double value, PressureUnit unitType = PressureUnit.psf)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        public String ToString(PressureUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// Returns the stored number directly when the unit ids match; otherwise it calls
        /// Convert.Universal.
        /// </summary>
        public double As(PressureUnit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        public static Pressure operator *(Pressure P, double scalar)
        {
            return new Pressure(P.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Pressure operator *(double scalar, Pressure P)
        {
            return new Pressure(P.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Pressure operator /(Pressure P, double scalar)
        {
            return new Pressure(P.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// Works in psi and inches and returns pli, while Length * Pressure works in psf and feet
        /// and returns plf. For example, 2 psi over 10 in gives 20 pli.
        /// </summary>
        public static ForcePerLength operator *(Pressure q, Length L)
        {
            return new ForcePerLength(L.As(Length.DefaultUnit) * q.As(PressureUnit.psi), ForcePerLengthUnit.pli);
        }

        /// <summary>
        /// psi times in² gives lbf. For example, 5 psi over 20 in² gives 100 lbf.
        /// </summary>
        public static Force operator *(Pressure q, Area A)
        {
            return new Force(q.As(PressureUnit.psi) * A.As(AreaUnit.in2), ForceUnit.lbf);
        }

        /// <summary>
        /// psi times in³ gives lb·in, the same formula as Stress * Length3.
        /// </summary>
        public static Moment operator *(Pressure q, Length3 L3)
        {
            return new Moment(q.As(PressureUnit.psi) * L3.As(Length3.DefaultUnit), MomentUnit.lbxin);
        }

        /// <summary>
        /// psi divided by in gives pci. For example, 12 psi over 120 in gives 0.1 pci.
        /// </summary>
        public static Density operator /(Pressure q, Length L)
        {
            return new Density(q.As(PressureUnit.psi) / L.As(Length.DefaultUnit), DensityUnit.pci);
        }

        /// <summary>
        /// Both pressures are read in psf before adding.
        /// </summary>
        public static Pressure operator +(Pressure P1, Pressure P2)
        {
            return new Pressure(P1.AsDefaultUnitType + P2.AsDefaultUnitType, DefaultUnit);
        }

        public static Pressure operator -(Pressure P1, Pressure P2)
        {
            return new Pressure(P1.AsDefaultUnitType - P2.AsDefaultUnitType, DefaultUnit);
        }

        #region max, min, avg
        public static Pressure MaxValue { get { return new Pressure(Double.MaxValue, DefaultUnit); } }

        public static Pressure MinValue { get { return new Pressure(Double.MinValue, DefaultUnit); } }

        public static Pressure Max(Pressure u1, Pressure u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal maxima wins; an empty list returns the MinValue seed.
        /// </summary>
        public static Pressure Max(List<Pressure> list)
        {
            Pressure max = Pressure.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        public static Pressure Min(Pressure u1, Pressure u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal minima wins; an empty list returns the MaxValue seed.
        /// </summary>
        public static Pressure Min(List<Pressure> list)
        {
            Pressure min = Pressure.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        public static Pressure Avg(Pressure u1, Pressure u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// Sums in psf and divides by Count. An empty list leaves the divisor at zero.
        /// </summary>
        public static Pressure Avg(List<Pressure> list)
        {
            Pressure avg = new Pressure(0.0, DefaultUnit);
            for (int i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg / list.Count;
        }
        #endregion
    }

    #endregion

    #region stress

    /// <summary>
    /// A stress quantity kept in ksi, while every cross-kind operator reads it in psi, including
    /// the squared forms that return Stress2.
    /// </summary>
    public class Stress : Unit
    {
        public const StressUnit DefaultUnit = StressUnit.ksi;

        public Stress(double value, StressUnit unitType = StressUnit.ksi)
            : base(value, (int)unitType, (int)DefaultUnit) { }

        public String ToString(StressUnit unitType)
        {
            return String.Format("{0} {1}", As(unitType), Unit.GetSymbol((int)unitType));
        }

        /// <summary>
        /// Returns the stored number directly when the unit ids match; otherwise it calls
        /// Convert.Universal.
        /// </summary>
        public double As(StressUnit unitType)
        {
            if ((int)unitType == _UnitType)
                return _Value;
            else
                return Convert.Universal(_Value, _UnitType, (int)unitType);
        }

        /// <summary>
        /// Unlike the other Clone methods, which use DefaultUnit, this one builds the copy in psi
        /// instead of the ksi default.
        /// </summary>
        public Stress Clone()
        {
            StressUnit unitType = StressUnit.psi;
            return new Stress(As(unitType), unitType);
        }

        /// <summary>
        /// Scaling builds the result in ksi.
        /// </summary>
        public static Stress operator *(Stress f, double scalar)
        {
            return new Stress(f.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Stress operator *(double scalar, Stress f)
        {
            return new Stress(f.AsDefaultUnitType * scalar, DefaultUnit);
        }

        public static Stress operator /(Stress f, double scalar)
        {
            return new Stress(f.AsDefaultUnitType / scalar, DefaultUnit);
        }

        /// <summary>
        /// The same formula as Length * Stress: in times psi gives pli.
        /// </summary>
        public static ForcePerLength operator *(Stress f, Length L)
        {
            return new ForcePerLength(L.As(Length.DefaultUnit) * f.As(Stress.StressUnit.psi), ForcePerLengthUnit.pli);
        }

        /// <summary>
        /// psi times in² gives lbf. For example, 36000 psi on 2 in² gives 72000 lbf.
        /// </summary>
        public static Force operator *(Stress stress, Area A)
        {
            return new Force(stress.As(Stress.StressUnit.psi) * A.As(AreaUnit.in2), Force.ForceUnit.lbf);
        }

        /// <summary>
        /// psi times in³ gives lb·in, not the kip·ft default of Moment.
        /// </summary>
        public static Moment operator *(Stress f, Length3 L3)
        {
            return new Moment(f.As(StressUnit.psi) * L3.As(Length3.DefaultUnit), MomentUnit.lbxin);
        }

        /// <summary>
        /// psi divided by in gives pci, the same formula as Pressure / Length.
        /// </summary>
        public static Density operator /(Stress f, Length L)
        {
            return new Density(f.As(StressUnit.psi) / L.As(Length.DefaultUnit), DensityUnit.pci);
        }

        /// <summary>
        /// Both stresses are read in psi, so the product is in psi². For example, 300 psi times 300
        /// psi gives 90000 psi².
        /// </summary>
        public static Stress2 operator *(Stress stress1, Stress stress2)
        {
            return new Stress2(stress1.As(Stress.StressUnit.psi) * stress2.As(Stress.StressUnit.psi),
                Stress2Unit.psiSquared);
        }

        /// <summary>
        /// Both stresses are read in ksi before adding.
        /// </summary>
        public static Stress operator +(Stress f1, Stress f2)
        {
            return new Stress(f1.AsDefaultUnitType + f2.AsDefaultUnitType, DefaultUnit);
        }

        public static Stress operator -(Stress f1, Stress f2)
        {
            return new Stress(f1.AsDefaultUnitType - f2.AsDefaultUnitType, DefaultUnit);
        }

        #region max, min, avg
        public static Stress MaxValue { get { return new Stress(Double.MaxValue, DefaultUnit); } }

        public static Stress MinValue { get { return new Stress(Double.MinValue, DefaultUnit); } }

        /// <summary>
        /// Squares the psi value, so it agrees with stress * stress. For example, 300 psi gives
        /// 90000 psi².
        /// </summary>
        public static Stress2 Pow2(Stress stress)
        {
            return new Stress2(Math.Pow(stress.As(StressUnit.psi), 2), Stress2Unit.psiSquared);
        }

        public static Stress Max(Stress u1, Stress u2)
        {
            if (u1 > u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal maxima wins; an empty list returns the MinValue seed.
        /// </summary>
        public static Stress Max(List<Stress> list)
        {
            Stress max = Stress.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType > max.AsDefaultUnitType)
                    max = list[i];
            }
            return max;
        }

        public static Stress Min(Stress u1, Stress u2)
        {
            if (u1 < u2)
                return u1;
            else
                return u2;
        }

        /// <summary>
        /// The first of equal minima wins; an empty list returns the MaxValue seed.
        /// </summary>
        public static Stress Min(List<Stress> list)
        {
            Stress min = Stress.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].AsDefaultUnitType < min.AsDefaultUnitType)
                    min = list[i];
            }
            return min;
        }

        public static Stress Avg(Stress u1, Stress u2)
        {
            return (u1 + u2) / 2.0;
        }

        /// <summary>
        /// Sums in ksi and divides by Count. An empty list leaves the divisor at zero.
        /// </summary>
        public static Stress Avg(List<Stress> list)
        {
            Stress avg = new Stress(0.0, DefaultUnit);
            for (int i = 0; i < list.Count; i++)
            {
                avg += list[i];
            }
            return avg / list.Count;
        }
        #endregion
    }

    #endregion
}

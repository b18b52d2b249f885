/*
 * Checks the unit quantities: conversion between units, arithmetic carried out in each type's
 * default unit, printing with unit symbols, comparison within one family of units, temperature
 * offsets, sheet gauges and human-readable data sizes. Tolerances in Assert.Equal are given as
 * decimal places.
 */
using System;
using System.Collections.Generic;
using CORE.Library.KernelUnits;
using Xunit;
using Convert = CORE.Library.KernelUnits.Convert;

namespace CORE.Tests.Library
{
    public class KernelUnitsTests
    {
        [Fact]
        public void QuantitiesConvertComputeInTheDefaultUnitAndPrintWithSymbols()
        {
            // One default acceleration unit equals 9.80665 m/s².
            Assert.Equal(9.80665, new Acceleration(1).As(Unit.AccelerationUnit.m_s2), 9);
            Assert.Equal(Math.PI, new Angle(180, Unit.AngularUnit.deg).As(Unit.AngularUnit.rad), 6);
            // GB to MB uses a factor of 1000 here, unlike the powers of 1024 used by
            // GetDataSizeHumanReadable.
            Assert.Equal(2000, new Data(2, Unit.DataUnit.GB).As(Unit.DataUnit.MB), 9);

            // 1 m plus 100 cm gives a Length in the default unit, which still reads back as 2 m.
            Length sum = new Length(1, Unit.LengthUnit.m) + new Length(100, Unit.LengthUnit.cm);
            Assert.Equal((int)Length.DefaultUnit, sum.UnitType);
            Assert.Equal(2, sum.As(Unit.LengthUnit.m), 6);
            // psi per inch is a weight per cubic inch.
            Assert.Equal("3 lb/in^3", (new Pressure(12, Unit.PressureUnit.psi) / new Length(4)).ToString());
            // Stress divided by length gives the same result as Pressure does.
            Assert.Equal("3 lb/in^3", (new Stress(12, Unit.StressUnit.psi) / new Length(4)).ToString());

            Assert.Equal("10 mph", new Velocity(10).ToString(Unit.VelocityUnit.mph));
            // The default velocity unit is mph, as the line above shows, and one of it prints as
            // 17600 mips.
            Assert.Equal("17600 mips", new Velocity(1).ToString(Unit.VelocityUnit.mips));
            Assert.Equal("5 $", new Currency(5).ToString());
        }

        [Fact]
        public void TemperaturesConvertWithTheirOffsetsAndSumInFahrenheit()
        {
            Temperature boiling = new Temperature(100, Unit.TemperatureUnit.C);
            // 100 °C converts with an offset as well as a scale: 212 °F and 373.15 K.
            Assert.Equal(212, boiling.As(Unit.TemperatureUnit.F), 9);
            Assert.Equal(373.15, boiling.As(Unit.TemperatureUnit.K), 9);
            Assert.Equal("0 degC", new Temperature(273.15, Unit.TemperatureUnit.K).ToString(Unit.TemperatureUnit.C));

            // Addition works on the Fahrenheit values: 212 + 32 = 244 °F.
            Temperature sum = boiling + new Temperature(32);
            Assert.Equal(244, sum.As(Unit.TemperatureUnit.F), 9);
            // The average is also taken in Fahrenheit: (212 + 32) / 2 = 122.
            Assert.Equal(122, Temperature.Avg(new List<Temperature> { boiling, new Temperature(32) }).As(Unit.TemperatureUnit.F), 9);
            // -40 is the one value that is the same on both scales.
            Assert.Equal(-40, Convert.Temperature(-40, Unit.TemperatureUnit.C, Unit.TemperatureUnit.F), 9);
        }

        [Fact]
        public void QuantitiesOfOneFamilyCompareWhileOtherFamiliesThrowOrAreUnequal()
        {
            // Each quantity's family is its default unit id.
            Assert.True(new Data(1, Unit.DataUnit.GB) > new Data(500, Unit.DataUnit.MB));
            // 90 degrees is about 1.571 rad, which is less than Angle(2) only if the default angle
            // unit is radians.
            Assert.True(new Angle(90, Unit.AngularUnit.deg) < new Angle(2));
            // CompareTo across families throws, while the > operator across families just gives
            // false.
            Assert.Throws<Exception>(() => new Acceleration(1).CompareTo(new Area(1)));
            Assert.False(new Area(1) > new CoefficientOfThermalExpansion(0));

            // == allows 0.001 in the default unit; Equals is exact.
            Length inch = new Length(1);
            Length nearly = new Length(1.0005);
            // 1 and 1.0005 differ by 0.0005, inside the 0.001 allowance.
            Assert.True(inch == nearly);
            Assert.False(inch.Equals(nearly));
        }

        [Fact]
        public void UnitsWithoutAFactorOrSymbolThrow()
        {
            // An unknown unit id of -1 has no symbol, and using it as a conversion target throws
            // as well.
            Assert.Throws<Exception>(() => Unit.GetSymbol(-1));
            Assert.Throws<Exception>(() => Convert.Universal(1, (int)Unit.LengthUnit.m, -1));
        }

        [Fact]
        public void GaugesLookUpThicknessPerMaterialWithinTheirRange()
        {
            Gauge gauge = new Gauge(16);
            // With no material given, gauge 16 is 0.0598 in, while galvanized steel gives 0.0635
            // in.
            Assert.Equal(0.0598, gauge.As(Unit.LengthUnit.inch), 9);
            Assert.Equal(0.0635, new Gauge(16, SheetMaterial.GalvanizedSteel).Thickness.As(Unit.LengthUnit.inch), 9);
            // 0.0598 is less than Length(0.1), which shows the default length unit is the inch.
            Assert.True(gauge.CompareTo(new Length(0.1)) < 0);
            Assert.True(gauge == new Gauge(16));

            // Gauge 2 is below the accepted range, and 33 is above the range for galvanized steel.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Gauge(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Gauge(33, SheetMaterial.GalvanizedSteel));
            // Standard steel accepts 37-38, but its table stops at 36.
            Assert.Throws<KeyNotFoundException>(() => new Gauge(37).Thickness);
        }

        [Fact]
        public void DataSizesReadInPowersOf1024UpToTerabytes()
        {
            // 1536 / 1024 = 1.5 KB, and 12 stays in bytes.
            Assert.Equal("1.5 KB", Convert.GetDataSizeHumanReadable(1536));
            // TB is the largest unit, so 1024^5 bytes prints as 1024 TB rather than moving up a
            // unit.
            Assert.Equal("1024 TB", Convert.GetDataSizeHumanReadable(Math.Pow(1024, 5)));
            Assert.Equal("12 B", Convert.GetDataSizeHumanReadable(12));
        }
    }
}

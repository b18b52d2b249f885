/*
 * Checks the unit converters: factor-based conversion between named units, temperature conversion
 * by unit, and parsing of feet-and-inch and metric strings into decimal feet, with NaN for text
 * that can't be read. The third argument of Assert.Equal rounds both doubles to that many decimal
 * places before comparing.
 */
using CORE.Library;
using CORE.Library.Units;
using Xunit;
using Convert = CORE.Library.Units.Convert;

namespace CORE.Tests.Library
{
    public class UnitsTests
    {
        [Fact]
        public void QuantitiesConvertThroughTheirUnitsAndTheNamedFactors()
        {
            Assert.Equal(2000, Convert.Linear(2, LinearUnits.Meter, LinearUnits.Millimeter), 9);
            Assert.Equal(1, Convert.Area(1550, AreaUnits.SquareInch, AreaUnits.SquareMeter), 9);
            Assert.Equal(1, Convert.Force(1000, ForceUnits.Newton, ForceUnits.Kilonewton), 9);
            Assert.Equal(9.80665, Convert.Moment(1, MomentUnits.KilogramForceMetre, MomentUnits.NewtonMetre), 6);
            Assert.Equal(12, Convert.Moment(1, MomentUnits.KipFeet, MomentUnits.KipInches), 5);
            Assert.Equal(145, Convert.Stress(1, StressUnits.Megapascal, StressUnits.PoundPerSquareInch), 9);
            // π/2 radians is a quarter turn, which is 90 degrees.
            Assert.Equal(90, Convert.Angle(System.Math.PI / 2, AngularUnits.Radian, AngularUnits.Degree), 9);
            Assert.Equal(1000, Convert.VolumeOrSectionModulus(1, VolumeOrSectionModulusUnits.CubicCentimeter, VolumeOrSectionModulusUnits.CubicMillimeter), 9);
            Assert.Equal(0.0254, ConversionFactors.InchesToMeters, 12);
            Assert.Equal(100, ConversionFactors.FahrenheitToCelsius(212), 9);
            // 1536 / 1024 = 1.5, so sizes are scaled by 1024 to reach KB.
            Assert.Equal("1.5 KB", Convert.GetDataSizeHumanReadable(1536));
        }

        [Fact]
        public void TemperaturesConvertByUnitName()
        {
            var celsius = TemperatureUnits.Celsius;
            var kelvin = TemperatureUnits.Kelvin;
            var fahrenheit = TemperatureUnits.Fahrenheit;
            Assert.Equal(212, Convert.Temperature(100, celsius, fahrenheit), 9);
            Assert.Equal(0, Convert.Temperature(273.15, kelvin, celsius), 9);
            Assert.Equal(273.15, Convert.Temperature(32, fahrenheit, kelvin), 9);
            // Converting to the same unit is expected to return the value exactly, so no rounding
            // precision is passed.
            Assert.Equal(50, Convert.Temperature(50, celsius, celsius));
        }

        [Fact]
        public void TonnesOfTntAndMetricTonnesConvertInBothUnitSystems()
        {
            Assert.Equal(1, Convert.Energy(4.184e9, EnergyUnits.Joule, EnergyUnits.TonneOfTNT), 9);
            // Both unit libraries must agree that 4.184e9 joules is one tonne of TNT.
            Assert.Equal(1, new CORE.Library.KernelUnits.Energy(4.184e9).As(CORE.Library.KernelUnits.Unit.EnergyUnit.TonneOfTNT), 9);
            Assert.Equal(2, Convert.Mass(2000, MassUnits.Kilogram, MassUnits.MetricTonne), 9);
            Assert.Equal(100, Convert.Temperature(212, TemperatureUnits.Fahrenheit, TemperatureUnits.Celsius), 9);
        }

        [Fact]
        public void FeetAndInchStringsParseToDecimalFeet()
        {
            // Surrounding spaces are ignored and the hyphen joins feet to inches: 5 + 6 / 12 =
            // 5.5.
            Assert.Equal(5.5, UnitUtil.ParseValueStringToDecimalFeet(" 5'-6\" ", TTUnit.Imperial), 9);
            // A leading minus negates the whole value, giving -(5 + 0.5) rather than -5 + 0.5.
            Assert.Equal(-5.5, UnitUtil.ParseValueStringToDecimalFeet("-5'-6\"", TTUnit.Imperial), 9);
            Assert.Equal(-5, UnitUtil.ParseValueStringToDecimalFeet("-5'", TTUnit.Imperial), 9);
            Assert.Equal(5.5, UnitUtil.ParseValueStringToDecimalFeet("5' 6\"", TTUnit.Imperial), 9);
            Assert.Equal(5, UnitUtil.ParseValueStringToDecimalFeet("5'", TTUnit.Imperial), 9);
            // Half an inch is 0.5 / 12 = 1/24 of a foot, and a bare number with no marks is taken
            // as feet.
            Assert.Equal(1.0 / 24, UnitUtil.ParseValueStringToDecimalFeet("1/2\"", TTUnit.Imperial), 9);
            Assert.Equal(7, UnitUtil.ParseValueStringToDecimalFeet("7", TTUnit.Imperial), 9);
            // This parser takes inches only, here a whole part and a fraction: 6.5 / 12 feet.
            Assert.Equal(6.5 / 12, UnitUtil.ParseInchValueToDecimalFeet("6 1/2"), 9);
        }

        [Fact]
        public void MetricStringsParseAndConvertWhileOtherUnitsPassThrough()
        {
            // Metric strings are read in the given unit and converted to feet: 2 m × 3.28084 =
            // 6.56168 ft.
            Assert.Equal(6.56168, UnitUtil.ParseValueStringToDecimalFeet("2", TTUnit.Meters), 9);
            Assert.Equal(0.328084, UnitUtil.ParseValueStringToDecimalFeet("10", TTUnit.Centimeters), 9);
            Assert.Equal(30.48, UnitUtil.ConvertFromFeet(1, TTUnit.Centimeters), 9);
            // Imperial values are already in feet, so ConvertFromFeet returns them unchanged.
            Assert.Equal(3, UnitUtil.ConvertFromFeet(3, TTUnit.Imperial));
        }

        [Fact]
        public void UnreadableLengthsGiveNaN()
        {
            Assert.True(double.IsNaN(UnitUtil.ParseValueStringToDecimalFeet("five", TTUnit.Meters)));
            Assert.True(double.IsNaN(UnitUtil.ParseValueStringToDecimalFeet(null, TTUnit.Imperial)));
            // Null input and malformed text give NaN rather than throwing; malformed here means
            // repeated minus signs, or a backslash where the fraction bar should be.
            Assert.True(double.IsNaN(UnitUtil.ParseValueStringToDecimalFeet("-1-2-3", TTUnit.Imperial)));
            Assert.True(double.IsNaN(UnitUtil.ParseInchValueToDecimalFeet("1\\2")));
        }
    }
}

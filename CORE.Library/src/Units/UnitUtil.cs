/*
 * Turns length text into decimal feet, scales feet to and from meters or centimeters by TTUnit,
 * and lists standard drawing scales. ParseValueStringToDecimalFeet is the entry point. Imperial
 * text goes to ParseImperialValueToDecimalFeet, which splits off the feet and hands the inch part
 * to ParseInchValueToDecimalFeet. Other text is parsed as a number and passed to ConvertToFeet.
 * Each parser catches every exception and returns NaN, so callers must test the result with
 * double.IsNaN.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.Units
{
    public static class UnitUtil
    {
        /// <summary>
        /// A new list is built on each read, so callers may change it freely. Entries run from the
        /// largest scale to the smallest: 12" = 1'-0" is 1:1, and 1" = 10'-0" (1:120) sits between
        /// 1/8" (1:96) and 3/32" (1:128).
        /// </summary>
        public static List<string> StandardScales => new List<string>()
        {
            "12\" = 1'-0\"",
            "6\" = 1'-0\"",
            "3\" = 1'-0\"",
            "1 1/2\" = 1'-0\"",
            "1\" = 1'-0\"",
            "3/4\" = 1'-0\"",
            "1/2\" = 1'-0\"",
            "3/8\" = 1'-0\"",
            "1/4\" = 1'-0\"",
            "3/16\" = 1'-0\"",
            "1/8\" = 1'-0\"",
            "1\" = 10'-0\"",
            "3/32\" = 1'-0\"",
            "1/16\" = 1'-0\"",
            "1\" = 20'-0\"",
            "3/64\" = 1'-0\"",
            "1\" = 30'-0\"",
            "1/32\" = 1'-0\"",
            "1\" = 40'-0\"",
            "1\" = 50'-0\"",
            "1\" = 60'-0\"",
            "1/64\" = 1'-0\"",
            "1\" = 80'-0\"",
            "1\" = 100'-0\"",
            "1\" = 160'-0\"",
            "1\" = 200'-0\"",
            "1\" = 300'-0\"",
            "1\" = 400'-0\""
    }; 


        /// <summary>
        /// A null string also ends in NaN, since Trim throws inside the try. Parsing uses
        /// double.Parse with the current culture, so "2.5" with Meters gives 2.5 × 3.28084 = 8.2021
        /// ft.
        /// </summary>
        public static double ParseValueStringToDecimalFeet(string val, TTUnit unit)
        {
            try
            {
                //Normalize, just in case:
                val = val.Trim();
                //Represent inches as feet
                //Must be an imperial unit
                if (unit == TTUnit.Imperial)
                {
                    return ParseImperialValueToDecimalFeet(val);
                }
                else
                {
                    return ConvertToFeet(double.Parse(val), unit);
                }
            }
            catch
            {
                return double.NaN;
            }
        }

        private static double ParseImperialValueToDecimalFeet(string val)
        {
            try
            {
                val = val.Trim();
                // Hyphen forms are tested before spaces, so in 5'-6 1/2" the space stays inside
                // the inch part, giving 5 + 6.5/12 ≈ 5.5417 ft.
                if (val.Contains("-"))
                {
                    // A leading hyphen is a minus sign. -6" splits into two parts and gives -0.5,
                    // while -5'-6" splits into three and gives -5 - 0.5 = -5.5, so the sign covers
                    // the inches too. Any other part count gives NaN.
                    if (val.StartsWith("-"))
                    {

                        var splits = val.Split("-".ToCharArray());
                        if (2 == splits.Length)
                        {
                            return -ParseImperialValueToDecimalFeet(splits[1]);
                        }
                        else if (3 == splits.Length)
                        {
                            var feetValue = $"-{splits[1].Replace(@"'", "").Trim()}";
                            var inchesString = splits[2].Replace("\"", "").Trim();
                            return double.Parse(feetValue) - ParseInchValueToDecimalFeet(inchesString);
                        }
                        else
                        {
                            return double.NaN;
                        }
                    }
                    else
                    {
                        // Feet come before the hyphen and inches after it: 5'-6" gives 5 + 6/12 =
                        // 5.5.
                        var splits = val.Split("-".ToCharArray());
                        var feetValue = splits[0].Replace(@"'", "").Trim();
                        var inchesString = splits[1].Replace("\"", "").Trim();
                        return double.Parse(feetValue) + ParseInchValueToDecimalFeet(inchesString);
                    }
                }
                else if (val.Contains(" "))
                {
                    var splits = val.Split(" ".ToCharArray());
                    var feetValue = splits[0].Replace(@"'", "").Trim();
                    var inchesString = splits[1].Replace("\"", "").Trim();
                    return double.Parse(feetValue) + ParseInchValueToDecimalFeet(inchesString);
                }
                else if (val.Trim().EndsWith("\'"))
                {
                    return double.Parse(val.Replace(@"'", ""));
                }
                else if (val.Trim().EndsWith("\""))
                {
                    return ParseInchValueToDecimalFeet(val.Replace("\"", ""));
                }
                else
                {
                    return double.Parse(val);
                }
            }
            catch
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// A string with a slash is read as an optional whole-inch count, one space, then a ratio.
        /// For example, 1/2 gives 0.5/12 ≈ 0.0417 ft and 3 3/4 gives 3.75/12 = 0.3125 ft. A zero
        /// denominator does not throw: the double division gives infinity, or NaN for 0/0.
        /// </summary>
        public static double ParseInchValueToDecimalFeet(string val)
        {
            try
            {
                val = val.Trim();
                if (val.Trim().Contains(@"/") || val.Trim().Contains(@"\"))
                {
                    var valSplits = val.Split(" ".ToCharArray());
                    string[] ratioSplits;
                    double wholeInches;
                    if (1 == valSplits.Length)
                    {
                        wholeInches = 0;
                        ratioSplits = valSplits[0].Split("/".ToCharArray());
                    }
                    else
                    {
                        wholeInches = double.Parse(valSplits[0]);
                        ratioSplits = valSplits[1].Split("/".ToCharArray());
                    }
                    var numerator = double.Parse(ratioSplits[0]);
                    var denominator = double.Parse(ratioSplits[1]);
                    return (wholeInches + (numerator / denominator)) * ConversionFactors.InchesToFeet;
                }
                else
                {
                    return double.Parse(val) * ConversionFactors.InchesToFeet;
                }
            }
            catch
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// Meters and Centimeters are scaled into feet. Any other TTUnit, Imperial included, is
        /// taken as already in feet and returned unchanged. For example, 100 cm gives 3.28084 ft.
        /// </summary>
        public static double ConvertToFeet(double val, TTUnit unit)
        {
            switch (unit)
            {
                case TTUnit.Meters:
                    return val * ConversionFactors.MetersToFeet;
                case TTUnit.Centimeters:
                    return val * ConversionFactors.CentimetersToFeet;
            }
            return val;
        }

        /// <summary>
        /// Inverse of ConvertToFeet: 10 ft gives 3.048 m. The two meter factors multiply to 3.28084
        /// × 0.3048 = 1.000000032, so a round trip scales the value by that amount.
        /// </summary>
        public static double ConvertFromFeet(double val, TTUnit unit)
        {
            switch (unit)
            {
                case TTUnit.Meters:
                    return val * ConversionFactors.FeetToMeters;
                case TTUnit.Centimeters:
                    return val * ConversionFactors.FeetToCentimeters;
            }
            return val;
        }
    }

}

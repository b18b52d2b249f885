/*
 * Lists sheet thicknesses in inches for four materials, each as a dictionary from gauge number to
 * Length that Gauge.Thickness indexes by number. In every table the thickness falls as the gauge
 * number rises, so a larger number means a thinner sheet. The dictionaries are built with
 * collection initializers when the class is first used, and a repeated key in any of them would
 * make Add throw during that static setup.
 */
using System.Collections.Generic;

namespace CORE.Library.KernelUnits
{
    /// <summary>
    /// The four tables are public static fields, so every Gauge and any other caller read the same
    /// dictionary objects for the life of the process.
    /// </summary>
    public static class GaugeMaps
    {
        /// <summary>
        /// Keys run from 3 to 36 without gaps, 34 entries in all, from 0.2391 inch at gauge 3 down
        /// to 0.0067 inch at gauge 36. Steps between neighbouring numbers are not even: gauge 14 is
        /// 0.0747 inch and gauge 15 is 0.0673 inch, a drop of 0.0074, while gauge 15 to 16 drops
        /// 0.0075 and gauge 20 to 21 only 0.0030. Looking up a number that has no key here throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public static Dictionary<int, Length> StandardSteelGaugeMap = new Dictionary<int, Length>
        {
            {3,new Length(0.2391,Unit.LengthUnit.inch) },
            {4,new Length(0.2242,Unit.LengthUnit.inch) },
            {5,new Length(0.2092,Unit.LengthUnit.inch) },
            {6,new Length(0.1943,Unit.LengthUnit.inch) },
            {7,new Length(0.1793,Unit.LengthUnit.inch) },
            {8,new Length(0.1644,Unit.LengthUnit.inch) },
            {9,new Length(0.1495,Unit.LengthUnit.inch) },
            {10,new Length(0.1345,Unit.LengthUnit.inch) },
            {11,new Length(0.1196,Unit.LengthUnit.inch) },
            {12,new Length(0.1046,Unit.LengthUnit.inch) },
            {13,new Length(0.0897,Unit.LengthUnit.inch) },
            {14,new Length(0.0747,Unit.LengthUnit.inch) },
            {15,new Length(0.0673,Unit.LengthUnit.inch) },
            {16,new Length(0.0598,Unit.LengthUnit.inch) },
            {17,new Length(0.0538,Unit.LengthUnit.inch) },
            {18,new Length(0.0478,Unit.LengthUnit.inch) },
            {19,new Length(0.0418,Unit.LengthUnit.inch) },
            {20,new Length(0.0359,Unit.LengthUnit.inch) },
            {21,new Length(0.0329,Unit.LengthUnit.inch) },
            {22,new Length(0.0299,Unit.LengthUnit.inch) },
            {23,new Length(0.0269,Unit.LengthUnit.inch) },
            {24,new Length(0.0239,Unit.LengthUnit.inch) },
            {25,new Length(0.0209,Unit.LengthUnit.inch) },
            {26,new Length(0.0179,Unit.LengthUnit.inch) },
            {27,new Length(0.0164,Unit.LengthUnit.inch) },
            {28,new Length(0.0149,Unit.LengthUnit.inch) },
            {29,new Length(0.0135,Unit.LengthUnit.inch) },
            {30,new Length(0.0120,Unit.LengthUnit.inch) },
            {31,new Length(0.0105,Unit.LengthUnit.inch) },
            {32,new Length(0.0097,Unit.LengthUnit.inch) },
            {33,new Length(0.0090,Unit.LengthUnit.inch) },
            {34,new Length(0.0082,Unit.LengthUnit.inch) },
            {35,new Length(0.0075,Unit.LengthUnit.inch) },
            {36,new Length(0.0067,Unit.LengthUnit.inch) }
        };

        /// <summary>
        /// Keys run from 8 to 32 without gaps, 25 entries, the same bounds that Gauge.Validate
        /// accepts for Galvanized Steel. Each value here is larger than the Standard Steel value
        /// for the same number, for example 0.0635 inch against 0.0598 inch at gauge 16, so
        /// switching a gauge between these two materials makes it thicker or thinner by a few
        /// thousandths.
        /// </summary>
        public static Dictionary<int, Length> GalvanizedSteelGaugeMap = new Dictionary<int, Length>
        {
            {8,new Length(0.1681,Unit.LengthUnit.inch) },
            {9,new Length(0.1532,Unit.LengthUnit.inch) },
            {10,new Length(0.1382,Unit.LengthUnit.inch) },
            {11,new Length(0.1233,Unit.LengthUnit.inch) },
            {12,new Length(0.1084,Unit.LengthUnit.inch) },
            {13,new Length(0.0934,Unit.LengthUnit.inch) },
            {14,new Length(0.0785,Unit.LengthUnit.inch) },
            {15,new Length(0.0710,Unit.LengthUnit.inch) },
            {16,new Length(0.0635,Unit.LengthUnit.inch) },
            {17,new Length(0.0575,Unit.LengthUnit.inch) },
            {18,new Length(0.0516,Unit.LengthUnit.inch) },
            {19,new Length(0.0456,Unit.LengthUnit.inch) },
            {20,new Length(0.0396,Unit.LengthUnit.inch) },
            {21,new Length(0.0366,Unit.LengthUnit.inch) },
            {22,new Length(0.0336,Unit.LengthUnit.inch) },
            {23,new Length(0.0306,Unit.LengthUnit.inch) },
            {24,new Length(0.0276,Unit.LengthUnit.inch) },
            {25,new Length(0.0247,Unit.LengthUnit.inch) },
            {26,new Length(0.0217,Unit.LengthUnit.inch) },
            {27,new Length(0.0202,Unit.LengthUnit.inch) },
            {28,new Length(0.0187,Unit.LengthUnit.inch) },
            {29,new Length(0.0172,Unit.LengthUnit.inch) },
            {30,new Length(0.0157,Unit.LengthUnit.inch) },
            {31,new Length(0.0142,Unit.LengthUnit.inch) },
            {32,new Length(0.0134,Unit.LengthUnit.inch) }        
        };

        /// <summary>
        /// Keys run from -6 to 38 without gaps, 45 entries, matching the range Gauge.Validate
        /// accepts for Stainless Steel. Numbers below zero continue the same sequence toward
        /// thicker sheets, so -6 gives 0.5000 inch and 0 gives 0.3125 inch, while 38 gives 0.0062
        /// inch. Negative keys are ordinary int keys here and are looked up the same way as
        /// positive ones.
        /// </summary>
        public static Dictionary<int, Length> StainlessSteelGaugeMap = new Dictionary<int, Length>
        {
            {-6,new Length(0.5000,Unit.LengthUnit.inch) },
            {-5,new Length(0.4686,Unit.LengthUnit.inch) },
            {-4,new Length(0.4375,Unit.LengthUnit.inch) },
            {-3,new Length(0.4063,Unit.LengthUnit.inch) },
            {-2,new Length(0.3750,Unit.LengthUnit.inch) },
            {-1,new Length(0.3438,Unit.LengthUnit.inch) },
            {0,new Length(0.3125,Unit.LengthUnit.inch) },
            {1,new Length(0.2813,Unit.LengthUnit.inch) },
            {2,new Length(0.2656,Unit.LengthUnit.inch) },
            {3,new Length(0.2500,Unit.LengthUnit.inch) },
            {4,new Length(0.2344,Unit.LengthUnit.inch) },
            {5,new Length(0.2187,Unit.LengthUnit.inch) },
            {6,new Length(0.2031,Unit.LengthUnit.inch) },
            {7,new Length(0.1875,Unit.LengthUnit.inch) },
            {8,new Length(0.1719,Unit.LengthUnit.inch) },
            {9,new Length(0.1562,Unit.LengthUnit.inch) },
            {10,new Length(0.1406,Unit.LengthUnit.inch) },
            {11,new Length(0.1250,Unit.LengthUnit.inch) },
            {12,new Length(0.1094,Unit.LengthUnit.inch) },
            {13,new Length(0.0937,Unit.LengthUnit.inch) },
            {14,new Length(0.0781,Unit.LengthUnit.inch) },
            {15,new Length(0.0703,Unit.LengthUnit.inch) },
            {16,new Length(0.0625,Unit.LengthUnit.inch) },
            {17,new Length(0.0562,Unit.LengthUnit.inch) },
            {18,new Length(0.0500,Unit.LengthUnit.inch) },
            {19,new Length(0.0437,Unit.LengthUnit.inch) },
            {20,new Length(0.0375,Unit.LengthUnit.inch) },
            {21,new Length(0.0344,Unit.LengthUnit.inch) },
            {22,new Length(0.0312,Unit.LengthUnit.inch) },
            {23,new Length(0.0281,Unit.LengthUnit.inch) },
            {24,new Length(0.0250,Unit.LengthUnit.inch) },
            {25,new Length(0.0219,Unit.LengthUnit.inch) },
            {26,new Length(0.0187,Unit.LengthUnit.inch) },
            {27,new Length(0.0172,Unit.LengthUnit.inch) },
            {28,new Length(0.0156,Unit.LengthUnit.inch) },
            {29,new Length(0.0141,Unit.LengthUnit.inch) },
            {30,new Length(0.0125,Unit.LengthUnit.inch) },
            {31,new Length(0.0109,Unit.LengthUnit.inch) },
            {32,new Length(0.0102,Unit.LengthUnit.inch) },
            {33,new Length(0.0094,Unit.LengthUnit.inch) },
            {34,new Length(0.0086,Unit.LengthUnit.inch) },
            {35,new Length(0.0078,Unit.LengthUnit.inch) },
            {36,new Length(0.0070,Unit.LengthUnit.inch) },
            {37,new Length(0.0066,Unit.LengthUnit.inch) },
            {38,new Length(0.0062,Unit.LengthUnit.inch) }
        };

        /// <summary>
        /// Keys run from -5 to 40 without gaps, 46 entries, the widest table and the same bounds
        /// Gauge.Validate accepts for Aluminum. Values fall from 0.5800 inch at -5 to 0.0031 inch
        /// at 40; successive values shrink by a roughly steady ratio, for example 0.4096 to 0.3648
        /// to 0.3249 from -2 to 0, each about 0.89 of the one before. The trailing comma after the
        /// last entry is allowed by C# initializer syntax and adds no entry.
        /// </summary>
        public static Dictionary<int, Length> AluminumGaugeMap = new Dictionary<int, Length>
        {
            {-5,new Length(0.5800,Unit.LengthUnit.inch) },
            {-4,new Length(0.5165,Unit.LengthUnit.inch) },
            {-3,new Length(0.4600,Unit.LengthUnit.inch) },
            {-2,new Length(0.4096,Unit.LengthUnit.inch) },
            {-1,new Length(0.3648,Unit.LengthUnit.inch) },
            {0,new Length(0.3249,Unit.LengthUnit.inch) },
            {1,new Length(0.2893,Unit.LengthUnit.inch) },
            {2,new Length(0.2576,Unit.LengthUnit.inch) },
            {3,new Length(0.2294,Unit.LengthUnit.inch) },
            {4,new Length(0.2043,Unit.LengthUnit.inch) },
            {5,new Length(0.1819,Unit.LengthUnit.inch) },
            {6,new Length(0.1620,Unit.LengthUnit.inch) },
            {7,new Length(0.1443,Unit.LengthUnit.inch) },
            {8,new Length(0.1285,Unit.LengthUnit.inch) },
            {9,new Length(0.1144,Unit.LengthUnit.inch) },
            {10,new Length(0.1019,Unit.LengthUnit.inch) },
            {11,new Length(0.0907,Unit.LengthUnit.inch) },
            {12,new Length(0.0808,Unit.LengthUnit.inch) },
            {13,new Length(0.0720,Unit.LengthUnit.inch) },
            {14,new Length(0.0641,Unit.LengthUnit.inch) },
            {15,new Length(0.0571,Unit.LengthUnit.inch) },
            {16,new Length(0.0508,Unit.LengthUnit.inch) },
            {17,new Length(0.0453,Unit.LengthUnit.inch) },
            {18,new Length(0.0403,Unit.LengthUnit.inch) },
            {19,new Length(0.0359,Unit.LengthUnit.inch) },
            {20,new Length(0.0320,Unit.LengthUnit.inch) },
            {21,new Length(0.0285,Unit.LengthUnit.inch) },
            {22,new Length(0.0253,Unit.LengthUnit.inch) },
            {23,new Length(0.0226,Unit.LengthUnit.inch) },
            {24,new Length(0.0201,Unit.LengthUnit.inch) },
            {25,new Length(0.0179,Unit.LengthUnit.inch) },
            {26,new Length(0.0159,Unit.LengthUnit.inch) },
            {27,new Length(0.0142,Unit.LengthUnit.inch) },
            {28,new Length(0.0126,Unit.LengthUnit.inch) },
            {29,new Length(0.0113,Unit.LengthUnit.inch) },
            {30,new Length(0.0100,Unit.LengthUnit.inch) },
            {31,new Length(0.0089,Unit.LengthUnit.inch) },
            {32,new Length(0.0080,Unit.LengthUnit.inch) },
            {33,new Length(0.0071,Unit.LengthUnit.inch) },
            {34,new Length(0.0063,Unit.LengthUnit.inch) },
            {35,new Length(0.0056,Unit.LengthUnit.inch) },
            {36,new Length(0.0050,Unit.LengthUnit.inch) },
            {37,new Length(0.0045,Unit.LengthUnit.inch) },
            {38,new Length(0.0040,Unit.LengthUnit.inch) },
            {39,new Length(0.0035,Unit.LengthUnit.inch) },
            {40,new Length(0.0031,Unit.LengthUnit.inch) },
        };
    }
}

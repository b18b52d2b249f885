/*
 * Second-moment units with the mm⁴ as base; one in⁴ converts to 1 / 0.00000240250961 ≈ 416231 mm⁴.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class MomentOfInertiaUnits
    {
        public static readonly MomentOfInertiaUnit MillimeterToTheFourth = new MomentOfInertiaUnit("MillimeterToTheFourth", 1);
        public static readonly MomentOfInertiaUnit InchToTheFourth = new MomentOfInertiaUnit("InchToTheFourth", 0.00000240250961);
    }
}

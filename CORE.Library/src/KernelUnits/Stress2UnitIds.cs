/*
 * Ids for squared stress units from 1800, one per StressUnitIds entry in the same order, so adding
 * 800 to a stress id gives its squared id, e.g. MPa 1003 maps to MPaSquared 1803.
 */
namespace CORE.Library.KernelUnits
{
    public static class Stress2UnitIds
    {
        public const int PaSquared = 1800;
        public const int hPaSquared = 1801;
        public const int kPaSquared = 1802;
        public const int MPaSquared = 1803;
        public const int GPaSquared = 1804;
        public const int N_m2Squared = 1805;
        public const int kN_m2Squared = 1806;
        public const int MN_m2Squared = 1807;
        public const int N_mm2Squared = 1808;
        public const int tonne_m2Squared = 1809;
        public const int psiSquared = 1810;
        public const int ksiSquared = 1811;
        public const int psfSquared = 1812;
        public const int ton_sfSquared = 1813;
    }
}

/*
 * Integer ids for stress units 1000 to 1013, pascal multiples first, then force-per-area forms,
 * then imperial units; PressureUnitIds and Stress2UnitIds repeat this order.
 */
namespace CORE.Library.KernelUnits
{
    public static class StressUnitIds
    {
        public const int Pa = 1000;
        public const int hPa = 1001;
        public const int kPa = 1002;
        public const int MPa = 1003;
        public const int GPa = 1004;
        public const int N_m2 = 1005;
        public const int kN_m2 = 1006;
        public const int MN_m2 = 1007;
        public const int N_mm2 = 1008;
        public const int tonne_m2 = 1009;
        public const int psi = 1010;
        public const int ksi = 1011;
        public const int psf = 1012;
        public const int ton_sf = 1013;
    }
}

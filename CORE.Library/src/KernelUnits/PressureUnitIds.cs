/*
 * Integer ids for pressure units from 3000; names and order repeat StressUnitIds one for one, so
 * subtracting 2000 gives the stress id of the same name, e.g. psi 3010 and 1010.
 */
namespace CORE.Library.KernelUnits
{
    public static class PressureUnitIds
    {
        public const int Pa = 3000;
        public const int hPa = 3001;
        public const int kPa = 3002;
        public const int MPa = 3003;
        public const int GPa = 3004;
        public const int N_m2 = 3005;
        public const int kN_m2 = 3006;
        public const int MN_m2 = 3007;
        public const int N_mm2 = 3008;
        public const int tonne_m2 = 3009;
        public const int psi = 3010;
        public const int ksi = 3011;
        public const int psf = 3012;
        public const int ton_sf = 3013;
    }
}

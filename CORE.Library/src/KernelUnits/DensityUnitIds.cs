/*
 * Integer ids for density units from 1200, mixing metric and imperial names as they stand.
 */
namespace CORE.Library.KernelUnits
{
    public static class DensityUnitIds
    {
        public const int kg_m3 = 1200;
        public const int kg_cm3 = 1201;
        public const int g_cm3 = 1202;
        public const int pci = 1203;
        public const int pcf = 1204;
        public const int lb_yd3 = 1205;

    }
}

/*
 * Integer ids for force-per-length units from 1600; an underscore in a name stands for division.
 */
namespace CORE.Library.KernelUnits
{
    public static class ForcePerLengthUnitIds
    {
        public const int N_m = 1600;
        public const int kN_m = 1601;
        public const int plf = 1602;
        public const int klf = 1603;
        public const int pli = 1604;
        public const int kli = 1605;
    }
}

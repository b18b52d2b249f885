/*
 * Integer ids for energy units numbered 600 to 604; names use x for multiplication.
 */
namespace CORE.Library.KernelUnits
{
    public static class EnergyUnitIds
    {
        public const int J = 600;
        public const int btu = 601;
        public const int ftxlbf = 602;
        public const int cal = 603;
        public const int TonneOfTNT = 604;
    }
}

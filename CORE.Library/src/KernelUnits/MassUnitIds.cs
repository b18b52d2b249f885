/*
 * Integer ids for mass units 700 to 706, metric ones first, then imperial ones including slug and
 * long ton.
 */
namespace CORE.Library.KernelUnits
{
    public static class MassUnitIds
    {
        public const int g = 700;
        public const int kg = 701;
        public const int MetricTonne = 702;
        public const int lb = 703;
        public const int slug = 704;
        public const int ton = 705;
        public const int LongTon = 706;
    }
}

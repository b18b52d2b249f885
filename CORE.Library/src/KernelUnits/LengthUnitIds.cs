/*
 * Length unit ids 100 to 108, metric then imperial; inch is spelled out because in is a C#
 * keyword.
 */
namespace CORE.Library.KernelUnits
{
    public static class LengthUnitIds
    {
        public const int mm = 100;
        public const int cm = 101;
        public const int dm = 102;
        public const int m = 103;
        public const int km = 104;
        public const int inch = 105;
        public const int ft = 106;
        public const int yd = 107;
        public const int mi = 108;
    }
}

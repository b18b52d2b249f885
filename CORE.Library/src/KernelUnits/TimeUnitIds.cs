/*
 * Integer ids for time units from 1700, ordered from milliseconds up to years.
 */
namespace CORE.Library.KernelUnits
{
    public static class TimeUnitIds
    {
        public const int ms = 1700;
        public const int s = 1701;
        public const int min = 1702;
        public const int hr = 1703;
        public const int d = 1704;
        public const int yr = 1705;
    }
}

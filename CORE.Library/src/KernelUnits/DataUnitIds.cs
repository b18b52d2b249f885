/*
 * Ids for data sizes run 0 to 4, outside the hundreds blocks.
 */
namespace CORE.Library.KernelUnits
{
    public static class DataUnitIds
    {
        public const int B = 0;
        public const int kB = 1;
        public const int MB = 2;
        public const int GB = 3;
        public const int TB = 4;
    }
}

/*
 * Integer ids for volume units from 500, metric then imperial, mm3 through yd3.
 */
namespace CORE.Library.KernelUnits
{
    public static class Length3UnitIds
    {
        public const int mm3 = 500;
        public const int cm3 = 501;
        public const int m3 = 502;
        public const int in3 = 503;
        public const int ft3 = 504;
        public const int yd3 = 505;
    }
}

/*
 * Integer ids for area units, numbered from 400.
 */
namespace CORE.Library.KernelUnits
{
    public static class AreaUnitIds
    { 
        public const int mm2 = 400;
        public const int m2 = 401;
        public const int in2 = 402;
        public const int ft2 = 403;
    }
}

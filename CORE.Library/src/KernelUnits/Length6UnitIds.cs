/*
 * Ids for sixth-power length units: mm6 at 1400, in6 at 1401.
 */
namespace CORE.Library.KernelUnits
{
    public static class Length6UnitIds
    {
        public const int mm6 = 1400;
        public const int in6 = 1401;
    }
}

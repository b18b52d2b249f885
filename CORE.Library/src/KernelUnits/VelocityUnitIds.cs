/*
 * Ids for velocity units from 3100; only two names are defined.
 */
namespace CORE.Library.KernelUnits
{
    public static class VelocityUnitIds
    {
        public const int mph = 3100;
        public const int mips = 3101;
    }
}

/*
 * Ids for fourth-power length units, one metric and one imperial, from 1300.
 */
namespace CORE.Library.KernelUnits
{
    public static class Length4UnitIds
    {
        public const int mm4 = 1300;
        public const int in4 = 1301;
    }
}

/*
 * Integer id block from 1900 for frequency, holding only hertz.
 */
namespace CORE.Library.KernelUnits
{
    public static class FrequencyUnitIds
    {
        public const int Hz = 1900;
    }
}

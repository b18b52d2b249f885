/*
 * Integer ids for acceleration units, numbered from 900 within this quantity's own block.
 */
namespace CORE.Library.KernelUnits
{
    public static class AccelerationUnitIds
    {
        public const int m_s2 = 900;
        public const int cm_s2 = 901;
        public const int g0 = 902;
        public const int ft_s2 = 903;
        public const int in_s2 = 904;
    }
}

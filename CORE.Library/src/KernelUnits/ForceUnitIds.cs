/*
 * Integer ids for force units numbered 200 to 208; the moment ids from 300 combine several of
 * these force names with lengths.
 */
namespace CORE.Library.KernelUnits
{
    public static class ForceUnitIds
    {
        public const int N = 200;
        public const int kN = 201;
        public const int MN = 202;
        public const int kgf = 203;
        public const int MetricTonneForce = 204;
        public const int lbf = 205;
        public const int k = 206;
        public const int ShortTonForce = 207;
        public const int LongTonForce = 208;
    }
}

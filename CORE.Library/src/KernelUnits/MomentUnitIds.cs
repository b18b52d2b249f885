/*
 * Integer ids for moment units from 300; each name joins a force and a length with x, as in Nxm.
 */
namespace CORE.Library.KernelUnits
{
    public static class MomentUnitIds
    {
        public const int Nxm = 300;
        public const int kNxm = 301;
        public const int kgfxm = 302;
        public const int lbxft = 303;
        public const int lbxin = 304;
        public const int kxft = 305;
        public const int kxin = 306;
    }
}

/*
 * Sheet materials: three steel finishes and aluminum.
 */
namespace CORE.Library.KernelUnits
{
    public enum SheetMaterial
    {
        StandardSteel,
        GalvanizedSteel,
        StainlessSteel,
        Aluminum
    }
}

/*
 * Exposes a value in its default unit together with that unit's id.
 */
namespace CORE.Library.KernelUnits
{
    public interface IHasDefaultUnitType
    {
        double AsDefaultUnitType { get; }
        int DefaultUnitTypeId { get; }
    }
}

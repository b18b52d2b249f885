/*
 * Which elements an operation covers, such as the active view or selection.
 */
namespace CORE.Library
{
    public enum ElementScope
    {
        None,
        ActiveView,
        All,
        Selected,
        DynamicSelect
    }
}

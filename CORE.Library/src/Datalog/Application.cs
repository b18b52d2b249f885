/*
 * Enums for the datalog code: host application, an operation's return status, and which local list
 * is stored.
 */
namespace CORE.Library.Datalog
{
    public enum Application
    {
        Revit,
        Etabs,
        SAP,
        Grasshopper,
        TTX
    }

    public enum ReturnStatus
    {
        Cancelled = 0,
        Succeeded = 1,
        Failed = -1
    }

    public enum StorageType
    {
        Favourites,
        Recent
    }
}

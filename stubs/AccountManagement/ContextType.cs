// Stands in for System.DirectoryServices.AccountManagement.ContextType (absent from Mono).
namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// The kind of store a PrincipalContext reads; only the domain is used. Its value is the
    /// framework's, which callers compile in.
    /// </summary>
    public enum ContextType
    {
        Domain = 1
    }
}

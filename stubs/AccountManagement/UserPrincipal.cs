// Stands in for System.DirectoryServices.AccountManagement.UserPrincipal (absent from Mono).
namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// A user account of the context's directory.
    /// </summary>
    public class UserPrincipal : Principal
    {
        public UserPrincipal(PrincipalContext context)
        {
            Context = context;
        }
    }
}

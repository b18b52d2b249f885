// Stands in for System.DirectoryServices.AccountManagement.PrincipalSearcher (absent from Mono).
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// Finds the accounts of the query filter's context whose SAM account name matches the filter's.
    /// </summary>
    public class PrincipalSearcher : IDisposable
    {
        public Principal QueryFilter { get; set; }

        public Principal FindOne()
        {
            return QueryFilter.Context.Find(QueryFilter.SamAccountName).FirstOrDefault();
        }

        public PrincipalSearchResult<Principal> FindAll()
        {
            return new PrincipalSearchResult<Principal>(QueryFilter.Context.Find(QueryFilter.SamAccountName));
        }

        public void Dispose()
        {
        }
    }
}

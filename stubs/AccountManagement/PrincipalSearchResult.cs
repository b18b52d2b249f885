// Stands in for System.DirectoryServices.AccountManagement.PrincipalSearchResult<T> (absent from Mono).
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// The matches of a PrincipalSearcher, read from the directory as they are enumerated.
    /// </summary>
    public class PrincipalSearchResult<T> : IEnumerable<T>
    {
        private readonly IEnumerable<T> results;

        internal PrincipalSearchResult(IEnumerable<T> results)
        {
            this.results = results;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

// Stands in for System.DirectoryServices.AccountManagement.PrincipalContext (absent from Mono): the
// domain is the LDAP directory that the CORE_DOMAIN setting names (e.g.
// LDAP://127.0.0.1:3389/dc=core,dc=test); unset, Mono's DirectoryEntry looks on localhost:389.
using System.Collections.Generic;
using System.Linq;
using Novell.Directory.Ldap;

namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// A connection to the domain's directory: finds accounts and checks their passwords.
    /// </summary>
    public class PrincipalContext : IDisposable
    {
        #region Private Fields

        private readonly DirectoryEntry root;

        #endregion Private Fields

        #region Public Constructors

        public PrincipalContext(ContextType contextType)
        {
            root = new DirectoryEntry(Environment.GetEnvironmentVariable("CORE_DOMAIN"));
        }

        #endregion Public Constructors

        #region Internal Methods

        /// <summary>
        /// The user accounts whose SAM account name matches; "*" is a wildcard.
        /// </summary>
        internal IEnumerable<Principal> Find(string samAccountName)
        {
            using(DirectorySearcher searcher = new DirectorySearcher(root, "(&(objectClass=user)(sAMAccountName=" + samAccountName + "))"))
            {
                foreach(SearchResult result in searcher.FindAll())
                {
                    // An entry of its own: the search results share the searcher's connection, closed with it.
                    yield return new UserPrincipal(this) { Entry = new DirectoryEntry(result.Path) };
                }
            }
        }

        #endregion Internal Methods

        #region Public Methods

        /// <summary>
        /// Binds to the directory as the named account: true when the password is right, false
        /// when it is wrong or empty (an empty one would bind anonymously) or there is no such
        /// account. The name is matched as written: the filter's special characters are escaped.
        /// </summary>
        public bool ValidateCredentials(string userName, string password)
        {
            if(string.IsNullOrEmpty(password))
            {
                return false;
            }
            Principal account = Find(string.Concat(userName.Select(c => "*()\\\0".IndexOf(c) < 0 ? c.ToString() : "\\" + ((int)c).ToString("x2")))).FirstOrDefault();
            if(account == null)
            {
                return false;
            }
            string path = account.Entry.Path;
            string dn = Uri.UnescapeDataString(new Uri(path).AbsolutePath.TrimStart('/'));
            using(DirectoryEntry entry = new DirectoryEntry(path, dn, password))
            {
                try
                {
                    entry.RefreshCache();
                    return true;
                }
                catch(LdapException e) when(e.ResultCode == LdapException.INVALID_CREDENTIALS)
                {
                    return false;
                }
            }
        }

        public void Dispose()
        {
            root.Dispose();
        }

        #endregion Public Methods
    }
}

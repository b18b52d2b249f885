/*
 * Reads attributes of a domain account and checks its password. Each public property calls
 * GetValue or GetValues, which open a new domain context, search for the account by SamAccountName
 * and read one raw directory attribute from the underlying DirectoryEntry. Nothing is cached, so
 * every property read is a separate directory query. GetUsers uses GetAllValues with a wildcard
 * account name to list every matching account.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace CORE.Library
{
    using System.DirectoryServices;

    public class User
    {
        #region Private Fields

        /// <summary>
        /// Account name used in every query; only the constructors set it.
        /// </summary>
        private string Username;

        #endregion Private Fields

        #region Private Methods

        private static string GetValue(String field, String user)
        {
            using(PrincipalContext pc = new PrincipalContext(ContextType.Domain))
            {
                // A UserPrincipal with only SamAccountName set acts as a query-by-example filter
                // for the searcher.
                using(UserPrincipal up = new UserPrincipal(pc))
                {
                    up.SamAccountName = user;

                    using(PrincipalSearcher ps = new PrincipalSearcher())
                    {
                        ps.QueryFilter = up;

                        // Only the first match is read; no match, or an absent attribute, makes
                        // the method return null.
                        Principal p = ps.FindOne();

                        if(p != null)
                        {
                            // The attribute is looked up on the DirectoryEntry by its directory
                            // name, so the field arguments such as l, co or sn are directory
                            // attribute names.
                            PropertyValueCollection pvc = ((DirectoryEntry)p.GetUnderlyingObject()).Properties[field];
                            if(pvc.Value != null)
                            {
                                return pvc.Value.ToString();
                            }
                        }
                        return null;
                    }
                }
            }
        }

        private static Object[] GetValues(String field, String user)
        {
            using(PrincipalContext pc = new PrincipalContext(ContextType.Domain))
            {
                using(UserPrincipal up = new UserPrincipal(pc))
                {
                    up.SamAccountName = user;

                    using(PrincipalSearcher ps = new PrincipalSearcher())
                    {
                        ps.QueryFilter = up;

                        Principal p = ps.FindOne();

                        if(p != null)
                        {
                            PropertyValueCollection pvc = ((DirectoryEntry)p.GetUnderlyingObject()).Properties[field];
                            if(pvc.Value != null)
                            {
                                // A multi-valued attribute exposes Value as an object array and a
                                // single value as a plain object; the single case is wrapped so
                                // callers get an array either way.
                                return pvc.Value as Object[] ?? new Object[] { pvc.Value };
                            }
                        }
                        return null;
                    }
                }
            }
        }

        private static List<String> GetAllValues(String field, String user)
        {
            List<String> values = new List<String>();

            using(PrincipalContext pc = new PrincipalContext(ContextType.Domain))
            {
                using(UserPrincipal up = new UserPrincipal(pc))
                {
                    up.SamAccountName = user;

                    using(PrincipalSearcher ps = new PrincipalSearcher())
                    {
                        ps.QueryFilter = up;

                        // FindAll returns every principal that matches the filter; with a wildcard
                        // name, that is every user account the filter reaches.
                        var search = ps.FindAll();

                        if(search != null)
                        {
                            foreach(Principal p in search)
                            {
                                PropertyValueCollection pvc = ((DirectoryEntry)p.GetUnderlyingObject()).Properties[field];
                                if(pvc.Value != null)
                                {
                                    // Values are lowercased here, so GetUsers returns lowercase
                                    // names.
                                    values.Add(pvc.Value.ToString().ToLower());
                                }
                            }
                        }
                    }
                }
            }
            return values;
        }

        #endregion Private Methods

        #region Public Properties

        public string Name
        {
            get
            {
                // Each getter runs a fresh directory search, so reading several properties repeats
                // the query each time.
                return GetValue("displayNamePrintable", Username);
            }
        }

        public string City
        {
            get
            {
                return GetValue("l", Username);
            }
        }

        public string Country
        {
            get
            {
                return GetValue("co", Username);
            }
        }

        public string Department
        {
            get
            {
                return GetValue("department", Username);
            }
        }

        public string Title
        {
            get
            {
                return GetValue("title", Username);
            }
        }

        public string Mail
        {
            get
            {
                return GetValue("mail", Username);
            }
        }

        public List<Object> Projects
        {
            get
            {
                // GetValues returns null for an account with no groups or no account: an empty list then.
                return GetValues("memberOf", Username)?.ToList() ?? new List<Object>();
            }
        }

        public string Firstname
        {
            get
            {
                return GetValue("givenName", Username);
            }
        }

        public string Lastname
        {
            get
            {
                return GetValue("sn", Username);
            }
        }

        #endregion Public Properties

        #region Public Constructors

        public static List<String> GetUsers()
        {
            // The wildcard as account name matches every user; the list is sorted with the default
            // string comparer after lowercasing.
            var users = GetAllValues("SamAccountName", "*");
            users.Sort();
            return users;
        }

        public User(string username)
        {
            Username = username;
        }

        public User()
        {
            // Takes the user name associated with the current thread.
            Username = Environment.UserName;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Checks the password against the domain with this account's name; returns false for a
        /// wrong or empty password.
        /// </summary>
        public bool Validate(string password)
        {
            using(PrincipalContext context = new PrincipalContext(ContextType.Domain))
            {
                // A null or empty password returns false before any credential check reaches the
                // domain.
                return !string.IsNullOrEmpty(password) && context.ValidateCredentials(Username, password);
            }
        }

        #endregion Public Methods
    }
}

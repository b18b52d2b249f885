// Stands in for System.DirectoryServices.AccountManagement.Principal (absent from Mono).
namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// An account: one found in the directory, or the example a PrincipalSearcher matches.
    /// </summary>
    public abstract class Principal : IDisposable
    {
        #region Internal Properties

        internal PrincipalContext Context { get; set; }

        internal DirectoryEntry Entry { get; set; }

        #endregion Internal Properties

        #region Public Properties

        public string SamAccountName { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The account's DirectoryEntry, which reads any of its attributes.
        /// </summary>
        public object GetUnderlyingObject()
        {
            return Entry;
        }

        public void Dispose()
        {
            Entry?.Dispose();
        }

        #endregion Public Methods
    }
}

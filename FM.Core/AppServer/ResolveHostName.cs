namespace FM.Core.AppServer
{
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// This is a class to figure out the host name of a server.
    /// It uses various sources to do so. First it tries the server host name from the server registry provider.
    /// If this one dosn't exist it uses DNS, to figure out the name. If this fails it uses machine name.
    /// </summary>
    public class ResolveHostName : IResolveHostName
    {
        private readonly FM.Common.Framework.IServerRegistryProvider serverRegistryProvider;
        private string computerName;

        // For thread saveness
        private readonly System.Threading.ReaderWriterLockSlim rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.NoRecursion);

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolveHostName"/> class.
        /// </summary>
        /// <param name="serverRegistryProvider">Server registry provider</param>
        public ResolveHostName(FM.Common.Framework.IServerRegistryProvider serverRegistryProvider)
        {
            this.serverRegistryProvider = serverRegistryProvider;
        }

        #region ResolveHostname Methods

        /// <summary>
        /// Returns the computer name. It is resolved on the first call and cached afterwards.
        /// Thread safe.
        /// </summary>
        public string ComputerName
        {
            get
            {
                return this.GetComputerName();
            }
        }

        #endregion

        #region Get- and setComputername()

        private string GetComputerName()
        {
            this.rwl.EnterUpgradeableReadLock();
            try
            {
                // first try the server registry provider
                if (this.computerName == null)
                {
                    // Only the first call that finds no cached name asks the provider; a name it
                    // returns is kept for the lifetime of this instance.
                    this.computerName = this.serverRegistryProvider.ServerHostName;
                }

                // If not try to get it.
                if (this.computerName == null)
                {
                    // An upgradeable read lock can be held by only one thread at a time, so
                    // callers are serialized here, and the write lock is taken without deadlock
                    // because NoRecursion forbids re-entry from the same thread.
                    this.rwl.EnterWriteLock();
                    try
                    {
                        // first try the DNS name
                        this.computerName = Dns.GetHostName().ToLowerInvariant();
                    }
                    catch (SocketException)
                    {
                        // last option, the machine name
                        this.computerName = System.Environment.MachineName.ToLowerInvariant();
                    }
                    finally
                    {
                        this.rwl.ExitWriteLock();
                    }
                }
            }
            finally
            {
                this.rwl.ExitUpgradeableReadLock();
            }

            // Returned after the lock is released; once set the field is never cleared, so the
            // value read here does not change afterwards.
            return this.computerName;
        }

        #endregion Get- and setComputername()
    }
}

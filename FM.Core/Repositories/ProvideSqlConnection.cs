/*
 * Opens SQL Server connections and logs only changes between a working and a failing state. The
 * first failed open after a success logs an error, and the first successful open after a failure
 * logs recovery, so repeated failures produce one error entry. The state is a static flag shared
 * by every instance and guarded by a static reader-writer lock.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;

namespace FM.Core.Repositories
{
    public class ProvideSqlConnection : IProvideSqlConnection
    {
        private readonly ILog log;
        private static readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        /// <summary>
        /// Starts false, so a successful first open logs nothing.
        /// </summary>
        private static bool connectionFailed = false;

        public ProvideSqlConnection(ILog log)
        {
            this.log = log;
        }

        public SqlConnection OpenConnection(string connectionString)
        {
            try
            {
                var conn = new SqlConnection(connectionString);
                conn.Open();
                // The lock is taken only after Open succeeds; only one thread can hold the
                // upgradeable lock at a time, and the flag is checked again under the write lock
                // so that one thread logs the transition.
                rwl.EnterUpgradeableReadLock();
                try
                {
                    if (connectionFailed)
                    {
                        rwl.EnterWriteLock();
                        try
                        {
                            if (connectionFailed)
                            {
                                connectionFailed = false;
                                log.Trace(new DatabaseConnectionSuccessful(), false);
                            }
                        }
                        finally
                        {
                            rwl.ExitWriteLock();
                        }
                    }
                }
                finally
                {
                    rwl.ExitUpgradeableReadLock();
                }
                return conn;
            }
            catch (Exception e)
            {
                rwl.EnterUpgradeableReadLock();
                try
                {
                    if (!connectionFailed)
                    {
                        rwl.EnterWriteLock();
                        try
                        {
                            if (!connectionFailed)
                            {
                                connectionFailed = true;
                                // The connection string is passed to the log event as a
                                // DbConnectionStringBuilder.
                                log.Trace(new DatabaseConnectionError(new DbConnectionStringBuilder { ConnectionString = connectionString }, e), false);
                            }
                        }
                        finally
                        {
                            rwl.ExitWriteLock();
                        }
                    }
                }
                finally
                {
                    rwl.ExitUpgradeableReadLock();
                }
                // Rethrows the original exception after logging, so callers still see the failure.
                throw;
            }
        }
    }
}

namespace FM.Core.Repositories
{
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Application-wide named locks held in SQL Server (sp_getapplock, exclusive), so that every server process on
    /// the same database excludes the others (DbLockNames). The timeout is in milliseconds; 0 gives up at once.
    /// GetLock(name, timeout) holds the lock on a connection of its own until Release; GetLock on the caller's
    /// connection binds the lock to the caller's transaction (or session), which ends it.
    /// </summary>
    public class DbLocker : IDbLocker
    {
        private readonly IProvideSqlConnection sqlConnection;
        private readonly IDatabaseConfiguration databaseConfiguration;

        private SqlConnection lockConnection;
        private string lockName;

        public DbLocker(IProvideSqlConnection sqlConnection, IDatabaseConfiguration databaseConfiguration)
        {
            this.sqlConnection = sqlConnection;
            this.databaseConfiguration = databaseConfiguration;
        }

        public bool GetLock(string lockName, int timeout)
        {
            Release();
            var connection = sqlConnection.OpenConnection(databaseConfiguration.DatabaseConnectionString);
            if (!GetApplicationLock(connection, null, lockName, timeout))
            {
                connection.Dispose();
                return false;
            }

            lockConnection = connection;
            this.lockName = lockName;
            return true;
        }

        public bool GetLock(SqlConnection connection, SqlTransaction transaction, string lockName, int timeout)
        {
            return GetApplicationLock(connection, transaction, lockName, timeout);
        }

        /// <summary>
        /// Gives up the lock GetLock(name, timeout) took; does nothing when none is held.
        /// </summary>
        public void Release()
        {
            if (lockConnection == null)
            {
                return;
            }

            try
            {
                using (var command = new SqlCommand("sp_releaseapplock", lockConnection) { CommandType = CommandType.StoredProcedure })
                {
                    command.Parameters.AddWithValue("@Resource", lockName);
                    command.Parameters.AddWithValue("@LockOwner", "Session");
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                lockConnection.Dispose();
                lockConnection = null;
                lockName = null;
            }
        }

        /// <summary>
        /// Whether some session holds the lock now (tested from a connection of its own).
        /// </summary>
        public bool IsLocked(string lockName)
        {
            using (var connection = sqlConnection.OpenConnection(databaseConfiguration.DatabaseConnectionString))
            using (var command = new SqlCommand("SELECT APPLOCK_TEST('public', @Resource, 'Exclusive', 'Session')", connection))
            {
                command.Parameters.AddWithValue("@Resource", lockName);
                return (int)command.ExecuteScalar() == 0;
            }
        }

        private static bool GetApplicationLock(SqlConnection connection, SqlTransaction transaction, string lockName, int timeout)
        {
            using (var command = new SqlCommand("sp_getapplock", connection, transaction) { CommandType = CommandType.StoredProcedure })
            {
                command.Parameters.AddWithValue("@Resource", lockName);
                command.Parameters.AddWithValue("@LockMode", "Exclusive");
                command.Parameters.AddWithValue("@LockOwner", transaction != null ? "Transaction" : "Session");
                command.Parameters.AddWithValue("@LockTimeout", timeout);
                var result = command.Parameters.Add("@Result", SqlDbType.Int);
                result.Direction = ParameterDirection.ReturnValue;
                command.ExecuteNonQuery();

                // 0: granted at once, 1: granted after waiting; below 0: timeout, cancelled, deadlock or error.
                return (int)result.Value >= 0;
            }
        }
    }
}

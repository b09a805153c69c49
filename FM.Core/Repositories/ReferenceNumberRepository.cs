/*
 * Keeps a pool of reference numbers in the ReferenceNumbers table, each owned by an owner id.
 * GetReferenceNumber takes one number for an owner and deletes it so it is handed out once,
 * AddReferenceNumbers adds numbers to an owner's pool, and NumberOfAvailableReferenceNumbers
 * counts them. Each method opens its own connection and transaction and loops until the named
 * database lock "FM.ReferenceNumberLock" is granted inside that transaction. Its work is committed
 * at the end, so callers of these methods are serialized against one another.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public class ReferenceNumberRepository : IReferenceNumberRepository
    {
        private readonly IDatabaseConfiguration databaseConfiguration;
        private readonly IProvideSqlConnection sqlConnection;
        private readonly IDbLocker dbLocker;

        public ReferenceNumberRepository(
            IDatabaseConfiguration databaseConfiguration,
            IProvideSqlConnection sqlConnection,
            IDbLocker dbLocker)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.sqlConnection = sqlConnection;
            this.dbLocker = dbLocker;
        }

        public string GetReferenceNumber(string ownerHerId)
        {
            string referenceNumber = null;
            using (var conn = GetConnection())
            {
                using (var tx = conn.BeginTransaction())
                {
                    bool hasLock = false;
                    // Retries GetLock until it returns true; the statements below run only once
                    // the lock is held.
                    while (hasLock == false)
                    {
                        if (this.GetLock(conn, tx))
                        {
                            hasLock = true;

                            // The query has no ordering, so whichever matching row is read first
                            // is handed out.
                            var getCommand = new SqlCommand("select ReferenceNumber from ReferenceNumbers where OwnerHerId=@OwnerHerId", conn, tx);
                            getCommand.Parameters.Add("@OwnerHerId", SqlDbType.NVarChar, 20).Value = ownerHerId;

                            var reader = getCommand.ExecuteReader();
                            if (reader.Read())
                            {
                                referenceNumber = reader.GetString(0);
                            }
                            // The reader must be closed before the delete command runs on the same
                            // connection.
                            reader.Close();

                            // When the owner has no numbers, nothing is deleted, the transaction
                            // still commits, and null is returned.
                            if (referenceNumber != null)
                            {
                                // Deleting the number inside the locked transaction means two
                                // callers cannot both receive it.
                                var deleteCommand = new SqlCommand("delete from ReferenceNumbers where ReferenceNumber=@Value", conn, tx);
                                deleteCommand.Parameters.Add("@Value", SqlDbType.NVarChar, 20).Value = referenceNumber;
                                deleteCommand.ExecuteNonQuery();
                            }
                            tx.Commit();
                        }
                    }
                }
            }
            return referenceNumber;
        }

        public void AddReferenceNumbers(IEnumerable<string> referenceNumbers, string ownerHerId)
        {
            using (var conn = GetConnection())
            {
                using (var tx = conn.BeginTransaction())
                {
                    bool hasLock = false;
                    while (hasLock == false)
                    {
                        if (this.GetLock(conn, tx))
                        {
                            hasLock = true;
                            // Each incoming number is first deleted from every owner, so a number
                            // already in the table moves to this owner instead of being stored
                            // twice.
                            var deleteCommand = new SqlCommand("delete from ReferenceNumbers where ReferenceNumber=@Value", conn, tx);
                            var deleteValueParameter = deleteCommand.Parameters.Add("@Value", SqlDbType.NVarChar, 20);
                            // Duplicates and nulls are dropped, so for {"A1", "A1", null, "B2"}
                            // the loops delete and then insert only "A1" and "B2". The sequence is
                            // enumerated once per loop.
                            foreach (var referenceNumber in referenceNumbers.Distinct().Where(x => x != null))
                            {
                                deleteValueParameter.Value = referenceNumber;
                                deleteCommand.ExecuteNonQuery();
                            }

                            var insertCommand = new SqlCommand("insert into ReferenceNumbers(ReferenceNumber,OwnerHerId) values (@Value,@OwnerHerId)", conn, tx);
                            var insertValueParameter = insertCommand.Parameters.Add("@Value", SqlDbType.NVarChar, 20);
                            // The owner parameter is set once and reused for every insert, while
                            // only the number parameter changes per row.
                            insertCommand.Parameters.Add("@OwnerHerId", SqlDbType.NVarChar, 20).Value = ownerHerId;
                            foreach (var referenceNumber in referenceNumbers.Distinct().Where(x => x != null))
                            {
                                insertValueParameter.Value = referenceNumber;
                                insertCommand.ExecuteNonQuery();
                            }
                            tx.Commit();
                        }
                    }
                }
            }
        }

        public int NumberOfAvailableReferenceNumbers(string ownerHerId)
        {
            // A null, empty or blank owner id returns 0 without opening a connection.
            if (string.IsNullOrWhiteSpace(ownerHerId))
            {
                return 0;
            }

            int value = 0;
            using (var conn = GetConnection())
            {
                using (var tx = conn.BeginTransaction())
                {
                    bool hasLock = false;
                    while (hasLock == false)
                    {
                        if (this.GetLock(conn, tx))
                        {
                            hasLock = true;
                            var getCommand = new SqlCommand("select count(ReferenceNumber) from ReferenceNumbers where OwnerHerId=@OwnerHerId", conn, tx);
                            getCommand.Parameters.Add("@OwnerHerId", SqlDbType.NVarChar, 20).Value = ownerHerId;

                            var reader = getCommand.ExecuteReader();
                            if (reader.Read())
                            {
                                value = reader.GetInt32(0);
                                reader.Close();
                            }
                            // The transaction commits even though this method only reads, which
                            // ends it while the lock is held.
                            tx.Commit();
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Opens a new connection from the configured connection string; each caller disposes it in
        /// a using block.
        /// </summary>
        protected SqlConnection GetConnection()
        {
            return sqlConnection.OpenConnection(this.databaseConfiguration.DatabaseConnectionString);
        }

        private bool GetLock(SqlConnection conn, SqlTransaction tx)
        {
            // The lock name is shared by all three public methods, which is what serializes them.
            return this.dbLocker.GetLock(conn, tx, "FM.ReferenceNumberLock", 60000);
        }
    }
}

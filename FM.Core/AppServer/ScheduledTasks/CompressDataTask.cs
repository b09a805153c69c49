using System;
using System.Data;
using System.Data.SqlClient;
using FM.Common.Framework;
using FM.Core.Framework.Compression;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.AppServer.ScheduledTasks
{
    /// <summary>
    /// Recompresses text columns in batches of 1000 rows into the manager's current algorithm, for
    /// at most 60 minutes per run across all tables.
    /// </summary>
    public class CompressDataTask : ITask
    {
        private const string TaskName = "Compress text data";
        private readonly IServiceLocator locator;
        private readonly IClock clock;
        private const int BatchSize = 1000;
        private DateTime runStartTime;
        private int processedCount;

        public CompressDataTask(IServiceLocator locator, IClock clock)
        {
            this.locator = locator;
            this.clock = clock;
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get => TaskName;
            set { }
        }

        public bool UseTransactionScope => false;

        public void Run()
        {
            string connectionString = locator.Get<IDatabaseConfiguration>().DatabaseConnectionString;
            // The time limit is shared by all three tables, so later tables may get no time when
            // earlier ones use it up.
            runStartTime = clock.Now;
            processedCount = 0;
            CompressTableData(connectionString, "PatientUnstructuredHistory", "HtmlTextCompressed", "HtmlTextUncompressed");
            CompressTableData(connectionString, "FestRecords", "XmlCompressed", "XmlUncompressed");
            CompressTableData(connectionString, "[Documents.0]", "DataCompressed", "DataUncompressed");
        }

        private void CompressTableData(string connectionString, string tableName, string compressedColumnName, string uncompressedColumnName)
        {
            ICompressManager compressManager = locator.Get<ICompressManager>();
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                string cmdText;
                // A NULL Compression is treated as algorithm "0" (line 302), so when the current
                // algorithm is "0" NULL rows need no work and are left out.
                if (compressManager.CompressionAlgorithm == "0")
                {
                    //When the stored compression algorithm is older than the compression algorithm used by the compression manager,
                    // the entity is selected and handled. This means that old compression algorithms might have to be kept for
                    // compatibility with already stored data.
                    cmdText = $"SELECT TOP {BatchSize} Id, Compression, {compressedColumnName}, {uncompressedColumnName} FROM {tableName} WHERE Compression <> @compression";
                }
                else
                {
                    cmdText = $"SELECT TOP {BatchSize} Id, Compression, {compressedColumnName}, {uncompressedColumnName} FROM {tableName} WHERE Compression <> @compression OR Compression IS NULL";
                }

                var resultSet = new DataTable();

                // Each pass selects a fresh batch; rows already converted no longer match the
                // filter, so the loop ends when a batch comes back empty or time runs out.
                while (clock.Now.Subtract(runStartTime).TotalMinutes < 60)
                {
                    // Use a transaction to ensure "consistent reads" and prevent deadlocks when other tasks/threads
                    // are updating the database.
                    using (SqlTransaction tx = connection.BeginTransaction())
                    {
                        SqlCommand cmd = new SqlCommand(cmdText, connection, tx);
                        cmd.Parameters.AddWithValue("@compression", compressManager.CompressionAlgorithm);
                        cmd.CommandTimeout = 60 * 30; // 30 minutes
                        var adapter = new SqlDataAdapter
                        {
                            UpdateBatchSize = BatchSize,
                            SelectCommand = cmd
                        };
                        // The builder attaches itself to the adapter and produces the UPDATE
                        // command used by adapter.Update; the object is not needed afterwards.
                        new SqlCommandBuilder(adapter);
                        if (adapter.Fill(resultSet) == 0)
                        {
                            // No rows were found
                            break;
                        }
                        foreach (DataRow row in resultSet.Rows)
                        {
                            // NULL is read as "0", the oldest algorithm, so it is decompressed
                            // with that algorithm.
                            string compression = row.IsNull("Compression") ? "0" : (string)row["Compression"];
                            if (compression != compressManager.CompressionAlgorithm)
                            {
                                string data;
                                if (row[uncompressedColumnName] == DBNull.Value)
                                {
                                    // Only the compressed data is present - decompress it so it can be compressed again
                                    var compressedData = (byte[])row[compressedColumnName];
                                    data = compressManager.DeCompress(compressedData, compression);
                                }
                                else
                                {
                                    // Uncompressed data is present
                                    data = (string)row[uncompressedColumnName];
                                }
                                row[compressedColumnName] = compressManager.Compress(data);
                                row["Compression"] = compressManager.CompressionAlgorithm;
                                // The uncompressed copy is cleared after compression so only one
                                // form remains stored.
                                row[uncompressedColumnName] = null;

                                processedCount++;
                            }
                        }

                        adapter.Update(resultSet);
                        // Note: we only commit the changes when the transaction completes successfully.
                        // If it fails with a deadlock, everything subsequently fails with "The current
                        // transaction cannot be committed and cannot be rolled back to a savepoint."
                        tx.Commit();
                        // Cleared so the next Fill does not add onto rows that are already saved.
                        resultSet.Clear();
                    }

                    // Defragment the database now and then to reclaim space
                    if (processedCount > 10000)
                    {
                        ReclaimSpace(tableName, connection);
                        processedCount = 0;
                    }
                }

                if (processedCount > 0)
                {
                    ReclaimSpace(tableName, connection);
                }
            }
        }

        /// <summary>
        /// Releases unused data pages to the OS so the eReseptBackgrundservice process will release
        /// any unused memory too
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="connection"></param>
        private static void ReclaimSpace(string tableName, SqlConnection connection)
        {
            // Rebuilding the indexes first compacts pages, so the shrink that follows has free
            // space to release.
            using (var cmd = new SqlCommand($"ALTER INDEX ALL ON {tableName} REBUILD", connection))
            {
                cmd.CommandTimeout = 60 * 30; // 30 minutes
                cmd.ExecuteNonQuery();
            }

            // Database id 0 means the current database of this connection.
            using (var cmd = new SqlCommand("DBCC SHRINKDATABASE(0)", connection))
            {
                cmd.CommandTimeout = 60 * 30; // 30 minutes
                cmd.ExecuteNonQuery();
            }
        }
    }
}

/*
 * Rewrites large binary columns so that every row ends up stored with the compression manager's
 * current algorithm. Execute runs the same batch routine over three tables in turn. For each
 * table, rows whose Compression value differs from the current algorithm are read up to 100 at a
 * time. Each row is decompressed with its recorded algorithm, recompressed, stamped with the
 * current algorithm and written back, with each batch in its own committed transaction. The loop
 * stops once a select finds no such rows.
 */
using System.Data;
using System.Data.SqlClient;
using FM.Core.Framework.Compression;

namespace FM.Core.Framework.DatabaseMigration.Code
{
    [DatabaseSchemaMigrationForVersion(821)]
    public class SchemaVersion0821 : DatabaseSchemaMigrationTaskBase
    {
        /// <summary>
        /// Caps both the rows selected per batch and the rows sent per update round trip.
        /// </summary>
        private const int BatchSize = 100;
        private readonly IDatabaseConfiguration dbConfiguration;
        private readonly ICompressManager compressManager;

        public SchemaVersion0821(IDatabaseConfiguration dbConfiguration, ICompressManager compressManager)
            :base("Compress large text columns [Schema Update #821]", 200)
        {
            this.dbConfiguration = dbConfiguration;
            this.compressManager = compressManager;
        }

        public override void Execute(int version)
        {
            var connectionString = dbConfiguration.DatabaseConnectionString;

            // History
            CompressTableData(connectionString, "PatientUnstructuredHistory", "HtmlTextCompressed");

            // Fest
            CompressTableData(connectionString, "FestRecords", "XmlCompressed");

            // Documents
            CompressTableData(connectionString, "[Documents.0]", "DataCompressed");
        }

        private void CompressTableData(string connectionString, string tableName, string columnName)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // Table and column names are formatted straight into the SQL, so callers must pass
                // names already bracketed where needed, as with [Documents.0]. Only the algorithm
                // is a parameter. Rows written in earlier batches carry the current algorithm and
                // drop out of this WHERE, which is what moves the loop forward.
                var selectSql = string.Format("SELECT TOP {0} Id, Compression, {1} FROM {2} WHERE Compression <> @compression", BatchSize, columnName, tableName);
                var dataTable = new DataTable();
                while (true)
                {
                    using (var tx = connection.BeginTransaction())
                    {
                        var selectCommand = new SqlCommand(selectSql, connection, tx);
                        selectCommand.Parameters.AddWithValue("@compression", compressManager.CompressionAlgorithm);
                        var adapter = new SqlDataAdapter { UpdateBatchSize = BatchSize };
                        // The builder derives the UPDATE command from the select, which is why Id
                        // is selected alongside the data.
                        var commandBuilder = new SqlCommandBuilder(adapter);
                        adapter.SelectCommand = selectCommand;
                        // Breaking here leaves the transaction uncommitted, so it is rolled back
                        // on dispose; nothing is lost because no row was changed in this pass.
                        if (adapter.Fill(dataTable) == 0)
                        {
                            break;
                        }

                        foreach (DataRow row in dataTable.Rows)
                        {
                            var compression = (string)row["Compression"];
                            if (compression != compressManager.CompressionAlgorithm)
                            {
                                var data = (byte[])row[columnName];
                                // Decompression uses the row's own recorded algorithm, not the
                                // current one.
                                var uncompressedData = compressManager.DeCompress(data, compression);
                                row[columnName] = compressManager.Compress(uncompressedData);
                                row["Compression"] = compressManager.CompressionAlgorithm;
                            }
                        }

                        adapter.Update(dataTable);
                        tx.Commit();
                        // Fill adds to the rows already in the table, so the table is emptied
                        // before the next batch.
                        dataTable.Clear();
                    }
                }
            }
        }
    }
}

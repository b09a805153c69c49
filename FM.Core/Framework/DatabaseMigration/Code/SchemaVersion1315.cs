/*
 * Migration for schema version 1315 that reads every DocumentLinks row named 'Id::HPR'. For each
 * row it inserts a row named 'Id::HPR-trim' for the same document, holding the value with its
 * leading zeros removed. Reading and inserting share one connection and one transaction, and the
 * commit comes only after all inserts. A failure before the commit therefore leaves no new rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace FM.Core.Framework.DatabaseMigration.Code
{
    [DatabaseSchemaMigrationForVersion(1315)]
    public class SchemaVersion1315 : DatabaseSchemaMigrationTaskBase
    {
        private readonly IDatabaseConfiguration dbConfiguration;

        public SchemaVersion1315(IDatabaseConfiguration dbConfiguration)
            : base("Add indexing for users [Schema Update #1315]", 200)
        {
            this.dbConfiguration = dbConfiguration;
        }

        public override void Execute(int version)
        {
            using (var connection = new SqlConnection(dbConfiguration.DatabaseConnectionString))
            {
                connection.Open();
                using (var tx = connection.BeginTransaction())
                {
// ReSharper disable AccessToDisposedClosure
                    var links = LoadLinks(connection, tx);
                    // Runs only after LoadLinks has read every row into a list and closed its
                    // reader. This frees the connection for the insert commands.
                    CreateLinksForTrimmedId(connection, tx, links);
// ReSharper restore AccessToDisposedClosure
                    tx.Commit();
                }
            }
        }

        private static void CreateLinksForTrimmedId(SqlConnection connection, SqlTransaction tx, IEnumerable<Tuple<Guid, string>> ids)
        {
            // The command is built once and reused for every row, with only the parameter values
            // changing between executions.
            using (var command = new SqlCommand("insert into DocumentLinks (DocumentId,Name,Value) values (@DocumentId,'Id::HPR-trim', @Value)", connection, tx))
            {
                command.Parameters.Add("@DocumentId", SqlDbType.UniqueIdentifier);
                command.Parameters.Add("@Value", SqlDbType.NVarChar, 200);
                foreach (var id in ids)
                {
                    command.Parameters["@DocumentId"].Value = id.Item1;
                    // For example, "000123" becomes "123", and a value made only of zeros becomes
                    // an empty string.
                    command.Parameters["@Value"].Value = id.Item2.TrimStart('0');
                    command.ExecuteNonQuery();
                }
            }
        }

        private static IEnumerable<Tuple<Guid, string>> LoadLinks(SqlConnection connection, SqlTransaction tx)
        {
            IList<Tuple<Guid, string>> result = new List<Tuple<Guid, string>>();

            using (var command = new SqlCommand("select DocumentId, Value from DocumentLinks where Name='Id::HPR'", connection, tx))
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var documentId = reader.GetGuid(0);
                        // GetString throws on a NULL Value. That aborts the migration before any
                        // insert runs.
                        var value = reader.GetString(1);
                        result.Add(Tuple.Create(documentId, value));
                    }
                }
            }

            return result;
        }
    }
}

/*
 * Installs an INSTEAD OF UPDATE trigger on the Documents view so that updates made through it are
 * applied to the underlying document tables. Execute derives a second database name from the
 * connection's initial catalog. It then creates the trigger inside one transaction, which is
 * committed afterwards. The trigger writes each updated row's Type, Compression and DataCompressed
 * into the documents table of that second database and into [Documents.0] of the current one,
 * matching on Id.
 */
using System.Data.SqlClient;

namespace FM.Core.Framework.DatabaseMigration.Code
{
    [DatabaseSchemaMigrationForVersion(822)]
    public class SchemaVersion0822 : DatabaseSchemaMigrationTaskBase
    {
        private readonly IDatabaseConfiguration dbConfiguration;

        public SchemaVersion0822(IDatabaseConfiguration dbConfiguration)
            :base("Create trigger on Documents view [Schema Update #822]", 200)
        {
            this.dbConfiguration = dbConfiguration;
        }

        public override void Execute(int version)
        {
            var connectionString = dbConfiguration.DatabaseConnectionString;
            var connectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
            var databaseName = connectionStringBuilder.InitialCatalog;

            // With an initial catalog of Main this gives Main.Documents.1, which the trigger SQL
            // wraps in brackets because the name contains dots.
            var docDatabaseName = string.Format("{0}.Documents.1", databaseName);
            using (var connection = new SqlConnection(connectionStringBuilder.ConnectionString))
            {
                connection.Open();

                using (var tx = connection.BeginTransaction())
                {
                    CreateTrigger(connection, tx, docDatabaseName);
                    tx.Commit();
                }
            }
        }

        private static void CreateTrigger(SqlConnection connection, SqlTransaction tx, string docDatabaseName)
        {
            // Both MERGE statements have only a WHEN MATCHED branch. An Id present in just one
            // table updates only that table, and no rows are ever inserted.
            var sql = string.Format(@"CREATE TRIGGER DocumentsInsteadOfUpdate
                        ON Documents
                        INSTEAD OF UPDATE 
                        AS 
                        BEGIN 
	                        MERGE INTO [{0}].dbo.documents as D
	                        USING INSERTED AS I
	                        ON I.Id = D.Id
	                        WHEN MATCHED
	                        THEN UPDATE
		                         SET Type=I.Type, Compression=I.Compression, DataCompressed=I.DataCompressed;
	                        MERGE INTO [Documents.0] as D
	                        USING INSERTED AS I
	                        ON I.Id = D.Id
	                        WHEN MATCHED
	                        THEN UPDATE
		                         SET Type=I.Type, Compression=I.Compression, DataCompressed=I.DataCompressed;
                        END;", docDatabaseName);

            using (var cmd = new SqlCommand(sql, connection, tx))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}

/*
 * Runs one configured query for duplicate patients and returns the Id column of each row as a
 * string, in the order the reader yields them. The connection and command come from the injected
 * export configuration, and the command timeout is applied through a static helper. All three
 * disposable objects are closed before returning, and no rows gives an empty list, not null.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using FM.DataExporter.Framework;

namespace FM.DataExporter.ExportLogic
{
    public class DuplicatePatientChecker : ICheckDuplicatePatients
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;

        public DuplicatePatientChecker(IDatabaseExportConfiguration databaseConfiguration)
        {
            this.databaseConfiguration = databaseConfiguration;
        }

        public List<string> CheckForDuplicatePatientIds()
        {
            var duplicatePatientIds = new List<string>();

            using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
            {
                using (var command = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetDuplicatePatients, connection, databaseConfiguration.CommandTimeout))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // An Id that is DBNull becomes an empty string through ToString,
                                // so it is still added rather than skipped.
                                duplicatePatientIds.Add(reader["Id"].ToString());
                            }
                        }
                    }
                }
            }

            return duplicatePatientIds;
        }
    }
}

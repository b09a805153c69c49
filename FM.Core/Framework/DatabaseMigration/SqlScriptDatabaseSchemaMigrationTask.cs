/*
 * Schema migration task that holds one SQL script and is named after its version, with priority
 * 100. Execute splits the script into batches on GO separators and runs each batch through a data
 * context obtained once per run.
 */
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Transactions;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;

namespace FM.Core.Framework.DatabaseMigration
{
    internal class SqlScriptDatabaseSchemaMigrationTask : DatabaseSchemaMigrationTaskBase
    {
        private readonly IServiceLocator serviceLocator;

        public string SqlScript { get; private set; }

        public SqlScriptDatabaseSchemaMigrationTask(int version, string sqlScript, IServiceLocator serviceLocator) : 
            base("Schema update script #" + version, 100)
        {
            SqlScript = sqlScript;
            this.serviceLocator = serviceLocator;
        }

        public override void Execute(int version)
        {
            RunSqlScript(SqlScript);
        }

        private void RunSqlScript(string script)
        {
            var dataContext = serviceLocator.Get<IDataContextProvider>().GetNewDataContext();
            dataContext.CommandTimeout = 60*60; // Give one hour for the schema update script to execute

            // The split matches a newline followed by uppercase GO, so a GO at the very start of
            // the script or a lowercase go does not separate batches, and any line starting with
            // GO does.
            foreach (var command in Regex.Split(script, "\nGO"))
            {
                var trimmedCommmand = command.Trim();
                // Whitespace-only batches, such as the text after a trailing GO, are skipped.
                if (!string.IsNullOrEmpty(trimmedCommmand))
                {
                    // A batch containing the marker runs with the ambient transaction suppressed,
                    // so it does not take part in the migration step's transaction; the marker
                    // text stays in the command that is sent.
                    if (trimmedCommmand.Contains("%%SuppressTransaction%%"))
                    {
                        using (new TransactionScope(TransactionScopeOption.Suppress))
                        {
                            dataContext.ExecuteCommand(trimmedCommmand);
                        }
                    }
                    else
                    {
                        dataContext.ExecuteCommand(trimmedCommmand);
                    }
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Runs a T-SQL script of the kind SQL Server Management Studio runs: batches separated by
    /// lines holding only GO, each batch sent on its own on the given (open) connection.
    /// </summary>
    public class SqlScriptRunner
    {
        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*(--.*)?$", RegexOptions.IgnoreCase);

        private readonly string script;

        private readonly SqlConnection connection;

        public SqlScriptRunner(string script, SqlConnection connection)
        {
            this.script = script;
            this.connection = connection;
        }

        public void Execute()
        {
            foreach (var batch in SplitIntoBatches(this.script))
            {
                using (var command = this.connection.CreateCommand())
                {
                    command.CommandText = batch;
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The batches of the script in order, without the GO lines; batches holding only
        /// whitespace are dropped.
        /// </summary>
        public static IList<string> SplitIntoBatches(string script)
        {
            var batches = new List<string>();
            var current = new StringBuilder();
            foreach (var line in (script ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                if (GoLine.IsMatch(line))
                {
                    AddBatch(batches, current);
                }
                else
                {
                    current.AppendLine(line);
                }
            }

            AddBatch(batches, current);
            return batches;
        }

        private static void AddBatch(IList<string> batches, StringBuilder current)
        {
            if (!string.IsNullOrWhiteSpace(current.ToString()))
            {
                batches.Add(current.ToString());
            }

            current.Clear();
        }
    }
}

/*
 * Pairs a SQL query with a per-row check, and with coverage data read after all rows.
 */
namespace FM.DataExporter.ExportTests
{
    using System.Collections.Generic;
    using System.Data;

    public abstract class SimpleTestBase<T>
    {        
        protected SimpleTestBase(string sqlCommandString)
        {
            this.SqlCommandString = sqlCommandString;
        }

        public string SqlCommandString { get; }

        /// <summary>
        /// Called once for each row read, with the reader positioned on that row.
        /// </summary>
        public abstract bool IsTestSuccessful(IDataReader reader);

        public abstract bool HasFullCoverage { get; }

        public abstract string CoverageReport { get; }

        public abstract List<T> Failed { get; }
    }
}

/*
 * Defines a row-by-row check: a SQL command string to run, a pass or fail verdict for each reader
 * row, and the coverage and failure results that are read once all rows are done.
 */
namespace FM.FhirDataExporter.ExportTests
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

        public abstract bool IsTestSuccessful(IDataReader reader);

        public abstract bool HasFullCoverage { get; }

        public abstract string CoverageReport { get; }

        public abstract List<T> Failed { get; }
    }
}

/*
 * Snapshot of a finished test's coverage flag, ratio text and failing-row count, taken at
 * construction.
 */
namespace FM.DataExporter.ExportTests
{
    using System.Collections.Generic;

    public class SimpleTestResult<T>
    {
        public SimpleTestResult(int numberOfFailedTests, SimpleTestBase<T> test)
        {
            this.NumberOfFailedTests = numberOfFailedTests;
            this.HasFullCoverage = test.HasFullCoverage;
            this.Coverage = test.CoverageReport;
            // Holds a reference to the test's list, not a copy.
            this.Failed = test.Failed;
        }

        public bool HasFullCoverage { get; }

        public string Coverage { get; }

        public int NumberOfFailedTests { get; }

        public List<T> Failed { get; }
    }
}

/*
 * Captures a finished test's coverage flag and report together with a failure count supplied by
 * the caller. Failed holds the test's own list, not a copy, so any later calls on the test still
 * change it.
 */
namespace FM.FhirDataExporter.ExportTests
{
    using System.Collections.Generic;

    public class SimpleTestResult<T>
    {
        public SimpleTestResult(int numberOfFailedTests, SimpleTestBase<T> test)
        {
            this.NumberOfFailedTests = numberOfFailedTests;
            this.HasFullCoverage = test.HasFullCoverage;
            this.Coverage = test.CoverageReport;
            this.Failed = test.Failed;
        }

        public bool HasFullCoverage { get; }

        public string Coverage { get; }

        public int NumberOfFailedTests { get; }

        public List<T> Failed { get; }
    }
}

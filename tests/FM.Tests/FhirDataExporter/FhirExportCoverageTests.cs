/*
 * Feeds a three-row in-memory reader through the string-id check one row at a time, then checks
 * each row's result, the exported-id set and the coverage report.
 */
using System.Collections.Generic;
using System.Data;
using FM.FhirDataExporter.ExportTests;
using Xunit;

namespace FM.Tests.FhirDataExporter
{
    // The FHIR exporter's own id checks match each query id against the set of ids it exported.
    public class FhirExportCoverageTests
    {
        [Fact]
        public void A_string_id_missing_from_the_export_fails_on_every_row_and_leaves_the_set_alone()
        {
            var set = new HashSet<string> { "exported" };
            var test = new SimpleStringIdTestClass("SELECT MsgId FROM MessageLogs", set);
            var table = new DataTable();
            table.Columns.Add("Id", typeof(string));
            // Two identical misses come before the one hit, so the expected results are false,
            // false, true in reading order.
            foreach (var id in new[] { "missing", "missing", "exported" })
                table.Rows.Add(id);
            var reader = table.CreateDataReader();

            var results = new List<bool>();
            while (reader.Read())
                results.Add(test.IsTestSuccessful(reader));

            Assert.Equal(new[] { false, false, true }, results);
            // Misses add nothing to the set, which keeps its single entry.
            Assert.Single(set);
            Assert.Equal("1 / 1", test.CoverageReport);
        }
    }
}

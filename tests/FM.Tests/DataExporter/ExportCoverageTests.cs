/*
 * Feeds id columns through the exporter's simple id checks one row at a time and records each
 * row's verdict. Rows builds a reader over an in-memory table with a single "Id" column typed as
 * the id, and Check advances that reader and asks the test about the current row. The tests show
 * that an id absent from the exported set fails on each occurrence, is listed in Failed in row
 * order, and changes neither the set nor the coverage report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FM.DataExporter.ExportTests;
using Xunit;

namespace FM.Tests.DataExporter
{
    // With tests turned on, the exporter reads ids back from the database and checks each against
    // the set of ids it exported; the coverage report tells the user how many were matched.
    public class ExportCoverageTests
    {
        /// <summary>
        /// The column type follows T, so the Guid test reads Guid values and the string test reads
        /// strings; ids are added in argument order, which fixes the order of the results Check
        /// returns.
        /// </summary>
        private static IDataReader Rows<T>(params T[] ids)
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(T));
            foreach (var id in ids)
                table.Rows.Add(id);
            return table.CreateDataReader();
        }

        /// <summary>
        /// One verdict per row, in reader order; Read is called until it returns false, so the
        /// reader must not have been advanced before.
        /// </summary>
        private static List<bool> Check<T>(SimpleTestBase<T> test, IDataReader reader)
        {
            var results = new List<bool>();
            while (reader.Read())
                results.Add(test.IsTestSuccessful(reader));
            return results;
        }

        [Fact]
        public void A_guid_missing_from_the_export_fails_on_every_row_and_leaves_the_set_alone()
        {
            var exported = Guid.NewGuid();
            var missing = Guid.NewGuid();
            var set = new HashSet<Guid> { exported };
            var test = new SimpleGuidTestClass("SELECT Id FROM Cave", set);

            // Rows are missing, missing, exported, giving false, false, true.
            var results = Check(test, Rows(missing, missing, exported));

            Assert.Equal(new[] { false, false, true }, results);
            Assert.Equal(new[] { missing, missing }, test.Failed);
            Assert.Single(set);
            // The two failing rows do not show in the report; it stays at 1 / 1 with the one
            // exported id matched.
            Assert.Equal("1 / 1", test.CoverageReport);
        }

        [Fact]
        public void A_string_id_missing_from_the_export_fails_on_every_row_and_leaves_the_set_alone()
        {
            var set = new HashSet<string> { "exported" };
            var test = new SimpleStringIdTestClass("SELECT MsgId FROM MessageLogs", set);

            var results = Check(test, Rows("missing", "missing", "exported"));

            Assert.Equal(new[] { false, false, true }, results);
            Assert.Single(set);
            Assert.Equal("1 / 1", test.CoverageReport);
        }
    }
}

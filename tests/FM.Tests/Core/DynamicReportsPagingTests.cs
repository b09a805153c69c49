/*
 * Tests WcfDynamicReportsService.GetReportPage on a report put straight into a DynamicReportCache,
 * and the round trip of ReportParametersConverter between parameters and the report header.
 * Parameters asks for two rows per page, one column sorted descending and the given grouping. With
 * groups {1,2} and {3}, page one holds rows 1 and 2. Page two holds the single group with row 3,
 * whose row info is re-keyed from place 2 to place 0.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.DataModel.Reporting;
    using FM.Common.Framework;
    using FM.Core.AppServer;
    using FM.Core.AppServer.DynamicReports;

    using Xunit;

    /// <summary>
    /// A generated report is read a page at a time: the parameters' rows per page go into the report's header,
    /// a page holds that many rows counted over the groups, its row info keyed by the row's place on the page,
    /// and a page number past the end gives the last page. The header gives the parameters back.
    /// </summary>
    public class DynamicReportsPagingTests
    {
        /// <summary>
        /// Builds one group with a row for each id, in the given order.
        /// </summary>
        private static Group Group(params int[] rowIds)
        {
            return new Group { Rows = rowIds.Select(id => new Row { Id = id }).ToList() };
        }

        private static ReportParameters Parameters(ReportGrouping groupBy)
        {
            return new ReportParameters
            {
                ReportTitle = "Report",
                Columns = new List<ReportColumn> { ReportColumn.NumberOfDelivery },
                SortBy = new List<ReportSorting> { new ReportSorting { Column = ReportColumn.NumberOfDelivery, IsDescending = true } },
                GroupBy = groupBy,
                RowsPerPage = 2,
                Filters = new List<IFilter>(),
                PostQueryFilters = new List<IFilter>()
            };
        }

        [Fact]
        public void ReportIsReadAPageAtATime()
        {
            var report = new Report();
            // Populating the header stores RowsPerPage = 2 in the report, which the paging uses.
            new ReportParametersConverter().PopulateReportWithParameters(report, Parameters(null));
            report.Data = new Data { Groups = new List<Group> { Group(1, 2), Group(3) } };
            Guid patientA = Guid.NewGuid(), patientB = Guid.NewGuid();
            var reportId = Guid.NewGuid();
            var cache = new DynamicReportCache(new SystemClock());
            // The row info is keyed by a row's place over the whole report: places 0 and 1 belong
            // to patientA and place 2 to patientB.
            cache[reportId] = new ReportInfo
            {
                ReportId = reportId, Report = report,
                ReportRowInfo = new Dictionary<int, Guid> { { 0, patientA }, { 1, patientA }, { 2, patientB } }
            };
            // Only the cache wrapper around this cache is supplied; the service's other
            // dependencies are null.
            var service = new WcfDynamicReportsService(null, null, new DynamicReportsCacheWrapper(null, null, cache), null, null);

            var first = service.GetReportPage(reportId, 1);
            Assert.Equal(new[] { 1, 2 }, first.Report.Data.Groups.SelectMany(g => g.Rows).Select(r => r.Id));
            // Three rows at two per page make two pages.
            Assert.Equal(2, first.PagingInfo.TotalPages);

            var second = service.GetReportPage(reportId, 2);
            Assert.Single(second.Report.Data.Groups);
            Assert.Equal(3, second.Report.Data.Groups[0].Rows.Single().Id);
            // Row 3 is at place 2 in the report but first on page two, so its entry is keyed 0 and
            // still points to patientB.
            Assert.Equal(patientB, second.ReportRowInfo.Single(entry => entry.Key == 0).Value);
            Assert.Single(second.ReportRowInfo);

            // Page 7 is past the end, so the last page, 2, is returned.
            Assert.Equal(2, service.GetReportPage(reportId, 7).PagingInfo.CurrentPage);
        }

        [Fact]
        public void HeaderGivesTheParametersBack()
        {
            var converter = new ReportParametersConverter();
            var grouped = new Report();
            // ViewResepter is set as well, to show that both grouping fields survive the header.
            converter.PopulateReportWithParameters(grouped, Parameters(new ReportGrouping { Column = ReportColumn.NumberOfDelivery, ViewResepter = true }));
            var back = converter.CreateReportParametersFromReport(grouped);
            Assert.Equal(new[] { ReportColumn.NumberOfDelivery }, back.Columns);
            Assert.True(back.SortBy.Single().IsDescending);
            Assert.Equal(ReportColumn.NumberOfDelivery, back.GroupBy.Column);
            Assert.True(back.GroupBy.ViewResepter);
            Assert.Equal(2, back.RowsPerPage);

            var ungrouped = new Report();
            converter.PopulateReportWithParameters(ungrouped, Parameters(null));
            // Without grouping, the header holds ReportColumn.None's name, and reading it back
            // gives a null GroupBy.
            Assert.Equal(ReportColumn.None.ToString(), ungrouped.Grouping);
            Assert.Null(converter.CreateReportParametersFromReport(ungrouped).GroupBy);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel.Reporting;

namespace FM.Core.AppServer.DynamicReports
{
    /// <summary>
    /// Writes a dynamic report's parameters into the header of the XML report (title, filter text, columns in
    /// row-cell order, grouping by column name, "None" when ungrouped, sort order, rows per page, the show
    /// flags, the names of the populated filters) and reads them back from a stored report. The filters carry
    /// only their names in the report, so a report read back has empty filter lists.
    /// </summary>
    public class ReportParametersConverter : IConvertReportParameters
    {
        public void PopulateReportWithParameters(Report report, ReportParameters parameters)
        {
            report.Name = parameters.ReportTitle;
            report.FilterInfo = parameters.FilterInfoTitle;
            report.MaxRowsPerPage = parameters.RowsPerPage;
            report.ShowDeliveries = parameters.ShowDeliveries;
            report.ShowPatientCounter = parameters.ShowPatientCount;
            report.Grouping = (parameters.GroupBy?.Column ?? ReportColumn.None).ToString();
            report.ShowIndividualResept = parameters.GroupBy?.ViewResepter ?? false;

            foreach (var column in parameters.Columns ?? new List<ReportColumn>())
                report.Columns.Add(new Column { TypedValue = column.ToString() });

            foreach (var sorting in parameters.SortBy ?? new List<ReportSorting>())
                report.Ordering.Add(new Order { Id = sorting.Column.ToString(), Descending = sorting.IsDescending });

            foreach (var filter in (parameters.Filters ?? new List<IFilter>()).Concat(parameters.PostQueryFilters ?? new List<IFilter>()).Where(f => f != null && f.IsPopulated))
                report.Filters.Add(new Filter { Name = filter.Name });
        }

        /// <summary>
        /// A null report gives empty parameters. Column names that are no ReportColumn are skipped.
        /// </summary>
        public ReportParameters CreateReportParametersFromReport(Report report)
        {
            var parameters = new ReportParameters
            {
                Filters = new List<IFilter>(),
                PostQueryFilters = new List<IFilter>(),
                Columns = new List<ReportColumn>(),
                SortBy = new List<ReportSorting>()
            };
            if (report == null)
                return parameters;

            parameters.ReportTitle = report.Name;
            parameters.FilterInfoTitle = report.FilterInfo;
            parameters.RowsPerPage = report.MaxRowsPerPage;
            parameters.ShowDeliveries = report.ShowDeliveries;
            parameters.ShowPatientCount = report.ShowPatientCounter;

            ReportColumn column;
            foreach (var reportColumn in report.Columns)
            {
                if (Enum.TryParse(reportColumn.TypedValue, out column))
                    parameters.Columns.Add(column);
            }

            foreach (var order in report.Ordering)
            {
                if (Enum.TryParse(order.Id, out column))
                    parameters.SortBy.Add(new ReportSorting { Column = column, IsDescending = order.Descending });
            }

            if (!string.IsNullOrWhiteSpace(report.Grouping) && Enum.TryParse(report.Grouping, out column) && column != ReportColumn.None)
                parameters.GroupBy = new ReportGrouping { Column = column, ViewResepter = report.ShowIndividualResept };

            return parameters;
        }
    }
}

/*
 * Answers which predefined reports can be run and what one report is set up with, reading through
 * a new data context per call. Report list filtering combines a database filter on client
 * visibility with an in-memory filter on the current user's report privileges. Configuration
 * reading loads the report, its columns and its filter rows in three queries. It then folds the
 * filter rows per filter type, and turns every nullable flag into false.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The predefined reports (PredefinedReports with their columns and filters): the list a user
    /// may run, and one report's configuration.
    /// </summary>
    public class PredefinedReportRepository : IPredefinedReportRepository
    {
        /// <summary>
        /// Supplies a new data context for each call.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Gives the current user, whose report privileges limit the list.
        /// </summary>
        private readonly IUserInformation userInformation;

        public PredefinedReportRepository(IDataContextProvider dataContextProvider, IUserInformation userInformation)
        {
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
        }

        /// <summary>
        /// The reports in their view order: with showInClient only those shown in the client, and
        /// unless overridePermissions only those the caller has the privilege for.
        /// </summary>
        public IList<PredefinedReport> GetAvailableReports(bool showInClient, bool overridePermissions)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Without showInClient every report is taken. With it, a null ShowInClient counts as
            // hidden, because only true passes.
            var reports = db.PredefinedReportEntities.Where(report => !showInClient || report.ShowInClient == true).ToList();

            if (!overridePermissions)
            {
                // With no user the privilege list is empty, so no report is returned unless
                // permissions are overridden.
                var privileges = userInformation.User?.PredefinedReportPrivileges ?? new List<Guid>();
                // Applied in memory, after all candidate reports are fetched.
                reports = reports.Where(report => privileges.Contains(report.Id)).ToList();
            }

            // A report with no OrderInView sorts after every numbered one; for example orders 2,
            // null and 1 give 1, 2, then the unnumbered one, which sorts by name among its kind.
            return reports
                .OrderBy(report => report.OrderInView ?? int.MaxValue)
                .ThenBy(report => report.ReportName)
                .Select(report => new PredefinedReport
                {
                    ReportId = report.Id,
                    ReportName = report.ReportName,
                    Tooltip = report.Tooltip,
                    OrderInView = report.OrderInView,
                    Method = (ReportGenerationMethod)report.GenerationMethod
                })
                .ToList();
        }

        /// <summary>
        /// The report's settings, columns and filters (one filter per filter type, its rows with an
        /// item being the default items); null for an unknown report.
        /// </summary>
        public PredefinedReportInfo GetReportConfiguration(Guid reportId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // An unknown id returns null before the columns and filters are queried.
            var report = db.PredefinedReportEntities.FirstOrDefault(x => x.Id == reportId);
            if (report == null)
            {
                return null;
            }

            // No order is requested, so columns and filters come in database order.
            var columns = db.PredefinedReportColumnEntities.Where(x => x.ReportId == reportId).ToList();
            var filters = db.PredefinedReportFilterEntities.Where(x => x.ReportId == reportId).ToList();

            // Each filter type's flags are ORed over its rows: one row with true is enough. Rows
            // without a FilterItem only add flags. For example, two rows of one type, one with
            // ShowFilter true and no item, the other with item "a" and a null IsSelected, give
            // ShowFilter true and a single default item ("a", false). A null GroupBy becomes the
            // ReportColumn with value 0.
            return new PredefinedReportInfo
            {
                ReportName = report.ReportName,
                HelpText = report.HelpText,
                Title = report.Title,
                ShowPatientCountCheckbox = report.ShowPatientCountCheckbox ?? false,
                ShowPatientCount = report.ShowPatientCount ?? false,
                ShowDeliveriesCheckbox = report.ShowDeliveriesCheckbox ?? false,
                ShowDeliveries = report.ShowDeliveries ?? false,
                MaxRows = report.MaxRows,
                ShowGroupedPrescription = report.ShowGroupedPrescription ?? false,
                GroupBy = (ReportColumn)(report.GroupBy ?? 0),
                ShowGroupingControl = report.ShowGrouping ?? false,
                PredefinedColumns = columns.Select(column => new PredefinedColumn
                {
                    ColumnType = (ReportColumn)column.ColumnType,
                    Required = column.Required ?? false,
                    Sorting = column.Sorting ?? false,
                    SortBy = column.SortBy,
                    DefaultColumn = column.DefaultColumn ?? false,
                    Addable = column.Addable ?? false
                }).ToList(),
                PredefinedFilters = filters.GroupBy(filter => filter.FilterType).Select(group => new PredefinedFilter
                {
                    FilterType = group.Key,
                    ShowFilter = group.Any(filter => filter.ShowFilter == true),
                    MultipleSelection = group.Any(filter => filter.MultipleSelection == true),
                    Required = group.Any(filter => filter.Required == true),
                    DefaultFilterItems = group.Where(filter => filter.FilterItem != null)
                        .Select(filter => new DefaultFilterItem(filter.FilterItem, filter.IsSelected ?? false)).ToList()
                }).ToList(),
                ExtraHeaderInfo = report.ExtraHeaderInfo,
                IncludeExtraGroupHeaderInfo = report.IncludeExtraGroupHeaderInfo ?? false,
                ConsiderExcludedPatients = report.ConsiderExcludedPatients ?? false,
                Method = (ReportGenerationMethod)report.GenerationMethod
            };
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Core.Repositories.Impl;
using Delivery = FM.Common.DataModel.Reporting.Delivery;

namespace FM.Core.AppServer.DynamicReports
{
    /// <summary>
    /// How one report column is got: its column in DynamicReportsView (empty when it has none),
    /// whether it is computed after the query and whether it is fetched from the database, and the
    /// sort keys before the query (on the view, translated to SQL) and after it (on the row with its
    /// deliveries). A null sort key means the column cannot be sorted at that stage.
    /// </summary>
    public class ReportColumnWrapper
    {
        public ReportColumnWrapper(
            ReportColumn column,
            string databaseColumnName,
            bool isComputedColumn,
            bool isFetchedFromDatabase,
            Expression<Func<DynamicReportsViewEntity, object>> preQuerySortExpression,
            Func<Tuple<DynamicReportsViewEntity, List<Delivery>>, object> postQuerySortExpression)
        {
            Column = column;
            DatabaseColumnName = databaseColumnName;
            IsComputedColumn = isComputedColumn;
            IsFetchedFromDatabase = isFetchedFromDatabase;
            PreQuerySortExpression = preQuerySortExpression;
            PostQuerySortExpression = postQuerySortExpression;
        }

        public ReportColumn Column { get; }

        public string DatabaseColumnName { get; }

        public bool IsComputedColumn { get; }

        public bool IsFetchedFromDatabase { get; }

        public Expression<Func<DynamicReportsViewEntity, object>> PreQuerySortExpression { get; }

        public Func<Tuple<DynamicReportsViewEntity, List<Delivery>>, object> PostQuerySortExpression { get; }
    }

    /// <summary>
    /// The column table of the dynamic reports and the columns a report's parameters need fetched
    /// and computed; ReportColumnProperties serves it.
    /// </summary>
    public interface IContainReportColumnProperties
    {
        Dictionary<ReportColumn, ReportColumnWrapper> GenerateReportColumnInfo();

        List<ReportColumn> GetColumnsThatNeedToBeFetchedFromTheDatabase(ReportParameters parameters);

        List<ReportColumn> GetColumnsThatNeedToBeProcessed(ReportParameters parameters);
    }
}

namespace FM.Core.AppServer.DynamicReports
{
    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.DataModel.Reporting;

    /// <summary>
    /// Carries a dynamic report's parameters into the generated report (the XML Report's header) and
    /// reads them back from a stored report (DynamicReportsRepository); no implementer stands among
    /// the parts.
    /// </summary>
    public interface IConvertReportParameters
    {
        void PopulateReportWithParameters(Report report, ReportParameters parameters);

        ReportParameters CreateReportParametersFromReport(Report report);
    }
}

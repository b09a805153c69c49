/*
 * Manages dynamic report records by report Guid. Insert returns a ReportInfo, DocumentCreated or
 * DocumentFailed records the outcome along with the query, and GetReportStatus returns a
 * ReportStatus with a string.
 */
using System.Xml.Linq;
using FM.Common.ClientServerApi.DynamicReports;
using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface IDynamicReportsRepository
    {
        ReportInfo Insert(ReportInfo report);
        bool DeleteUnsaved(Guid reportId);
        /// <summary>
        /// reportRowsInfo maps integer row keys to Guids.
        /// </summary>
        bool DocumentCreated(Guid reportId, string query, XElement document, Dictionary<int, Guid> reportRowsInfo);
        bool DocumentFailed(Guid reportId, string query, string errorMessage);
        ReportInfo GetReport(Guid reportId);
        /// <summary>
        /// userId is nullable, so the date range may be queried without a user.
        /// </summary>
        IList<ReportInfo> GetGeneratedReports(DateTime generatedFromDate, DateTime generatedToDate, Guid? userId);
        Tuple<ReportStatus, string> GetReportStatus(Guid reportId);
        void Persist(Guid reportId);
    }
}

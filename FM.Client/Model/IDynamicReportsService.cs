/*
 * Generates, pages, tracks and stores dynamic reports keyed by a report Guid. Status and the full
 * report come back through callbacks, with status as a ReportStatus paired with a string. The
 * other calls block.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.Model
{
    public interface IDynamicReportsService
    {
        ReportInfo GenerateDynamicReport(ReportParameters parameters);

        ReportInfo GetReportPage(Guid reportId, int pageNumber);

        void GetReportStatus(Guid reportId, Action<IResult<Tuple<ReportStatus, string>>> callback);

        void GetReport(Guid reportId, Action<IResult<ReportInfo>> callback);

        /// <summary>
        /// userId is nullable, so the listing can be requested without naming a user.
        /// </summary>
        IList<ReportInfo> GetGeneratedReports(DateTime generatedFromDate, DateTime generatedToDate, Guid? userId);

        void CancelReport(Guid reportId);

        void Persist(Guid reportId);

        void DeleteUnsaved(Guid reportId);

        PredefinedReportInfo GetPredefinedReportInfo(Guid reportId);

        /// <summary>
        /// Two flags, showInClient and overridePermissions, shape which predefined reports are
        /// returned.
        /// </summary>
        IList<PredefinedReport> GetAvailablePredefinedReports(bool showInClient, bool overridePermissions);
    }
}

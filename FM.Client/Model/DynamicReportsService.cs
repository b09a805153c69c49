/*
 * Exposes dynamic report operations of the injected IWcfDynamicReportsService, each routed through
 * an inherited ModelServiceBase helper. Generating a report, fetching a page and listing reports
 * return their value from ExecuteAsyncAndWaitForReturn with the flag true. Status and full report
 * retrieval report back through IResult callbacks instead. A report is addressed by its Guid
 * reportId in every call after generation.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.Model
{
    public class DynamicReportsService : ModelServiceBase, IDynamicReportsService
    {
        private readonly IWcfDynamicReportsService service;

        public DynamicReportsService(IWcfDynamicReportsService service)
        {
            this.service = service;
        }

        public ReportInfo GenerateDynamicReport(ReportParameters parameters)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GenerateDynamicReport(parameters), true);
        }

        public ReportInfo GetReportPage(Guid reportId, int pageNumber)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetReportPage(reportId, pageNumber), true);
        }

        /// <summary>
        /// The status arrives as a tuple that pairs a ReportStatus with a string, delivered to the
        /// callback rather than returned.
        /// </summary>
        public void GetReportStatus(Guid reportId, Action<IResult<Tuple<ReportStatus, string>>> callback)
        {
            ExecuteAsync(() => service.GetReportStatus(reportId), callback, true);
        }

        public void GetReport(Guid reportId, Action<IResult<ReportInfo>> callback)
        {
            ExecuteAsync(() => service.GetReport(reportId), callback, true);
        }

        public IList<ReportInfo> GetGeneratedReports(DateTime generatedFromDate, DateTime generatedToDate, Guid? userId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetGeneratedReports(generatedFromDate, generatedToDate, userId), true);
        }

        /// <summary>
        /// CancelReport and Persist call the helper overload that takes no flag argument, so that
        /// overload's default behaviour applies to them.
        /// </summary>
        public void CancelReport(Guid reportId)
        {
            ExecuteAsyncAndWaitForReturn(() => service.CancelReport(reportId));
        }

        public void Persist(Guid reportId)
        {
            ExecuteAsyncAndWaitForReturn(() => service.Persist(reportId));
        }

        /// <summary>
        /// DeleteUnsaved is the only call in this class that goes through ExecuteAsync with no
        /// callback, so the caller gets no result or error back from this method.
        /// </summary>
        public void DeleteUnsaved(Guid reportId)
        {
            ExecuteAsync(() => service.DeleteUnsaved(reportId));
        }

        public PredefinedReportInfo GetPredefinedReportInfo(Guid reportId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetPredefinedReportInfo(reportId), true);
        }

        public IList<PredefinedReport> GetAvailablePredefinedReports(bool showInClient, bool overridePermissions)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAvailablePredefinedReports(showInClient, overridePermissions), true);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel.Reporting;
using FM.Core.AppServer.DynamicReports;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade for the dynamic reports: generation runs in the background (DynamicReportsGenerator), the
    /// client polls the status (DynamicReportsRepository) and then reads the report, from the report cache or
    /// else the database (ICacheDynamicReports), a page at a time; cancel, persist and delete of a report, and
    /// the predefined reports (PredefinedReportRepository).
    /// </summary>
    public class WcfDynamicReportsService : IWcfDynamicReportsService
    {
        private readonly IGenerateDynamicReports generateDynamicReports;
        private readonly IDynamicReportsRepository dynamicReportsRepository;
        private readonly ICacheDynamicReports dynamicReportsCache;
        private readonly ICancelReportGeneration cancelReportGeneration;
        private readonly IPredefinedReportRepository predefinedReportRepository;

        public WcfDynamicReportsService(IGenerateDynamicReports generateDynamicReports, IDynamicReportsRepository dynamicReportsRepository, ICacheDynamicReports dynamicReportsCache,
            ICancelReportGeneration cancelReportGeneration, IPredefinedReportRepository predefinedReportRepository)
        {
            this.generateDynamicReports = generateDynamicReports;
            this.dynamicReportsRepository = dynamicReportsRepository;
            this.dynamicReportsCache = dynamicReportsCache;
            this.cancelReportGeneration = cancelReportGeneration;
            this.predefinedReportRepository = predefinedReportRepository;
        }

        public ReportInfo GenerateDynamicReport(ReportParameters parameters)
        {
            return generateDynamicReports.GenerateDynamicReport(parameters);
        }

        /// <summary>
        /// Pages hold the report's MaxRowsPerPage rows (counted over its groups; 0 = the whole report on one
        /// page); a page number outside 1..TotalPages gives the nearest page. A page after the first is a copy
        /// of the report with that page's rows and groups only, its row info keyed by the row's index on the
        /// page. Null for an unknown report; a report without data (pending, failed) comes back as it is.
        /// </summary>
        public ReportInfo GetReportPage(Guid reportId, int pageNumber)
        {
            var report = dynamicReportsCache.GetCachedReport(reportId);
            if (report == null)
                return null;

            dynamicReportsCache.ResetReportCacheTimeout(reportId);
            if (report.Report == null || report.Report.Data == null)
                return report;

            int rowCount = report.Report.Data.Groups.Sum(group => group.Rows.Count);
            int rowsPerPage = report.Report.MaxRowsPerPage > 0 ? report.Report.MaxRowsPerPage : Math.Max(rowCount, 1);
            int totalPages = Math.Max(1, (rowCount + rowsPerPage - 1) / rowsPerPage);
            int page = Math.Min(Math.Max(pageNumber, 1), totalPages);
            var pagingInfo = new ReportPagingInfo { CurrentPage = page, TotalPages = totalPages, RowsPerPage = rowsPerPage };

            if (totalPages == 1)
            {
                report.PagingInfo = pagingInfo;
                return report;
            }

            int first = (page - 1) * rowsPerPage;
            int last = first + rowsPerPage;
            var pageReport = (Report)report.Report.Clone();
            var pageGroups = new List<Group>();
            int index = 0;
            foreach (var group in pageReport.Data.Groups.ToList())
            {
                var rows = new List<Row>();
                foreach (var row in group.Rows.ToList())
                {
                    if (index >= first && index < last)
                        rows.Add(row);
                    index++;
                }

                if (rows.Count > 0)
                {
                    group.Rows = rows;
                    pageGroups.Add(group);
                }
            }
            pageReport.Data.Groups = pageGroups;

            return new ReportInfo
            {
                ReportId = report.ReportId,
                PatientId = report.PatientId,
                Status = report.Status,
                Parameters = report.Parameters,
                ReportName = report.ReportName,
                ReportTitle = report.ReportTitle,
                Report = pageReport,
                Query = report.Query,
                ErrorMessage = report.ErrorMessage,
                PagingInfo = pagingInfo,
                ReportRowInfo = report.ReportRowInfo == null ? null : report.ReportRowInfo.Where(entry => entry.Key >= first && entry.Key < last).ToDictionary(entry => entry.Key - first, entry => entry.Value),
                CreatedDate = report.CreatedDate,
                Saved = report.Saved,
                UserName = report.UserName,
                Institution = report.Institution,
                FreeTextPrintReason = report.FreeTextPrintReason,
                IsMedicationReviewReport = report.IsMedicationReviewReport
            };
        }

        public Tuple<ReportStatus, string> GetReportStatus(Guid reportId)
        {
            return dynamicReportsRepository.GetReportStatus(reportId);
        }

        public ReportInfo GetReport(Guid reportId)
        {
            return dynamicReportsCache.GetCachedReport(reportId);
        }

        public IList<ReportInfo> GetGeneratedReports(DateTime generatedFromDate, DateTime generatedToDate, Guid? userId)
        {
            return dynamicReportsRepository.GetGeneratedReports(generatedFromDate, generatedToDate, userId);
        }

        public void CancelReport(Guid reportId)
        {
            cancelReportGeneration.Cancel(reportId);
        }

        public void Persist(Guid reportId)
        {
            dynamicReportsRepository.Persist(reportId);
            dynamicReportsCache.SetCachedReportAsSaved(reportId);
        }

        public void DeleteUnsaved(Guid reportId)
        {
            dynamicReportsRepository.DeleteUnsaved(reportId);
        }

        public PredefinedReportInfo GetPredefinedReportInfo(Guid reportId)
        {
            return predefinedReportRepository.GetReportConfiguration(reportId);
        }

        public IList<PredefinedReport> GetAvailablePredefinedReports(bool showInClient, bool overridePermissions)
        {
            return predefinedReportRepository.GetAvailableReports(showInClient, overridePermissions);
        }
    }
}

/*
 * Puts a report cache in front of the repository. A read checks the cache first and, on a miss,
 * loads from the repository and caches the result. Cache expiry comes from the server
 * configuration.
 */
using System;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Core.Repositories;

namespace FM.Core.AppServer.DynamicReports
{
    public class DynamicReportsCacheWrapper : ICacheDynamicReports
    {
        private readonly IServerConfiguration serverConfiguration;
        private readonly IDynamicReportsRepository dynamicReportsRepository;
        private readonly IDynamicReportCache dynamicReportCache;

        public DynamicReportsCacheWrapper(IServerConfiguration serverConfiguration, IDynamicReportsRepository dynamicReportsRepository, IDynamicReportCache dynamicReportCache)
        {
            this.serverConfiguration = serverConfiguration;
            this.dynamicReportsRepository = dynamicReportsRepository;
            this.dynamicReportCache = dynamicReportCache;
        }

        /// <summary>
        /// The expiry is reset from configuration on every save, for example 20 minutes gives 1200
        /// seconds; stale entries are swept before the insert.
        /// </summary>
        public void SaveReportToCache(ReportInfo report, Guid reportId)
        {
            dynamicReportCache.ExpireSeconds = serverConfiguration.DynamicReportTimeoutMinutes*60;

            dynamicReportCache.CheckStaleness();

            dynamicReportCache[reportId] = report;
        }

        public void ResetReportCacheTimeout(Guid reportId)
        {
            dynamicReportCache.ResetTimeout(reportId);
        }

        public ReportInfo GetCachedReport(Guid reportId)
        {
            ReportInfo report;
            if (dynamicReportCache.TryGetValue(reportId, out report))
            {
                return report;
            }

            // A repository hit is re-cached, which also restarts its timeout.
            report = dynamicReportsRepository.GetReport(reportId);
            
            if (report != null)
            {
                SaveReportToCache(report, reportId);
                return report;
            }

            //report is not in cache nor in db
            return null;
        }

        /// <summary>
        /// Marks only the cached object in place; if the report is not cached, nothing changes and
        /// the repository is not touched.
        /// </summary>
        public void SetCachedReportAsSaved(Guid reportId)
        {
            ReportInfo report;
            if (dynamicReportCache.TryGetValue(reportId, out report))
            {
                report.Saved = true;
            }
        }
    }
}

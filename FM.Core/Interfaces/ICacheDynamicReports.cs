namespace FM.Core.AppServer.DynamicReports
{
    using System;
    using FM.Common.ClientServerApi.DynamicReports;

    /// <summary>
    /// The contract DynamicReportsCacheWrapper serves; its members are the ones DynamicReportsCacheWrapper offers.
    /// </summary>
    public interface ICacheDynamicReports
    {
        void SaveReportToCache(ReportInfo report, Guid reportId);
        void ResetReportCacheTimeout(Guid reportId);
        ReportInfo GetCachedReport(Guid reportId);
        void SetCachedReportAsSaved(Guid reportId);
    }
}

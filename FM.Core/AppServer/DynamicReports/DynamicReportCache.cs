/*
 * Holds report info objects keyed by report id, inheriting all behaviour from CacheWithTimeout,
 * with expiry computed from the injected clock.
 */
using System;
using VALMEBEX.Common;
using FM.Common;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.Framework;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;

namespace FM.Core.AppServer.DynamicReports
{
    public class DynamicReportCache : CacheWithTimeout<Guid, ReportInfo>, IDynamicReportCache
    {
        public DynamicReportCache(IClock clock)
            : base(clock)
        {
        }
    }
}

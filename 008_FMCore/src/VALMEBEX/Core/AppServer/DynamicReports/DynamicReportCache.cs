using System;
using VALMEBEX.Common;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Common.Framework;
using VALMEBEX.Common.Utilities;

namespace VALMEBEX.Core.AppServer.DynamicReports
{
    /// <summary>
    /// Reports keyed by report id, each expiring after the cache's timeout unless its timeout is
    /// reset.
    /// </summary>
    public class DynamicReportCache : CacheWithTimeout<Guid, ReportInfo>, IDynamicReportCache
    {
        public DynamicReportCache(IClock clock)
            : base(clock)
        {
        }
    }
}

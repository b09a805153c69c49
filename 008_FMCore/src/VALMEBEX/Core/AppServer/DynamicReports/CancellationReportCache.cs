using System;
using System.Threading;
using VALMEBEX.Common;
using VALMEBEX.Common.Framework;
using VALMEBEX.Common.Utilities;

namespace VALMEBEX.Core.AppServer.DynamicReports
{
    /// <summary>
    /// Holds the thread running each report and whether cancellation was requested.
    /// </summary>
    public class CancellationReportCache : CacheWithTimeout<Guid, Tuple<Thread, bool>>, ICancellationReportCache
    {
        public CancellationReportCache(IClock clock)
            : base(clock)
        {
        }
    }
}

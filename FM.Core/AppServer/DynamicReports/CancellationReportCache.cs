/*
 * Stores, per report id, the thread generating that report and a cancel flag; all behaviour comes
 * from CacheWithTimeout, and the constructor only passes the clock on.
 */
using System;
using System.Threading;
using VALMEBEX.Common;
using FM.Common;
using FM.Common.Framework;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;

namespace FM.Core.AppServer.DynamicReports
{
    public class CancellationReportCache : CacheWithTimeout<Guid, Tuple<Thread, bool>>, ICancellationReportCache
    {
        public CancellationReportCache(IClock clock)
            : base(clock)
        {
        }
    }
}

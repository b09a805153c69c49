namespace FM.Core
{
    using System;
    using System.Threading;

    using FM.Common.DataModel;
    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.Utilities;
    using FM.Core.Businesslogic.ReseptFormidler;

    /// <summary>
    /// The RSH institutions read from the address register, by HER id; RshInstitutionCache serves it.
    /// </summary>
    public interface ICacheRshInstitutions : ICacheWithTimeout<string, Institution>
    {
    }
}

namespace FM.Core.Businesslogic.ReseptFormidler
{
    using System;
    using FM.Common.Utilities;

    /// <summary>
    /// M9.5 responses held back until they are asked for; M95MessageCache serves it.
    /// </summary>
    public interface IM95MessageCache : ICacheWithTimeout<Guid, M95ResponseOnHoldItem>
    {
    }
}

namespace FM.Core.AppServer.DynamicReports
{
    using System;
    using System.Threading;
    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.Utilities;

    /// <summary>
    /// The threads of the reports being generated, and whether each was cancelled; CancellationReportCache serves it.
    /// </summary>
    public interface ICancellationReportCache : ICacheWithTimeout<Guid, Tuple<Thread, bool>>
    {
    }

    /// <summary>
    /// The generated dynamic reports by id; DynamicReportCache serves it.
    /// </summary>
    public interface IDynamicReportCache : ICacheWithTimeout<Guid, ReportInfo>
    {
    }
}

/*
 * Lists predefined reports filtered by two flags and loads one report's configuration by its Guid.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Core.Repositories
{
    public interface IPredefinedReportRepository
    {
        IList<PredefinedReport> GetAvailableReports(bool showInClient, bool overridePermissions);

        PredefinedReportInfo GetReportConfiguration(Guid reportId);
    }
}

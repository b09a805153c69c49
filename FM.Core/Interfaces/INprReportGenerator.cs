namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System;

    /// <summary>
    /// The contract NprReportGenerator serves; its members are the ones NprReportGenerator offers.
    /// </summary>
    public interface INprReportGenerator
    {
        string Generate(ITrackProgress progress, string hprId, int year, IList<string> atcCodes);
    }
}

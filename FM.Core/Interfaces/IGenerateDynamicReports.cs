/*
 * Declares the two entry points of dynamic report generation. One builds a ReportInfo from
 * ReportParameters. The other takes an existing ReportInfo and starts its generation. ReportInfo
 * is also the value type that IDynamicReportCache and ICacheDynamicReports hold under a Guid.
 */
namespace FM.Core.AppServer.DynamicReports
{
    using Delivery = FM.Common.DataModel.Reporting.Delivery;
    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Reporting;
    using FM.Common.DataModel;
    using FM.Common.Framework.I18N;
    using FM.Common.Framework;
    using FM.Common.Sorters;
    using FM.Common;
    using FM.Core.Repositories.Impl;
    using FM.Core.Repositories;
    using FM.Core.Utilities;
    using Group = FM.Common.DataModel.Reporting.Group;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq.Expressions;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;
    using System;

    /// <summary>
    /// The contract DynamicReportsGenerator serves; its members are the ones DynamicReportsGenerator offers.
    /// </summary>
    public interface IGenerateDynamicReports
    {
        ReportInfo GenerateDynamicReport(ReportParameters parameters);
        /// <summary>
        /// Takes a built ReportInfo rather than parameters, so it runs on a report such as one
        /// GenerateDynamicReport returned; being void, it gives no outcome back to the caller.
        /// </summary>
        void StartReportGeneration(ReportInfo report);
    }
}

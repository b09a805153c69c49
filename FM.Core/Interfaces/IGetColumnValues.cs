/*
 * Declares how dynamic report rows become column values. Each row is a Tuple of a
 * DynamicReportsViewEntity and its List<Delivery>. Single and formatted values are read per row
 * against ReportColumn definitions. Computed columns take the whole row sequence and return a list
 * of rows of the same tuple type. Every member takes the report's Guid first.
 */
namespace FM.Core.AppServer.DynamicReports
{
    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Reporting;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Viewer;
    using FM.Common.DataModel;
    using FM.Common.Framework.I18N;
    using FM.Core.Framework.Compression;
    using FM.Core.Repositories.Impl;
    using FM.Core.Repositories;
    using FM.Core.Utilities;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System;

    /// <summary>
    /// The contract ColumnValuesProvider serves; its members are the ones ColumnValuesProvider offers.
    /// </summary>
    public interface IGetColumnValues
    {
        Column GetColumnValue(Guid reportId, Tuple<DynamicReportsViewEntity, List<Delivery>> rowData, ReportColumn column);
        List<Column> GetFormattedColumnValues(Guid reportId, Tuple<DynamicReportsViewEntity, List<Delivery>> rowData, IList<ReportColumn> columns);
        List<Tuple<DynamicReportsViewEntity, List<Delivery>>> GetComputedColumnValues(Guid reportId, IEnumerable<Tuple<DynamicReportsViewEntity, List<Delivery>>> data, IList<ReportColumn> columns);
        /// <summary>
        /// The document is given both as an uncompressed string and as compressed bytes, with a
        /// documentCompression string beside them; the result is a triple of MsgHead, Resept and
        /// IOppfLegemiddel.
        /// </summary>
        Tuple<MsgHead, Resept, IOppfLegemiddel> ConvertM1Document(Guid reportId, string documentCompression, string documentDataUncompressed, byte[] documentDataCompressed);
    }
}

/*
 * Declares a background export whose argument is a string path: it extends IBackgroundTask<string>
 * and adds a start call, a direct export call and a progress query.
 */
namespace FM.Core.Businesslogic.Export
{
    using FM.Common.ClientServerApi.Epj;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.EpjApi;
    using FM.Common.DataModel.M1;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common;
    using FM.Core.Businesslogic.Epj;
    using FM.Core.Framework.Logging;
    using FM.Core.Framework;
    using FM.Core.Repositories;
    using StructureMap;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using System.Xml;
    using System;

    /// <summary>
    /// The contract ExportTask serves; its members are the ones ExportTask offers.
    /// </summary>
    public interface IExportTask : IBackgroundTask<string>
    {
        bool Start(string path);
        void DoExport(string path);
        /// <summary>
        /// Progress comes back as a string, so a caller gets text to show rather than a number to
        /// compute with.
        /// </summary>
        string GetProgress();
    }
}

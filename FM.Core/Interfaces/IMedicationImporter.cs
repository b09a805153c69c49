/*
 * Declares a single import call that reads from one zip file given by path, unlike
 * IMedicationExporter, which takes patients and a folder path.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi.Epj;
    using FM.Common.ClientServerApi.Faults;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.EpjApi;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Utilities.Compression;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System;

    /// <summary>
    /// The contract MedicationImporter serves; its members are the ones MedicationImporter offers.
    /// </summary>
    public interface IMedicationImporter
    {
        /// <summary>
        /// zipFilePath names one file, not a folder.
        /// </summary>
        void Import(string zipFilePath);
    }
}

namespace FM.Core.AppServer.ReseptReport
{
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
    using System.Text;
    using System;

    /// <summary>
    /// The contract MedicationExporter serves; its members are the ones MedicationExporter offers.
    /// </summary>
    public interface IMedicationExporter
    {
        void Generate(IList<PatientIdPair> patients, string folderPath);
    }
}

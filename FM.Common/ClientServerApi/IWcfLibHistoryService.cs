// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfLibHistoryProxy.cs), which implements every operation.
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using System;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Read-only history lookups. Patient-level calls take the patient Guid and document-level
    /// calls take a document or message Guid, while GetM912 is keyed by an M911 message id string.
    /// </summary>
    [ServiceContract]
    public interface IWcfLibHistoryService
    {
        [OperationContract]
        LibHistoryItems LoadLibHistoryForPatient(Guid patientId);

        /// <summary>
        /// Batch call: one request with a list of ids returns a list of infos.
        /// </summary>
        [OperationContract]
        IList<LibItemHistoryInfo> LoadLibInfo(IList<Guid> vibItemIds);

        [OperationContract]
        IList<M25Item> LoadMultidoseHistoryForPatient(Guid patientId);

        /// <summary>
        /// GetM25Message is keyed by a document Guid and GetM25MessageByMsgId by a message Guid, so
        /// the two ids must not be swapped.
        /// </summary>
        [OperationContract]
        XElement GetM25Message(Guid m25DocumentId);

        [OperationContract]
        XElement GetM25MessageByMsgId(Guid m25MessageId);

        [OperationContract]
        bool PatientHasM25History(Guid patientId);

        [OperationContract]
        XElement GetM912(string m911MessageId);
    }
}

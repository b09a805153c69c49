/*
 * Sends medication-alert lookups for internal testing and records each exchange in the outgoing
 * synchronous message log. For every patient entry it builds a request, logs the request as XML,
 * and passes the same data as JSON to the base class's DropAndWaitJson under the name
 * "Legemiddelvarsling". It then deserializes the returned JSON into responses and logs them as
 * XML, linked to the request's log id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Utilities;
using Newtonsoft.Json;


namespace FM.Core.Repositories.Kjernejournal.Api
{
    public class FolderDroppingLegemiddlevarslingServiceForInternalTesting : FolderDroppingWebServiceForInternalTestingBase, ILegemiddelvarslingWebService
    {
        private readonly IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository;

        public FolderDroppingLegemiddlevarslingServiceForInternalTesting(IServerRegistryProvider serverRegistryProvider, IDecompressMessages decompress, IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository)
            : base("Legemiddlevarsling", serverRegistryProvider, decompress)
        {
            this.outgoingSynchronousMessageLogRepository = outgoingSynchronousMessageLogRepository;
        }

        public IEnumerable<EnkeltVarslingResponse> DoLegemiddelVarslingLookup(Dictionary<string, DateTime> patientEntries)
        {
            // The timestamp's ticks are reused and only the kind is relabelled as Local, with no
            // time-zone conversion; for example, 10:00 with kind Utc becomes 10:00 Local.
            var varselRequest = patientEntries.Select(entry => new EnkeltVarselRequest { Fnr = entry.Key, SistHentet = new DateTime(entry.Value.Ticks, DateTimeKind.Local) }).ToList();

            var jsonData = JsonConvert.SerializeObject(varselRequest);

            // The returned id is needed afterwards as parentLogId, so the response log entry is
            // tied to this request.
            var id = outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(
                serviceName: webserviceName,
                message: SerializeRequest(varselRequest));

            // The JSON string, not the XML used for logging, is what DropAndWaitJson receives.
            var response = JsonConvert.DeserializeObject<List<EnkeltVarslingResponse>>(DropAndWaitJson(jsonData, "Legemiddelvarsling", null));

            outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(
                serviceName: webserviceName,
                message: SerializeToXml(response),
                parentLogId: id);

            return response;
        }


        public Dictionary<Guid, KjChanges> DoLegemiddelVarslingLookup(IEnumerable<KjVarslingPatientInfo> patientsWithKjLookup)
        {
            // Only the fnr/date overload is supported; any call to this overload throws.
            throw new NotSupportedException();
        }

        private static XElement SerializeRequest(IEnumerable<EnkeltVarselRequest> request)
        {
            var doc = new XDocument();
            using (var xmlWriter = doc.CreateWriter())
            {
                // request.GetType() gives the runtime type, here a List<EnkeltVarselRequest>, so
                // the root element reflects the list type rather than the interface.
                var serializer = new XmlSerializer(request.GetType());
                serializer.Serialize(xmlWriter, request);
            }

            return doc.Root;
        }

        private static XElement SerializeToXml<T>(T obj)
        {
            using (var mem = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte-order mark, so the decoded string can go to
                // XDocument.Parse without a leading BOM character.
                using (var writer = new XmlTextWriter(mem, new UTF8Encoding(false)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(writer, obj);
                    var data = ((MemoryStream) writer.BaseStream).ToArray();
                    // The second argument makes decoding throw on invalid bytes instead of
                    // silently replacing them.
                    var utf8 = new UTF8Encoding(false, true);
                    return XDocument.Parse(utf8.GetString(data)).Root;
                }
            }
        }

        private static string GetNamespaceName<T>()
        {
            return typeof(T).GetAttributeValue((XmlTypeAttribute att) => att.Namespace);
        }

    }
}

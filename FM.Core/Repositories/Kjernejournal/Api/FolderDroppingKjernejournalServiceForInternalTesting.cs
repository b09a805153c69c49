/*
 * Answers medication lookups by dropping the request as JSON through the base class's folder
 * exchange and waiting for a reply. Both sides are logged to the outgoing message log.
 * FinnLegemidler first logs the request as XML to get a log id, then waits for the reply. It then
 * logs the deserialized response under that id. A null reply is treated as a timeout.
 */
using FM.Core.Utilities;

using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using FM.Common.Framework;
using System.Xml.Serialization;

namespace FM.Core.Repositories.Kjernejournal.Api
{
    public class FolderDroppingKjernejournalServiceForInternalTesting : FolderDroppingWebServiceForInternalTestingBase, IKjernejournalWebService
    {
        private readonly IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository;
        private readonly IUserRepository userRepository;

        public FolderDroppingKjernejournalServiceForInternalTesting(IServerRegistryProvider serverRegistryProvider, IDecompressMessages decompress, IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IUserRepository userRepository) : base("Kjernejournal", serverRegistryProvider, decompress)
        {
            this.outgoingSynchronousMessageLogRepository = outgoingSynchronousMessageLogRepository;
            this.userRepository = userRepository;
        }

        public LegemiddelResponse FinnLegemidler(FinnLegemidlerRequest request, string hprId)
        {
            string requestData = Newtonsoft.Json.JsonConvert.SerializeObject(request);
            // The request is logged before it is sent, so a log id exists to link the response to.
            // If userRepository is null or no user matches the HPR id, the user id is logged as
            // null.
            var logId = outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(webserviceName, SerializeRequest(request), null, null, userRepository?.GetUserByHprIdTrimLeadingZeros(hprId)?.Id);
            var response = DropAndWaitJson(requestData, "FinnLegemidler", hprId);
            if (response != null)
            {
                var returnValue = Newtonsoft.Json.JsonConvert.DeserializeObject<LegemiddelResponse>(response);
                outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(webserviceName, SerializeToXml(returnValue), logId);
                // This is set after the response is logged, so the logged XML does not hold this
                // value.
                returnValue.LastKjLookupFromDate = request.FraTidspunkt;
                return returnValue;
            }
            else
            {
                // DropAndWaitJson returning null means no usable reply file arrived in time.
                throw new TimeoutException("A properly formatted file was not received within the allotted timeout.");
            }
        }

        private static XElement SerializeToXml<T>(T obj)
        {
            using (var stream = new MemoryStream())
            using (var writer = new XmlTextWriter(stream, new UTF8Encoding(false)))
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(writer, obj);
                var xml = stream.ToArray();
                // This decoder throws on invalid UTF-8 bytes instead of replacing them.
                return XDocument.Parse(new UTF8Encoding(false, true).GetString(xml)).Root;
            }
        }

        private static XElement SerializeRequest(FinnLegemidlerRequest request)
        {
            // Serializes directly into an XDocument, with no byte round trip as in SerializeToXml.
            var output = new XDocument();

            using (var writer = output.CreateWriter())
            {
                var serializer = new XmlSerializer(request.GetType());
                serializer.Serialize(writer, request);
            }

            return output.Root;
        }
    }
}

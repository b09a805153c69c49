using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Utilities;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The prescription exchange reached through the RfFolderDropping folders, as the Kjernejournal services are:
    /// each message is written to the outgoing folder and the answer (a MsgHead or an AppRec) is read from the file
    /// of the same name in the incoming folder. Each call is logged as an outgoing synchronous message (pending, then
    /// its answer, a rejecting receipt as a failure), which is where the replies to M95 and M911 are read back from.
    /// No answer within the timeout is a TimeoutException.
    /// </summary>
    public class FolderDroppingReseptformidlerWebServiceForInternalTesting : FolderDroppingWebServiceForInternalTestingBase, IReseptformidlerWebService, ITestConnectionToReseptformidlerWebService
    {
        private readonly IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository;

        public FolderDroppingReseptformidlerWebServiceForInternalTesting(IServerRegistryProvider serverRegistryProvider, IDecompressMessages decompress, IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository)
            : base("Reseptformidler", serverRegistryProvider, decompress)
        {
            this.outgoingSynchronousMessageLogRepository = outgoingSynchronousMessageLogRepository;
        }

        public AppRec ProcessM1(MsgHead message, Guid patientId) => this.Send(message, "M1", patientId).AppRec;

        public MsgHeadOrAppRec ProcessM41(MsgHead message) => this.Send(message, "M41");

        public MsgHeadOrAppRec ProcessM5(MsgHead message, Guid patientId) => this.Send(message, "M5", patientId);

        public MsgHeadOrAppRec ProcessM95(MsgHead message, Guid patientId) => this.Send(message, "M95", patientId);

        public MsgHeadOrAppRec ProcessM97(MsgHead message, Guid patientId) => this.Send(message, "M97", patientId);

        public MsgHeadOrAppRec ProcessM911(MsgHead message, Guid patientId) => this.Send(message, "M911", patientId);

        public MsgHeadOrAppRec ProcessM241(MsgHead message) => this.Send(message, "M241");

        public MsgHeadOrAppRec ProcessM243(MsgHead message) => this.Send(message, "M243");

        public MsgHeadOrAppRec Verify(MsgHead message) => this.Send(message, "Verify");

        public MsgHeadOrAppRec ProcessM271(MsgHead message) => this.Send(message, "M271");

        public MsgHeadOrAppRec ProcessM251(MsgHead message, Guid docId) => this.Send(message, "M251", documentId: docId);

        public MsgHeadOrAppRec ProcessM921(MsgHead message) => this.Send(message, "M921");

        /// <summary>
        /// The folders need no address or certificates.
        /// </summary>
        public void SetConnectionParameters(string url, string dnsId, X509Certificate2 rfCert, X509Certificate2 localOrgCert)
        {
        }

        private MsgHeadOrAppRec Send(MsgHead message, string type, Guid? patientId = null, Guid? documentId = null)
        {
            var logId = this.outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(this.webserviceName, message.Untyped, patientId, documentId);
            var response = this.DropAndWait(message.Untyped, type);
            if (response == null)
            {
                var timeout = new TimeoutException("A properly formatted file was not received within the allotted timeout.");
                this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(this.webserviceName, timeout, logId, MessageLogFlag.Timeout);
                throw timeout;
            }

            var answer = response.Name.LocalName == "AppRec"
                ? new MsgHeadOrAppRec(null, (AppRec)response)
                : new MsgHeadOrAppRec((MsgHead)response, null);
            if (answer.AppRec == null || answer.AppRec.Status == CodingSystems.AppRecStatus.Ok)
            {
                this.outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(this.webserviceName, response, logId);
            }
            else
            {
                this.outgoingSynchronousMessageLogRepository.LogUnsuccessfulResponseMessage(this.webserviceName, response, logId);
            }

            return answer;
        }
    }
}

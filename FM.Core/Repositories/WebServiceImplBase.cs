/*
 * Provides a base class for WCF client wrappers that runs each outgoing call inside a
 * request/response log entry. A subclass supplies the client through GetClient and turns each
 * result into a Response through ExtractResponseDocumentForLoggingPurposes. MakeCall logs the
 * pending request, invokes the caller's delegate on a new client, times it, closes the client, and
 * logs the response as success, warning or failure under the same parent log id. On any exception,
 * HandleCommunicationException aborts the client, logs the error, and always throws
 * ExternalServiceCommunicationException with a fault code chosen from the exception type.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi.Faults;
    using FM.Common.Framework.Logging;
    using FM.Core.Exceptions;
    using AddressRegisterService = Repositories.AdressRegisterWebService;
    using NhnReceptionService = Repositories.ReseptformidlerWebService;
    using StatensLegemiddelverk = Repositories.FestWebService;

    public abstract class WebServiceImplBase<TClient, TContract> where TClient : ClientBase<TContract> where TContract : class
    {
        /// <summary>
        /// Protected so that subclasses can write their own log entries.
        /// </summary>
        protected readonly IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository;
        private readonly IServerConfiguration serverConfiguration;
        private readonly ILog log;

        protected abstract TClient GetClient();

        protected abstract Response ExtractResponseDocumentForLoggingPurposes<T>(T result);

        protected WebServiceImplBase(IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IServerConfiguration serverConfiguration, ILog log)
        {
            this.outgoingSynchronousMessageLogRepository = outgoingSynchronousMessageLogRepository;
            this.serverConfiguration = serverConfiguration;
            this.log = log;
        }

        protected void ConfigureForNhnProxy()
        {
            // ServicePointManager.Expect100Continue is a process-wide setting, so this affects
            // every later HTTP request in the process. It is switched off when NHN proxy support
            // is enabled.
            System.Net.ServicePointManager.Expect100Continue = !this.serverConfiguration.EnableNhnProxySupport;
        }

        protected static XElement ExtractDocumentFromDataContract<T>(T search)
        {
            // Serializes the argument using its compile-time type T and parses the XML into an
            // XElement for the request log.
            var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
            var stringBuilder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(stringBuilder)) { serializer.WriteObject(writer, search); }
            return XElement.Parse(stringBuilder.ToString());
        }

        protected T MakeCall<T>(string serviceName, XElement message, Func<TClient, T> func, Guid? patientId = null, Guid? documentId = null)
        {
            // The pending entry is written before the client is created, so failures in GetClient
            // are logged under this parent id too.
            Guid parentLogId = this.outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(serviceName, message, patientId, documentId);
            TClient client = null;
            var response = default(T);
            try
            {
                client = this.GetClient();
                // The timing covers only the delegate call, not client creation or logging.
                var stopWatch = Stopwatch.StartNew();
                response = func(client);
                stopWatch.Stop();
                this.log.Verbose(string.Format("Call to {0}, method {1}, response received in {2} ms", serviceName, func.Method.Name, stopWatch.ElapsedMilliseconds));
                // The client is closed only on success; the exception path aborts it instead.
                client?.Close();
                Response responseMsg = this.ExtractResponseDocumentForLoggingPurposes(response);
                // IsSuccessful is checked before IsWarning, so a response with both flags set is
                // logged as success.
                if (responseMsg.IsSuccessful)
                {
                    this.outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(serviceName, responseMsg.Message, parentLogId);
                }
                else if (responseMsg.IsWarning)
                {
                    this.outgoingSynchronousMessageLogRepository.LogUnsuccessfulResponseMessageAsWarning(serviceName, responseMsg.Message, parentLogId);
                }
                else
                {
                    this.outgoingSynchronousMessageLogRepository.LogUnsuccessfulResponseMessage(serviceName, responseMsg.Message, parentLogId);
                }
            }
            catch (Exception e)
            {
                // This call always throws, so the return below is reached only when no exception
                // occurred.
                this.HandleCommunicationException(e, client, parentLogId, serviceName);
            }

            return response;
        }

        private void HandleCommunicationException(Exception e, TClient client, Guid parentLogId, string serviceName)
        {
            ExternalServiceType service = ExternalServiceType.Unknown;
            // When GetClient itself threw, client is null and the service stays Unknown.
            if (client != null)
            {
                client.Abort();
                service = IdentifyService(client);
            }

            // The checks run in order and the first match wins. Only TimeoutException gets the
            // Timeout log flag, and an exception matching no check is logged as SoapFailure with
            // fault code Unknown.
            if (e is CertificateNotFoundException)
            {
                this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(serviceName, e, parentLogId,MessageLogFlag.OtherError);
                throw new ExternalServiceCommunicationException(e, ExternalServiceFaultCode.CertificateNotFound, service);
            }

            if (e is CertificatePrivateKeyNotFoundException)
            {
                this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(serviceName, e, parentLogId,MessageLogFlag.OtherError);
                throw new ExternalServiceCommunicationException(e, ExternalServiceFaultCode.CertificatePrivateKeyNotFound, service);
            }

            if (e is EndpointNotFoundException)
            {
                this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(serviceName, e, parentLogId,MessageLogFlag.OtherError);
                throw new ExternalServiceCommunicationException(e, ExternalServiceFaultCode.EndpointNotFound, service);
            }

            if (e is TimeoutException)
            {
                this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(serviceName, e, parentLogId,MessageLogFlag.Timeout);
                throw new ExternalServiceCommunicationException(e, ExternalServiceFaultCode.Timeout, service);
            }

            if (e is MessageSecurityException || e is SecurityAccessDeniedException || e is SecurityNegotiationException)
            {
                this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(serviceName, e, parentLogId,MessageLogFlag.OtherError);
                throw new ExternalServiceCommunicationException(e, ExternalServiceFaultCode.NegotiationOrAccessDenied, service);
            }

            this.outgoingSynchronousMessageLogRepository.LogExceptionResponse(serviceName, e, parentLogId, MessageLogFlag.SoapFailure);
            throw new ExternalServiceCommunicationException(e, ExternalServiceFaultCode.Unknown, service);
        }

        private static ExternalServiceType IdentifyService(TClient client)
        {
            // Tests the client instance against the generated service types in order and returns
            // Unknown when none match.
            if (client is AddressRegisterService.ICommunicationPartyService)
            {
                return ExternalServiceType.AddressRegister;
            }

            if (client is NhnReceptionService.RekvirentWeb)
            {
                return ExternalServiceType.Nhn;
            }

            if (client is StatensLegemiddelverk.FestService250)
            {
                return ExternalServiceType.StatensLegemiddelverk;
            }

            return ExternalServiceType.Unknown;
        }

        /// <summary>
        /// Message is what gets logged; IsSuccessful and IsWarning decide which log method MakeCall
        /// uses.
        /// </summary>
        protected class Response
        {
            public XElement Message { get; set; }

            public bool IsSuccessful { get; set; }

            public bool IsWarning { get; set; }
        }
    }
}

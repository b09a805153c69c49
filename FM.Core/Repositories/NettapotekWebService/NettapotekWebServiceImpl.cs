/*
 * Sends a validated MsgHead to the remote m9na1 or m9na3 operation over a SOAP 1.1 binding secured
 * with mutual certificates, and turns the reply into a MsgHeadOrAppRec. Outgoing messages are
 * checked by the MsgHead validator and sent through MakeCall as UTF-8 bytes with an XML
 * declaration. The returned dokument bytes are decoded, schema-checked by the document validator
 * and classified by their root element. A fault carrying an AppRecFault detail becomes an AppRec
 * reply instead of an exception. SetConnectionParameters must be called before any client is
 * created, since GetClient reads the URL, DNS identity and both certificates from it.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Businesslogic.Resept;
using FM.Core.Exceptions;
using Xml.Schema.Linq;

namespace FM.Core.Repositories.NettapotekWebService
{
    public class NettapotekWebServiceImpl : WebServiceImplBase<NAWebClient, NAWeb>, INettapotekWebService
    {
        public const string ServiceName = "Nettapotekservice";
        private readonly IMsgHeadValidator validator;
        private readonly IXDocumentValidator documentValidator;
        /// <summary>
        /// Null until SetConnectionParameters runs. Each call to that method replaces the whole
        /// object instead of modifying it in place.
        /// </summary>
        private ConnectionParameters configuration;

        public NettapotekWebServiceImpl(IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IServerConfiguration serverConfiguration, IMsgHeadValidator validator, IXDocumentValidator documentValidator, ILog log)
            : base(outgoingSynchronousMessageLogRepository, serverConfiguration, log)
        {
            this.validator = validator;
            this.documentValidator = documentValidator;
        }

        /// <summary>
        /// Pins the expected server identity to the configured DNS name. The local organisational
        /// certificate is the client certificate, and the RF certificate is used as the service's
        /// certificate.
        /// </summary>
        protected override NAWebClient GetClient()
        {
            var endpointAddress = new EndpointAddress(new Uri(configuration.RfWebServiceUrl), EndpointIdentity.CreateDnsIdentity(configuration.RfDnsIdentity));
            return new NAWebClient(GetBinding(), endpointAddress)
            {
                ClientCredentials =
                {
                    ClientCertificate = { Certificate = configuration.LocalOrganizationalCertificate },
                    ServiceCertificate = { DefaultCertificate = configuration.RfOrganizationalCertificate }
                }
            };
        }

        /// <summary>
        /// Stacks message security, text encoding and HTTP transport in the order CustomBinding
        /// expects. Signing happens before encryption, with Basic256Sha256, no derived keys, no
        /// timestamp and replay detection off. The cast holds because the mutual-certificate
        /// factory returns an asymmetric element.
        /// </summary>
        private static Binding GetBinding()
        {
            var binding = (AsymmetricSecurityBindingElement)SecurityBindingElement.CreateMutualCertificateBindingElement(MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10, true);
            binding.DefaultAlgorithmSuite = SecurityAlgorithmSuite.Basic256Sha256;
            binding.SecurityHeaderLayout = SecurityHeaderLayout.Lax;
            binding.SetKeyDerivation(false);
            binding.MessageProtectionOrder = MessageProtectionOrder.SignBeforeEncrypt;
            binding.LocalClientSettings.DetectReplays = false;
            binding.IncludeTimestamp = false;

            // SOAP 1.1 text encoding with every reader quota raised to Int32.MaxValue, so quota
            // limits do not reject large replies.
            var encoding = new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8);
            var qutoas = encoding.ReaderQuotas;
            qutoas.MaxArrayLength = Int32.MaxValue;
            qutoas.MaxBytesPerRead = Int32.MaxValue;
            qutoas.MaxDepth = Int32.MaxValue;
            qutoas.MaxNameTableCharCount = Int32.MaxValue;
            qutoas.MaxStringContentLength = Int32.MaxValue;

            // Keep-alive is disabled, so each call opens a fresh HTTP connection.
            var transport = new HttpTransportBindingElement
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                KeepAliveEnabled = false
            };

            return new CustomBinding(binding, encoding, transport);
        }

        /// <summary>
        /// Derives the logged message and the success flag from the reply type. A failed reply is
        /// recorded rather than thrown; only an unknown result type throws.
        /// </summary>
        protected override Response ExtractResponseDocumentForLoggingPurposes<T>(T result)
        {
            var response = new Response { IsSuccessful = true };
            
            var replyWithMsgHeadAndAppRec = result as MsgHeadOrAppRec;
            var replyWithAppRec = result as AppRec;
            
            if (replyWithMsgHeadAndAppRec != null)
            {
                // Logs the MsgHead when there is one, otherwise the AppRec. The reply counts as
                // failed only when an AppRec is present with a status other than Ok.
                response.Message = replyWithMsgHeadAndAppRec.MsgHead != null ? replyWithMsgHeadAndAppRec.MsgHead.Untyped : replyWithMsgHeadAndAppRec.AppRec.Untyped;
                if (replyWithMsgHeadAndAppRec.AppRec != null && replyWithMsgHeadAndAppRec.AppRec.Status != AppRecStatus.Ok)
                {
                    response.IsSuccessful = false;
                }
                return response;
            }

            if (replyWithAppRec != null)
            {
                response.Message = replyWithAppRec.Untyped;
                response.IsSuccessful = replyWithAppRec.Status == AppRecStatus.Ok;
                return response;
            }
            throw new ArgumentException(string.Format("Cannot handle response type '{0}' from RF web service proxy.", result.GetType()));
        }

        /// <summary>
        /// AssertIsValid runs before any network call, and message.Untyped is passed to MakeCall
        /// together with the delegate that performs the call.
        /// </summary>
        public MsgHeadOrAppRec ProcessM9na1(MsgHead message)
        {
            // First check the message...
            validator.AssertIsValid(message);

            // ...then send to RF
            return MakeCall(ServiceName, message.Untyped, client =>
            {
                try
                {
                    var response = client.NAWebService_m9na1(new M9na1
                    {
                        dokument = GetDokumentValue(message)
                    });
                    return DecodeResponseDokumentAsMsgHeadOrAppRec(response.dokument);
                }
                catch (FaultException e)
                {
                    // RF sends AppRec along with server faults. WCF has no generic way of asking the response for any kind of content, so we have to peek it out.
                    return GetAppreckFromFaultException(e);
                }
            });
        }

        /// <summary>
        /// Same flow as ProcessM9na1; only the remote operation differs, m9na3 instead of m9na1.
        /// </summary>
        public MsgHeadOrAppRec ProcessM9na3(MsgHead message)
        {
            // First check the message...
            validator.AssertIsValid(message);

            // ...then send to RF
            return MakeCall(ServiceName, message.Untyped, client =>
            {
                try
                {
                    var response = client.NAWebService_m9na3(new M9na3
                    {
                        dokument = GetDokumentValue(message)
                    });
                    return DecodeResponseDokumentAsMsgHeadOrAppRec(response.dokument);
                }
                catch (FaultException e)
                {
                    // RF sends AppRec along with server faults. WCF has no generic way of asking the response for any kind of content, so we have to peek it out.
                    return GetAppreckFromFaultException(e);
                }
            });
        }

        /// <summary>
        /// Only when the fault detail starts with AppRecFault and contains a dokument element is
        /// the base64 content decoded as UTF-8 and parsed as an AppRec, returned with no MsgHead.
        /// Any other fault is thrown again, so callers still see faults that carry no AppRec.
        /// </summary>
        private static MsgHeadOrAppRec GetAppreckFromFaultException(FaultException faultException)
        {
            using (var reader = faultException.CreateMessageFault().GetReaderAtDetailContents())
            {
                // ReadToDescendant leaves the reader on the dokument element, which is what
                // ReadElementContentAsString then reads.
                if (reader.LocalName == "AppRecFault" && reader.ReadToDescendant("dokument"))
                {
                    var bytes = Convert.FromBase64String(reader.ReadElementContentAsString());
                    var xml = XElement.Parse(Encoding.UTF8.GetString(bytes));
                    return new MsgHeadOrAppRec(null, (AppRec)xml);
                }
                throw faultException;
            }
        }

        /// <summary>
        /// Maps the parsed root name to a generated type through the LinqToXsd global element
        /// dictionary. An unknown name leaves type null, which matches neither branch and ends in
        /// the exception.
        /// </summary>
        private MsgHeadOrAppRec DecodeResponseDokumentAsMsgHeadOrAppRec(object dokument)
        {
            var xml = ParseResponseDokument(dokument);

            Type type;
            ((ILinqToXsdTypeManager)FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance).GlobalElementDictionary.TryGetValue(xml.Name, out type);

            if (type == typeof(AppRec))
            {
                return new MsgHeadOrAppRec(null, (AppRec)xml);
            }
            if (type == typeof(MsgHead))
            {
                return new MsgHeadOrAppRec((MsgHead)xml, null);
            }
            throw new ExternalServiceCommunicationException(string.Format("Received unexpected root element '{0}', was expecting either 'MsgHead' or 'AppRec'", xml.Name), ExternalServiceFaultCode.ErrorRetrievingMessageFromSender, 
                                                            ExternalServiceType.MessageDistributionService);
        }

        /// <summary>
        /// Requires the reply as a byte array, decodes it as UTF-8, parses it and runs it through
        /// the document validator. Text that is not well-formed XML makes XElement.Parse throw
        /// before validation.
        /// </summary>
        private XElement ParseResponseDokument(object dokument)
        {
            var dokumentBytes = dokument as byte[];
            if (dokumentBytes == null)
            {
                throw new ExternalServiceCommunicationException("Received dokument from RF must be a byte[] (base64 encoded).", ExternalServiceFaultCode.ErrorRetrievingMessageFromSender, 
                                                                ExternalServiceType.MessageDistributionService);
            }
            var xml = XElement.Parse(Encoding.UTF8.GetString(dokumentBytes));
            // The copy constructor gives the validator its own element, so the returned xml is not
            // parented to this document.
            var document = new XDocument(new XElement(xml));

            // The validator returns a pair: Item1 tells whether the document is valid and Item2
            // carries the error text used in the exception.
            var details = documentValidator.IsValid(document);
            var isValid = details.Item1;
            var error = details.Item2;
            if (!isValid)
            {
                throw new ExternalServiceCommunicationException(string.Format("Error validating response message from RF: {0}", error), ExternalServiceFaultCode.ErrorRetrievingMessageFromSender, 
                                                                ExternalServiceType.MessageDistributionService);
            }
            return xml;
        }

        /// <summary>
        /// Serializes without indentation and puts the shared XML declaration constant in front
        /// before UTF-8 encoding; the resulting bytes become the dokument field of the request.
        /// </summary>
        private static byte[] GetDokumentValue(MsgHead message)
        {
            var document = FM.Common.DataModel.StringConstants.XmlDeclaration + message.Untyped.ToString(SaveOptions.DisableFormatting);
            return Encoding.UTF8.GetBytes(document);
        }

        /// <summary>
        /// Replaces all four settings at once; clients that GetClient creates afterwards use the
        /// new values.
        /// </summary>
        public void SetConnectionParameters(string url, string dnsId, X509Certificate2 rfCert, X509Certificate2 localOrgCert)
        {
            configuration = new ConnectionParameters(url, dnsId, rfCert, localOrgCert);
        }

        /// <summary>
        /// Its properties are set only in the constructor and cannot be changed afterwards.
        /// </summary>
        private class ConnectionParameters
        {
            public ConnectionParameters(string url, string dnsId, X509Certificate2 rfCertificate, X509Certificate2 localOrgCertificate)
            {
                RfWebServiceUrl = url;
                RfDnsIdentity = dnsId;
                RfOrganizationalCertificate = rfCertificate;
                LocalOrganizationalCertificate = localOrgCertificate;
            }

            public string RfWebServiceUrl { get; private set; }
            public string RfDnsIdentity { get; private set; }
            public X509Certificate2 RfOrganizationalCertificate { get; private set; }
            public X509Certificate2 LocalOrganizationalCertificate { get; private set; }
        }
    }
}

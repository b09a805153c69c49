/*
 * Fetches an M30 message from a SOAP service through a WCF client and returns it as a parsed
 * XDocument. ProcessM30 builds the request and hands both a serialized copy of it and a callback
 * to the inherited MakeCall. The client used by that callback comes from GetClient, which builds
 * the binding and endpoint from the server configuration. A logging override reduces a returned
 * document to a small summary element instead of its full text.
 */
using System;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml;
using System.Xml.Linq;
using FM.Common.DataModel.M30.V2011_01_01;
using StructureMap;
using Xml.Schema.Linq;

namespace FM.Core.Repositories.FestWebService.StringBased
{
    [Obsolete("This class should only be used for testing in combination with the test FEST web service (see project FestWebService).  Use FM.Core.Repositories.FestWebService.Streaming.FestWebServiceImpl instead")]
    public class FestWebServiceImpl : WebServiceImplBase<GetM30SoapClient, GetM30Soap>, IFestWebService
    {
        public FestWebServiceImpl(IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IServerConfiguration serverConfiguration)
            : base(outgoingSynchronousMessageLogRepository, serverConfiguration)
        {
            this.serverConfiguration = serverConfiguration;
        }

        public const string ServiceName = "FEST";
        private readonly IServerConfiguration serverConfiguration;

        public string Url { get; set; }

        public XDocument ProcessM30(DateTime? lastUpdated)
        {
            // The requested version is read from the schema namespace of the FEST type bound into
            // this code, so the request always names the schema the response will be parsed
            // against.
            string version = ((IXMetaData)new FEST()).SchemaName.NamespaceName;
            // A null lastUpdated sends DateTime.MinValue with SistOppdatertSpecified false, which
            // leaves the date out of the serialized request.
            m30Request request = new m30Request
            {
                Filter=new CS { V="RekvirentNAV", DN=""},
                M30Versjon = version, SistOppdatert = lastUpdated ?? DateTime.MinValue, SistOppdatertSpecified = lastUpdated != null
            };
            return MakeCall(ServiceName, ExtractDocumentFromDataContract(request), client =>
            {
                m30Response response = client.GetM30(request);
                CS returkode = response.Returkode;
                // Only return code "1" counts as success; any other code is turned into an
                // exception carrying the code and its DN text.
                if (returkode.V == "1")
                {
                    string m30Message = response.M30Message;
                    XDocument doc = XDocument.Parse(m30Message);
                    return doc;
                }
                throw new Exception(string.Format("FEST web service returned error code '{0}': \n{1}", returkode.V, returkode.DN));
            });
        }

        protected override GetM30SoapClient GetClient()
        {
            ConfigureForNhnProxy();
            return new GetM30SoapClient(GetBinding(), GetEndpointAddress());
        }

        protected override WebServiceImplBase<GetM30SoapClient, GetM30Soap>.Response ExtractResponseDocumentForLoggingPurposes<T>(T result)
        {
            XDocument document = result as XDocument;
            // A result that is not an XDocument, or one without a root, still yields a successful
            // response holding a bare FEST element.
            XElement element = document != null ? document.Root : null;
            XElement elementToLog = new XElement(ServiceName);
            if (element != null)
            {
                // Storrelse is the character count of the serialized document, not its byte size.
                elementToLog.SetAttributeValue("Storrelse", (result as XDocument).ToString().Length);
                XNamespace nameSpace = element.Name.Namespace;
                elementToLog.Add(new XElement("HentetDato", element.Element(nameSpace + "HentetDato").Value));
                // Only children whose local name starts with "Kat" and that have children are
                // logged. For example, a KatDiagnose holding three OppfDiagnose elements is logged
                // as KatDiagnose with Antall="3", while an empty KatVilkar is skipped.
                foreach (XElement katElement in element.Elements().Where(element1 => element1.Name.LocalName.StartsWith("Kat")))
                {
                    if (katElement.HasElements)
                    {
                        XElement katElementToLog = new XElement(katElement.Name.LocalName);
                        katElementToLog.SetAttributeValue("Antall", katElement.Elements().Count());
                        elementToLog.Add(katElementToLog);
                    }
                }
            }
            return new Response { IsSuccessful = true, Message = elementToLog };
        }

        private EndpointAddress GetEndpointAddress()
        {
            EndpointAddress endpointAddress = new EndpointAddress(serverConfiguration.FestWebServiceUrl);
            return endpointAddress;
        }

        private Binding GetBinding()
        {
            // With buffered transfer, the whole response is held in memory, so the buffer and
            // message size limits are raised to int.MaxValue.
            BasicHttpBinding binding = new BasicHttpBinding
            {
                CloseTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromMinutes(1),
                // properties based on C# generated by svcutil.exe for http://xml.nhn.no/fest/test/webServices/GetM30.asmx?WSDL
                AllowCookies = false,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = 512 * 1024,
                MaxReceivedMessageSize = 2147483647,
                MessageEncoding = WSMessageEncoding.Text,
                TextEncoding = Encoding.UTF8,
                TransferMode = TransferMode.Buffered,
                UseDefaultWebProxy = true,
            };

            // MaxStringContentLength is unbounded because the entire M30 document arrives as a
            // single string in M30Message.
            binding.ReaderQuotas = new XmlDictionaryReaderQuotas
            {
                MaxDepth = 32,
                MaxStringContentLength = Int32.MaxValue,
                MaxArrayLength = 16384,
                MaxBytesPerRead = 4096,
                MaxNameTableCharCount = 16384
            };

            // Security mode None means no transport or message security is applied to calls on
            // this binding.
            binding.Security.Mode = BasicHttpSecurityMode.None;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            binding.Security.Transport.Realm = "";
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            binding.Security.Message.AlgorithmSuite = SecurityAlgorithmSuite.Default;

            return binding;
        }
    }
}

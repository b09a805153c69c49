using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using FM.Common.Framework.Logging;

namespace FM.Core.Repositories.FestWebService
{
    using FM.Core.Businesslogic;

    public class FestWebServiceImpl : WebServiceImplBase<FestService250Client, FestService250>, IFestWebService
    {
        public const string ServiceName = "FEST";
        /// <summary>
        /// Set by ProcessM30 and read by GetEndpointAddress when GetClient builds a client, so it
        /// has no value until ProcessM30 has run.
        /// </summary>
        private string endpointAddress;

        public FestWebServiceImpl(IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IServerConfiguration serverConfiguration, ILog log)
            : base(outgoingSynchronousMessageLogRepository, serverConfiguration, log)
        {
        }

        public string Url { get; set; }

        public XDocument ProcessM30(DateTime? lastUpdated, string endpointAddress, bool incrementalUpdate)
        {
            this.endpointAddress = endpointAddress;
            
            // The request object only goes through ExtractDocumentFromDataContract for MakeCall. A
            // null lastUpdated becomes DateTime.MinValue here, while the service call in
            // GetM30Message receives the nullable value unchanged.
            var request = new GetM30Request { filter = FilterEnum.Rekvirent };
            request.incrementalDate = lastUpdated ?? DateTime.MinValue;

            return MakeCall(ServiceName, ExtractDocumentFromDataContract(request), client => GetM30Message(lastUpdated, client, incrementalUpdate));
        }

        private XDocument GetM30Message(DateTime? lastUpdated, FestService250Client client, bool incrementalUpdate)
        {
            if (client.Endpoint?.Address != null && client.Endpoint.Address.ToString().StartsWith("test://"))
            {
                try
                {
                    // Skips the seven characters of the prefix plus one more, so the local path
                    // starts at index 8 of the address string.
                    var localPath = client.Endpoint.Address.ToString().Substring("test://".Length + 1);
                    // When incrementalUpdate is true the file is FestUpdate.Incremental.xml,
                    // otherwise FestUpdate.xml, both in that directory.
                    return XDocument.Load(incrementalUpdate ? Path.Combine(localPath, "FestUpdate.Incremental.xml") : Path.Combine(localPath, "FestUpdate.xml"));
                }
                catch (Exception)
                {
                    // Any load failure, whether a missing file or malformed XML, is reported as
                    // this same missing-file error, and the original exception is not kept.
                    throw new Exception("FEST web service returned error: Cannot find file");
                }
            }

            var result = client.GetM30(FilterEnum.Rekvirent, lastUpdated);
            var returkode = result.Returkode;
            // Only a return code of "1" counts as success; any other code is raised with its V
            // code and DN text.
            if (returkode.V == "1")
            {
                return SerializeMessage(result.M30Message);
            }
            throw new Exception(string.Format("FEST web service returned error code '{0}': \n{1}", returkode.V, returkode.DN));
        }

        /// <summary>
        /// Turns the FEST proxy object back into XML in memory, using its runtime type so the
        /// serializer matches the actual object.
        /// </summary>
        private static XDocument SerializeMessage(FEST fest)
        {
            var document = new XDocument();
            // The writer must be disposed before the document is returned, which flushes the
            // serialized content into it.
            using (var writer = document.CreateWriter())
            {
                var serializer = new XmlSerializer(fest.GetType());
                serializer.Serialize(writer, fest);
            }
            return document;
        }

        protected override FestService250Client GetClient()
        {
            ConfigureForNhnProxy();
            return new FestService250Client(GetBinding(), GetEndpointAddress());
        }

        /// <summary>
        /// Builds a compact log element named FEST rather than logging the whole message. A result
        /// that is not an XDocument, or has no root, yields an empty FEST element. The response is
        /// always marked successful, because errors in GetM30Message are thrown as exceptions
        /// instead of being returned.
        /// </summary>
        protected override Response ExtractResponseDocumentForLoggingPurposes<T>(T result)
        {
            var xDocument = result as XDocument;
            var document = xDocument != null ? xDocument.Root : null;
            var extract = new XElement(ServiceName);
            if (document != null)
            {
                // Storrelse holds the serialized size in bytes, or 0 if measuring fails.
                extract.SetAttributeValue("Storrelse", GetFestMessageSize(document));
                var ns = document.Name.Namespace;
                // Looked up in the root's own namespace so that a namespaced FEST document still
                // matches.
                extract.Add(new XElement("HentetDato", document.Element(ns + "HentetDato").Value));
                // Only direct children whose local name starts with Kat are counted, and empty
                // categories are left out of the log. For example, a Kat element with 3 children
                // is logged under its name with Antall=3.
                var categories = from element in document.Elements() where element.Name.LocalName.StartsWith("Kat") select element;
                foreach (var category in categories)
                {
                    if (category.HasElements)
                    {
                        var categoryForLog = new XElement(category.Name.LocalName);
                        categoryForLog.SetAttributeValue("Antall", category.Elements().Count());
                        extract.Add(categoryForLog);
                    }
                }
            }
            return new Response { IsSuccessful = true, Message = extract };
        }

        /// <summary>
        /// Writes the element to a temporary file and reads the file length. The number therefore
        /// reflects the saved encoding and formatting rather than an in-memory count, and any I/O
        /// error gives 0.
        /// </summary>
        private static long GetFestMessageSize(XElement fest)
        {
            try
            {
                var filePath = Path.GetTempFileName();
                fest.Save(filePath);
                var messageSize = new FileInfo(filePath).Length;
                File.Delete(filePath);
                return messageSize;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private EndpointAddress GetEndpointAddress()
        {
            return new EndpointAddress(endpointAddress);
        }

        /// <summary>
        /// Uses transport security with no client credential. A ReceiveTimeout of 10 minutes and a
        /// MaxReceivedMessageSize of Int32.MaxValue allow a large, slow response, while the reader
        /// quotas keep their small limits.
        /// </summary>
        private static Binding GetBinding()
        {
            return new WSHttpBinding
            {
                CloseTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromMinutes(1),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
                SendTimeout = TimeSpan.FromMinutes(1),
                BypassProxyOnLocal = false,
                TransactionFlow = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = 2147483647,
                MessageEncoding = WSMessageEncoding.Text,
                TextEncoding = Encoding.UTF8,
                UseDefaultWebProxy = true,
                AllowCookies = false,
                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxDepth = 32,
                    MaxStringContentLength = 8192,
                    MaxArrayLength = 16384,
                    MaxBytesPerRead = 4096,
                    MaxNameTableCharCount = 16384
                },
                ReliableSession = new OptionalReliableSession
                {
                    Ordered = true,
                    InactivityTimeout = TimeSpan.FromMinutes(10),
                    Enabled = false
                },
                Security = new WSHttpSecurity
                {
                    Mode = SecurityMode.Transport,
                    Transport = new HttpTransportSecurity
                    {
                        ClientCredentialType = HttpClientCredentialType.None,
                        ProxyCredentialType = HttpProxyCredentialType.None,
                        Realm = ""
                    },
                    Message = new NonDualMessageSecurityOverHttp
                    {
                        ClientCredentialType = MessageCredentialType.Windows,
                        NegotiateServiceCredential = true,
                        EstablishSecurityContext = true
                    }
                }
            };
        }
    }
}

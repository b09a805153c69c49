/*
 * Builds a fresh WCF client to the health personnel registry for each call, with transport-secured
 * Basic authentication and a URL and credentials read from connection parameters. Those parameters
 * come from server configuration by default, or are fixed by SetConnectionParameters. Both search
 * entry points build a Søkeparametre and go through Search, which hands the request document and a
 * callback to the base class's MakeCall. The callback fills a pre-built HprSearchResult.
 * ExtractResponseDocumentForLoggingPurposes turns that result into a short XML summary and rejects
 * any other result type.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.Framework.Logging;
using FM.Core.Exceptions;

namespace FM.Core.Repositories.HpRegistryWebService {
    public class HpRegistryWebServiceImpl : WebServiceImplBase<HPR2ServiceClient, IHPR2Service>, ITestConnectionToHpRegistryWebService, IHpRegistryWebService {
        private readonly IServerConfiguration serverConfiguration;
        /// <summary>
        /// Read again on every GetClient, so replacing it only affects clients built afterwards.
        /// </summary>
        private ConnectionParameters config;

        public HpRegistryWebServiceImpl(IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IServerConfiguration serverConfiguration, ILog log)
            : base(outgoingSynchronousMessageLogRepository, serverConfiguration, log) {
            
            this.serverConfiguration = serverConfiguration;
            // In this mode each property reads through to serverConfiguration on access, so
            // configuration changes show up without rebuilding this object.
            this.config = new ConnectionParameters(serverConfiguration);
        }

        protected void ConfigureForNhnProxy() {
            // ServicePointManager is process-wide, so this flag affects every HTTP call in the
            // process, not only this client. It is reset on every GetClient.
            System.Net.ServicePointManager.Expect100Continue = !serverConfiguration.EnableNhnProxySupport;
        }

        public void SetConnectionParameters(string url, string userName, string password) {
            // From here on, the URL and credentials are fixed values and server configuration is
            // no longer consulted for them.
            config = new ConnectionParameters(url, userName, password);
        }

        public string Ping(string requestId) {
            // Calls a newly built client directly instead of going through MakeCall.
            return GetClient().Ping(requestId);
        }

        /// <summary>
        /// Default category filter, used when the caller passes no profession.
        /// </summary>
        private static readonly string[] Helsepersonellkategorier = { "LE", "TL", "JO", "SP" };
        public const string ServiceName = "Helsepersonellregisteret";
        public const string SearchResponseMessageLogTypeName = "SearchResult";

        public HprSearchResult SearchForHelsePerson(string searchString, int pageSize, int page, bool includeInactive, CodedString profession = null)
        {
            // A given profession narrows the filter to its single V code instead of the default
            // list.
            var professionsToInclude = profession != null ? new[] { profession.V } : Helsepersonellkategorier;
            var parameters = new Søkeparametre
            {
                FullTekst = searchString,
                Helsepersonellkategorier = professionsToInclude,
                Rekvisisjonsretter = new [] { "1", "3", "4", "5", "6", "7", "8", "9", "11", "13", "14", "12", "15", "16", "17" },
                ResultaterPerSide = pageSize,
                Side = page

            };

            // Restricts both the approval period and the requisition-right period to the window
            // from today at midnight to tomorrow at midnight.
            if (!includeInactive)
            {
                Periode periode = new Periode()
                {
                    Fra = DateTime.Today,
                    Til = DateTime.Today.AddDays(1)
                };

                parameters.Periode = periode;
                parameters.RekvisisjonsrettPeriode = periode;
            }


            return Search(parameters);
        }

        public HprSearchResult GetDetails(int hprId)
        {
            var parameters = new Søkeparametre
            {
                HprNummer = hprId
            };
            // Only HprNummer is set, so paging fields keep their defaults in both the request and
            // the result built from it.
            return Search(parameters);

        }

        private HprSearchResult Search(Søkeparametre parameters)
        {
            // Created before the call and then filled in place. Its page size and current page
            // come from the request; the totals stay 0 until ProcessSearchResult runs.
            var emptyResult = new HprSearchResult(0, parameters.ResultaterPerSide, parameters.Side, 0, null);
            return MakeCall(ServiceName, ExtractDocumentFromDataContract(parameters), (client) =>
            {
                // Started inside the callback and read after Søk2 returns, so it times only the
                // Søk2 round trip.
                var t = System.Diagnostics.Stopwatch.StartNew();
                ProcessSearchResult(emptyResult, client.Søk2(parameters), t.ElapsedMilliseconds);
                return emptyResult;
            });
        }

        private static void ProcessSearchResult(HprSearchResult result, PaginertResultatsett resultSett, long elapsedMilliseconds)
        {
            // Copies the total hit count, the current page of persons and the timing onto the
            // caller's result object.
            result.TotalNumberOfResults = resultSett.ResultaterTotalt;
            result.Personer = resultSett.Personer;
            result.SearchTimeInMilliseconds = elapsedMilliseconds;
        }

        protected override HPR2ServiceClient GetClient() {
            ConfigureForNhnProxy();

            var client = new HPR2ServiceClient(GetBinding(), GetEndPointAddress());
            // If ClientCredentials is null, the client is returned without a user name or
            // password.
            var credentials = client.ClientCredentials?.UserName;
            if (credentials != null) {
                credentials.UserName = config.HpRegistryWebServiceUserName;
                credentials.Password = config.HpRegistryWebServicePwd;
            }
            return client;
        }

        /// <summary>
        /// Only HprSearchResult is supported. The logged element carries paging, timing and count
        /// attributes but not the person data.
        /// </summary>
        protected override Response ExtractResponseDocumentForLoggingPurposes<T>(T result)
        {
            var castResult = result as HprSearchResult;
            if (castResult != null)
            {
                return new Response
                {
                    IsSuccessful = true,
                    Message = new XElement(SearchResponseMessageLogTypeName,
                        new XAttribute("CurrentPage", castResult.CurrentPage),
                        new XAttribute("PageSize", castResult.PageSize),
                        new XAttribute("SearchTimeInMilliseconds", castResult.SearchTimeInMilliseconds),
                        new XAttribute("TotalNumberOfResults", castResult.TotalNumberOfResults)
                        )
                };
               
            }
            throw new ArgumentFaultException(string.Format("Cannot handle response type '{0}' from Addressregister web service proxy.", result.GetType()));
        }




        private static Binding GetBinding()
        {
            // Transport mode with Basic credentials sends the user name and password set in
            // GetClient over HTTPS. 13107200 bytes is 12.5 MiB. The reader quotas are all raised
            // to int.MaxValue.
            return new WSHttpBinding()
            {
                Name = "CommunicationPartyServiceBinding",
                ReceiveTimeout = TimeSpan.FromMinutes(1),
                CloseTimeout = TimeSpan.FromSeconds(1),
                SendTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromSeconds(30),
                MaxReceivedMessageSize = 13107200,
                ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas()
                {
                    MaxDepth = int.MaxValue,
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                Security = new WSHttpSecurity()
                {
                    Mode = SecurityMode.Transport,
                    Transport = new HttpTransportSecurity()
                    {
                        ClientCredentialType = HttpClientCredentialType.Basic,
                        ProxyCredentialType = HttpProxyCredentialType.None
                    }
                }
            };
        }

        private EndpointAddress GetEndPointAddress()
        {
            // The Uri constructor throws on a null or malformed URL, so a bad setting surfaces
            // when a client is built.
            return new EndpointAddress(new Uri(config.HpRegistryWebServiceUrl));
        }
        
        /// <summary>
        /// Has two modes: with dbConfig, every property defers to server configuration; without it,
        /// the values given to the three-argument constructor are returned.
        /// </summary>
        class ConnectionParameters
        {
            private readonly IServerConfiguration dbConfig;
            private string url;
            private string userName;
            private string password;

            public string HpRegistryWebServiceUrl
            {
                get
                {
                    // A non-null dbConfig always wins, so the private setters only matter for the
                    // explicit-values constructor.
                    return dbConfig != null ? dbConfig.HpRegistryWebServiceUrl : url;
                }
                private set { url = value; } 
            }
            public string HpRegistryWebServiceUserName {
                get {
                    return dbConfig != null ? dbConfig.HpRegistryWebServiceUserName : userName;
                }
                private set { userName = value; }
            }
            public string HpRegistryWebServicePwd {
                get
                {
                    return dbConfig != null ? dbConfig.HpRegistryWebServicePwd : password;
                }
                private set { password = value; }
            }
            public ConnectionParameters(string url, string userName, string password) {
                HpRegistryWebServiceUrl = url;
                HpRegistryWebServiceUserName = userName;
                HpRegistryWebServicePwd = password;
            }
            public ConnectionParameters(IServerConfiguration dbConfig) {
                this.dbConfig = dbConfig;
            }


        }
    }
}

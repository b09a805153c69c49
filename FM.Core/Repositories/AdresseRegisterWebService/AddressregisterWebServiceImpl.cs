/*
 * Turns typed search and lookup requests into calls on the address register's communication-party
 * web service. Each public search method builds a list of key/value constraints through
 * CreateConstraints, appends its own filters, and sends them through Search, which normalises
 * paging in CreatePartySearch. The request then goes through the base class's MakeCall with a
 * request document for the message log and a delegate that uses a client built by GetClient. On
 * the way back, ExtractResponseDocumentForLoggingPurposes turns the result into a short log
 * element. Connection settings live in a nested ConnectionParameters object that
 * SetConnectionParameters can replace; GetClient reads it each time it builds a client.
 */
namespace FM.Core.Repositories.AdresseRegisterWebService
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    using AdressRegisterWebService;
    using FM.Common.ClientServerApi.Faults;
    using FM.Common.DataModel;
    using static FM.Common.DataModel.CodingSystems;
    using FM.Common.Framework.Logging;
    using FM.Core.Exceptions;
    using FM.Core.Repositories.AdressRegisterWebService;

    using CommunicationPartyServiceClient = FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyServiceClient;

    public class AddressregisterWebServiceImpl : WebServiceImplBase<CommunicationPartyServiceClient, ICommunicationPartyService>, IAddressregisterWebService, ITestConnectionToAddressregisterWebService
    {
        public const string ServiceName = "Address Register";

        /// <summary>
        /// Constraint keys sent to the service. Constants are listed in pairs of name and wire
        /// value, and the wire value is what the service matches on.
        /// </summary>
        private const string ConstraintNameFullText = "FullText";

        private const string ConstraintNameType = "Type";

        private const string ConstraintNameProfessionCode = "ProfessionCode";

        private const string ConstraintNameSpecialityCode = "SpecialityCode";

        private const string ConstraintNameBusinessTypeCode = "BusinessTypeCode";

        /// <summary>
        /// The constant name and the wire value differ; the service receives "IncludeDeactivated".
        /// </summary>
        private const string ConstraintNameIncludeInActive = "IncludeDeactivated";

        private const string ConstraintNameMunicipalCode = "MunicipalityCode";

        private const string ConstraintNameServiceTypeCode = "ServiceTypeCode";

        private const string ConstraintNameIncludeDetailObjects = "DetailObjects";

        /// <summary>
        /// The log type names are public, and they name the root elements of the request and
        /// response documents written to the outgoing message log.
        /// </summary>
        public const string SearchMessageLogTypeName = "CommunicationPartySearch";

        public const string SearchResponseMessageLogTypeName = "SearchResult";

        public const string GetDetailsMessageLogTypeName = "GetDetails";

        public const string GetDetailsResponseMessageLogTypeName = "ItemDetail";

        /// <summary>
        /// Replaced as a whole by SetConnectionParameters. Because GetClient reads it each time,
        /// the new values apply from the next client on.
        /// </summary>
        private AddressregisterWebServiceImpl.ConnectionParameters config;

        public AddressregisterWebServiceImpl(IServerConfiguration serverConfiguration, IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, ILog log) :
            base(outgoingSynchronousMessageLogRepository, serverConfiguration, log)
        {
            config = new AddressregisterWebServiceImpl.ConnectionParameters(serverConfiguration);
        }

        public AddressregisterSearchResult SearchForPerson(
            string searchString, 
            int pageSize, 
            int page, 
            CodedString profession = null, 
            CodedString speciality = null, 
            bool includeInactive = false)
        {
            // Person searches get the DetailObjects constraint from CreateConstraints. A null
            // profession or speciality adds no filter; otherwise only its value V is sent.
            List<KeyValuePair<string, string>> keyValuePairs = CreateConstraints(searchString, FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyType.Person, null, includeInactive);
            if (profession != null)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameProfessionCode, profession.V));
            }
            if (speciality != null)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameSpecialityCode, speciality.V));
            }
            return Search(keyValuePairs, page, pageSize, true);
        }

        public AddressregisterSearchResult SearchForRetailer(string searchString, int pageSize, int page, bool excludeBandagist, bool includeInactive)
        {
            List<KeyValuePair<string, string>> keyValuePairs = CreateConstraints(searchString, FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyType.Organization, null, includeInactive);
            // The list is not a dictionary, so the same BusinessTypeCode key can appear twice.
            // Apotek is always present, and Bandagist is added unless excludeBandagist is set.
            keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameBusinessTypeCode, OrganizationType.Apotek().V));
            if (!excludeBandagist)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameBusinessTypeCode, OrganizationType.Bandagist().V));
            }
            return Search(keyValuePairs, page, pageSize, false);
        }

        public AddressregisterSearchResult SearchForOrganization(
            string searchString, 
            int pageSize, 
            int page, 
            IEnumerable<CodedString> organizationTypes = null,
            bool includeInactive = false)
        {
            var kvSearchList = CreateConstraints(searchString, FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyType.Organization, null, includeInactive);

            // A null or empty organizationTypes adds no business-type filter, so every
            // organization type can match. Each entry adds its own BusinessTypeCode pair.
            if (organizationTypes != null)
            {
                kvSearchList.AddRange(organizationTypes
                    .Select(organizationType => new KeyValuePair<string, string>(ConstraintNameBusinessTypeCode, organizationType.V)));
            }

            return Search(kvSearchList, page, pageSize, false);
        }

        public AddressregisterSearchResult SearchForService(string searchString, int pageSize, int page, CodedValue serviceType, CodedString municipalCode, bool includeInactive = false)
        {
            List<KeyValuePair<string, string>> keyValuePairs = CreateConstraints(searchString, FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyType.Service, municipalCode, includeInactive);
            if (serviceType != null)
            {
                // The coding system S must exactly match one of the five strings (case-sensitive
                // List.Contains). Otherwise the request is rejected as a user error before any
                // remote call is made. A null serviceType skips both the check and the filter.
                if (!GetValidServiceTypeConstraintKodeverks().Contains(serviceType.S))
                {
                    throw new ExternalServiceCommunicationException(string.Format("Invalid kodeverk used for service type [{0}], needs to be one of 8627, 8652, 8653, 8654, 8663.", serviceType.S), ExternalServiceFaultCode.UserErrorException, ExternalServiceType.CommunicationPartyServiceException);
                }
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameServiceTypeCode, serviceType.V));
            }
            return Search(keyValuePairs, page, pageSize, false);
        }

        private AddressregisterSearchResult Search(List<KeyValuePair<string, string>> constraints, int page, int pageSize, bool fetchDetails = false)
        {
            // Paging is normalised here, so the result below reports the values actually sent, not
            // the caller's raw arguments.
            CommunicationPartySearch partySearch = CreatePartySearch(constraints, page, pageSize);

            return MakeCall(ServiceName, ExtractDocumentFromDataContract(partySearch),
                client =>
                {
                    var result = new AddressregisterSearchResult(0, partySearch.PageSize, partySearch.Page, 0, null);
                    // The stopwatch starts inside the delegate, just before client.Search. The
                    // reported time covers only the remote search, not client creation or logging.
                    var watch = Stopwatch.StartNew();
                    this.ProcessSearchResult(result, client.Search(partySearch), watch.ElapsedMilliseconds, fetchDetails ? client : null);
                    return result;
                });
        }

        public AddressregisterItemDetail GetDetails(int herId)
        {
            // No constraints or paging apply here; the log records only the HerId, and the elapsed
            // time covers the single details call.
            return MakeCall(ServiceName, ExtractRequestDocumentForGetDetails(herId),
                client =>
                {
                    var watch = Stopwatch.StartNew();
                    CommunicationParty details = client.GetCommunicationPartyDetails(herId);
                    return new AddressregisterItemDetail(watch.ElapsedMilliseconds, details);
                });
        }

        public void SetConnectionParameters(string url, string userName, string password)
        {
            config = new AddressregisterWebServiceImpl.ConnectionParameters(url, userName, password);
        }

        private static List<string> GetValidServiceTypeConstraintKodeverks()
        { 
            // A new list is built on each call. Only these five strings pass the check in
            // SearchForService.
            return new List<string> { "2.16.578.1.12.4.1.1.8652", "2.16.578.1.12.4.1.1.8654", "2.16.578.1.12.4.1.1.8663", "2.16.578.1.12.4.1.1.8627", "2.16.578.1.12.4.1.1.8653" };
        }

        private static CommunicationPartySearch CreatePartySearch(List<KeyValuePair<string, string>> constraints, int page, int pageSize)
        {
            // Non-positive inputs fall back to defaults: page 0 and pageSize -5 become Page 1 and
            // PageSize 50, while page 3 and pageSize 20 pass through unchanged.
            return new CommunicationPartySearch
            {
                Page = page > 0 ? page : 1,
                PageSize = pageSize > 0 ? pageSize : 50,
                SearchConstraints = constraints.ToArray()
            };
        }

        private static List<KeyValuePair<string, string>> CreateConstraints(string searchString, FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyType partyType, CodedString municipalCode, bool includeInactive)
        {
            // Type and IncludeDeactivated always come first. bool.ToString gives "True" or
            // "False", unlike the lowercase "true" used for DetailObjects. For example, ("clinic",
            // Person, null, false) yields Type=Person, IncludeDeactivated=False, FullText=clinic,
            // DetailObjects=true.
            List<KeyValuePair<string, string>> keyValuePairs = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(ConstraintNameType, partyType.ToString()),
                new KeyValuePair<string, string>(ConstraintNameIncludeInActive, includeInactive.ToString())
            };
            // A null search string adds no FullText constraint, while an empty string is still
            // sent as one.
            if (searchString != null)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameFullText, searchString));
            }
            if (municipalCode != null)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameMunicipalCode, municipalCode.V));
            }
            if (partyType == FM.Core.Repositories.AdressRegisterWebService.CommunicationPartyType.Person)
            {
                keyValuePairs.Add(new KeyValuePair<string, string>(ConstraintNameIncludeDetailObjects, "true"));
            }
            return keyValuePairs;
        }

        /// <summary>
        /// Copies the total count and the result array from the service reply onto the prepared
        /// result, along with the measured search time.
        /// </summary>
        private void ProcessSearchResult(AddressregisterSearchResult result, SearchResult searchResult, long execTime, CommunicationPartyServiceClient client)
        {
            result.TotalNumberOfResults = searchResult.TotalResults;
            result.Results = searchResult.Results;
            result.SearchTimeInMilliseconds = execTime;
        }

        protected override CommunicationPartyServiceClient GetClient()
        {
            // Called before the client is built, on every call to GetClient.
            ConfigureForNhnProxy();

            var client = new CommunicationPartyServiceClient(GetBinding(), GetEndpointAddress());
            // These credentials are sent as HTTP Basic authentication over transport security, as
            // set up in GetBinding.
            client.ClientCredentials.UserName.UserName = config.AddressRegisterWebServiceUserName;
            client.ClientCredentials.UserName.Password = config.AddressRegisterWebServicePwd;
            return client;
        }

        /// <summary>
        /// Only the two result types produced by Search and GetDetails are handled. The search log
        /// records paging, result count, timing and total rather than the results themselves, and
        /// any other type throws ArgumentFaultException.
        /// </summary>
        protected override Response ExtractResponseDocumentForLoggingPurposes<T>(T result)
        {
            var searchResult = result as AddressregisterSearchResult;
            var getDetailResult = result as AddressregisterItemDetail;

            if (searchResult != null)
            {
                return new Response
                {
                    IsSuccessful = true,
                    Message = new XElement(SearchResponseMessageLogTypeName,
                    new XAttribute("CurrentPage", searchResult.CurrentPage),
                    new XAttribute("PageSize", searchResult.PageSize),
                    new XAttribute("Results", searchResult.Results.Count()), 
                    new XAttribute("SearchTimeInMilliseconds", searchResult.SearchTimeInMilliseconds),
                    new XAttribute("TotalNumberOfResults", searchResult.TotalNumberOfResults))
                };
            }
            
            if (getDetailResult != null)
            {
                return new Response
                {
                    IsSuccessful = true,
                    Message = new XElement(GetDetailsResponseMessageLogTypeName,
                        new XAttribute("SearchTimeInMilliseconds", getDetailResult.SearchTimeInMilliseconds))
                };
            }

            throw new ArgumentFaultException(String.Format("Cannot handle response type '{0}' from Addressregister web service proxy.", result.GetType()));
        }

        private static XElement ExtractRequestDocumentForGetDetails(int herId)
        {
            return new XElement(GetDetailsMessageLogTypeName, new XAttribute("HerId", herId));
        }

        private static System.ServiceModel.Channels.Binding GetBinding()
        {
            // Reader quotas are set to Int32.MaxValue, so MaxReceivedMessageSize is the binding's
            // only limit on reply size. Opening may take 30 seconds and sending or receiving a
            // minute.
            return new System.ServiceModel.WSHttpBinding
            {
                Name = "CommunicationPartyServiceBinding",
                ReceiveTimeout = TimeSpan.FromMinutes(1),
                CloseTimeout = TimeSpan.FromSeconds(1),
                SendTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromSeconds(30),
                MaxReceivedMessageSize = 13107200,
                ReaderQuotas =
                    new XmlDictionaryReaderQuotas
                    {
                        MaxDepth = Int32.MaxValue,
                        MaxArrayLength = Int32.MaxValue,
                        MaxBytesPerRead = Int32.MaxValue,
                        MaxNameTableCharCount = Int32.MaxValue,
                        MaxStringContentLength = Int32.MaxValue
                    },
                Security =
                    new System.ServiceModel.WSHttpSecurity
                    {
                        Mode = System.ServiceModel.SecurityMode.Transport,
                        Transport =
                            new System.ServiceModel.HttpTransportSecurity
                            {
                                ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Basic,
                                ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None
                            }
                    }
            };
        }

        private System.ServiceModel.EndpointAddress GetEndpointAddress()
        {
            // Throws from the Uri constructor if the configured URL is null or not an absolute
            // URI, before any connection is attempted.
            return new System.ServiceModel.EndpointAddress(new Uri(config.AddressRegisterWebServiceUrl));
        }

        /// <summary>
        /// Serves the URL and credentials from one of two sources. If it was built from
        /// IServerConfiguration, each getter reads live from that configuration and ignores the
        /// local fields. If it was built from explicit values, dbConfig is null and the stored
        /// strings are returned.
        /// </summary>
        private class ConnectionParameters
        {
            private readonly IServerConfiguration dbConfig;

            private string url;
            private string userName;
            private string password;

            public string AddressRegisterWebServiceUrl
            {
                get { return dbConfig != null ? dbConfig.AddressRegisterWebServiceUrl : url; }
                // The private setters exist only for the explicit-value constructor. With dbConfig
                // set they would write fields the getters never read.
                private set { url = value; }
            }

            public string AddressRegisterWebServiceUserName
            {
                get { return dbConfig != null ? dbConfig.AddressRegisterWebServiceUserName : userName; }
                private set { userName = value; }
            }

            public string AddressRegisterWebServicePwd
            {
                get { return dbConfig != null ? dbConfig.AddressRegisterWebServicePwd : password; }
                private set { password = value; }
            }

            public ConnectionParameters(string url, string userName, string password)
            {
                AddressRegisterWebServiceUrl = url;
                AddressRegisterWebServiceUserName = userName;
                AddressRegisterWebServicePwd = password;
            }

            public ConnectionParameters(IServerConfiguration dbConfig)
            {
                this.dbConfig = dbConfig;
            }
        }
    }
}

/*
 * Fetches a patient's medication data and change notifications from a core journal REST API, and
 * registers an organization number with the HelseId DCR API. Each external call records a pending
 * entry in the outgoing message log before it is sent, and later marks that entry successful or
 * failed. When folder dropping is enabled, both lookup paths skip tokens, HTTP and logging and use
 * internal test services. Calls to the generated async clients block until they finish, so every
 * public method is synchronous.
 */
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.OpenIdConnect;
using FM.Core.Businesslogic.Kjernejournal;
using FM.Core.Repositories.Kjernejournal.Api;
using IdentityModel.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;

namespace FM.Core.Repositories.Kjernejournal
{
    public class KJRestInterface : IKJRestInterface
    {
        private readonly IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository;
        private readonly IHelseIdTokenManager helseIdTokenManager;
        private readonly IServerRegistryProvider serverRegistryProvider;
        /// <summary>
        /// These two services are set only when folder dropping is enabled; otherwise they stay
        /// null. The lookup methods check for null to choose between the test service and the real
        /// API.
        /// </summary>
        private readonly ILegemiddelvarslingWebService legemiddelvarslingDevTestService;
        private readonly IKjernejournalWebService kjernejournalDevTestService;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;
        private readonly IHelseIdRepository helseIdRepository;
        private readonly IUserInformation userInformation;

        /// <summary>
        /// These service names are the keys under which requests and responses are written to the
        /// outgoing message log.
        /// </summary>
        private const string ServiceNameLegemiddelvarsling = "Legemiddelvarsling";
        private const string ServiceNameFinnLegemidler = "FinnLegemidler";
        public const string ServiceNameHelseindikator = "Helseindikator";

        /// <summary>
        /// This error code means the token is invalid, and it can lead to a request for HelseId
        /// re-authentication. The other code is not read anywhere in this class.
        /// </summary>
        public const string KjApiErrorCode_InvalidToken = "KJF-000198";
        public const string KjApiErrorCode_MissingKjKnowledge = "KJF-000308";
        public const string AccessTokenPrefix = "Bearer ";

        public KJRestInterface(IOutgoingSynchronousMessageLogRepository outgoingSynchronousMessageLogRepository, IHelseIdTokenManager helseIdTokenManager,
            IServerRegistryProvider serverRegistryProvider, IServiceLocator serviceLocator, IServerConfiguration serverConfiguration,
            IPatientRepository patientRepository, IClock clock, IHelseIdRepository helseIdRepository, IUserInformation userInformation)
        {
            this.outgoingSynchronousMessageLogRepository = outgoingSynchronousMessageLogRepository;
            this.helseIdTokenManager = helseIdTokenManager;
            this.serverRegistryProvider = serverRegistryProvider;
            this.serverConfiguration = serverConfiguration;
            this.patientRepository = patientRepository;
            this.clock = clock;
            this.helseIdRepository = helseIdRepository;
            this.userInformation = userInformation;

            if (serverRegistryProvider.RfFolderDroppingEnabled)
            {
                legemiddelvarslingDevTestService = serviceLocator.Get<FolderDroppingLegemiddlevarslingServiceForInternalTesting>();
                kjernejournalDevTestService = serviceLocator.Get<FolderDroppingKjernejournalServiceForInternalTesting>();
            }
        }

        /// <summary>
        /// Builds the request, gets the user tokens and a patient ticket, then calls the GET
        /// endpoint. It returns a response flagged NeedsHelseIdAuthentication whenever the user
        /// must log in first, and does not query the API in that case.
        /// </summary>
        public LegemiddelResponse LookupPatientMedications(KjLookupOptions options)
        {
            LegemiddelResponse legemiddelResponse = null;
            var patient = patientRepository.GetPatientById(options.PatientId, false);

            var request = this.GetFinnLegemidlerRequest(patient, options);

            if (kjernejournalDevTestService != null)
            {
                // In test mode the HPR id from the current user is preferred, falling back to the
                // one in the options.
                return kjernejournalDevTestService.FinnLegemidler(request, userInformation.HprId ?? options.UserHprId);
            }

            PatientTokenInformation patientTokenInformation = helseIdTokenManager.GetUserAccessAndRefreshTokens(options.PatientId, options.AuthorizationData,
                options.AuthorizationCodeVerifier, options.AuthorizationWardId, options.HasAuthenticated);

            if (patientTokenInformation.NeedsHelseIdAuthentication)
            {
                return new LegemiddelResponse { NeedsHelseIdAuthentication = true };
            }

            // The patient ticket identifies the patient by Fnr, or by Dnr when Fnr is null, and
            // carries the consent choices from the options.
            string patientTicket = helseIdTokenManager.GetPatientTicket(
                options.PatientId, patient.Patient.Fnr ?? patient.Patient.Dnr,
                options.ConsentNeeded, options.PatientConsent,
                options.AuthorizationWardId);

            // messageId stays Guid.Empty until the pending entry is logged. The catch block uses
            // this to tell whether there is a log entry to close.
            Guid messageId = Guid.Empty;
            try
            {
                FinnLegemidlerClient client = new FinnLegemidlerClient();

                client.BaseUrl = serverConfiguration.KjFinnLegemiddelApiEndpoint;

                messageId = outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(ServiceNameFinnLegemidler,
                    SerializeToXml(request), userId: userInformation?.UserId);

                // The consent enums are mapped again here rather than taken from the request's
                // string fields. None becomes null, Given becomes HPMOTTATTSAMTYKKE, and any other
                // value becomes HPAKUTT. FraTidspunkt is sent in round-trip "o" format.
                legemiddelResponse =
                    client.FinnLegemidlerUsingGETAsync($"{AccessTokenPrefix}{patientTokenInformation.AccessToken}",
                            patientTicket,
                            request.FraTidspunkt.ToString("o"),
                            request.UtvidetOppslag,
                            options.RestrictedMedicationsConsent != ConsentValue.None ? (SamtykkeSperretLegemidler?)(options.RestrictedMedicationsConsent == ConsentValue.Given ? SamtykkeSperretLegemidler.HPMOTTATTSAMTYKKE : SamtykkeSperretLegemidler.HPAKUTT) : null,
                            options.LockedPrescriptionsConsent != ConsentValue.None ? (SamtykkeLasteResepter?)(options.LockedPrescriptionsConsent == ConsentValue.Given ? SamtykkeLasteResepter.HPMOTTATTSAMTYKKE : SamtykkeLasteResepter.HPAKUTT) : null)
                        .GetAwaiter().GetResult();

                // The response carries the from-date used for this query, so the caller receives
                // it along with the data.
                legemiddelResponse.LastKjLookupFromDate = request.FraTidspunkt;

                outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(ServiceNameFinnLegemidler,
                    SerializeToXml(legemiddelResponse), messageId);

            }
            catch (SwaggerException ex)
            {
                Console.WriteLine(ex);
                // A SwaggerException with no response body closes any pending log entry as
                // unsuccessful and is then thrown on to the caller.
                if (ex.Response != null)
                {
                    // The error body is read as JSON with fields feilkode and brukermelding. A
                    // body that is not JSON throws from inside this catch block, and the later
                    // catch clause does not handle that exception.
                    dynamic exception = Newtonsoft.Json.Linq.JObject.Parse(ex.Response);

                    if (messageId != Guid.Empty)
                    {
                        // The JSON body is converted to XML under a root named "Response", so the
                        // failure is logged in the same XML form as other entries.
                        var xdoc = JsonConvert.DeserializeXmlNode(ex.Response, "Response");
                        outgoingSynchronousMessageLogRepository.LogUnsuccessfulResponseMessage(ServiceNameFinnLegemidler,
                            SerializeToXml(xdoc), messageId);
                    }

                    // An invalid token only triggers a new authentication prompt if the user has
                    // not just authenticated. Otherwise the error is returned as a fault instead
                    // of repeating the login.
                    if (exception.feilkode == KjApiErrorCode_InvalidToken && !options.HasAuthenticated)
                    {
                        return new LegemiddelResponse { NeedsHelseIdAuthentication = true };
                    }
                    else
                    {
                        // API errors come back as a response with a fault code and message, not as
                        // an exception, and they still carry the from-date.
                        legemiddelResponse = new LegemiddelResponse { FaultCode = exception.feilkode, FaultString = exception.brukermelding };
                        legemiddelResponse.LastKjLookupFromDate = request.FraTidspunkt;
                        return legemiddelResponse;
                    }
                }
                else
                {
                    if (messageId != Guid.Empty)
                    {
                        outgoingSynchronousMessageLogRepository.LogUnsuccessfulResponseMessage(ServiceNameFinnLegemidler,
                            SerializeToXml(ex.Message), messageId);
                    }

                    throw;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw ex;
            }

            return legemiddelResponse;
        }
        /// <summary>
        /// Sends each patient's identifier and last-fetch time to the notification POST endpoint,
        /// using a client-credentials token for the given ward.
        /// </summary>
        public ObservableCollection<EnkeltVarslingResponse> DoLegemiddelVarslingLookup(Dictionary<string, DateTime> patientEntry, string wardEnhId)
        {
            if (legemiddelvarslingDevTestService != null)
            {
                return new ObservableCollection<EnkeltVarslingResponse>(legemiddelvarslingDevTestService.DoLegemiddelVarslingLookup(patientEntry));
            }

            var token = helseIdTokenManager.GetClientCredentialsAccessToken(wardEnhId);

            LegemiddelVarslingClient client = new LegemiddelVarslingClient();
            client.BaseUrl = serverConfiguration.KjLegemiddelvarslingApiEndpoint;

            ObservableCollection<EnkeltVarslingResponse> response = null;

            // This list is used only for the log entry; the POST call builds an identical sequence
            // again. For SistHentet, the ticks are relabelled as UTC with no conversion, so
            // ToUniversalTime leaves the value unchanged. For example, 10:00 local time is sent as
            // 10:00 UTC.
            var request = patientEntry.Select(entry => new EnkeltVarselRequest
            {
                Fnr = entry.Key,
                SistHentet = new DateTime(entry.Value.Ticks, DateTimeKind.Utc).ToUniversalTime()
            }).ToList();

            var messageId = outgoingSynchronousMessageLogRepository.LogPendingRequestMessage(ServiceNameLegemiddelvarsling,
                SerializeToXml(request), userInformation.UserId);

            try
            {
                response = client.VarslingUsingPOSTAsync($"{AccessTokenPrefix}{token}",
                            patientEntry.Select(x => new EnkeltVarselRequest { Fnr = x.Key, SistHentet = new DateTime(x.Value.Ticks, DateTimeKind.Utc).ToUniversalTime() }), CancellationToken.None)
                    .GetAwaiter().GetResult();

                // The response is logged as a list, or as null if the API returned nothing.
                outgoingSynchronousMessageLogRepository.LogSuccessfulResponseMessage(ServiceNameLegemiddelvarsling,
                    SerializeToXml(response?.ToList()), messageId);
            }
            catch (SwaggerException ex)
            {
                Console.WriteLine(ex);
                throw ex;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw ex;
            }

            return response;
        }


        /// <summary>
        /// Keys the request by PatientIdent, so duplicate identifiers throw in ToDictionary. Each
        /// result is matched back to its patient by Fnr. Results whose Fnr matches no patient are
        /// skipped, and two results for the same patient throw on Add.
        /// </summary>
        public Dictionary<Guid, KjChanges> DoLegemiddelVarslingLookup(IEnumerable<KjVarslingPatientInfo> patientsWithKjLookup, string wardEnhId)
        {
            var response = DoLegemiddelVarslingLookup(patientsWithKjLookup.ToDictionary(x => x.PatientIdent, x => x.LastKjLookupTime), wardEnhId);

            var resultDictionary = new Dictionary<Guid, KjChanges>();

            foreach (var res in response)
            {
                var patient = patientsWithKjLookup.FirstOrDefault(x => x.PatientIdent == res.Fnr);
                if (patient != null)
                {
                    // The API's message-type flags are copied into named change fields: M5 to
                    // Recall, M81 to Delivery, M14 to SlvApplication and M15 to SlvReply. The M25x
                    // flags keep their names.
                    resultDictionary.Add(patient.PatientId, new KjChanges { Resept = res.Resept, Recall = res.M5, Delivery = res.M81, SlvApplication = res.M14, SlvReply = res.M15, M251 = res.M251, M252 = res.M252, M253 = res.M253 });
                }
            }

            return resultDictionary;
        }

        /// <summary>
        /// Serializes with XmlSerializer into memory as UTF-8 without a byte-order mark, so the
        /// decoded text begins directly with the XML. The bytes are decoded strictly, parsed, and
        /// only the root element is returned.
        /// </summary>
        public static XElement SerializeToXml<T>(T obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(stream, new UTF8Encoding(false)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(xmlWriter, obj);
                    var byteArray = ((MemoryStream)xmlWriter.BaseStream).ToArray();
                    return (XDocument.Parse(new UTF8Encoding(false, true).GetString(byteArray))).Root;
                }
            }
        }

        /// <summary>
        /// requestTime is now rounded to whole milliseconds. An extended lookup is requested when
        /// there has never been a lookup, or when FullKjLookupMonthInterval months have passed
        /// since the last one. For example, a last lookup on 15 January with an interval of 6
        /// becomes extended from 15 July onward.
        /// </summary>
        public FinnLegemidlerRequest GetFinnLegemidlerRequest(PatientItem patient, KjLookupOptions options)
        {
            var requestTime = DateTimeUtils.Round(clock.Now, TimeSpan.FromMilliseconds(1));
            var isLatestKjLookup = false;
            if (patient.LastKjLookup.HasValue)
            {
                isLatestKjLookup = clock.Now >= patient.LastKjLookup.Value.AddMonths(serverConfiguration.FullKjLookupMonthInterval);
            }

            var request = new FinnLegemidlerRequest
            {
                Fnr = patient.Patient.Fnr ?? patient.Patient.Dnr,
                FraTidspunkt = new DateTime((patient.LastKjLookupFromDate ?? patient.LastKjLookup ?? requestTime.AddMonths(-3)).Ticks, DateTimeKind.Local),
                Timestamp = requestTime,
                UtvidetOppslag = !patient.LastKjLookup.HasValue || isLatestKjLookup,
                SamtykkeSperretLegemidler = options.RestrictedMedicationsConsent != ConsentValue.None ? (options.RestrictedMedicationsConsent == ConsentValue.Given ? SamtykkeSperretLegemidler.HPMOTTATTSAMTYKKE : SamtykkeSperretLegemidler.HPAKUTT).ToString() : null,
                SamtykkeLasteResepter = options.LockedPrescriptionsConsent != ConsentValue.None ? (options.LockedPrescriptionsConsent == ConsentValue.Given ? SamtykkeLasteResepter.HPMOTTATTSAMTYKKE : SamtykkeLasteResepter.HPAKUTT).ToString() : null
            };

            return request;
        }

        /// <summary>
        /// Posts the client id and organization number as JSON to api/kjorgnr/ at the DCR address,
        /// using the caller's bearer token. Any non-success status throws with the reason phrase.
        /// </summary>
        public void SetOrgNumber(string accessToken, string clientId, string organizationEnhId)
        {
            var client = new HttpClient
            {
                BaseAddress = new Uri(serverConfiguration.HelseIdDcrApiAddress)
            };
            client.SetBearerToken(accessToken);
            var body = new OrgNrViewModel {ClientId = clientId, Orgnr = organizationEnhId};
            var contentJson = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = client.PostAsync("api/kjorgnr/", contentJson).GetAwaiter().GetResult();
            if (response == null)
            {
                throw new ArgumentNullException("No response from KJ while setting the org number");
            }

            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.ReasonPhrase);
            }
        }
    }
}

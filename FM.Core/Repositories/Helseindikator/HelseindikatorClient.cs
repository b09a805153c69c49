// The client of the core journal's health indicator service (Helseindikator), made like the other REST clients
// beside it (LegemiddelVarslingClient): the request (the patient's national id and the consent) is posted as JSON
// to the service's address, and the answer carries the patient ticket or a return text.
namespace FM.Core.Repositories.Helseindikator
{
    /// <summary>
    /// Holds only the serializer settings and the base address. Each call builds and disposes its
    /// own HttpClient and request, so no connection outlives a call.
    /// </summary>
    public class HelseindikatorClient
    {
        /// <summary>
        /// Default Json.NET settings, made on first use and shared by the request serialization and
        /// the response deserialization.
        /// </summary>
        private System.Lazy<Newtonsoft.Json.JsonSerializerSettings> _settings;
        private string _baseUrl;

        public HelseindikatorClient()
        {
            _settings = new System.Lazy<Newtonsoft.Json.JsonSerializerSettings>(() => new Newtonsoft.Json.JsonSerializerSettings());
        }

        /// <summary>
        /// The request goes to this address itself, with trailing slashes trimmed and one slash
        /// added, and no further path.
        /// </summary>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set { _baseUrl = value; }
        }

        /// <param name="authorization">Bearer token</param>
        /// <exception cref="FM.Common.Framework.OpenIdConnect.SwaggerException">The service answered with another status than 200, or a body that cannot be read.</exception>
        public async System.Threading.Tasks.Task<HelseindikatorResponse> HentHelseindikatorUsingPOSTAsync(string authorization, HelseindikatorRequest helseindikatorRequest)
        {
            var url_ = (BaseUrl != null ? BaseUrl.TrimEnd('/') : "") + "/";
            using (var client_ = new System.Net.Http.HttpClient())
            using (var request_ = new System.Net.Http.HttpRequestMessage())
            {
                // The value goes out exactly as passed, so the caller supplies the whole header
                // value, including its scheme.
                request_.Headers.TryAddWithoutValidation("Authorization", authorization);
                // Serialization runs before anything is sent, so a request whose required fnr is
                // null fails here with a Json.NET exception rather than a SwaggerException.
                var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(helseindikatorRequest, _settings.Value));
                content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json;charset=UTF-8");
                request_.Content = content_;
                request_.Method = new System.Net.Http.HttpMethod("POST");
                request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json") { CharSet = "utf-8" });
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                // ResponseHeadersRead returns once the headers are in. The body is still read
                // fully before the status is judged, so the error can carry it.
                using (var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead))
                {
                    // Content headers are copied over the response headers, so a key present in
                    // both keeps the content header's values.
                    var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                    foreach (var item_ in response_.Content.Headers)
                        headers_[item_.Key] = item_.Value;

                    // Only 200 counts as success; 201 or 204 also throw, carrying the status text,
                    // body and headers.
                    var status_ = ((int)response_.StatusCode).ToString();
                    var body_ = await response_.Content.ReadAsStringAsync();
                    if (status_ != "200")
                    {
                        throw new FM.Common.Framework.OpenIdConnect.SwaggerException("The HTTP status code of the response was not expected (" + status_ + ").", status_, body_, headers_, null);
                    }

                    try
                    {
                        // A missing ticket or returTekst leaves that property null, since neither
                        // is required.
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<HelseindikatorResponse>(body_, _settings.Value);
                    }
                    catch (System.Exception exception)
                    {
                        throw new FM.Common.Framework.OpenIdConnect.SwaggerException("Could not deserialize the response body.", status_, body_, headers_, exception);
                    }
                }
            }
        }
    }

    public class HelseindikatorRequest
    {
        /// <summary>
        /// Required.Always makes Json.NET refuse to write this property as null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fnr", Required = Newtonsoft.Json.Required.Always)]
        public string Fnr { get; set; }

        /// <summary>
        /// The consent value is written as its enum member's name text, not its number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("samtykke", Required = Newtonsoft.Json.Required.Always)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public HelseindikatorRequestSamtykke Samtykke { get; set; }
    }

    public class HelseindikatorResponse
    {
        /// <summary>
        /// A null value is left out when writing. An explicit null in the answer leaves the
        /// property null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ticket", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Ticket { get; set; }

        [Newtonsoft.Json.JsonProperty("returTekst", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturTekst { get; set; }
    }
}

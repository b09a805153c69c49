using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Net.Http;
using System.Globalization;
using System.Threading.Tasks;
using FM.Common.Framework.OpenIdConnect;
using FM.Core.Repositories.Kjernejournal.Api;

namespace FM.Core.Repositories.Kjernejournal
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public class LegemiddelResponse : INotifyPropertyChanged
    {
        private bool _harLaste;
        private bool _harLegemidler;
        private System.DateTime _hentetTidspunkt;
        private ObservableCollection<string> _legemidlerIBruk;
        private ObservableCollection<MerknadResponse> _merknad;
        private ObservableCollection<Resept> _reseptliste;
        
        public string FaultCode { get; set; }
        public string FaultString { get; set; }
        public bool NeedsHelseIdAuthentication { get; set; }
        public System.DateTime? LastKjLookupFromDate { get; set; }
        
        
        [JsonProperty("harLaste", Required = Required.Always)]
        public bool HarLaste
        {
            get { return _harLaste; }
            set
            {
                if (_harLaste != value)
                {
                    _harLaste = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("harLegemidler", Required = Required.Always)]
        public bool HarLegemidler
        {
            get { return _harLegemidler; }
            set
            {
                if (_harLegemidler != value)
                {
                    _harLegemidler = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("hentetTidspunkt", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime HentetTidspunkt
        {
            get { return _hentetTidspunkt; }
            set
            {
                if (_hentetTidspunkt != value)
                {
                    _hentetTidspunkt = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("legemidlerIBruk", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<string> LegemidlerIBruk
        {
            get { return _legemidlerIBruk; }
            set
            {
                if (_legemidlerIBruk != value)
                {
                    _legemidlerIBruk = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("merknad", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<MerknadResponse> Merknad
        {
            get { return _merknad; }
            set
            {
                if (_merknad != value)
                {
                    _merknad = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("reseptliste", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<Resept> Reseptliste
        {
            get { return _reseptliste; }
            set
            {
                if (_reseptliste != value)
                {
                    _reseptliste = value;
                    RaisePropertyChanged();
                }
            }
        }

        public System.DateTime HentetTidspunktLocalTime => HentetTidspunkt.ToLocalTime();
        
        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static LegemiddelResponse FromJson(string data) {
            return JsonConvert.DeserializeObject<LegemiddelResponse>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NSwag", "11.12.16.0 (NJsonSchema v9.10.19.0 (Newtonsoft.Json v9.0.0.0))")]
    public class FinnLegemidlerClient 
    {
        private string _baseUrl = "http://api.st3.kjernejournal-test.no:8000/v1/legemiddel";
        private System.Lazy<JsonSerializerSettings> _settings;

        public FinnLegemidlerClient()
        {
            _settings = new System.Lazy<JsonSerializerSettings>(() => {
                var settings = new JsonSerializerSettings();
                return settings;
            });
        }

        public string BaseUrl {
            get { return _baseUrl; }
            set { _baseUrl = value; }
        }     
        
        public System.Threading.Tasks.Task<LegemiddelResponse> FinnLegemidlerUsingGETAsync(string authorization, string ticket, string fra, bool utvidet_oppslag, SamtykkeSperretLegemidler? samtykke_sperret_legemidler, SamtykkeLasteResepter? samtykke_laste_resepter)
        {
            return FinnLegemidlerUsingGETAsync(authorization, ticket, fra, utvidet_oppslag, samtykke_sperret_legemidler, samtykke_laste_resepter, System.Threading.CancellationToken.None);
        }
        
        public async System.Threading.Tasks.Task<LegemiddelResponse> FinnLegemidlerUsingGETAsync(string authorization, string ticket, string fra, bool utvidet_oppslag, SamtykkeSperretLegemidler? samtykke_sperret_legemidler, SamtykkeLasteResepter? samtykke_laste_resepter, System.Threading.CancellationToken cancellationToken)
        {
            if (ticket == null)
                throw new System.ArgumentNullException("ticket");
            
            if (fra == null)
                throw new System.ArgumentNullException("fra");            
            
            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/?");
            urlBuilder_.Append("ticket=").Append(System.Uri.EscapeDataString(ConvertToString(ticket, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            urlBuilder_.Append("fra=").Append(System.Uri.EscapeDataString(ConvertToString(fra, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            urlBuilder_.Append("utvidet-oppslag=").Append(System.Uri.EscapeDataString(ConvertToString(utvidet_oppslag, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            if (samtykke_sperret_legemidler != null)
                urlBuilder_.Append("samtykke-sperret-legemidler=").Append(System.Uri.EscapeDataString(ConvertToString(samtykke_sperret_legemidler, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            if (samtykke_laste_resepter != null)
                urlBuilder_.Append("samtykke-laste-resepter=").Append(System.Uri.EscapeDataString(ConvertToString(samtykke_laste_resepter, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            urlBuilder_.Length--;

            var client_ = new HttpClient();
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Headers.TryAddWithoutValidation("Authorization", authorization != null ? ConvertToString(authorization, System.Globalization.CultureInfo.InvariantCulture) : null);
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json") { CharSet = "utf-8" });

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;

                        var status_ = ((int)response_.StatusCode).ToString();
                        if (status_ == "200")
                        {
                            var responseData_ = await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            try
                            {
                                return Newtonsoft.Json.JsonConvert.DeserializeObject<LegemiddelResponse>(responseData_, _settings.Value);
                            }
                            catch (System.Exception exception)
                            {
                                throw new SwaggerException("Could not deserialize the response body.", status_, responseData_, headers_, exception);
                            }
                        }
                        else
                        if (status_ != "200" && status_ != "204")
                        {
                            var responseData_ = await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new SwaggerException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, headers_, null);
                        }

                        return null;
                    }
                    finally
                    {
                        if (response_ != null)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (client_ != null)
                    client_.Dispose();
            }
        }

        private string ConvertToString(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value is System.Enum)
            {
                string name = System.Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = System.Reflection.IntrospectionExtensions.GetTypeInfo(value.GetType()).GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = System.Reflection.CustomAttributeExtensions.GetCustomAttribute(field, typeof(System.Runtime.Serialization.EnumMemberAttribute))
                            as System.Runtime.Serialization.EnumMemberAttribute;
                        if (attribute != null)
                        {
                            return attribute.Value;
                        }
                    }
                }
            }

            return System.Convert.ToString(value, cultureInfo);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public class CodeSystem : INotifyPropertyChanged
    {
        private string _dn;
        private string _v;
        
        [JsonProperty("dn", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Dn
        {
            get { return _dn; }
            set
            {
                if (_dn != value)
                {
                    _dn = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("v", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string V
        {
            get { return _v; }
            set
            {
                if (_v != value)
                {
                    _v = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static CodeSystem FromJson(string data) {
            return JsonConvert.DeserializeObject<CodeSystem>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public class MerknadResponse : INotifyPropertyChanged
    {
        private string _merknad;
        private System.DateTime? _tidspunkt;
        
        [JsonProperty("merknad", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Merknad
        {
            get { return _merknad; }
            set
            {
                if (_merknad != value)
                {
                    _merknad = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("tidspunkt", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime? Tidspunkt
        {
            get { return _tidspunkt; }
            set
            {
                if (_tidspunkt != value)
                {
                    _tidspunkt = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static MerknadResponse FromJson(string data) {
            return JsonConvert.DeserializeObject<MerknadResponse>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public class Resept : INotifyPropertyChanged
    {
        private bool _eresept;
        private ObservableCollection<string> _meldinger;
        private string _reseptId;
        private CodeSystem _status;
        private CodeSystem _statusSoknadSlv;
        
        [JsonProperty("eresept", Required = Required.Always)]
        public bool Eresept
        {
            get { return _eresept; }
            set
            {
                if (_eresept != value)
                {
                    _eresept = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("meldinger", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<string> Meldinger
        {
            get { return _meldinger; }
            set
            {
                if (_meldinger != value)
                {
                    _meldinger = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("reseptId", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string ReseptId
        {
            get { return _reseptId; }
            set
            {
                if (_reseptId != value)
                {
                    _reseptId = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("status", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CodeSystem Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [JsonProperty("statusSoknadSlv", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CodeSystem StatusSoknadSlv
        {
            get { return _statusSoknadSlv; }
            set
            {
                if (_statusSoknadSlv != value)
                {
                    _statusSoknadSlv = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static Resept FromJson(string data) {
            return JsonConvert.DeserializeObject<Resept>(data);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

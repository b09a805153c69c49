using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Data contract for <a href="http://helsenorge.github.io/helseid/">HelseId</a> login information 
    /// for a <see cref="Institution"/>.
    /// </summary>
    [DataContract]
    public class HelseIdClientConfiguration
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clientConfigurationId">Client configuration ID</param>
        /// <param name="clientId">ClientId</param>
        /// <param name="clientSecret">ClientSecret</param>
        /// <param name="accessToken">AccessToken</param>
        /// <param name="accessTokenExpire">AccessTokenExpire</param>
        public HelseIdClientConfiguration(Guid clientConfigurationId, string clientId, string clientSecret, string accessToken, DateTime? accessTokenExpire)
        {
            // OrganizationId and PrivateKey are not set here; they keep their default values until
            // assigned.
            this.ClientConfigurationId = clientConfigurationId;
            this.ClientId = clientId;
            this.ClientSecret = clientSecret;
            this.AccessToken = accessToken;
            this.AccessTokenExpire = accessTokenExpire;
        }

        /// <summary>
        /// Client configuration ID
        /// </summary>
        [DataMember]
        public Guid ClientConfigurationId { get; set; }

        /// <summary>
        /// Specifies the <b>ClientId</b> that should be used
        /// </summary>
        [DataMember]
        public string ClientId { get; set; }

        /// <summary>
        /// Specifies the <b>ClientSecret</b> that should be used
        /// </summary>
        [DataMember]
        public string ClientSecret { get; set; }

        /// <summary>
        /// Authorization server issued access token used for accessing protected resources on the resource server
        /// </summary>
        [DataMember]
        public string AccessToken { get; set; }

        /// <summary>
        /// Time when AccessToken expires
        /// </summary>
        [DataMember]
        public DateTime? AccessTokenExpire { get; set; }

        /// <summary>
        /// Organization id (HER_ID)
        /// </summary>
        [DataMember]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// User certificate private key
        /// </summary>
        [DataMember]
        public string PrivateKey { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Data contract for <a href="http://helsenorge.github.io/helseid/">HelseId</a> login information 
    /// for a <see cref="Institution"/>.
    /// </summary>
    [DataContract]
    public class HelseIdLoginInfo
    {
        /// <summary>
        /// Gets or sets the <see cref="Guid"/> of the belonging <see cref="Institution" />.
        /// </summary>
        [DataMember]
        public Guid InstitutionId { get; set; }

        /// <summary>
        /// Specifies the <b>ClientId</b> that should be used
        /// </summary>
        [DataMember]
        public string HelseIdClientId { get; set; }

        /// <summary>
        /// Specifies the <b>RedirectUri</b> that should be returned. 
        /// *The URI needs to be registered in HelseID* 
        /// </summary>
        [DataMember]
        public string HelseIdRedirectUrl { get; set; }

        /// <summary>
        /// BASE64-encoded authorization data
        /// </summary>
        [DataMember]
        public string AuthorizationData { get; set; }

        /// <summary>
        /// AccessCodeVerifier
        /// </summary>
        [DataMember]
        public string AccessCodeVerifier { get; set; }

        /// <summary>
        /// Specifies the certificate used for login to HelseId
        /// </summary>
        [DataMember]
        public string CertificateThumbprint { get; set; }

        /// <summary>
        /// Gets or sets the name of the Organisation
        /// </summary>
        /// <remarks>
        /// This is used to search HelseId for an organisation if multiple are available.</remarks>
        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        /// Gets or sets the EnhId of the Organisation
        /// </summary>
        /// <remarks>
        /// This is used to search HelseId for an organisation if multiple are available.</remarks>
        [DataMember]
        public string OrganizationEnhId { get; set; }

        /// <summary>
        /// Gets or sets the Organisation Id for the prescribing organisation. 
        /// </summary>
        [DataMember]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Value indicating if organization information and certificate is entered manually by user or fetched from HelseId
        /// </summary>
        [DataMember]
        public bool IsManualConfig { get; set; }

        /// <summary>
        /// Shared secret for symmetric encryption
        /// </summary>
        [DataMember]
        public string Secret { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  /// <summary>
  /// Options for the Kj lookup, including the authorization data and the user's consent answers.
  /// </summary>
  [DataContract]
  public class KjLookupOptions
  {
    /// <summary>
    /// Sent together with AuthorizationCodeVerifier; the two belong to the same request.
    /// </summary>
    [DataMember]
    public string AuthorizationData { get; set; }

    /// <summary>
    /// Used for pkce flow. Works in conjunction with AuthorizationData.
    /// </summary>
    [DataMember]
    public string AuthorizationCodeVerifier { get; set; }

    [DataMember]
    public Guid PatientId { get; set; }

    /// <summary>
    /// The consent values below are separate answers for the patient, restricted medications and
    /// locked prescriptions.
    /// </summary>
    [DataMember]
    public bool ConsentNeeded { get; set; }

    [DataMember]
    public ConsentValue PatientConsent { get; set; }

    [DataMember]
    public ConsentValue RestrictedMedicationsConsent { get; set; }

    [DataMember]
    public ConsentValue LockedPrescriptionsConsent { get; set; }

    [DataMember]
    public bool HasAuthenticated { get; set; }

    [DataMember]
    public string UserHprId { get; set; }

    [DataMember]
    public bool IsAutomaticLookup { get; set; }

    /// <summary>
    /// Value of the AuthorizationWardId setting, to be appended as a subject-organization http header in the OAuth token request
    /// </summary>
    [DataMember]
    public string AuthorizationWardId { get; set; }
  }
}

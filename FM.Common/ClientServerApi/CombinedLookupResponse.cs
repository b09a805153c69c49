/*
 * Holds each source's result and error string from a combined lookup, plus the merged
 * CombinedResponse. NoSuccess and NotifyDifferentUserForm25 are computed from these and are not
 * serialized.
 */
using System;
using System.Runtime.Serialization;

using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class CombinedLookupResponse
  {
    [DataMember]
    public RfResponse M95Response { get; set; }

    [DataMember]
    public string M95Error { get; set; }

    [DataMember]
    public LookupResponse M911Response { get; set; }

    [DataMember]
    public string M911Error { get; set; }

    [DataMember]
    public LookupResponse KjResponse { get; set; }

    [DataMember]
    public string KjError { get; set; }

    /// <summary>
    /// True only when all three error strings are non-blank; for example M95Error "x", M911Error
    /// "y" and KjError null gives false.
    /// </summary>
    public bool NoSuccess { get { return !string.IsNullOrWhiteSpace(M95Error) && !string.IsNullOrWhiteSpace(M911Error) && !string.IsNullOrWhiteSpace(KjError); } }

    [DataMember]
    public LookupResponse CombinedResponse { get; set; }

    [DataMember]
    public Guid? M95SessionId { get; set; }

    public bool NotifyDifferentUserForm25
    {
      get
      {
        return M911Response?.Samstemming?.NotifyDifferentUserForm251 == true || KjResponse?.Samstemming?.NotifyDifferentUserForm251 == true;
      }
    }
  }
}

/*
 * Collects a lookup result for the client: patient, VibItems, reference-number warnings,
 * Samstemming and many status flags. Error messages are kept as raw XElement and converted to CV
 * on read, and several members are computed from others and are not serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class LookupResponse
  {
    /// <summary>
    /// Stored as XElement so the contract carries plain XML; the serializer does not run the
    /// constructor, so after deserialization the field holds only what the data supplies, which
    /// ErrorMessages guards with its null check.
    /// </summary>
    [DataMember]
    private readonly IList<XElement> errorMessages;
    /// <summary>
    /// Lazily converts each stored element through CV's conversion from XElement, so every
    /// enumeration builds new CV objects; yields null rather than an empty sequence when the field
    /// is null.
    /// </summary>
    public IEnumerable<CV> ErrorMessages => this.errorMessages == null ? null : this.errorMessages.Select(x => (CV)x);

    /// <summary>
    /// Stores only the element underlying cv, which ErrorMessages converts back on read.
    /// </summary>
    public void AddError(CV cv) => this.errorMessages.Add(cv.Untyped);

    [DataMember]
    private IList<RfReferenceNumberWarning> refNrWarnings;

    public IList<RfReferenceNumberWarning> ReferenceNumberWarnings
    {
      get
      {
        return this.refNrWarnings;
      }
      set
      {
        this.refNrWarnings = value;
      }
    }

    /// <summary>
    /// Starts both lists empty so fresh instances need no null checks; VibItems, KjErrorMessages
    /// and RemoveLibIds get no default and stay null until set.
    /// </summary>
    public LookupResponse()
    {
      this.errorMessages = new List<XElement>();
      this.refNrWarnings = new List<RfReferenceNumberWarning>();
    }

    [DataMember]
    private IList<VibItemInfoBase> vibItems;

    public IList<VibItemInfoBase> VibItems
    {
      get
      {
        return this.vibItems;
      }

      set
      {
        this.vibItems = value;
      }
    }

    /// <summary>
    /// Computed and not serialized; true when either Samstemming flag is set.
    /// </summary>
    public bool SamstemmingNeeded => this.ShowCaveSamstemming || this.ShowLibSamstemming;

    [DataMember]
    public bool HasMultidosePharmacyInformation { get; set; }

    [DataMember]
    public PatientItem Patient { get; set; }

    [DataMember]
    public PloInfo Plo { get; set; }

    [DataMember]
    public string M911MsgId { get; set; }

    [DataMember]
    public Guid? M25MsgId { get; set; }

    [DataMember]
    public Samstemming Samstemming { get; set; }

    [DataMember]
    public bool ShowCaveSamstemming { get; set; }

    [DataMember]
    public bool ShowLibSamstemming { get; set; }

    [DataMember]
    public bool NoMultidoseResponsibleDoctor { get; set; }

    [DataMember]
    public bool PatientHasLIBPrescriptions { get; set; }

    [DataMember]
    public bool PatientHasNonLIBPrescriptions { get; set; }

    [DataMember]
    public bool IsRegisteringAsMultidoseAnsvarlig { get; set; }

    [DataMember]
    public DateTime? QueryTime { get; set; }

    [DataMember]
    public bool NeedsLibRefresh { get; set; }

    [DataMember]
    public bool IsKjLookup { get; set; }

    [DataMember]
    public bool HasLockedPrescriptions { get; set; }

    [DataMember]
    public bool HasRestrictedAccess { get; set; }

    [DataMember]
    public bool HasBlockedAccess { get; set; }

    [DataMember]
    public List<string> KjErrorMessages { get; set; }

    /// <summary>
    /// False when Samstemming is null; IncludedM252 follows the same rule.
    /// </summary>
    public bool IncludedM251 => this.Samstemming != null && this.Samstemming.HasM251Message;

    public bool IncludedM252 => this.Samstemming != null && this.Samstemming.IsLibFromPharmacy;

    [DataMember]
    public bool NeedsHelseIdAuthentication { get; set; }

    [DataMember]
    public List<Guid> RemoveLibIds { get; set; }

    [DataMember]
    public bool? PatientReservations { get; set; }

    [DataMember]
    public bool? RfHasLockedPrescriptions { get; set; }

    /// <summary>
    /// True if any legemiddel in the response is of kategori "Kjemisk"
    /// </summary>
    [DataMember]
    public bool NeedsKjKnowledge { get; set; }
  }

}

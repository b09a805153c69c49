using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;

namespace FM.Common.ClientServerApi
{
  /// <summary>
  /// Answer to a prescription lookup (M95/M96) in the prescription exchange: the items found
  /// there, the matching local items, errors and reference number warnings. Error messages are
  /// kept as XML elements so they cross the wire untyped.
  /// </summary>
  [DataContract]
  public class RfResponse
  {
    [DataMember]
    private readonly IList<XElement> errorMessages;

    [DataMember]
    private IList<RfReferenceNumberWarning> refNrWarnings;

    /// <summary>
    /// Starts with empty error and warning lists; the item lists stay null until set.
    /// </summary>
    public RfResponse()
    {
      this.errorMessages = new List<XElement>();
      this.refNrWarnings = new List<RfReferenceNumberWarning>();
    }

    /// <summary>
    /// Returns null, not an empty sequence, when the list is absent.
    /// </summary>
    public IEnumerable<CV> ErrorMessages => this.errorMessages == null ? null : this.errorMessages.Select(x => (CV)x);

    public void AddError(CV cv) => this.errorMessages.Add(cv.Untyped);

    public IList<RfReferenceNumberWarning> ReferenceNumberWarnings
    {
      get { return this.refNrWarnings; }
      set { this.refNrWarnings = value; }
    }

    /// <summary>
    /// Records one warning about a reference number (empty when the warning concerns the lookup
    /// as a whole).
    /// </summary>
    public void AddReferenceNumberWarning(string refNr, RfReferenceNumberWarning.RefNrWarningType type)
    {
      if (this.refNrWarnings == null)
      {
        this.refNrWarnings = new List<RfReferenceNumberWarning>();
      }

      this.refNrWarnings.Add(new RfReferenceNumberWarning(refNr, type));
    }

    /// <summary>
    /// Local items, updated against the exchange.
    /// </summary>
    [DataMember]
    public IList<VibItemInfoBase> VibItemsFromFm { get; set; }

    /// <summary>
    /// Items as found in the exchange.
    /// </summary>
    [DataMember]
    public IList<VibItemInfoBase> VibItemsFromRf { get; set; }

    [DataMember]
    public IList<string> ReferenceNumbers { get; set; }

    [DataMember]
    public DateTime M95QueryTime { get; set; }

    [DataMember]
    public bool? PatientReservations { get; set; }

    [DataMember]
    public bool? HasLockedPrescription { get; set; }
  }
}

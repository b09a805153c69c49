using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;

namespace FM.Common.ClientServerApi
{
  /// <summary>
  /// Answer to a multidose doctor registration or deregistration (M27.1): the errors the exchange
  /// returned, whether it registered a change (M27.2), the patient as updated, and a technical
  /// error when the sending itself failed. Error messages are kept as XML elements so they cross
  /// the wire untyped.
  /// </summary>
  [DataContract]
  public class M271Response
  {
    [DataMember]
    private readonly IList<XElement> errorMessages;

    public M271Response()
    {
      this.errorMessages = new List<XElement>();
    }

    /// <summary>
    /// Returns null, not an empty sequence, when the list is absent.
    /// </summary>
    public IEnumerable<CV> ErrorMessages => this.errorMessages == null ? null : this.errorMessages.Select(x => (CV)x);

    public void AddError(CV cv) => this.errorMessages.Add(cv.Untyped);

    /// <summary>
    /// The exchange's answer (M27.2): true when it registered the change.
    /// </summary>
    [DataMember]
    public bool RegistrertEndring { get; set; }

    /// <summary>
    /// True when the exchange already has the signed-in user as multidose doctor.
    /// </summary>
    [DataMember]
    public bool PossibleLocalVsCentralConflict { get; set; }

    /// <summary>
    /// The patient as saved after the answer; null when nothing changed locally.
    /// </summary>
    [DataMember]
    public PatientItem Patient { get; set; }

    [DataMember]
    public string TechnicalError { get; set; }

    [DataMember]
    public string TechnicalErrorMessage { get; set; }
  }
}

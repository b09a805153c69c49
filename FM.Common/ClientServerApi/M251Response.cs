using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

using FM.Common.DataModel.AppRec.V2004_11_20;

namespace FM.Common.ClientServerApi
{
  /// <summary>
  /// Answer to sending an M25.1 (the medication list to the pharmacy): the errors the exchange
  /// returned, a technical error when the sending itself failed, and the items as updated after a
  /// successful send. Error messages are kept as XML elements so they cross the wire untyped.
  /// </summary>
  [DataContract]
  public class M251Response
  {
    [DataMember]
    private readonly IList<XElement> errorMessages;

    public M251Response()
    {
      this.errorMessages = new List<XElement>();
    }

    /// <summary>
    /// Returns null, not an empty sequence, when the list is absent.
    /// </summary>
    public IEnumerable<CV> ErrorMessages => this.errorMessages == null ? null : this.errorMessages.Select(x => (CV)x);

    public void AddError(CV cv) => this.errorMessages.Add(cv.Untyped);

    /// <summary>
    /// Null when the message was sent; otherwise what went wrong (e.g. no connection).
    /// </summary>
    [DataMember]
    public string TechnicalError { get; set; }

    [DataMember]
    public string TechnicalErrorMessage { get; set; }

    [DataMember]
    public IList<VibItemInfoBase> UpdatedItems { get; set; }
  }
}

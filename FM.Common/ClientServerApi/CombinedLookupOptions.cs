/*
 * Carries the input for a combined lookup: patient, automatic flag, ward, two XML payloads and
 * nested KjLookupOptions, whose own PatientId and IsAutomaticLookup are serialized separately and
 * are not kept in step with these.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class CombinedLookupOptions
  {
    [DataMember]
    public bool IsAutomaticLookup { get; set; }

    [DataMember]
    public Guid PatientId { get; set; }

    [DataMember]
    public XElement ResponsibleWard { get; set; }

    [DataMember]
    public XElement M95 { get; set; }

    [DataMember]
    public XElement M911 { get; set; }

    [DataMember]
    public KjLookupOptions KjLookupOptions { get; set; }
  }
}

/*
 * Bundles patient data to write. The patient and CAVE entries are stored as raw XElement and
 * converted to typed objects on read, alongside prescriptions, a write flag and free-text history.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class SkrivPasientData
  {
    [DataMember]
    private XElement pasient;

    public Pasient Pasient
    {
      get
      {
        if (this.pasient == null)
        {
          return null;
        }

        return (Pasient)this.pasient;
      }
      set
      {
        this.pasient = value == null ? null : value.Untyped;
      }
    }

    [DataMember]
    private IList<XElement> cave;

    /// <summary>
    /// The getter builds a new list on each call, so adding to the returned list changes nothing
    /// stored; to change entries, assign a whole list through the setter, which replaces every
    /// stored element.
    /// </summary>
    public IList<CAVE> Cave
    {
      get
      {
        var list = new List<CAVE>();
        if (this.cave != null)
        {
          list.AddRange(this.cave.Select(c => (CAVE)c));
        }
        return list;
      }
      set
      {
        this.cave = new List<XElement>();
        foreach (var e in value)
        {
          this.cave.Add(e.Untyped);
        }
      }
    }

    [DataMember]
    public IList<EpjResept> Prescriptions;

    [DataMember]
    public bool WritePrescriptionsToVib { get; set; }

    [DataMember]
    public string UnstructuredHistory;

    public SkrivPasientData()
    {}
  }
}

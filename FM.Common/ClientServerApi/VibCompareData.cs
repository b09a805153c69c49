/*
 * Immutable snapshot of one side of a VibCompare: ATC, name, dosing and recall date, all set in
 * the constructor. VibCompare compares the first three but not RecallDate.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class VibCompareData
  {
    [DataMember]
    public string Atc { get; private set; }

    [DataMember]
    public string Name { get; private set; }

    [DataMember]
    public string Dosing { get; private set; }

    [DataMember]
    public DateTime? RecallDate { get; private set; }

    public VibCompareData(string atc, string name, string dosing, DateTime? recallDate)
    {
      Atc = atc;
      Name = name;
      Dosing = dosing;
      RecallDate = recallDate;
    }
  }
}

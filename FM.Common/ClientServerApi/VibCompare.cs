/*
 * Compares a medication's start and end state for one treatment. The constructor records the start
 * item with Status "Sep", and SetEndData must follow to add the end item, status, reason and
 * change details; until then EndItem is null and StartAndEndNotEqual is false.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class VibCompare
  {
    [DataMember]
    public Guid TreatmentId { get; private set; }

    [DataMember]
    public VibCompareData StartItem { get; private set; }

    [DataMember]
    public VibCompareData EndItem { get; private set; }

    [DataMember]
    public string Status { get; private set; }

    [DataMember]
    public string Reason { get; private set; }

    [DataMember]
    public string GroupHeader { get; private set; }

    [DataMember]
    public string PrescriptionType { get; private set; }

    [DataMember]
    public DateTime? LastChangedTime { get; private set; }

    [DataMember]
    public bool StartAndEndNotEqual { get; private set; }

    public VibCompare(string groupHeader, Guid treatmentId, string startAtc, string startName, string startDosering, DateTime? startRecallDate)
    {
      GroupHeader = groupHeader;
      TreatmentId = treatmentId;
      StartItem = new VibCompareData(startAtc, startName, startDosering, startRecallDate);
      Status = "Sep";
      StartAndEndNotEqual = false;
    }

    public void SetEndData(string atc, string name, string dosing, string status, string reason, DateTime? recallDate, string prescriptionType, DateTime? lastChangedTime)
    {
      EndItem = new VibCompareData(atc, name, dosing, recallDate);
      // Ordinal comparison of ATC, name and dosing only, with recall dates ignored; dosing "1x1"
      // against "1x2" with equal ATC and name gives true.
      this.StartAndEndNotEqual = StartItem?.Atc != atc || StartItem?.Name != name || StartItem?.Dosing != dosing;
      this.Status = status;
      this.Reason = reason;
      this.PrescriptionType = prescriptionType;
      this.LastChangedTime = lastChangedTime;
    }
  }
}

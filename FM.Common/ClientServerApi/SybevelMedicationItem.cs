/*
 * Describes one medication entry as paired in SybevelOutput: ATC, name, strength parts, dosing and
 * three permission flags. A copy constructor normalizes blank text to null.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class SybevelMedicationItem
  {
    public SybevelMedicationItem()
    {}

    /// <summary>
    /// Copies every field, turning empty or whitespace-only strings into null, so a Name of "  "
    /// becomes null; the three booleans are copied as they are.
    /// </summary>
    public SybevelMedicationItem(SybevelMedicationItem item) : this()
    {
      this.VibItemId = !string.IsNullOrWhiteSpace(item.VibItemId) ? item.VibItemId : null;
      this.Atc = !string.IsNullOrWhiteSpace(item.Atc) ? item.Atc : null;
      this.Name = !string.IsNullOrWhiteSpace(item.Name) ? item.Name : null;
      this.StrengthValue = !string.IsNullOrWhiteSpace(item.StrengthValue) ? item.StrengthValue : null;
      this.StrengthUnit = !string.IsNullOrWhiteSpace(item.StrengthUnit) ? item.StrengthUnit : null;
      this.Dosing = !string.IsNullOrWhiteSpace(item.Dosing) ? item.Dosing : null;
      this.CanCreatePrescription = item.CanCreatePrescription;
      this.CanChangePrescription = item.CanChangePrescription;
      this.CanStopPrescription = item.CanStopPrescription;
    }

    [DataMember]
    public string VibItemId { get; set; }

    [DataMember]
    public string Atc { get; set; }

    [DataMember]
    public string Name { get; set; }

    /// <summary>
    /// Not serialized; it is rebuilt from its two parts. Value "500" with unit "mg" gives "500 mg",
    /// a blank unit gives just "500", and a null value with unit "mg" gives " mg".
    /// </summary>
    [IgnoreDataMember]
    public string Strength => $"{this.StrengthValue}{(!string.IsNullOrWhiteSpace(this.StrengthUnit) ? $" {this.StrengthUnit}" : string.Empty)}";

    [DataMember]
    public string StrengthValue { get; set; }

    [DataMember]
    public string StrengthUnit { get; set; }

    [DataMember]
    public string Dosing { get; set; }

    [DataMember]
    public bool CanCreatePrescription { get; set; }

    [DataMember]
    public bool CanChangePrescription { get; set; }

    [DataMember]
    public bool CanStopPrescription { get; set; }
  }
}

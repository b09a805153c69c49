/*
 * Data contracts for an anticoagulant journal. A journal has optional start, end and treatment
 * start dates and a list of entries typed by an abstract base class. Each entry is a structured
 * entry, an unstructured entry with free-text dosing, or a group entry. The KnownType attributes
 * on the base class let the data contract serializer carry all three subclasses through that list.
 * The formatted dates, the dosing sum and the group heading are not data members, so each side
 * computes them from the serialized fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.Framework.I18N;

namespace VALMEBEX.Common.DataModel
{
    /// <summary>
    /// Represents a AK Journal, is a collection of AK journal entries.
    /// </summary>
    [DataContract]
    public class AntiCoagulantJournal
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public IList<AntiCoagulantJournalEntryBase> JournalEntries { get; set; }

        [DataMember]
        public DateTime? TreatmentStartDate { get; set; }

        [DataMember]
        public bool IsDraft { get; set; }
    }

    /// <summary>
    /// Every concrete entry type stored in JournalEntries must be listed here. The data contract
    /// serializer would not recognize a subclass that is left out of this list.
    /// </summary>
    [DataContract, KnownType(typeof(AntiCoagulantJournalEntry)), KnownType(typeof(UnstructuredAntiCoagulantJournalEntry)), KnownType(typeof(AntiCoagulantJournalEntryGroup))]
    public abstract class AntiCoagulantJournalEntryBase
    {
        [DataMember]
        public DateTime DosingDate { get; set; }

        [DataMember]
        public string PrescribedBy { get; set; }

        [DataMember]
        public DateTime PrescriptionCreatedDate { get; set; }

        [DataMember]
        public string Diagnosis { get; set; }

        [DataMember]
        public string Indication { get; set; }

        [DataMember]
        public string PrescribedByInitials { get; set; }

        [DataMember]
        public string NameFormStrength { get; set; }

        [DataMember]
        public bool IsImported { get; set; }

        /// <summary>
        /// ToShortDateString uses the current culture's short date pattern, so the text depends on
        /// the culture of the thread that reads it.
        /// </summary>
        public string DosingDateFormatted => DosingDate.ToShortDateString();

        /// <summary>
        /// The separator is added only when Diagnosis has visible text. Diagnosis "X" with
        /// Indication "Y" gives "X. Y". A blank Diagnosis gives just "Y". Diagnosis "X" with an
        /// empty Indication gives "X. ".
        /// </summary>
        public string DiagnosisIndicationFormat => $"{Diagnosis}{(!string.IsNullOrWhiteSpace(Diagnosis) ? ". " : string.Empty)}{Indication}";
    }

    [DataContract]
    public class UnstructuredAntiCoagulantJournalEntry : AntiCoagulantJournalEntryBase
    {
        [DataMember]
        public string Dosing { get; set; }
    }

    [DataContract]
    public class AntiCoagulantJournalEntry : AntiCoagulantJournalEntryBase
    {
        /// <summary>
        /// AnbInrNivaInitial and AnbInrNivaFinal are the bounds shown by AnbInrNivaInterval. For
        /// example, 2.0 and 3.0 give "2.0-3.0", with the decimal separator taken from the current
        /// culture.
        /// </summary>
        [DataMember]
        public decimal AnbInrNivaInitial { get; set; }

        [DataMember]
        public decimal AnbInrNivaFinal { get; set; }

        [DataMember]
        public decimal? AKInr { get; set; }
        
        [DataMember]
        public double? AKManValue { get; set; }
        
        [DataMember]
        public double? AKTirsValue { get; set; }
        
        [DataMember]
        public double? AKOnsValue { get; set; }
        
        [DataMember]
        public double? AKTorsValue { get; set; }
        
        [DataMember]
        public double? AKFreValue { get; set; }
        
        [DataMember]
        public double? AKLorValue { get; set; }
        
        [DataMember]
        public double? AKSonValue { get; set; }

        [DataMember]
        public DateTime ControlDate { get; set; }

        [DataMember]
        public string Commentary { get; set; }

        [DataMember]
        public DateTime? DateCurrentInrControl { get; set; }

        [DataMember]
        public DateTime? DateNextInrControl { get; set; }

        // note: this is a display property
        public string AnbInrNivaInterval => $"{AnbInrNivaInitial}-{AnbInrNivaFinal}";

        /// <summary>
        /// Adds the seven nullable dose fields and counts each null as 0. For example, 2.5 in three
        /// fields with the rest null gives 7.5. If every field is null the result is 0.
        /// </summary>
        public double DosingValue => (AKManValue ?? 0) + (AKTirsValue ?? 0) + (AKOnsValue ?? 0) + (AKTorsValue ?? 0) +
                                     (AKFreValue ?? 0) + (AKSonValue ?? 0) + (AKLorValue ?? 0);

        /// <summary>
        /// A missing next-control date gives an empty string rather than null.
        /// </summary>
        public string DateNextInrControlFormatted => DateNextInrControl?.ToShortDateString() ?? string.Empty;
    }

    [DataContract]
    public class AntiCoagulantJournalEntryGroup : AntiCoagulantJournalEntryBase
    {
        [DataMember]
        public bool ShowMedicationName { get; set; }

        public string GroupName
        {
            get
            {
                // Builds up to three parts. Each later part gets a leading newline only when an
                // earlier part was written. If all flags are false and Indication is empty, the
                // result is an empty string.
                var groupName = string.Empty;

                if (ShowMedicationName)
                    groupName = I18NProperties.Instance.AkJournalMedicationChanged(NameFormStrength);

                // Example: with ShowMedicationName false and IsImported true, the
                // imported-medication text starts the heading with no leading newline.
                if (IsImported)
                    groupName += $"{(ShowMedicationName ? Environment.NewLine : string.Empty)}{I18NProperties.Instance.AkJournalImportedMedication}";

                // Example: with only IsImported true and Indication "Z", the result is the
                // imported text, then a newline, then "Z".
                if (!string.IsNullOrEmpty(Indication))
                    groupName += $"{(ShowMedicationName || IsImported ? Environment.NewLine : string.Empty)}{Indication}";

                return groupName;
            }
        }
    }
}

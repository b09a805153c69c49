using System;
using System.Runtime.Serialization;

namespace VALMEBEX.Common.ClientServerApi
{
    /// <summary>
    /// Hält einen Eintrag vom Therapieverlauf (Historie)
    /// </summary>
    [DataContract()]
    public class LibHistoryItemTimePoint
    {
        /// <summary>
        /// Id des zugehörigen FmTreatmentPlanItems
        /// </summary>
        [DataMember]
        public Guid VibItemId { get; private set; }

        /// <summary>
        /// Name des Medikaments
        /// </summary>
        [DataMember]
        public string MedicationName { get; private set; }

         /// <summary>
        /// Datum an der der Eintrag gespeichert wurde.
        /// </summary>
        [DataMember]
        public DateTime Date { get; private set; }

        /// <summary>
        /// alter Dosierungstext(Optional - kann auch null sein)
        /// </summary>
        [DataMember]
        public string DssnOld { get; set; }

        /// <summary>
        /// neuer Dosierungstext
        /// </summary>
        [DataMember]
        public string DssnNew { get; private set; }

        /// <summary>
        /// Only constructor, so each entry starts with its medication, save date, new dosage and
        /// plan item id. The old dosage is not a parameter and must be assigned afterwards through
        /// its public setter.
        /// </summary>
        public LibHistoryItemTimePoint(string medicationName, DateTime date, string dssnNew, Guid vibItemId)
        {
            MedicationName = medicationName;
            Date = date;
            // Stays null until a caller sets it, because the earlier dosage text is optional for a
            // history entry.
            DssnOld = null;
            DssnNew = dssnNew;
            VibItemId = vibItemId;
        }
    }
}

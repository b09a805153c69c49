/*
 * Pairs a TreatmentStop with an undo list name; both are fixed at construction and otherwise set
 * only by deserialization.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TreatmentEditKurStopInfo
    {
        /// <summary>
        /// Neither argument is checked, so null values are stored as given.
        /// </summary>
        public TreatmentEditKurStopInfo(TreatmentStop treatmentStop, string undoListName)
        {
            this.TreatmentStop = treatmentStop;
            this.UndoListName = undoListName;
        }

        [DataMember]
        public TreatmentStop TreatmentStop { get; private set; }

        [DataMember]
        public string UndoListName { get; private set; }
    }
}

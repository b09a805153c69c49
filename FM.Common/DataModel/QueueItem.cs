/*
 * Serializable entry in a signing queue that links M1 and M5 items, a prescription, its type, its
 * current state and an optional treatment. The registration time, the registering user and the
 * owner role are set once by the constructor. Outside deserialization they cannot change
 * afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class QueueItem
    {
        [DataMember]
        public Guid M1VibItemId { get; set; }

        [DataMember]
        public Guid M5VibItemId { get; set; }

        [DataMember]
        public Guid PrescriptionID { get; set; }

        [DataMember]
        public DateTime Registered { get; private set; }

        [DataMember]
        public Guid RegisteredBy { get; private set; }

        [DataMember]
        public CodedString M1PrescriptionType { get; set; }

        [DataMember]
        public CodedString CurrentState { get; set; }

        /// <summary>
        /// Null when the entry is not tied to a treatment.
        /// </summary>
        [DataMember]
        public Guid? TreatmentId { get; set; }

        /// <summary>A recall (M5) of a prescription held only in RF, with its list item; null for other entries.</summary>
        [DataMember]
        public M5VibItemRf M5VibItemRf { get; set; }

        [DataMember]
        public string M1OwnerUserRole { get; private set; }

        /// <summary>
        /// Only constructor, so every new entry records when and by whom it was registered and the
        /// role owning the M1 item.
        /// </summary>
        public QueueItem(DateTime registered, Guid registeredBy, string m1OwnerUserRole)
        {
            Registered = registered;
            RegisteredBy = registeredBy;
            M1OwnerUserRole = m1OwnerUserRole;
        }
    }
}

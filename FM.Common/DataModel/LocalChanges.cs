/*
 * Serializable group of ten independent local status flags. Changed combines them and is not a
 * data member, so a receiver recomputes it from the transferred flags rather than reading a stored
 * value.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class LocalChanges
    {
        /// <summary>
        /// Setting each flag to false matches the bool default, so a new instance reports Changed
        /// as false; DataContract deserialization does not run this constructor, so deserialized
        /// values come only from the data.
        /// </summary>
        public LocalChanges()
        {
            NeedsLibSigning = false;
            ImportDraft = false;
            NegativeReplayFromSlv = false;
            NegativeReplayFromHelfo = false;
            M1OrM5OnQueue = false;
            StopDraft = false;
            PrescriptionDraft = false;
            UnhandledPrescriptions = false;
            DeliveryTypeChanged = false;
            M25Attention = false;
        }

        [DataMember]
        public bool NeedsLibSigning { get; set; }

        [DataMember]
        public bool ImportDraft { get; set; }

        [DataMember]
        public bool NegativeReplayFromSlv { get; set; }

        [DataMember]
        public bool NegativeReplayFromHelfo { get; set; }

        [DataMember]
        public bool M1OrM5OnQueue { get; set; }

        [DataMember]
        public bool StopDraft { get; set; }

        [DataMember]
        public bool PrescriptionDraft { get; set; }

        [DataMember]
        public bool UnhandledPrescriptions { get; set; }

        [DataMember]
        public bool DeliveryTypeChanged { get; set; }

        [DataMember]
        public bool M25Attention { get; set; }

        /// <summary>
        /// True when any of the ten flags is set; for example, only DeliveryTypeChanged true yields
        /// true, and all false yields false.
        /// </summary>
        public bool Changed => NeedsLibSigning || ImportDraft || NegativeReplayFromSlv || NegativeReplayFromHelfo ||
                               M1OrM5OnQueue || StopDraft || PrescriptionDraft ||
                               UnhandledPrescriptions || DeliveryTypeChanged || M25Attention;
    }
}

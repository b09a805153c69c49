/*
 * Pairs a local and an external SamstemmingCaveItem and carries flags about their relative age and
 * discard state. AreMatched, AreEqual and BothDisproved are computed on each read from the items
 * and flags, and callers set the flags.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class SamstemmingCavePair
    {
        public SamstemmingCavePair(SamstemmingCaveItem local, SamstemmingCaveItem external)
        {
            Local = local;
            External = external;
        }

        [DataMember]
        public SamstemmingCaveItem Local { get; private set; }

        [DataMember]
        public SamstemmingCaveItem External { get; private set; }

        public bool AreEqual
        {
             // For a matched pair with ExternalRecordIsNewer true, the result is true only if both
             // items are disproved. If the external record is not newer, a matched pair is always
             // equal.
             get { return AreMatched && (!ExternalRecordIsNewer || BothDisproved); }
        }

        public bool AreMatched
        {
            // The pair is unmatched if either side is missing, or if the external item is an old
            // version of the local one.
            get { return Local != null && External != null && !ExternalIsOldVersionOfLocal; }
        }

        [DataMember]
        public bool LocalRecordIsNewer { get; set; }

        [DataMember]
        public bool ExternalRecordIsNewer { get; set; }

        [DataMember]
        public bool ExternalIsOldVersionOfLocal { get; set; }

        [DataMember]
        public bool LocalRecordPreviouslyDiscarded { get; set; }

        [DataMember]
        public Guid? LocallyDiscardedCaveId { get; set; }

        [DataMember]
        public Guid? LocallyDiscardedCaveGroupId { get; set; }

        [DataMember]
        public bool IsChanged { get; set; }

        [DataMember]
        public bool AutomaticallyUpdated { get; set; }

        public bool BothDisproved
        {
            get
            {
                // If either item is null, its comparison yields false, so the result is false.
                return Local?.Disproved == true && External?.Disproved == true;
            }
        }

        public void RemoveLocalRecord()
        {
            // Leaves External in place, so AreMatched and AreEqual become false afterward.
            this.Local = null;
        }
    }
}

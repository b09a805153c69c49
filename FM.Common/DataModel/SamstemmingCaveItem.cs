using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    /// <summary>
    /// One cave (allergy/reaction) record on either side of the cave reconciliation: a local
    /// record, or one received from the exchange or a pharmacy (M25, M912), with its earlier
    /// versions and what the user may do with it in the reconciliation.
    /// </summary>
    [DataContract]
    public class SamstemmingCaveItem
    {
        /// <summary>
        /// The cave record; null for an empty item.
        /// </summary>
        [DataMember]
        public CaveInfo CaveInfo { get; set; }

        /// <summary>
        /// Earlier versions of the record, for the history shown under it.
        /// </summary>
        [DataMember]
        public IList<SamstemmingCaveItem> HistoryList { get; set; }

        [DataMember]
        public DateTime? LastUpdated { get; set; }

        [DataMember]
        public bool Disproved { get; set; }

        [DataMember]
        public bool CanBeAdded { get; set; }

        [DataMember]
        public bool CanBeDiscarded { get; set; }

        [DataMember]
        public bool CanBeLinked { get; set; }

        [DataMember]
        public bool CanBeMarkedAsInactive { get; set; }

        [DataMember]
        public bool CanBeUndone { get; set; }

        [DataMember]
        public bool CanUpdateMatch { get; set; }

        /// <summary>
        /// The cave record this item shows; null for an empty item.
        /// </summary>
        public CaveInfo ToCaveInfo()
        {
            return this.CaveInfo;
        }

        /// <summary>
        /// The sender's name as shown on a received cave record (see CaveUpdateItem).
        /// </summary>
        public static string ExtractSenderName(Sender sender, bool showLastNameFirstInFullName)
        {
            return CaveUpdateItem.ExtractSenderName(sender, showLastNameFirstInFullName);
        }

        /// <summary>
        /// The sender's organization as shown on a received cave record (see CaveUpdateItem).
        /// </summary>
        public static string ExtractSenderOrganization(Sender sender, Rolle multidosePharmacy, string rfHerId)
        {
            return CaveUpdateItem.ExtractSenderOrganization(sender, multidosePharmacy, rfHerId);
        }
    }
}

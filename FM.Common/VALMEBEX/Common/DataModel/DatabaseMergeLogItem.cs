using System;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel
{
    /// <summary>
    /// A typed log item containing information regarding merges of the unit database and the patient databases.
    /// </summary>
    [DataContract]
    public class DatabaseMergeLogItem
    {
        /// <summary>
        /// Identifies this single entry. Entries from the same merge are grouped by MergeId
        /// instead.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The identifier shared by all log items that are part of the same merge operation.
        /// </summary>
        [DataMember]
        public Guid MergeId { get; set; }

        /// <summary>
        /// The severity of this entry.
        /// </summary>
        [DataMember]
        public MergeLogSeverity Severity { get; set; }

        /// <summary>
        /// The time of this item.
        /// </summary>
        [DataMember]
        public DateTime Time { get; set; }

        /// <summary>
        /// A text describing this item.
        /// </summary>
        [DataMember]
        public string Text { get; set; }
    }
}

/*
 * Serializable record of whether something was deleted, when, by which user id and for what
 * reason.
 */
namespace FM.Common.DataModel
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DeletionInfo
    {
        /// <summary>
        /// Nullable, so the deletion state can be left unset rather than false.
        /// </summary>
        [DataMember]
        public bool? IsDeleted { get; set; }

        [DataMember]
        public DateTime DeletedTime { get; set; }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string DeletedForReason { get; set; }
    }
}

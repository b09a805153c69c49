/*
 * Serializable pairing of a VibItem with the Guid of an M5 document.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class M5VibItemRf
    {
        [DataMember]
        public VibItem VibItem { get; set; }

        [DataMember]
        public Guid M5DocumentId { get; set; }
    }
}

/*
 * Serializable result row for a Cave query, carrying an id, a name, a message and three flags:
 * IsVirkestoff, IsAtc and IsHjelpestoff.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class CaveResultItem
    {
        [DataMember]
        public string RegisteredId { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsVirkestoff { get; set; }

        [DataMember]
        public bool IsAtc { get; set; }

        [DataMember]
        public bool IsHjelpestoff { get; set; }

        /// <summary>
        /// Not marked as a data member, so the serializer drops it and it does not cross the
        /// client–server boundary.
        /// </summary>
        public Guid CaveGroupId { get; set; }
    }
}

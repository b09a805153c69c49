/*
 * Serializable short-dose entry with an id, a value, the short dose text, a description and a flag
 * for whether it came from FEST.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class Kortdose
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string ShortDose { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public bool IsFromFest { get; set; }
    }
}

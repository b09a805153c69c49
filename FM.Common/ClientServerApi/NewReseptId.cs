/*
 * Pairs an item's Guid with the prescription id string assigned to it.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class NewReseptId
    {
        [DataMember]
        public Guid VibItemId { get; set; }
        [DataMember]
        public string ReseptId { get; set; }
    }
}

/*
 * Serializable medicine entry whose name, FEST flag and package size are fixed by the constructor
 * through private setters, while Id keeps a public setter; packageSize defaults to null when
 * omitted.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class KortdoseMedicines
    {
        [DataMember]
        public Guid? Id { get; set; }
        [DataMember]
        public string Name { get; private set; }
        [DataMember]
        public bool IsFromFest { get; private set; }
        [DataMember]
        public string PackageSize { get; private set; }

        public KortdoseMedicines(Guid? id, string name, bool isFromFest, string packageSize = null)
        {
            Id = id;
            Name = name;
            IsFromFest = isFromFest;
            PackageSize = packageSize;
        }
    }
}

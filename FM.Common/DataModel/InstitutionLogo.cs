/*
 * A serializable pair of an id and raw image bytes, set through the constructor and privately
 * settable afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class InstitutionLogo
    {
        public InstitutionLogo(Guid id, byte[] logo)
        {
            Id = id;
            ImageData = logo;
        }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public byte[] ImageData { get; private set; }
    }
}

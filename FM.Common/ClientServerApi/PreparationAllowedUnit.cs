/*
 * Serializable data contract implementing IPreparationAllowedUnit; both properties carry
 * DataMember, so both are included when serialized.
 */
namespace FM.Common.ClientServerApi
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class PreparationAllowedUnit : IPreparationAllowedUnit
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string AllowedUnit { get; set; }
    }
}

/*
 * Identifies which external service a fault concerns, as a WCF data contract under its own schema
 * namespace. AdressRegister (0) and AddressRegister (8) are separate members, as are Unidentified
 * (3) and Unknown (7). A check for one spelling therefore misses the other.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.torsaria.com/schemas/eResept/forskrivningsmodul/api#1")]
    public enum ExternalServiceType
    {
        [EnumMember]
        AdressRegister,

        [EnumMember]
        Reseptformidler,

        [EnumMember]
        Fest,

        [EnumMember]
        Unidentified,

        [EnumMember]
        Kjernejournal,
        [EnumMember]
        CommunicationPartyServiceException,
        [EnumMember]
        MessageDistributionService,
        [EnumMember]
        Unknown,
        [EnumMember]
        AddressRegister,
        [EnumMember]
        Nhn,
        [EnumMember]
        StatensLegemiddelverk
    }
}

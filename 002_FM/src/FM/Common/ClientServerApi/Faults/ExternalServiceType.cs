using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    /// <summary>
    /// Shares the fault namespace so the type and code travel together in fault details.
    /// </summary>
    [DataContract(Namespace = "http://www.torsaria.com/schemas/eResept/forskrivningsmodul/api#1")]
    public enum ExternalServiceType
    {
        [EnumMember]
        AdressRegister,

        [EnumMember]
        Reseptformidler,

        [EnumMember]
        Fest,

        /// <summary>
        /// Used when the failing service cannot be determined.
        /// </summary>
        [EnumMember]
        Unidentified,

        [EnumMember]
        Kjernejournal,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        CommunicationPartyServiceException,
        [EnumMember]
        MessageDistributionService,
        [EnumMember]
        Nhn,
        [EnumMember]
        StatensLegemiddelverk,
        [EnumMember]
        Unknown,
        // Other names the callers use for members above (same value).
        AddressRegister = AdressRegister,
    }
}

using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Other is first and therefore the default zero value.
    /// </summary>
    [DataContract]
    public enum DischargeState
    {
        [EnumMember]
        Other,
        [EnumMember]
        Unknown,
        [EnumMember]
        Updated,
        [EnumMember]
        Unchanged,
        [EnumMember]
        Stopped,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        [EnumMember]
        Discharged,
        [EnumMember]
        EpjIncomingDischarge,
        [EnumMember]
        EpjIncomingDischargeChange,
        [EnumMember]
        EpjIncomingDischargeStop,
        [EnumMember]
        IMinus8,
        [EnumMember]
        NonDischarged,
        [EnumMember]
        None,
        [EnumMember]
        NotDischarged,
        [EnumMember]
        NotSet,
        [EnumMember]
        PatientDischarge,
        [EnumMember]
        ReadyForDischarge,
        [EnumMember]
        Yes,
        [EnumMember]
        Remove,
        [EnumMember]
        StoppedByDoctor,
        [EnumMember]
        Reinsanseringsknapp,
        [EnumMember]
        Endre,
        [EnumMember]
        Seponere,
        [EnumMember]
        Default,
    }
}

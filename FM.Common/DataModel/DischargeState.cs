/*
 * A data contract enum of discharge states that serializes by member name, so renaming a member
 * breaks clients, while the integer values follow declaration order.
 */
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
        [EnumMember]
        Yes,
        /// <summary>
        /// None has value 6, not zero, so it must be set explicitly.
        /// </summary>
        [EnumMember]
        None,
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
        /// <summary>
        /// Default has value 12 and NotSet has 13; neither is the zero value, which belongs to
        /// Other.
        /// </summary>
        [EnumMember]
        Default,
        [EnumMember]
        NotSet,
        [EnumMember]
        EpjIncomingDischarge,
        [EnumMember]
        EpjIncomingDischargeStop,
        [EnumMember]
        EpjIncomingDischargeChange,
        [EnumMember]
        PatientDischarge,
        [EnumMember]
        NotDischarged,
        [EnumMember]
        IMinus8,
        /// <summary>
        /// NonDischarged (20) and NotDischarged (18) are distinct members with their own values.
        /// </summary>
        [EnumMember]
        NonDischarged,
        [EnumMember]
        Discharged,
        [EnumMember]
        ReadyForDischarge
    }
}

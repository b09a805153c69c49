/*
 * Data contract enum of EPJ statuses that is sent by member name; integer values follow
 * declaration order, from Other at 0 to M009 at 15.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Other is the default zero value, so an unset status reads as Other.
    /// </summary>
    [DataContract]
    public enum EpjStatus
    {
        [EnumMember]
        Other,
        [EnumMember]
        Ny,
        [EnumMember]
        Endret,
        [EnumMember]
        SomFor,
        [EnumMember]
        Seponert,
        [EnumMember]
        Kur,
        [EnumMember]
        Uendret,
        [EnumMember]
        IkkeIBruk,
        /// <summary>
        /// New (8) is a separate member from Ny (1), so code must handle each one on its own.
        /// </summary>
        [EnumMember]
        New,
        [EnumMember]
        Unchanged,
        [EnumMember]
        Changed,
        [EnumMember]
        Stopped,
        [EnumMember]
        Stoppet,
        [EnumMember]
        NotDischarged,
        [EnumMember]
        Cancelled,
        [EnumMember]
        M009
    }
}

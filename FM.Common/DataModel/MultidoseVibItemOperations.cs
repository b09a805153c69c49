/*
 * Operations on a multidose VIB item. As data contract members they serialize by name, and their
 * implicit values run from 0 in declared order, so None is the default.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public enum MultidoseVibItemOperations
    {
        [EnumMember]
        None,

        [EnumMember]
        AddToLib,

        [EnumMember]
        Stop,

        [EnumMember]
        Update,

        [EnumMember]
        Renew,

        [EnumMember]
        Delete,

        [EnumMember]
        AddInactiveToLib,
        [EnumMember]
        New,
        [EnumMember]
        Add,
        [EnumMember]
        Insert,
        [EnumMember]
        Change,
        [EnumMember]
        InsertInactive,
        [EnumMember]
        Deactivate
    }
}

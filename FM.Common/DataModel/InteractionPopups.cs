/*
 * Choices for which interaction pop-ups to show. It is a data contract with every member marked
 * EnumMember, so values serialize by name and renaming a member changes the serialized form.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public enum InteractionPopups
    {
        [EnumMember]
        All,

        [EnumMember]
        RedAndOrange,

        [EnumMember]
        Red,

        [EnumMember]
        None,
        [EnumMember]
        Notifications,
        [EnumMember]
        AlwaysShow,
        [EnumMember]
        ShowNextTime,
        [EnumMember]
        ShowNextTimeUnchecked
    }
}

/*
 * Adds no members. It is a distinct PreparationItem subtype that implements IOtherPreparationItem.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class OtherPreparationItem : PreparationItem, IOtherPreparationItem
    {
    }
}

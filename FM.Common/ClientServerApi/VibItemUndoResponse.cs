/*
 * Reply carrying whether an item was removed, the item's VibItemInfoBase data and a linked
 * SamstemmingItem.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class VibItemUndoResponse
    {
        [DataMember]
        public bool WasItemRemoved { get; set; }

        [DataMember]
        public VibItemInfoBase Item { get; set; }

        [DataMember]
        public SamstemmingItem SamstemmingItem { get; set; }
    }
}

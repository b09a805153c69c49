/*
 * Pairs a new item with the old item it links to, either as the old item itself or only as its id;
 * each constructor sets one of the two and leaves the other null.
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Simple class that represents a new -> old link. 
    /// </summary>
    [DataContract]
    public class LinkInfo
    {
        public LinkInfo(VibItemInfoBase oldItem, VibItemInfoBase newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        /// <summary>
        /// Used when only the old item's id is known, so OldItem stays null.
        /// </summary>
        public LinkInfo(VibItemInfoBase newItem, Guid? oldItemId)
        {
            NewItem = newItem;
            OldItemId = oldItemId;
        }

        [DataMember]
        public VibItemInfoBase OldItem { get; private set; }

        [DataMember]
        public VibItemInfoBase NewItem { get; private set; }

        [DataMember]
        public Guid? OldItemId { get; private set; }
    }
}

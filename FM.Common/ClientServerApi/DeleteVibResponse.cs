/*
 * Serializable result of a delete: a success flag plus two item snapshots, the removed item and
 * the one after it. All three are set once through the constructor, since the setters are private.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class DeleteVibResponse
    {
        /// <summary>
        /// The flag is the last parameter, so callers passing arguments by position must keep this
        /// order.
        /// </summary>
        public DeleteVibResponse(VibItemInfoBase deletedItem, VibItemInfoBase itemAfterDelete, bool deleted)
        {
            WasDeleted = deleted;
            DeletedItem = deletedItem;
            NexItemAfterDelete = itemAfterDelete;
        }

        [DataMember]
        public bool WasDeleted { get; private set; }

        [DataMember]
        public VibItemInfoBase NexItemAfterDelete { get; private set; }

        [DataMember]
        public VibItemInfoBase DeletedItem { get; private set; }
    }
}

using System;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Simple class that represents a new id on a delivery we're about to remove, and an old id on an external delivery
    /// that we need to relink. It is used by the consumers of the server api to convey info about local links they need
    /// to remove, and new links they need to add.
    /// </summary>
    [DataContract]
    public class RemoveAndLinkIdInfo
    {
        public RemoveAndLinkIdInfo(SamstemmingItem local, SamstemmingItem external)
        {
            // LocalId is always set. HeadId and ExternalId are set only when the external item
            // matches the new ReseptId, either directly or through its Rf id history.
            LocalId = local.LocalLibItemInfo.VibItemId;

            // Both HeadId and ExternalId stay null when there is no external item or the local
            // NewReseptId is blank.
            if (external != null && !string.IsNullOrWhiteSpace(local.NewReseptId))
            {
                if (local.NewReseptId == external.ReseptId || external.RfIdHistoryInfo.HasRfId(local.NewReseptId))
                {
                    HeadId = external.InternalId;
                    ExternalId = external.LibId;
                }
            }
        }

        [DataMember]
        public Guid LocalId { get; private set; }

        [DataMember]
        public Guid? HeadId { get; private set; }

        [DataMember]
        public Guid? ExternalId { get; private set; }
    }
}

/*
 * Carries the result of a medication lookup back to the client: items and infos from Kj and from
 * Fm, M25 message heads, the lookup time, and flags telling the client whether access was
 * restricted or blocked, or whether HelseId authentication or Kj knowledge is needed before
 * retrying.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class FinnLegemidlerResponse
    {
        public IList<VibItem> VibItemsFromKj { get; set; }

        public IList<VibItemInfoBase> VibItemInfosFromKj { get; set; }

        public IList<VibItemInfoBase> VibItemsFromFm { get; set; }

        public string RestrictedAccessMessages { get; set; }

        public bool HasRestrictedAccess { get; set; }

        public DateTime HentetTidspunkt { get; set; }

        public List<MsgHead> M25s { get; set; }

        public bool HarLaste { get; set; }

        public bool HasBlockedAccess { get; set; }

        /// <summary>
        /// Non-null if there was an error
        /// </summary>
        public string Error { get; set; }

        public bool NeedsHelseIdAuthentication { get; set; }

        public bool NeedsKjKnowledge { get; set; }

        public DateTime? LastKjLookupFromDate { get; set; }
    }
}

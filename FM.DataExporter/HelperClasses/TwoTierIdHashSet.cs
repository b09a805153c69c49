using System;
using System.Collections.Generic;

namespace FM.HelperClasses
{
    /// <summary>
    /// The message ids and document ids seen so far during one patient's message export, kept in
    /// two sets so that a row can be recognised by either id.
    /// </summary>
    public class TwoTierIdHashSet
    {
        private readonly HashSet<Guid> documentIds = new HashSet<Guid>();
        private readonly HashSet<string> messageIds = new HashSet<string>();

        /// <summary>
        /// Adds both ids and reports which of them were new; a blank message id is not added.
        /// </summary>
        public AddIdInfo Add(string msgId, Guid docId)
        {
            var status = documentIds.Add(docId) ? AddIdInfo.DocIdOnly : AddIdInfo.None;

            if (!string.IsNullOrWhiteSpace(msgId) && messageIds.Add(msgId))
                status = status == AddIdInfo.DocIdOnly ? AddIdInfo.Both : AddIdInfo.MsgIdOnly;

            return status;
        }
    }
}

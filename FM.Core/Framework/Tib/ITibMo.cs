/*
 * Builds a Context for an interaction from its type, an ITibPro and a message, optionally tied to
 * a document Guid. The Context is then handed to Process along with a flag for message persisting.
 */
using System;
using FM.Core.Framework.Tib.pro;

namespace FM.Core.Framework.Tib
{
    public interface ITibMo
    {
        Context InitializeInteraction(string interactionType, ITibPro tibPro, string message);
        Context InitializeInteraction(string interactionType, ITibPro tibPro, string message, Guid documentId);
        void Process(Context context, bool useTransactionScopeForMessagePersisting);
    }
}

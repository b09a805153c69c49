/*
 * Declares control of message folder services keyed by interaction type: an ITibBitIn lookup,
 * start calls for the incoming and outgoing folders and for persisting outgoing messages, and
 * StopAll.
 */
namespace FM.Core.AppServer
{
    using FM.Common.Framework.Logging;
    using FM.Common.Framework;
    using FM.Core.Framework.Tib.Persistence;
    using FM.Core.Framework.Tib.bit;
    using FM.Core.Framework.Tib.dir;
    using FM.Core.Framework.Tib.pro;
    using FM.Core.Framework.Tib;
    using FM.Core.Tib.AppRec;
    using FM.Core.Tib.Hl7;
    using FM.Core.Tib.MsgHead;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// The contract TibRunnerService serves; its members are the ones TibRunnerService offers.
    /// </summary>
    public interface ITibRunnerService
    {
        ITibBitIn GetTibBit(string interactionType);
        void StartIncomingFolderDroppingService(string incomingFolder, string interactionType, string interactionTypeForAcks, ITibPro ackTibPro, string incomingHl7Folder, string hl7PendingFolder, string hl7InteractionType);
        /// <summary>
        /// The returned ITibPro is of the type the incoming start call takes as ackTibPro, so an
        /// outgoing service started first can supply it.
        /// </summary>
        ITibPro StartOutgoingFolderDroppingService(string outgoingFolder, string interactionType);
        void StartPersistOutgoingMessageService(string interactionType);
        void StopAll();
    }
}

using System;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Contains business logic to process message of the type Ack.
    /// </summary>
    public interface IAckBusinessHandler
    {
        /// <summary>
        /// Process message.
        /// </summary>
        /// <param name="msgId">Message ID</param>
        void ProcessMessage(Guid msgId);
    }
}

using System;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Contains business logic to process message of the type AppRec.
    /// </summary>
    public interface IAppRecBusinessHandler
    {
        /// <summary>
        /// Process message.
        /// </summary>
        /// <param name="msgId">Message ID.</param>
        /// <param name="isNack">Whether this is a nack or not</param>
        void ProcessMessage(Guid msgId, Boolean isNack);
    }
}

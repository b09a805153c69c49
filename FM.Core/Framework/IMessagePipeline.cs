using FM.Common.DataModel;
using System;

namespace FM.Core.Framework
{
    /// <summary>
    /// Entry point for messages to be processed
    /// </summary>
    public interface IMessagePipeline
    {
        /// <summary>
        /// Processes an M18, M19, or M96 message
        /// </summary>
        /// <typeparam name="TMessage">Message type to process</typeparam>
        /// <param name="message">The message</param>
        /// <param name="messageDocumentId">The message's document ID</param>
        /// <param name="context">Context info about the message</param>
        void ProcessMessage<TMessage>(TMessage message, Guid messageDocumentId, MessageContext context) where TMessage : FM.Common.DataModel.IMessage;
    }
}

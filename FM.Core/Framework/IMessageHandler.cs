using FM.Common.DataModel;
using System;

namespace FM.Core.Framework
{
    /// <summary>
    /// Describes a service capable of handling a message
    /// </summary>
    /// <typeparam name="TMessage">Message type to handle</typeparam>
    public interface IMessageHandler<in TMessage> where TMessage : FM.Common.DataModel.IMessage
    {
        /// <summary>
        /// Processes a message
        /// </summary>
        /// <param name="message">Serialized message to process</param>
        /// <param name="messageDocumentId">Document ID for the message</param>
        /// <param name="context">Message context</param>
        void ProcessMessage(TMessage message, Guid messageDocumentId, MessageContext context, Guid? useAsOriginalPrescription = null);
    }
}

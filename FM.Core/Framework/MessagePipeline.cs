namespace FM.Core.Framework
{
    using System;

    using FM.Common.DataModel;
    using FM.Common.Framework;

    /// <summary>
    /// Hands each incoming message to the handler registered for its type (IMessageHandler&lt;TMessage&gt;,
    /// one per message type; CoreRegistry connects them), with the message's document id and context.
    /// </summary>
    public class MessagePipeline : IMessagePipeline
    {
        private readonly IServiceLocator serviceLocator;

        public MessagePipeline(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// A message type without a handler is an error: the message would otherwise be dropped unseen.
        /// </summary>
        public void ProcessMessage<TMessage>(TMessage message, Guid messageDocumentId, MessageContext context) where TMessage : IMessage
        {
            var handler = serviceLocator.TryGet<IMessageHandler<TMessage>>();
            if (handler == null)
            {
                throw new InvalidOperationException(string.Format("No handler is registered for messages of type '{0}'.", typeof(TMessage).FullName));
            }

            handler.ProcessMessage(message, messageDocumentId, context);
        }
    }
}

namespace FM.Tests.Core
{
    using System;

    using FM.Common.DataModel;
    using FM.Core.AppServer;
    using FM.Core.Framework;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// Routing of incoming messages: the application server's container (ApplicationServerBootstrapper: common and
    /// core registries) gives the message pipeline, which hands each message to the handler registered for its
    /// type, with its document id and context; a type nobody handles is an error, not a silent drop.
    /// </summary>
    [Collection("ObjectFactory")]
    public class MessagePipelineTests
    {
        public class HandledMessage : IMessage
        {
        }

        public class UnhandledMessage : IMessage
        {
        }

        public class RecordingHandler : IMessageHandler<HandledMessage>
        {
            public HandledMessage Message;
            public Guid DocumentId;
            public MessageContext Context;

            public void ProcessMessage(HandledMessage message, Guid messageDocumentId, MessageContext context, Guid? useAsOriginalPrescription = null)
            {
                Message = message;
                DocumentId = messageDocumentId;
                Context = context;
            }
        }

        private static IMessagePipeline BootstrappedPipeline(RecordingHandler handler)
        {
            ApplicationServerBootstrapper.Bootstrap();
            ObjectFactory.Configure(x => x.For<IMessageHandler<HandledMessage>>().Use(handler));
            return ObjectFactory.GetInstance<IMessagePipeline>();
        }

        [Fact]
        public void AMessageReachesTheHandlerOfItsTypeWithItsDocumentAndContext()
        {
            var handler = new RecordingHandler();
            var pipeline = BootstrappedPipeline(handler);
            var message = new HandledMessage();
            var documentId = Guid.NewGuid();
            var context = new MessageContext();
            context.Set("msghead", "MsgHead");

            pipeline.ProcessMessage(message, documentId, context);

            Assert.IsType<MessagePipeline>(pipeline);
            Assert.Same(message, handler.Message);
            Assert.Equal(documentId, handler.DocumentId);
            Assert.Equal("msghead", handler.Context.Get<string>("MsgHead"));
        }

        [Fact]
        public void AMessageTypeWithoutHandlerIsAnError()
        {
            var handler = new RecordingHandler();
            var pipeline = BootstrappedPipeline(handler);

            var error = Assert.Throws<InvalidOperationException>(() => pipeline.ProcessMessage(new UnhandledMessage(), Guid.NewGuid(), new MessageContext()));

            Assert.Contains(nameof(UnhandledMessage), error.Message);
            Assert.Null(handler.Message);
        }
    }
}

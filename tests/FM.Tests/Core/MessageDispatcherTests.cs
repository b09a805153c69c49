/*
 * Tests that MessageDispatcher turns an incoming XML document into the typed message of its
 * namespace and passes it, with the message head in the context, to the handler the container
 * gives for that type. Dispatcher bootstraps the server container, swaps in a recording handler
 * for SvarSLV, and builds the dispatcher from the container's pipeline and a real schema
 * validator. A delivery report in the 2010 m6 namespace must be rejected with an
 * ArgumentException.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Xml.Linq;

    using FM.Common.DataModel.M15.V2006_07_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.Framework;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// An incoming message document goes, by its type, to the handler of that message type with the message head in
    /// its context; a document of the 2010 delivery report version, which the server no longer handles, is refused.
    /// </summary>
    public class MessageDispatcherTests
    {
        /// <summary>
        /// Keeps the last message and context it receives, so the test can check what the
        /// dispatcher passed on.
        /// </summary>
        private class RecordingSvarSlvHandler : IMessageHandler<SvarSLV>
        {
            public SvarSLV Message;
            public MessageContext Context;

            public void ProcessMessage(SvarSLV message, Guid messageDocumentId, MessageContext context, Guid? vibItemId = null)
            {
                this.Message = message;
                this.Context = context;
            }
        }

        /// <summary>
        /// A minimal head with only a message id; the first test checks that this same instance
        /// reaches the handler.
        /// </summary>
        private static readonly MsgHead Head = (MsgHead)XElement.Parse(
            "<MsgHead xmlns=\"http://www.kith.no/xmlstds/msghead/2006-05-24\"><MsgInfo><MsgId>42</MsgId></MsgInfo></MsgHead>");

        private static MessageDispatcher Dispatcher(RecordingSvarSlvHandler handler)
        {
            ApplicationServerBootstrapper.Bootstrap();
            // Configure replaces the SvarSLV handler from the bootstrap with the given instance,
            // so dispatch lands in the recorder.
            ObjectFactory.Configure(x => x.For<IMessageHandler<SvarSLV>>().Use(handler));
            return new MessageDispatcher(ObjectFactory.GetInstance<IMessagePipeline>(), new XDocumentValidator());
        }

        [Fact]
        public void AnApprovalAnswerReachesItsHandlerWithTheMessageHead()
        {
            var handler = new RecordingSvarSlvHandler();

            // The document's namespace picks SvarSLV as the message type; ReseptId must come
            // through parsed.
            Dispatcher(handler).DispatchMessage(
                XElement.Parse("<SvarSLV xmlns=\"http://www.kith.no/xmlstds/eresept/m15/2006-10-06\"><ReseptId>RID-7</ReseptId></SvarSLV>"), Guid.NewGuid(), Head);

            Assert.Equal("RID-7", handler.Message.ReseptId);
            // The head is put into the context under the key "MsgHead" and passed as the same
            // object, not copied.
            Assert.Same(Head, handler.Context.Get<MsgHead>("MsgHead"));
        }

        [Fact]
        public void ADeliveryReportOfThe2010VersionIsRefused()
        {
            var report = XElement.Parse("<UtleveringsrapportRekvirent xmlns=\"http://www.kith.no/xmlstds/eresept/m6/2010-05-01\"/>");

            // The dispatcher is built inside the lambda, so the ArgumentException may come from
            // building or from dispatching.
            Assert.Throws<ArgumentException>(() => Dispatcher(new RecordingSvarSlvHandler()).DispatchMessage(report, Guid.NewGuid(), Head));
        }
    }
}

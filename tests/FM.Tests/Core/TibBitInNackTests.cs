/*
 * Subclasses TibBitIn with a parser that always throws and with no message id, then processes a
 * message with ExpectAck set while sending the NACK times out. The test checks that the parse
 * FormatException, not the TimeoutException, reaches the caller. It also checks that the persister
 * still gets SetErrorFromNew with the parse error's message.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.Framework.Logging;
    using FM.Core.Framework.Tib;
    using FM.Core.Framework.Tib.bit;
    using FM.Core.Framework.Tib.Persistence;
    using FM.Core.Tib.AppRec;

    using Xunit;

    /// <summary>
    /// An incoming message that fails while its sender waits for an acknowledgement, and whose NACK cannot be sent.
    /// </summary>
    public class TibBitInNackTests
    {
        /// <summary>
        /// Start and Stop are empty because the test calls ProcessAsynchronousIncomingMessage
        /// directly.
        /// </summary>
        private class UnreadableIn : TibBitIn
        {
            public UnreadableIn(ITibMo tibMo, ILog log, IMessagePersister persister, IAckHandler ackHandler)
                : base(tibMo, "FromOtherParty", log, persister, ackHandler)
            {
            }

            public override void Start()
            {
            }

            public override void Stop()
            {
            }

            protected override string GetMessageId(XElement message) => null;

            protected override XElement ParseIncoming(object message) => throw new FormatException("not a message");
        }

        [Fact]
        public void AFailedNackKeepsTheOriginalErrorAndTheErrorIsStillSaved()
        {
            var persister = new CallRecorder<IMessagePersister>();
            // The interaction context is marked incoming and named "FromOtherParty", the same name
            // passed to the base constructor.
            var tibMo = new CallRecorder<ITibMo>().Answer("InitializeInteraction", args => new Context(null, "FromOtherParty", Guid.NewGuid()) { IsIncoming = true });
            var ackHandler = new CallRecorder<IAckHandler>().Answer("SendNack", args => throw new TimeoutException("no route"));
            var incoming = new UnreadableIn(tibMo.Instance, new CallRecorder<ILog>().Instance, persister.Instance, ackHandler.Instance) { ExpectAck = true };

            Assert.Throws<FormatException>(() => incoming.ProcessAsynchronousIncomingMessage("<MsgHead/>"));
            // The second argument of SetErrorFromNew is the saved error text.
            Assert.Equal("not a message", (string)persister.Calls.Single(c => c.Item1 == "SetErrorFromNew").Item2[1]);
        }
    }
}

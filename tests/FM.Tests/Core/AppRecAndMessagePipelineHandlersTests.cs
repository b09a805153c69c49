/*
 * Received AppRecs go through IncomingMsgHeadTibPro with the server's bootstrapped container, in
 * which only IMessagePersister is replaced by a recorder. Server must run before Receive, because
 * it bootstraps the container and then overrides the persister. The assertions read the recorder's
 * SetAcked and GetDoneMessageByMessageId calls. The collection attribute keeps these tests apart
 * from others that use the static ObjectFactory. Two more tests check the container's handler
 * registrations and feed an HL7 message straight to DuplicatesResolvedHandler.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic;
    using FM.Core.Framework.Tib;
    using FM.Core.Framework.Tib.bit;
    using FM.Core.Framework.Tib.Persistence;
    using FM.Core.Framework.Wcf;
    using FM.Core.MessageHandlers;
    using FM.Core.Repositories;
    using FM.Core.Tib.MsgHead;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// The receipt (AppRec) of a message the server sent: the incoming message head processor marks the sent message
    /// acknowledged or rejected and hands the receipt to the server's AppRec handler, which reads the sent message back
    /// and marks the HELFO application it carried (in the database, which is not here: the run ends at its failure).
    /// The message store is a recorder of its calls. Beside it, the pipeline's handlers as the server's container gives
    /// them, and the HL7 "duplicates resolved" message read into the two patients' idents.
    /// </summary>
    [Collection("ObjectFactory")]
    public class AppRecAndMessagePipelineHandlersTests
    {
        /// <summary>
        /// The id carried in the AppRec's OriginalMsgId. The persister maps only this id to the
        /// sent context.
        /// </summary>
        private const string SentMsgId = "5b0c1e2a-7d44-4f1e-9a3b-2c6d8e0f1a2b";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test has its own context id and its
        /// own recorder.
        /// </summary>
        private readonly Guid sentContextId = Guid.NewGuid();
        private readonly CallRecorder<IMessagePersister> persister = new CallRecorder<IMessagePersister>();

        /// <summary>
        /// Status "1" gives a receipt with no Error element, and any other status adds one. The
        /// tests use "1" to acknowledge and "2" to reject.
        /// </summary>
        private static XElement AppRec(string status) => XElement.Parse(
            "<AppRec xmlns='http://www.kith.no/xmlstds/apprec/2004-11-21'><MsgType V='APPREC' DN='Applikasjonskvittering'/>" +
            "<MIGversion>v1.0 2004-11-21</MIGversion><GenDate>2026-03-02T10:00:00</GenDate><Id>ack-1</Id>" +
            $"<Status V='{status}' DN=''/>" + (status == "1" ? string.Empty : "<Error V='E10' DN='Ugyldig melding'/>") +
            $"<OriginalMsgId><MsgType V='ERM2' DN='Soknad'/><IssueDate>2026-03-01T09:00:00</IssueDate><Id>{SentMsgId}</Id></OriginalMsgId></AppRec>");

        /// <summary>
        /// The sent message as the persister returns it. Its msgId decides whether an application
        /// lies behind it: the tests pass SentMsgId or "not-an-application".
        /// </summary>
        private Context SentApplication(string msgId) => new Context(null, "ToOtherParty", this.sentContextId)
        {
            MessageId = msgId,
            Message = XElement.Parse("<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'/>")
        };

        private IServiceLocator Server(string sentMsgId)
        {
            ApplicationServerBootstrapper.Bootstrap();
            // An unknown sent id gives Guid.Empty and an unknown context gives null, so only the
            // AppRec's own original id leads to the sent message.
            this.persister.Answer("GetContextIdFromSentMessageId", a => (string)a[0] == SentMsgId ? this.sentContextId : Guid.Empty)
                .Answer("GetDoneMessageByMessageId", a => (Guid)a[0] == this.sentContextId ? this.SentApplication(sentMsgId) : null);
            // Configure comes after Bootstrap, so this registration replaces the container's own
            // persister.
            ObjectFactory.Configure(x => x.For<IMessagePersister>().Use(this.persister.Instance));
            return ObjectFactory.GetInstance<IServiceLocator>();
        }

        private void Receive(IServiceLocator server, XElement appRec)
        {
            // The outgoing bit and the log are recorders without answers, so their calls only get
            // recorded.
            var processor = new IncomingMsgHeadTibPro(new CallRecorder<ITibBitOut>().Instance, "FromOtherParty", new CallRecorder<ILog>().Instance, server);
            processor.Process(new Context(null, "FromOtherParty", Guid.NewGuid()) { Message = appRec, ExpectAck = true });
        }

        /// <summary>
        /// Single throws unless exactly one SetAcked call was made, so every test that uses it also
        /// proves the mark was set once.
        /// </summary>
        private object[] Acked() => this.persister.Calls.Single(c => c.Item1 == "SetAcked").Item2;

        [Fact]
        public void TheServersContainerGivesTheMessagePipelinesHandlers()
        {
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                Assert.IsType<AppRecBusinessHandler>(ObjectFactory.GetInstance<IAppRecBusinessHandler>());
                Assert.IsType<AsyncMessageBacklogHandler>(ObjectFactory.GetInstance<IAsyncMessageBacklogHandler>());
                Assert.IsType<DuplicatesResolvedHandler>(ObjectFactory.GetInstance<IDuplicatesResolvedHandler>());
                Assert.IsType<OperationContextHelper>(ObjectFactory.GetInstance<IOperationContextHelper>());
            }
        }

        [Fact]
        public void AnAppRecThatAcknowledgesMarksTheSentMessageAckedAndGoesOnToTheApplicationItCarried()
        {
            var server = this.Server(SentMsgId);

            // The sent message is an application (its MsgId a HELFO application's M2MessageId): its record is looked
            // up in the database, which is not here.
            Assert.ThrowsAny<Exception>(() => this.Receive(server, AppRec("1")));

            // For the acknowledging status the second SetAcked argument is false; in the rejecting
            // tests it is true, and the third stays false in both.
            Assert.Equal(new object[] { this.sentContextId, false, false }, this.Acked());
            // The sent message was read twice before the run stopped.
            Assert.Equal(2, this.persister.Calls.Count(c => c.Item1 == "GetDoneMessageByMessageId"));
        }

        [Fact]
        public void AnAppRecThatRejectsMarksTheSentMessageNackedAndGoesOnToTheApplicationItCarried()
        {
            var server = this.Server(SentMsgId);

            Assert.ThrowsAny<Exception>(() => this.Receive(server, AppRec("2")));

            Assert.Equal(new object[] { this.sentContextId, true, false }, this.Acked());
            Assert.Equal(2, this.persister.Calls.Count(c => c.Item1 == "GetDoneMessageByMessageId"));
        }

        [Fact]
        public void TheReceiptOfASentMessageThatCarriesNoApplicationChangesNothingMore()
        {
            // The sent message's id is not an application's, so the run finishes without an
            // exception.
            var server = this.Server("not-an-application");

            this.Receive(server, AppRec("2"));

            // Only the mark on the sent message is left as a result.
            Assert.Equal(new object[] { this.sentContextId, true, false }, this.Acked());
        }

        [Fact]
        public void ResolvedDuplicatesMergeTheReplacedPatientIntoTheSurvivingOneByTheirKnownIds()
        {
            var patients = new CallRecorder<IPatientRepository>();
            // The surviving patient has two ids under different roots, and the replaced
            // registration has one under a third root.
            var message = XElement.Parse(
                "<PRPA_IN201304NO xmlns='urn:hl7-org:v3'><id extension='msg-1'/><controlActProcess><subject><registrationEvent>" +
                "<subject1><patient><id root='2.16.578.1.34.1000.1' extension='01017012345'/><id root='1.2.3' extension='local-7'/></patient></subject1>" +
                "<replacementOf><priorRegistration><subject1><priorRegisteredRole><id root='2.16.578.1.34.2.1' extension='81012345678'/>" +
                "</priorRegisteredRole></subject1></priorRegistration></replacementOf></registrationEvent></subject></controlActProcess></PRPA_IN201304NO>");

            new DuplicatesResolvedHandler(patients.Instance).ProcessMessage(message, "msg-1");

            var merge = patients.Calls.Single(c => c.Item1 == "MergePatientsByIdsFromDuplicatesResolved").Item2;
            // Single proves that each list holds exactly one ident, so the surviving patient's id
            // under the unrecognised root is not passed on.
            var primary = ((System.Collections.Generic.IList<FM.Common.DataModel.MsgHead.V2006_05_24.Ident>)merge[0]).Single();
            var secondary = ((System.Collections.Generic.IList<FM.Common.DataModel.MsgHead.V2006_05_24.Ident>)merge[1]).Single();
            Assert.Equal("01017012345", primary.Id);
            // The type of each ident follows from the root of its id: Fnr for the surviving
            // patient and Hnr for the replaced one.
            Assert.Equal(FM.Common.DataModel.CodingSystems.Identity.Fnr.V, primary.TypeId.V);
            Assert.Equal("81012345678", secondary.Id);
            Assert.Equal(FM.Common.DataModel.CodingSystems.Identity.Hnr.V, secondary.TypeId.V);
        }
    }
}

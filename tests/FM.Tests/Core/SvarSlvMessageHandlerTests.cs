/*
 * Runs a real SvarSlvMessageHandler on a recorded prescription repository, with user and mail
 * recorders that get no answers. Answers are parsed from M15 XML carrying the prescription's
 * message id, the granted flag as a coded V value and a rejection reason. The context's message
 * head gives the GenDate that becomes the status date. The prescription is found only for message
 * id RID-7, so any other id takes the unknown-prescription path.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M15.V2006_07_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Core.Framework;
    using FM.Core.MailBox;
    using FM.Core.MessageHandlers.M15;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// An M15 (the answer to a special-approval application) is registered on the prescription it answers: the
    /// document, and the approval status with its reason and date; an answer to no known prescription is an error.
    /// The database-backed repositories are replaced by recorders of the calls they get.
    /// </summary>
    public class SvarSlvMessageHandlerTests
    {
        /// <summary>
        /// granted goes into the V attribute of Innvilget; the tests pass CsBoolean values.
        /// </summary>
        private static SvarSLV Answer(string reseptId, string granted, string reason)
        {
            return (SvarSLV)XElement.Parse(
                "<SvarSLV xmlns=\"http://www.kith.no/xmlstds/eresept/m15/2006-10-06\">" +
                $"<ReseptId>{reseptId}</ReseptId><Innvilget V=\"{granted}\" DN=\"\"/><BegrunnelseAvslag>{reason}</BegrunnelseAvslag></SvarSLV>");
        }

        /// <summary>
        /// The head holds only a GenDate, with no sender.
        /// </summary>
        private static MessageContext Context()
        {
            var head = (MsgHead)XElement.Parse(
                "<MsgHead xmlns=\"http://www.kith.no/xmlstds/msghead/2006-05-24\"><MsgInfo><GenDate>2026-02-03T09:15:00</GenDate></MsgInfo></MsgHead>");
            var context = new MessageContext();
            context.Set(head, "MsgHead");
            return context;
        }

        [Fact]
        public void ARejectionIsRegisteredOnThePrescriptionItAnswers()
        {
            var prescription = new VibItem { Id = Guid.NewGuid(), PatientId = Guid.NewGuid() };
            // Returns the prescription only for RID-7 and null for any other message id.
            var prescriptions = new CallRecorder<IVibItemRepository>().Answer("LoadVibItemByMessageId", args => (string)args[0] == "RID-7" ? prescription : null);
            var handler = new SvarSlvMessageHandler(prescriptions.Instance, new CallRecorder<IUserRepository>().Instance, new CallRecorder<IMailSender>().Instance);
            var documentId = Guid.NewGuid();

            handler.ProcessMessage(Answer("RID-7", CsBoolean.False, "Ikke dokumentert"), documentId, Context());

            // The RegisterMessage arguments are the prescription id, the document id and the M15
            // message type code.
            var registered = prescriptions.Calls.Single(c => c.Item1 == "RegisterMessage").Item2;
            Assert.Equal(prescription.Id, registered[0]);
            Assert.Equal(documentId, registered[1]);
            Assert.Equal(CodingSystems.MessageType.MessageTypeM15().V, registered[2]);

            // The status is the second argument of RegisterSlvStatus; the head's GenDate, 09:15 on
            // 3 Feb 2026, becomes its StatusDate.
            var status = (SlvApplicationStatus)prescriptions.Calls.Single(c => c.Item1 == "RegisterSlvStatus").Item2[1];
            Assert.Equal(CodingSystems.StatusSoknadSlv.Rejected, status.Status);
            Assert.Equal("Ikke dokumentert", status.ReasonForRejection);
            Assert.Equal(new DateTime(2026, 2, 3, 9, 15, 0), status.StatusDate);
        }

        [Fact]
        public void AnApprovalIsGrantedAndAnAnswerToAnUnknownPrescriptionIsRefusedUnregistered()
        {
            var prescription = new VibItem { Id = Guid.NewGuid() };
            var prescriptions = new CallRecorder<IVibItemRepository>().Answer("LoadVibItemByMessageId", args => (string)args[0] == "RID-7" ? prescription : null);
            var handler = new SvarSlvMessageHandler(prescriptions.Instance, new CallRecorder<IUserRepository>().Instance, new CallRecorder<IMailSender>().Instance);

            // A granted answer is sent with an empty rejection reason.
            handler.ProcessMessage(Answer("RID-7", CsBoolean.True, ""), Guid.NewGuid(), Context());
            Assert.Equal(CodingSystems.StatusSoknadSlv.Granted, ((SlvApplicationStatus)prescriptions.Calls.Single(c => c.Item1 == "RegisterSlvStatus").Item2[1]).Status);

            // Clearing the calls makes the check below see only what the second message caused.
            prescriptions.Calls.Clear();
            // RID-unknown loads null, so the handler throws and neither registration is recorded.
            Assert.ThrowsAny<Exception>(() => handler.ProcessMessage(Answer("RID-unknown", CsBoolean.False, ""), Guid.NewGuid(), Context()));
            Assert.DoesNotContain(prescriptions.Calls, c => c.Item1 == "RegisterMessage" || c.Item1 == "RegisterSlvStatus");
        }
    }
}

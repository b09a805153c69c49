/*
 * Drives a real SoknadssvarMessageHandler built with recorded repositories and mail and the
 * container's document converter, so the application server is bootstrapped first. The patient
 * holds one Helfo application whose id is the test's applicationId and whose applicant has HPR
 * 111; each test chooses the regular doctor's HPR. The reply is parsed from M12 XML naming an
 * application. The message head in the context supplies the sender name and GenDate that the mail
 * calls are checked for.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.M12.V2017_12_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Core.AppServer;
    using FM.Core.Framework;
    using FM.Core.MailBox;
    using FM.Core.MessageHandlers.M12;
    using FM.Core.Repositories;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// An M12 (Helfo's answer to a reimbursement application) is registered as the reply of the application it names,
    /// and the doctor who applied and the patient's regular doctor are told, each once; an answer to an application of
    /// another system is refused before anything is stored. Repositories and mail are recorders of their calls.
    /// </summary>
    public class SoknadssvarMessageHandlerTests
    {
        /// <summary>
        /// xUnit makes a new instance for each fact, so these ids and recorders start fresh in
        /// every test.
        /// </summary>
        private readonly Guid applicationId = Guid.NewGuid();
        private readonly Guid patientId = Guid.NewGuid();
        private readonly CallRecorder<IHelfoApplicationRepository> applications = new CallRecorder<IHelfoApplicationRepository>();
        private readonly CallRecorder<IMailSender> mail = new CallRecorder<IMailSender>();

        private SoknadssvarMessageHandler Handler(string regularDoctorHpr)
        {
            // Must run before the ObjectFactory call below, which resolves the converter from the
            // container.
            ApplicationServerBootstrapper.Bootstrap();
            var patient = new PatientItem
            {
                Id = this.patientId,
                FastlegeHprId = regularDoctorHpr,
                HelfoApplication = new List<HelfoApplication>
                {
                    new HelfoApplication { ApplicationInfo = new ApplicationInfo { Id = this.applicationId, RequestingDoctorHprId = "111" } }
                }
            };
            // Answers with this patient's id; GetPatientById below returns the patient only for
            // that id and null for any other.
            this.applications.Answer("RegisterApplicationReply", args => this.patientId);
            var patients = new CallRecorder<IPatientRepository>().Answer("GetPatientById", args => (Guid)args[0] == this.patientId ? patient : null);
            // Each user gets its HPR number as UserName, so the users that were mailed can be read
            // back as HPR numbers.
            var users = new CallRecorder<IUserRepository>().Answer("GetUserByHprId", args => new User { UserName = (string)args[0] });
            return new SoknadssvarMessageHandler(patients.Instance, users.Instance, this.mail.Instance, this.applications.Instance, ObjectFactory.GetInstance<IRootDocumentConverter>());
        }

        private static Soknadssvar Reply(string refSoknad)
        {
            return (Soknadssvar)XElement.Parse($"<Soknadssvar xmlns=\"http://www.ehelse.no/xmlstds/eresept/m12/2017-12-01\"><RefSoknad>{refSoknad}</RefSoknad></Soknadssvar>");
        }

        private static MessageContext Context()
        {
            var head = (MsgHead)XElement.Parse(
                "<MsgHead xmlns=\"http://www.kith.no/xmlstds/msghead/2006-05-24\"><MsgInfo><GenDate>2026-02-03T09:15:00</GenDate>" +
                "<Sender><Organisation><OrganisationName>Helfo</OrganisationName></Organisation></Sender></MsgInfo></MsgHead>");
            var context = new MessageContext();
            context.Set(head, "MsgHead");
            return context;
        }

        /// <summary>
        /// The first argument of each M12Received call is the User, read back in call order.
        /// </summary>
        private IEnumerable<string> MailedDoctors() => this.mail.Calls.Where(c => c.Item1 == "M12Received").Select(c => ((User)c.Item2[0]).UserName);

        [Fact]
        public void AReplyIsRegisteredAndMailedToTheApplyingAndTheRegularDoctor()
        {
            var documentId = Guid.NewGuid();

            // RefSoknad is the application's guid as a string, so it matches the patient's one
            // application.
            this.Handler("222").ProcessMessage(Reply(this.applicationId.ToString()), documentId, Context());

            // The document id is the first argument of the single registration call.
            Assert.Equal(documentId, this.applications.Calls.Single(c => c.Item1 == "RegisterApplicationReply").Item2[0]);
            // The applicant, 111, is mailed before the regular doctor, 222.
            Assert.Equal(new[] { "111", "222" }, this.MailedDoctors());
            var first = this.mail.Calls.First(c => c.Item1 == "M12Received").Item2;
            // Arguments 1 to 4 are the sender organisation from the head, its GenDate, the patient
            // id and the document id.
            Assert.Equal("Helfo", first[1]);
            Assert.Equal(new DateTime(2026, 2, 3, 9, 15, 0), first[2]);
            Assert.Equal(this.patientId, first[3]);
            Assert.Equal(documentId, first[4]);
        }

        [Fact]
        public void TheApplyingDoctorWhoIsAlsoTheRegularDoctorIsMailedOnce()
        {
            // The regular doctor 111 is also the applicant, so only one mail is recorded.
            this.Handler("111").ProcessMessage(Reply(this.applicationId.ToString()), Guid.NewGuid(), Context());

            Assert.Equal(new[] { "111" }, this.MailedDoctors());
        }

        [Fact]
        public void AReplyToAnApplicationOfAnotherSystemIsRefusedUnregistered()
        {
            var handler = this.Handler("222");

            // "HELFO-123" is not an application id of this system, so the handler throws, and
            // neither the repository nor mail records a single call.
            Assert.ThrowsAny<Exception>(() => handler.ProcessMessage(Reply("HELFO-123"), Guid.NewGuid(), Context()));
            Assert.Empty(this.applications.Calls);
            Assert.Empty(this.mail.Calls);
        }
    }
}

/*
 * Each test gets its own temporary folder: the constructor creates "out" and "in" below it, and
 * Dispose deletes the whole tree. Exchange points a folder-dropping service at those two folders
 * through a registry recorder. Answer runs on a worker thread and plays the other side, taking the
 * dropped request and writing the reply. The last two tests leave the folders aside and build M95
 * and M97 requests with a real MsgHeadGenerator from Heads(). The "ObjectFactory" collection keeps
 * xUnit from running these tests in parallel with others in that collection while they bootstrap
 * the shared container.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.M95.V2021_02_01;
    using FM.Common.DataModel.M97.V2018_07_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Repositories;
    using FM.Core.Utilities;

    using StructureMap;
    using Xunit;

    using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

    /// <summary>
    /// The prescription exchange (RF) as the server reaches it: through the RfFolderDropping folders, each request a
    /// file in the outgoing folder and its answer the file of the same name in the incoming one; the M95 and M97
    /// requests the client signs, built by the server's message head generator. The folders are a temporary
    /// directory; configuration, clock, user and log are recorders.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ReseptformidlerExchangeTests : IDisposable
    {
        private const string MsgHeadNs = "http://www.kith.no/xmlstds/msghead/2006-05-24";

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a folder
        /// name no other run shares.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fm-rf-" + Guid.NewGuid().ToString("N"));

        public ReseptformidlerExchangeTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "out"));
            Directory.CreateDirectory(Path.Combine(folder, "in"));
        }

        /// <summary>
        /// Deleting recursively also removes request and answer files left behind, such as the
        /// unanswered request of the timeout test.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void TheServersContainerCreatesTheExchangesClassesAndTheServicesThatTakeThem()
        {
            // Bootstrap configures the shared ObjectFactory container. The instances are resolved
            // inside a RequestScope that the using block disposes at the end.
            ApplicationServerBootstrapper.Bootstrap();
            using (new RequestScope())
            {
                // The same folder-dropping class is resolved both for the web service and for its
                // connection-test interface.
                Assert.IsType<FolderDroppingReseptformidlerWebServiceForInternalTesting>(ObjectFactory.GetInstance<IReseptformidlerWebService>());
                Assert.IsType<FolderDroppingReseptformidlerWebServiceForInternalTesting>(ObjectFactory.GetInstance<ITestConnectionToReseptformidlerWebService>());
                Assert.IsType<RfVerify>(ObjectFactory.GetInstance<IRfVerify>());
                Assert.IsType<ReseptListFetcher>(ObjectFactory.GetInstance<IReseptListFetcher>());
                Assert.IsType<PreviousVersionsRecaller>(ObjectFactory.GetInstance<IPreviousVersionsRecaller>());
                Assert.IsType<RfFmVibComparer>(ObjectFactory.GetInstance<IRfFmVibComparer>());
                Assert.IsType<WcfMessageRequestService>(ObjectFactory.GetInstance<IWcfMessageRequestService>());
                Assert.IsType<WcfM97Sender>(ObjectFactory.GetInstance<IWcfM97Sender>());
            }
        }

        /// <summary>
        /// timeoutSeconds becomes the service's response timeout: 10 where Answer replies, 1 where
        /// nothing replies. The decompressor is resolved from the container, so Bootstrap must run
        /// before it.
        /// </summary>
        private FolderDroppingReseptformidlerWebServiceForInternalTesting Exchange(CallRecorder<IOutgoingSynchronousMessageLogRepository> log, int timeoutSeconds)
        {
            ApplicationServerBootstrapper.Bootstrap();
            var registry = new CallRecorder<IServerRegistryProvider>()
                .Answer("get_RfFolderDroppingOutgoingFolder", a => Path.Combine(folder, "out"))
                .Answer("get_RfFolderDroppingIncomingFolder", a => Path.Combine(folder, "in"))
                .Answer("get_RfFolderDroppingResponseTimeout", a => timeoutSeconds);
            return new FolderDroppingReseptformidlerWebServiceForInternalTesting(registry.Instance, ObjectFactory.GetInstance<IDecompressMessages>(), log.Instance);
        }

        /// <summary>Plays RF: waits for the request in the outgoing folder and answers it in the incoming one.</summary>
        private Task<string> Answer(string answer) => Task.Run(() =>
        {
            // The loop polls 200 times, 50 ms apart, for about 10 seconds, matching the 10-second
            // timeout given to the exchange. If no file appears it returns null, and the caller's
            // Contains check then fails.
            for (var i = 0; i < 200; i++)
            {
                // FirstOrDefault takes whichever file is listed first, which is why the test
                // empties "out" before a second exchange.
                var request = Directory.GetFiles(Path.Combine(folder, "out")).FirstOrDefault();
                if (request != null)
                {
                    // The request is read before the answer is written, so the returned text is
                    // the request exactly as the exchange dropped it.
                    var text = File.ReadAllText(request);
                    File.WriteAllText(Path.Combine(folder, "in", Path.GetFileName(request)), answer);
                    return text;
                }

                Thread.Sleep(50);
            }

            return null;
        });

        /// <summary>
        /// A MsgHead holding only its MsgId is enough to recognise the request inside the dropped
        /// file.
        /// </summary>
        private static MsgHead Message(string msgId) =>
            (MsgHead)XElement.Parse($"<MsgHead xmlns=\"{MsgHeadNs}\"><MsgInfo><MsgId>{msgId}</MsgId></MsgInfo></MsgHead>");

        [Fact]
        public void TheExchangeWritesTheRequestToTheOutgoingFolderAndReturnsTheAnswerFromTheIncomingOne()
        {
            // The pending-request log answers Guid.Empty as its id. The test only checks what was
            // passed to it, with the patient id as its third argument.
            var log = new CallRecorder<IOutgoingSynchronousMessageLogRepository>().Answer("LogPendingRequestMessage", a => Guid.Empty);
            var patientId = Guid.NewGuid();
            var rf = Answer($"<?xml version=\"1.0\" encoding=\"utf-8\"?><MsgHead xmlns=\"{MsgHeadNs}\"><MsgInfo><MsgId>m96-1</MsgId></MsgInfo></MsgHead>");

            // ProcessM95 blocks until the answer file appears; rf.Result then waits for the Answer
            // task and yields the request text it read.
            var answer = this.Exchange(log, 10).ProcessM95(Message("m95-1"), patientId);

            Assert.Contains("<MsgId>m95-1</MsgId>", rf.Result);
            // A MsgHead answer fills MsgHead, leaves AppRec null, and is logged as successful. The
            // AppRec answer further down does the reverse and is logged as unsuccessful.
            Assert.Null(answer.AppRec);
            Assert.Equal("m96-1", answer.MsgHead.MsgInfo.MsgId);
            Assert.Equal(patientId, log.Calls.Single(c => c.Item1 == "LogPendingRequestMessage").Item2[2]);
            Assert.Single(log.Calls, c => c.Item1 == "LogSuccessfulResponseMessage");

            // The first request is removed so the second Answer task cannot pick it up and answer
            // it again.
            foreach (var file in Directory.GetFiles(Path.Combine(folder, "out")))
            {
                File.Delete(file);
            }

            var receipt = Answer("<?xml version=\"1.0\" encoding=\"utf-8\"?><AppRec xmlns=\"http://www.kith.no/xmlstds/apprec/2004-11-21\"><Status V=\"2\" DN=\"Avvist\"/><Id>a-1</Id></AppRec>");

            // A new exchange shares the same log recorder, so its calls add to the first
            // exchange's. The Single on the unsuccessful log still holds because only this
            // exchange was rejected.
            var rejected = this.Exchange(log, 10).ProcessM911(Message("m911-1"), patientId);
            Assert.Contains("<MsgId>m911-1</MsgId>", receipt.Result);
            Assert.Null(rejected.MsgHead);
            Assert.NotNull(rejected.AppRec);
            Assert.Single(log.Calls, c => c.Item1 == "LogUnsuccessfulResponseMessage");
        }

        [Fact]
        public void NoAnswerWithinTheTimeoutIsATimeoutLoggedAsSuch()
        {
            var log = new CallRecorder<IOutgoingSynchronousMessageLogRepository>().Answer("LogPendingRequestMessage", a => Guid.Empty);

            // With a 1-second timeout and no Answer task, ProcessM97 throws TimeoutException. Its
            // request stays in "out", and the exception is logged with the Timeout flag as the
            // fourth argument.
            Assert.Throws<TimeoutException>(() => this.Exchange(log, 1).ProcessM97(Message("m97-1"), Guid.NewGuid()));

            Assert.Single(Directory.GetFiles(Path.Combine(folder, "out")));
            Assert.Equal(MessageLogFlag.Timeout, log.Calls.Single(c => c.Item1 == "LogExceptionResponse").Item2[3]);
        }

        /// <summary>
        /// A real MsgHeadGenerator is built on recorders. It gets a fixed clock, RF's organisation
        /// id and name from configuration as the receiver, a validator that accepts everything, and
        /// an institution to serve as the sender.
        /// </summary>
        private static MsgHeadGenerator Heads()
        {
            var clock = new CallRecorder<IClock>().Answer("get_Now", a => new DateTime(2026, 12, 13, 10, 0, 0));
            var configuration = new CallRecorder<IServerConfiguration>()
                .Answer("get_RfOrganizationalId", a => "983544622").Answer("get_RfOrganizationalName", a => "Reseptformidleren");
            // IsValid answers (true, empty), so every generated head passes validation.
            var validator = new CallRecorder<IMsgHeadValidator>().Answer("IsValid", a => Tuple.Create(true, string.Empty));
            var institution = new CallRecorder<IInstitutionInformation>()
                .Answer("GetCurrentInstitution", a => new Institution { Name = "Testsykehuset", HerId = "12345" });
            return new MsgHeadGenerator(clock.Instance, configuration.Instance, new CallRecorder<IUserInformation>().Instance,
                new CallRecorder<IUserRepository>().Instance, null, validator.Instance, institution.Instance);
        }

        private static Organisation Ward() => new Organisation { OrganisationName = "Medisinsk avdeling" };

        /// <summary>
        /// The constructor is positional: fnr is its seventh argument and dnr its eighth.
        /// </summary>
        private static PatientLimitedInfo Patient(string fnr, string dnr) =>
            new PatientLimitedInfo(Guid.NewGuid(), "Kari", null, "Nordmann", CsGenderEnum.Female, null, fnr, dnr, null, null, false, null, null, false, false, false, false, false, null);

        [Fact]
        public void AnM95HoldsThePatientTheReferenceNumbersAndTheOrganisation()
        {
            // The patient has only a dnr, and the M95's Fnr carries that number. RefNr keeps the
            // two references in order, and 500 becomes Komprimering. The institution is the
            // sending organisation, with the ward nested under it as Organisation1.
            var m95 = new M95Generator(Heads()).RequestM95(Patient(null, "41010112345"), Ward(), new List<string> { "R1", "R2" }, 500);

            Assert.Equal(CodingSystems.MessageType.MessageTypeM95().V, m95.MsgInfo.Type.V);
            var content = m95.FindSingleDocument<M95>();
            Assert.Equal("41010112345", content.Fnr);
            Assert.Equal(new[] { "R1", "R2" }, content.RefNr);
            Assert.Equal(500, content.Komprimering);
            Assert.Equal("Testsykehuset", m95.MsgInfo.Sender.Organisation.OrganisationName);
            Assert.Equal("Medisinsk avdeling", m95.MsgInfo.Sender.Organisation.Organisation1.OrganisationName);
            Assert.Equal("Reseptformidleren", m95.MsgInfo.Receiver.Organisation.OrganisationName);

            // A patient with neither fnr nor dnr gets no M95 at all: the generator returns null.
            Assert.Null(new M95Generator(Heads()).RequestM95(Patient(null, null), Ward(), null, 500));
        }

        [Fact]
        public void AnM97HoldsThePrescriptionAndTheOrganisation()
        {
            // The given id becomes the M97's ReseptId, and the ward is again nested under the
            // sending institution.
            var m97 = new M97Generator(Heads()).RequestM97(Ward(), "a1b2c3", 500);

            Assert.Equal(CodingSystems.MessageType.MessageTypeM97().V, m97.MsgInfo.Type.V);
            Assert.Equal("a1b2c3", m97.FindSingleDocument<M97>().ReseptId);
            Assert.Equal("Medisinsk avdeling", m97.MsgInfo.Sender.Organisation.Organisation1.OrganisationName);
        }
    }
}

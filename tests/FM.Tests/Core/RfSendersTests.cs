/*
 * Head builds a MsgHead with one Document and RefDoc for each content string. Base64 lets one of
 * those documents carry a whole message. The rf recorder takes the place of the web service: each
 * test sets its answer for the method it exercises, then builds an M97Sender, an M911Sender or an
 * RfVerify on recorders and inspects what it returns or sends. Because the recorder is a field and
 * xUnit makes a new instance for each test, answers and calls never carry over between tests.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Businesslogic.Samstemming;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// What the server does with RF's answers to the messages the client signs (M97: a prescription's deliveries,
    /// M911: the medication list) and when it sends its verify message. RF, the signature check, the reconciliation
    /// and the stores are recorders.
    /// </summary>
    public class RfSendersTests
    {
        private const string MsgHeadNs = "http://www.kith.no/xmlstds/msghead/2006-05-24";

        /// <summary>
        /// Setting an answer again for the same method replaces the earlier one, as the M911 test
        /// relies on when it switches to a receipt.
        /// </summary>
        private readonly CallRecorder<IReseptformidlerWebService> rf = new CallRecorder<IReseptformidlerWebService>();

        private static MsgHead Head(string msgId, params string[] contents) => (MsgHead)XElement.Parse(
            $"<MsgHead xmlns=\"{MsgHeadNs}\"><MsgInfo><Type V=\"X\" DN=\"X\"/><GenDate>2026-12-01T10:00:00</GenDate><MsgId>{msgId}</MsgId></MsgInfo>" +
            string.Concat(contents.Select(c => $"<Document><RefDoc><MsgType V=\"XML\" DN=\"XML-instans\"/><Content>{c}</Content></RefDoc></Document>")) +
            "</MsgHead>");

        /// <summary>
        /// The XML is encoded as UTF-8 bytes and then Base64 inside a Base64Container. This is how
        /// the M98 below carries a complete M6 message as its second document.
        /// </summary>
        private static string Base64(string xml) =>
            $"<Base64Container xmlns=\"http://www.kith.no/xmlstds/base64container\">{Convert.ToBase64String(Encoding.UTF8.GetBytes(xml))}</Base64Container>";

        /// <summary>
        /// The receipt is a rejection (status 2) with error code C99. The senders report that code
        /// in ErrorMessages.
        /// </summary>
        private static MsgHeadOrAppRec Receipt() => new MsgHeadOrAppRec(null, (FM.Common.DataModel.AppRec.V2004_11_20.AppRec)XElement.Parse(
            "<AppRec xmlns=\"http://www.kith.no/xmlstds/apprec/2004-11-21\"><Status V=\"2\" DN=\"Avvist\"/><Error V=\"C99\" DN=\"Feil\"/></AppRec>"));

        private const string M6 =
            "<UtleveringsrapportRekvirent xmlns=\"http://www.kith.no/xmlstds/eresept/m6/2013-10-08\"><ReferanseM10>m10-1</ReferanseM10>" +
            "<Utlevering xmlns=\"http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08\"><ReseptId>R1</ReseptId><Utleveringsdato>2026-11-30</Utleveringsdato></Utlevering>" +
            "</UtleveringsrapportRekvirent>";

        private M97Sender M97Sender()
        {
            // The delivery-summary cache answers with an empty list.
            var cache = new CallRecorder<IM96CacheRepository>().Answer("LoadDeliverySummaryInfoForM1", a => new List<DeliverySummaryInfo>());
            return new M97Sender(this.rf.Instance, new CallRecorder<IMsgHeadValidator>().Instance, cache.Instance);
        }

        private static MsgHead M97() => Head("m97-1", "<M97 xmlns=\"http://www.ehelse.no/xmlstds/eresept/m97/2018-07-01\"><ReseptId>R1</ReseptId><Komprimering>0</Komprimering></M97>");

        [Fact]
        public void AnM98GivesTheNumberOfDeliveriesAndTheDeliveriesItCarries()
        {
            // The first document gives AntallUtleveringer 1. The second is the Base64 of an M6
            // head, whose Untyped.ToString() supplies its XML.
            this.rf.Answer("ProcessM97", a => new MsgHeadOrAppRec(Head("m98-1",
                "<M98 xmlns=\"http://www.ehelse.no/xmlstds/eresept/m98/2018-07-01\"><AntallUtleveringer>1</AntallUtleveringer></M98>",
                Base64(Head("m6-1", M6).Untyped.ToString())), null));

            var response = this.M97Sender().SendM97(M97(), Guid.NewGuid());

            // TotalDeliveries comes from the M98, ReseptId from the M97 request, and the
            // delivery's RefM10 and date from the embedded M6.
            Assert.Equal(1, response.TotalDeliveries);
            Assert.Equal("R1", response.ReseptId);
            var delivery = response.DeliveryDetails.Single();
            Assert.Equal("m10-1", delivery.RefM10);
            Assert.Equal(new DateTime(2026, 11, 30), delivery.Date);
            Assert.Empty(response.ErrorMessages);
        }

        [Fact]
        public void AReceiptToTheM97GivesItsErrors()
        {
            this.rf.Answer("ProcessM97", a => Receipt());

            var response = this.M97Sender().SendM97(M97(), Guid.NewGuid());

            Assert.Equal("C99", response.ErrorMessages.Single().V);
            Assert.Empty(response.DeliveryDetails);
            // A receipt leaves TotalDeliveries null rather than zero.
            Assert.Null(response.TotalDeliveries);
        }

        private static MsgHead M911() => Head("m911-1", "<M911 xmlns=\"http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01\"><Fnr>01010112345</Fnr><Komprimering>0</Komprimering></M911>");

        [Fact]
        public void TheM912IsReconciledAtOnceOnlyWhenAskedAndAReceiptGivesItsErrors()
        {
            // The reconciliation echoes its sixth argument as M911MsgId and sets
            // ShowLibSamstemming, so the response shows that reconciliation ran.
            var samstemming = new CallRecorder<IProcessSamstemming>().Answer("ProcessWithM912", a => new LookupResponse { M911MsgId = (string)a[5], ShowLibSamstemming = true });
            var sender = new M911Sender(this.rf.Instance, new CallRecorder<IMsgHeadValidator>().Instance, samstemming.Instance);
            var patientId = Guid.NewGuid();
            this.rf.Answer("ProcessM911", a => new MsgHeadOrAppRec(Head("m912-1"), null));

            // With true as the third argument nothing is reconciled. The response still carries
            // the M911's MsgId and reports IsRegisteringAsMultidoseAnsvarlig.
            var later = sender.SendM911(M911(), patientId, true, null, false, false);
            Assert.Equal("m911-1", later.M911MsgId);
            Assert.True(later.IsRegisteringAsMultidoseAnsvarlig);
            Assert.Empty(samstemming.Calls);

            // The reconciliation receives the M912 as its first argument, the patient id as its
            // third, and true as its seventh.
            var now = sender.SendM911(M911(), patientId, false, null, true, true);
            Assert.True(now.ShowLibSamstemming);
            var call = samstemming.Calls.Single().Item2;
            Assert.Equal("m912-1", ((MsgHead)call[0]).MsgInfo.MsgId);
            Assert.Equal(patientId, call[2]);
            Assert.Equal(true, call[6]);

            this.rf.Answer("ProcessM911", a => Receipt());
            // A receipt returns its error codes, and the reconciliation count stays at one.
            var rejected = sender.SendM911(M911(), patientId, false, null, true, false);
            Assert.Equal("C99", rejected.ErrorMessages.Single().V);
            Assert.Single(samstemming.Calls);
        }

        [Fact]
        public void TheVerifyMessageGoesToRfForEachInstitutionWithRfWhenTheVersionChangedOrWhenForced()
        {
            // version is the running system's version, and stored is what configuration reports.
            // When the two are equal, the version has not changed.
            var version = WcfConfiguration.SystemVersion();
            var stored = version;
            var configuration = new CallRecorder<IServerConfiguration>().Answer("get_CurrentSystemVersion", a => stored);
            var configurationStore = new CallRecorder<IServerConfigurationRepository>();
            var institutions = new CallRecorder<IInstitutionRepository>().Answer("GetAllInstitutions", a => new List<Institution>
            {
                new Institution { Name = "A", RfEnabled = true }, new Institution { Name = "B", RfEnabled = false }, new Institution { Name = "C", RfEnabled = true }
            });
            // Each head's MsgId is the institution's name, so the Verify calls show which
            // institutions were sent to.
            var heads = new CallRecorder<IMsgHeadGenerator>().Answer("NewMsgHeadWithSenderAndReceiver", a => Head(((Institution)a[2]).Name));
            var verify = new RfVerify(heads.Instance, this.rf.Instance, institutions.Instance, configuration.Instance, configurationStore.Instance, new CallRecorder<ICertificateLocator>().Instance);

            // Unforced and unchanged, no Verify is sent. Forced, A and C get one, but not B, which
            // has no RF. Once the stored version differs, A and C get one again, giving A, C, A,
            // C.
            verify.CheckSystemVersionAndSendRFVerify(false);
            Assert.DoesNotContain(this.rf.Calls, c => c.Item1 == "Verify");

            verify.CheckSystemVersionAndSendRFVerify(true);
            stored = "0.0.0.1";
            verify.CheckSystemVersionAndSendRFVerify(false);

            var sent = this.rf.Calls.Where(c => c.Item1 == "Verify").Select(c => ((MsgHead)c.Item2[0]).MsgInfo.MsgId).ToList();
            Assert.Equal(new[] { "A", "C", "A", "C" }, sent);
            // The last save stores the running version under CurrentSystemVersion.
            var saved = (IDictionary<string, string>)configurationStore.Calls.Last(c => c.Item1 == "Save").Item2[0];
            Assert.Equal(version, saved[ServerConfigurationKeys.CurrentSystemVersion]);
            // The heads for the verify message are requested with the MV message type.
            Assert.Equal(CodingSystems.MessageType.MessageTypeMV().V, ((ICodedString)heads.Calls.First().Item2[0]).V);
        }
    }
}

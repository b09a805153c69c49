/*
 * Send builds an RfPrescriptionFetcher whose list fetcher answers with the given reply as a
 * MsgHead with no AppRec. It then sends an M95 with reference R1 and returns the patient
 * repository's recorder. Locked finds the single SetPatientPendingAction call for the
 * locked-access action and reads its third argument.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The patient's prescription list from the exchange (M95 asked, M96 answered): a reservation the patient has made
    /// marks the patient's access as locked.
    /// </summary>
    public class RfPrescriptionFetcherReservationTests
    {
        private const string MsgHeadNs = "http://www.kith.no/xmlstds/msghead/2006-05-24";

        /// <summary>
        /// The content is wrapped in a Document's RefDoc with message type XML, the form in which
        /// the fetcher reads the reply's documents.
        /// </summary>
        private static MsgHead Message(string id, string content) => (MsgHead)XElement.Parse(
            $"<MsgHead xmlns=\"{MsgHeadNs}\"><MsgInfo><MsgId>{id}</MsgId></MsgInfo>" +
            $"<Document><RefDoc><MsgType V=\"XML\" DN=\"XML-instans\"/><Content>{content}</Content></RefDoc></Document></MsgHead>");

        /// <summary>Sends an M95 answered by the given reply; returns the patient repository's recorder.</summary>
        private static CallRecorder<IPatientRepository> Send(MsgHead reply)
        {
            // Every FetchReseptList call gets the same reply, whatever M95 it is given.
            var lists = new CallRecorder<IReseptListFetcher>().Answer("FetchReseptList", a => new MsgHeadOrAppRec(reply, null));
            var patients = new CallRecorder<IPatientRepository>();
            var fetcher = new RfPrescriptionFetcher(new CallRecorder<IVibItemRepository>().Instance, null, null, lists.Instance, null, null, null,
                new CallRecorder<IClock>().Instance, patients.Instance, null, null, null);

            fetcher.SendM95(Message(Guid.NewGuid().ToString(), "<M95 xmlns=\"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01\"><RefNr>R1</RefNr></M95>"), Guid.NewGuid());
            return patients;
        }

        /// <summary>
        /// Single fails unless the locked-access action is set exactly once. Each test therefore
        /// also proves the fetcher sets it once, to true or to false.
        /// </summary>
        private static bool Locked(CallRecorder<IPatientRepository> patients) => (bool)patients.Calls.Single(c =>
            c.Item1 == "SetPatientPendingAction" && ((CodedString)c.Item2[1]).V == CodingSystems.PatientPendingActions.RfAccessIsLockedByPatient.V).Item2[2];

        [Fact]
        public void AReservationInTheReplyLocksThePatientsAccess()
        {
            Assert.True(Locked(Send(Message("m96-1", "<M96 xmlns=\"http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01\"><Pasientreservasjon>true</Pasientreservasjon></M96>"))));
        }

        [Fact]
        public void AReplyWithoutAnM96IsTakenAsNoReservation()
        {
            // The reply carries only an attachment in an unrelated namespace. The M95 time is
            // still logged once, and the locked-access action is set to false.
            var patients = Send(Message("m96-2", "<Vedlegg xmlns=\"urn:test:attachment\"/>"));

            Assert.Single(patients.Calls, c => c.Item1 == "LogM95Time");
            Assert.False(Locked(patients));
        }
    }
}

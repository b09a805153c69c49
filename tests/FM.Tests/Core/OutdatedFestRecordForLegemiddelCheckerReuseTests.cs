/*
 * Runs one OutdatedFestRecordForLegemiddelChecker over two prescriptions in turn and asserts only
 * on the second run's warnings. The catalogue recorder answers only for ID_KNOWN. The first check
 * therefore finds its brand, and the second must report its brand as missing. Each prescription
 * reaches the checker through the VibItem property of a recorded IPrescriptionDiffCompiler.
 */
namespace FM.Tests.Core
{
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Warnings;
    using FM.Core.AppServer;
    using FM.Core.Businesslogic.MedicationWarningCheckers;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The outdated-catalogue-record check, run by one checker for one prescription after another: a brand the
    /// catalogue no longer holds is reported as missing whatever the checker saw before.
    /// </summary>
    [Collection("ObjectFactory")]
    public class OutdatedFestRecordForLegemiddelCheckerReuseTests
    {
        /// <summary>
        /// Wraps an M1 prescription naming a single brand, by id and name, inside a message head.
        /// Only the brand varies between the two prescriptions.
        /// </summary>
        private static VibItem Prescription(string brandId, string name) => new VibItem(null, (MsgHead)XElement.Parse(
            "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><MsgInfo><Type V='ERM1' DN='Resept'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
            "<GenDate>2026-03-05T10:00:00</GenDate><MsgId>7d1c9b6e-0f4a-4c55-9c1e-1d2b3c4d5e6f</MsgId></MsgInfo><Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" +
            "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
            "<Forskrivningsdato>2026-03-05</Forskrivningsdato><Utloper>2027-03-05</Utloper><RefNr>R1</RefNr>" +
            "<ReseptDokLegemiddel><Varegruppekode V='1' DN='Legemiddel'/><Antall>1</Antall><Reiterasjon>0</Reiterasjon>" +
            $"<fs:Forskrivning><fs:LegemiddelMerkevare><fs:NavnFormStyrke>{name}</fs:NavnFormStyrke><fs:Id>{brandId}</fs:Id></fs:LegemiddelMerkevare></fs:Forskrivning>" +
            "</ReseptDokLegemiddel></Resept></Content></RefDoc></Document></MsgHead>"), null)
        {
            PrescriptionProperties = new PrescriptionProperties()
        };

        [Fact]
        public void ABrandMissingFromTheCatalogueIsReportedAfterACheckOfAnotherBrand()
        {
            // The class belongs to the "ObjectFactory" collection, so this bootstrap never runs
            // alongside another test that uses the static container.
            ApplicationServerBootstrapper.Bootstrap();
            var known = (OppfLegemiddelMerkevare)XElement.Parse(
                "<OppfLegemiddelMerkevare xmlns='http://www.kith.no/xmlstds/eresept/m30/2013-10-08'><Id>ID_OPPF</Id><Tidspunkt>2026-01-02T00:00:00</Tidspunkt><Status V='A' DN=''/>" +
                "<LegemiddelMerkevare xmlns='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'><NavnFormStyrke>Paracet tab 500 mg</NavnFormStyrke><Id>ID_KNOWN</Id></LegemiddelMerkevare></OppfLegemiddelMerkevare>");
            // Any id other than ID_KNOWN gets null, which is how ID_GONE appears absent from the
            // catalogue.
            var catalogue = new CallRecorder<ILegemiddelRepository>().Answer("GetLegemiddelMerkevare", a => (string)a[0] == "ID_KNOWN" ? known : null);
            var checker = new OutdatedFestRecordForLegemiddelChecker(catalogue.Instance, null);
            var first = Prescription("ID_KNOWN", "Paracet tab 500 mg");
            var second = Prescription("ID_GONE", "Ibux tab 400 mg");

            // ToList enumerates the first result, so the first check runs to the end before the
            // second starts, even if Check yields lazily.
            checker.Check(new CallRecorder<IPrescriptionDiffCompiler>().Answer("get_VibItem", a => first).Instance).ToList();
            var warnings = checker.Check(new CallRecorder<IPrescriptionDiffCompiler>().Answer("get_VibItem", a => second).Instance).ToList();

            // Exactly one warning with exactly one reason: the brand does not exist in the
            // database.
            var outdated = Assert.IsType<OutdatedFestRecordWarning>(Assert.Single(warnings));
            Assert.IsType<OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason>(Assert.Single(outdated.ReasonInstances));
        }
    }
}

/*
 * Checks SlvChecker's filtering by giving it warnings parsed from M30 XML and a recorder that
 * answers the link lookup by joining its two string arguments as key=value. The clock is fixed at
 * noon on 1 March 2026, so a FraDato in February is in force and one in April is not. Status A
 * makes an active warning and U an inactive one. Results are compared by Id, so duplicates in the
 * answers show whether the checker removes them.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.MedicationWarningCheckers;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The medicines agency's warnings (SLV, in the FEST catalogue) of a medication: those linked to it that are active
    /// and in force (from their FraDato on), each once; a commodity and its reimbursement group share theirs. The
    /// catalogue's link lookup is a recorder answering from the warnings made here.
    /// </summary>
    public class SlvCheckerTests
    {
        /// <summary>
        /// The from text goes into FraDato; Tidspunkt is the same for every warning.
        /// </summary>
        private static OppfVarselSlv Warning(string id, string from, bool active = true) => (OppfVarselSlv)XElement.Parse(
            "<OppfVarselSlv xmlns=\"http://www.kith.no/xmlstds/eresept/m30/2013-10-08\">" +
            $"<Id>{id}</Id><Tidspunkt>2026-01-01T00:00:00</Tidspunkt><Status V=\"{(active ? "A" : "U")}\" DN=\"\"/>" +
            $"<VarselSlv><Overskrift>Mangel</Overskrift><Varseltekst>Leveringssvikt</Varseltekst><FraDato>{from}</FraDato></VarselSlv></OppfVarselSlv>");

        private static SlvChecker Checker(Dictionary<string, List<OppfVarselSlv>> linked)
        {
            // The key is the first argument, then "=", then the second; a key not in the
            // dictionary gets an empty list.
            var warnings = new CallRecorder<IFestRecordRepository<OppfVarselSlv>>()
                .Answer("Get", a => linked.TryGetValue((string)a[0] + "=" + (string)a[1], out var list) ? list : new List<OppfVarselSlv>());
            var clock = new CallRecorder<IClock>().Answer("get_Now", a => new DateTime(2026, 3, 1, 12, 0, 0));
            return new SlvChecker(warnings.Instance, new CallRecorder<IPreparationRepository>().Instance, clock.Instance);
        }

        [Fact]
        public void OnlyActiveWarningsInForceCountForABrand()
        {
            var checker = Checker(new Dictionary<string, List<OppfVarselSlv>>
            {
                [OppfVarselSlvLinks.LegemiddelMerkevareId + "=ID_B1"] = new List<OppfVarselSlv>
                {
                    Warning("W1", "2026-02-01T00:00:00"), Warning("W1", "2026-02-01T00:00:00"),
                    Warning("W2", "2026-04-01T00:00:00"), Warning("W3", "2026-01-01T00:00:00", active: false)
                }
            });

            // Of W1 twice, W2 from April and inactive W3, only one W1 remains: W2 starts after the
            // fixed now and W3 has status U.
            Assert.Equal(new[] { "W1" }, checker.GetVarselSlvByLegemiddelMerkevareId("ID_B1").Select(w => w.Id));
            // The warning lookup for the same brand id also yields exactly one item.
            Assert.Single(checker.GetSlvWarningForLegemiddelMerkevareId("ID_B1"));
            // The same id asked as an active-substance id finds nothing, because the answers are
            // keyed only under the brand link.
            Assert.Empty(checker.GetVarselSlvByLegemiddelVirkestoffId("ID_B1"));
        }

        [Fact]
        public void ACommodityHasItsOwnAndItsReimbursementGroupsWarningsOnce()
        {
            var checker = Checker(new Dictionary<string, List<OppfVarselSlv>>
            {
                [OppfVarselSlvLinks.ProductId + "=123456"] = new List<OppfVarselSlv> { Warning("W1", "2026-02-01T00:00:00") },
                [OppfVarselSlvLinks.RefGruppeId + "=G1"] = new List<OppfVarselSlv> { Warning("W1", "2026-02-01T00:00:00"), Warning("W4", "2026-02-01T00:00:00") }
            });

            // W1 is found through both the product link and the group link but appears once, and
            // comes before W4.
            Assert.Equal(new[] { "W1", "W4" }, checker.GetVarselSlvByHandelsvareAndRefusjonsGruppe("123456", "G1").Select(w => w.Id));
        }
    }
}

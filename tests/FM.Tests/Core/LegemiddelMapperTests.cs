/*
 * Builds brand, active-ingredient and package entries in memory from M30 XML, and answers each
 * catalogue repository's Get by filtering those lists. The tests then call LegemiddelMapper's
 * mapping methods and compare the catalogue entry ids ("E" plus the item id) of what comes back. A
 * fresh mapper is built per call, but all read the same lists.
 */
namespace FM.Tests.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The catalogue (FEST) relations between a package, its brand and the active-ingredient medication: a package
    /// leads to the brand it names, a brand and an active-ingredient medication meet on the same whole set of
    /// substances with strength, and only active entries count unless inactive ones are asked for. The catalogue's
    /// link lookups are recorders answering from the entries made here.
    /// </summary>
    public class LegemiddelMapperTests
    {
        private const string M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";
        private const string F = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08";

        /// <summary>
        /// An active entry gets status "A" and the later timestamp, an inactive one status "U" and
        /// the earlier one.
        /// </summary>
        private static string Entry(string id, bool active) =>
            $"<Id>{id}</Id><Tidspunkt>2026-01-0{(active ? 2 : 1)}T00:00:00</Tidspunkt><Status V=\"{(active ? "A" : "U")}\" DN=\"\"/>";

        /// <summary>
        /// Sortering is numbered from 1 in the order the ids are given.
        /// </summary>
        private static string Substances(params string[] ids) =>
            string.Concat(ids.Select((id, i) => $"<SortertVirkestoffMedStyrke><Sortering>{i + 1}</Sortering><RefVirkestoffMedStyrke>{id}</RefVirkestoffMedStyrke></SortertVirkestoffMedStyrke>"));

        private static OppfLegemiddelMerkevare Brand(string id, bool active, params string[] substances) => (OppfLegemiddelMerkevare)XElement.Parse(
            $"<OppfLegemiddelMerkevare xmlns=\"{M30}\">{Entry("E" + id, active)}<LegemiddelMerkevare xmlns=\"{F}\"><Id>{id}</Id>{Substances(substances)}</LegemiddelMerkevare></OppfLegemiddelMerkevare>");

        private static OppfLegemiddelVirkestoff Ingredient(string id, params string[] substances) => (OppfLegemiddelVirkestoff)XElement.Parse(
            $"<OppfLegemiddelVirkestoff xmlns=\"{M30}\">{Entry("E" + id, true)}<LegemiddelVirkestoff xmlns=\"{F}\"><Id>{id}</Id>{Substances(substances)}</LegemiddelVirkestoff></OppfLegemiddelVirkestoff>");

        private static OppfLegemiddelpakning Package(string id, string brandId) => (OppfLegemiddelpakning)XElement.Parse(
            $"<OppfLegemiddelpakning xmlns=\"{M30}\">{Entry("E" + id, true)}<Legemiddelpakning xmlns=\"{F}\"><Pakningsinfo><RefLegemiddelMerkevare>{brandId}</RefLegemiddelMerkevare></Pakningsinfo></Legemiddelpakning></OppfLegemiddelpakning>");

        /// <summary>
        /// B1 appears twice, as an active and an inactive entry, both with VMS2 and VMS1; B2 has
        /// only VMS1.
        /// </summary>
        private readonly List<OppfLegemiddelMerkevare> brands = new List<OppfLegemiddelMerkevare>
        {
            Brand("B1", true, "VMS2", "VMS1"), Brand("B1", false, "VMS2", "VMS1"), Brand("B2", true, "VMS1")
        };

        /// <summary>
        /// V1 lists VMS1 and VMS2, the reverse of B1's order, so a match on the set must ignore
        /// order; V2 has only VMS1.
        /// </summary>
        private readonly List<OppfLegemiddelVirkestoff> ingredients = new List<OppfLegemiddelVirkestoff> { Ingredient("V1", "VMS1", "VMS2"), Ingredient("V2", "VMS1") };

        private readonly List<OppfLegemiddelpakning> packages = new List<OppfLegemiddelpakning> { Package("P1", "B1"), Package("P2", "B2") };

        /// <summary>
        /// Sorts the substance ids and joins them with commas: B1's "VMS2", "VMS1" becomes
        /// "VMS1,VMS2", the same key as V1's.
        /// </summary>
        private static string Key(IEnumerable<FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke> s) =>
            string.Join(",", s.Select(x => x.RefVirkestoffMedStyrke).OrderBy(x => x));

        private LegemiddelMapper Mapper()
        {
            // When the first argument is "Id", brands are matched on their brand id. Otherwise the
            // second argument is compared with the sorted substance key above.
            var brandLinks = new CallRecorder<IFestRecordRepository<OppfLegemiddelMerkevare>>().Answer("Get", a => this.brands.Where(b =>
                (string)a[0] == "Id" ? b.LegemiddelMerkevare.Id == (string)a[1] : Key(b.LegemiddelMerkevare.SortertVirkestoffMedStyrke) == (string)a[1]).ToList());
            // Packages are matched on the brand id they name in Pakningsinfo; the first argument
            // is not looked at.
            var packageLinks = new CallRecorder<IFestRecordRepository<OppfLegemiddelpakning>>().Answer("Get", a =>
                this.packages.Where(p => p.Legemiddelpakning.Pakningsinfo.Any(i => i.RefLegemiddelMerkevare == (string)a[1])).ToList());
            // Returns every ingredient containing the given substance, so asking for VMS1 yields
            // both V1 and V2. Only the expected results show that the mapper keeps the one with
            // the whole set.
            var ingredientLinks = new CallRecorder<IFestRecordRepository<OppfLegemiddelVirkestoff>>().Answer("Get", a =>
                this.ingredients.Where(v => v.LegemiddelVirkestoff.SortertVirkestoffMedStyrke.Any(s => s.RefVirkestoffMedStyrke == (string)a[1])).ToList());
            return new LegemiddelMapper(brandLinks.Instance, packageLinks.Instance, ingredientLinks.Instance);
        }

        [Fact]
        public void APackageLeadsToItsBrandsActiveEntryAndToItsInactiveOnesOnlyWhenAsked()
        {
            var package = this.packages[0].Legemiddelpakning;

            // P1 names B1: only the active entry EB1 is expected by default, and both B1 entries
            // when inactive ones are included.
            Assert.Equal(new[] { "EB1" }, this.Mapper().MapLegemiddelpakningToLegemiddelMerkevare(package).Select(b => b.Id));
            Assert.Equal(2, this.Mapper().MapLegemiddelpakningToLegemiddelMerkevare(package, includeInactiveItems: true).Count());
            // Expected: P1 leads to B1 with key "VMS1,VMS2", which gives V1 only, although V2
            // shares VMS1.
            Assert.Equal(new[] { "EV1" }, this.Mapper().MapLegemiddelpakningToLegemiddelVirkestoff(package).Select(v => v.Id));
        }

        [Fact]
        public void ABrandAndAnActiveIngredientMedicationMeetOnTheWholeSetOfSubstances()
        {
            var ingredient = this.ingredients[0].LegemiddelVirkestoff;

            // Only the active B1 entry is expected; the inactive one with the same substances is
            // left out.
            Assert.Equal(new[] { "EB1" }, this.Mapper().MapLegemiddelVirkestoffToLegemiddelMerkevare(ingredient).Select(b => b.Id));
            // V1's substances are those of B1, and P1 is the package naming B1.
            Assert.Equal(new[] { "EP1" }, this.Mapper().MapLegemiddelVirkestoffToLegemiddelPakning(ingredient).Select(p => p.Id));
            // B2 has VMS1 alone, so V2 is expected and V1 is not, even though V1 also contains
            // VMS1.
            Assert.Equal(new[] { "EV2" }, this.Mapper().MapLegemiddelMerkevareToLegemiddelVirkestoff(this.brands[2].LegemiddelMerkevare).Select(v => v.Id));
        }
    }
}

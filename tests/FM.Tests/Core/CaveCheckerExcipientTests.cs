/*
 * A CaveChecker is built over recorders for caves, catalogue, ingredients and configuration, then
 * checks one brand search item for a patient. The cave recorder gives one ingredient cave and one
 * excipient cave. The ingredient recorder puts every ingredient into the cave's group, and the
 * catalogue maps the item's id to the brand's id and returns a parsed brand. The test checks that
 * the item ends with both warnings, in a fixed order.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Core;
    using FM.Core.Businesslogic.MedicationWarningCheckers;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The allergy (cave) warnings on a medication search result: a brand the patient is allergic to both through an
    /// active ingredient and through an excipient shows both warnings.
    /// </summary>
    public class CaveCheckerExcipientTests
    {
        [Fact]
        public void ABrandKeepsItsIngredientWarningBesideItsExcipientWarning()
        {
            // The ingredient cave names ID_MORFIN in group G1, and the excipient cave names the
            // brand id ID_BRAND itself.
            var caves = new CallRecorder<ICaveRepository>().Answer("GetCaveForPatient", a => new List<ICave>
            {
                new VirkestoffCave("ID_MORFIN", "Morfin", "G1", Guid.NewGuid()),
                new HjelpestoffCave("ID_BRAND", "Laktose", Guid.NewGuid())
            });
            // Every ingredient id maps to G1, the group of the ingredient cave.
            var ingredients = new CallRecorder<IVirkestoffRepository>().Answer("GetVirkestoffGroupdId", a => "G1");
            var brand = (OppfLegemiddelMerkevare)XElement.Parse(
                "<OppfLegemiddelMerkevare xmlns=\"http://www.kith.no/xmlstds/eresept/m30/2013-10-08\"><Id>ID_OPPF</Id>" +
                "<LegemiddelMerkevare xmlns=\"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08\"><Id>ID_BRAND</Id><Varenavn>Dolcontin</Varenavn></LegemiddelMerkevare></OppfLegemiddelMerkevare>");
            // The item's id maps to the brand id, no package ids map to anything, and any brand
            // lookup returns the parsed brand.
            var catalogue = new CallRecorder<ILegemiddelRepository>()
                .Answer("GetLegemiddelMerkevareIdsByOppfIds", a => new Dictionary<string, string> { { "ID_OPPF", "ID_BRAND" } })
                .Answer("GetLegemiddelMerkevareIdsByLegemiddelpakningOppfIds", a => new Dictionary<string, IList<string>>())
                .Answer("GetLegemiddelMerkevare", a => brand);
            // The item's Id is the catalogue id mapped above, and its one active ingredient is the
            // cave's ingredient.
            var item = new MedicineSearchResultItem
            {
                Id = "ID_OPPF",
                ItemId = "ID_BRAND",
                Type = MedicineSearchResultItemType.LegemiddelMerkevare,
                ActiveIngredients = new List<MedicationSearchResultActiveIngredient> { new MedicationSearchResultActiveIngredient { VirkestoffId = "ID_MORFIN", Name = "Morfin" } }
            };
            var checker = new CaveChecker(caves.Instance, catalogue.Instance, ingredients.Instance, null, new CallRecorder<IServerConfiguration>().Instance);

            checker.Check(Guid.NewGuid(), new List<MedicineSearchResultItem> { item });

            Assert.True(item.HasCaveWarning);
            // The ingredient warning comes first and the excipient warning second.
            Assert.Equal(new[] { "Morfin", "Laktose" }, item.CaveItems.Select(c => c.Message));
        }
    }
}

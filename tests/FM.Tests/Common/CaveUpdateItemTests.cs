/*
 * Checks that an allergy with only a comment still builds a non-empty cave item with no ATC code
 * and no signer role.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
using Xunit;

namespace FM.Tests.Common
{
    public class CaveUpdateItemTests
    {
        [Fact]
        public void An_incoming_allergy_without_drug_reaction_or_known_signer_builds_an_item_without_signer_role()
        {
            // Only Kommentar is set; every other constructor argument is null or false.
            var item = new CaveUpdateItem(new Allergi { Kommentar = "Utslett" }, null, false, null, null);

            Assert.False(item.IsEmpty);
            Assert.Equal("Utslett", item.CaveInfo.Description);
            Assert.Null(item.CaveInfo.ATC);
            Assert.Null(item.CaveInfo.SignerRole);
        }
    }
}

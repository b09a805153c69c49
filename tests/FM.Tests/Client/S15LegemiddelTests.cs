/*
 * Reading each list property twice is what exposes a read that changes its source. If the blank
 * entry went into the brand product's own list instead of a fresh one, the second read would find
 * two entries there, and the checks on the source lists and the counts would fail.
 */
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The prescription form's choice lists of a medicine (S15): short dose and precaution at
    /// intake, each with a blank "no choice" entry first.
    /// </summary>
    public class S15LegemiddelTests
    {
        [Fact]
        public void Reading_the_choice_lists_twice_leaves_the_medicines_own_lists_as_they_are()
        {
            var merkevare = new LegemiddelMerkevare { AdministreringLegemiddel = new AdministreringLegemiddel() };
            merkevare.AdministreringLegemiddel.Kortdose.Add(new CV { V = "1", DN = "1 tablett" });
            merkevare.AdministreringLegemiddel.ForhandsregelInntak.Add(new CV { V = "2", DN = "Tas med mat" });
            var legemiddel = new S15Legemiddel(merkevare, "ID_1");

            var kortdose = legemiddel.KortdoseList;
            kortdose = legemiddel.KortdoseList;
            var forholdsregel = legemiddel.ForholdsRegelVedInntakList;
            forholdsregel = legemiddel.ForholdsRegelVedInntakList;

            // Single shows that neither of the two reads added the blank entry to the brand
            // product's Kortdose or ForhandsregelInntak.
            Assert.Single(merkevare.AdministreringLegemiddel.Kortdose);
            Assert.Single(merkevare.AdministreringLegemiddel.ForhandsregelInntak);
            Assert.Equal(new string[] { null, "1" }, new[] { kortdose[0].V, kortdose[1].V });
            // A count of two after two reads means one blank plus the one stored value, so the
            // blank is not added again on each read.
            Assert.Equal(2, kortdose.Count);
            Assert.Equal(new string[] { null, "2" }, new[] { forholdsregel[0].V, forholdsregel[1].V });
            Assert.Equal(2, forholdsregel.Count);
        }
    }
}

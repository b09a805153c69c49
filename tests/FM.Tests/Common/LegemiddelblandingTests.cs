/*
 * Builds a mixture whose first component's branded drug holds prescription group C and whose
 * second component has none, then expects GetReseptgruppe to return C. A later component with no
 * group therefore does not clear one already found.
 */
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using Xunit;

namespace FM.Tests.Common
{
    public class LegemiddelblandingTests
    {
        [Fact]
        public void A_mixture_keeps_the_group_it_holds_when_a_later_component_has_none()
        {
            var blanding = new Legemiddelblanding();
            blanding.BestanddelLegemiddel.Add(new BestanddelLegemiddel { LegemiddelMerkevare = new LegemiddelMerkevare { Reseptgruppe = new CS { V = "C" } } });
            blanding.BestanddelLegemiddel.Add(new BestanddelLegemiddel { LegemiddelMerkevare = new LegemiddelMerkevare() });

            Assert.Equal("C", blanding.GetReseptgruppe().V);
        }
    }
}

/*
 * Builds prescription properties with a proposed discontinuation (its flag, comment and date) and
 * the FEST short-dosing flag set. It then clones them and expects the discontinuation flag, its
 * date and the short-dosing flag on the clone; the comment is not checked.
 */
using System;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// A copied prescription starts from a clone of the source's prescription properties.
    /// </summary>
    public class PrescriptionPropertiesCloneTests
    {
        [Fact]
        public void A_clone_keeps_the_proposed_discontinuation_with_its_date_and_the_fest_short_dosing()
        {
            var proposed = new DateTime(2024, 5, 10);
            var source = new PrescriptionProperties { IsProposedToSeponate = true, ProposedToSeponateComment = "Ikke lenger behov", ProposedToSeponateDate = proposed, IsKortdoseFromFest = true };

            var clone = source.Clone();

            Assert.True(clone.IsProposedToSeponate);
            Assert.Equal(proposed, clone.ProposedToSeponateDate);
            Assert.True(clone.IsKortdoseFromFest);
        }
    }
}

/*
 * Gives the rewriter one dose that ended several days before the renewal's new start, with null as
 * the third argument. The test expects that dose to be dropped, leaving the rewritten dosing list
 * empty.
 */
using System;
using System.Collections.Generic;
using FM.Common;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Utilities;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// Renewing a prescription moves its structured dosing to the renewal's start.
    /// </summary>
    public class StructuredDosingRewriterTests
    {
        [Fact]
        public void A_last_dose_that_ended_before_the_new_start_is_not_kept()
        {
            var ended = new Dosering { Starttidspunkt = new DateTime(2024, 3, 1).ToTs(), Sluttidspunkt = new DateTime(2024, 3, 5).ToTs() };

            var result = new StructuredDosingRewriter().RewriteStructuredDosing(new List<Dosering> { ended }, new DateTime(2024, 3, 10, 9, 0, 0), null);

            Assert.Empty(result.Dosering);
        }
    }
}

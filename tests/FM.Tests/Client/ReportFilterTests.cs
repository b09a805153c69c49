/*
 * Checks BrukFilter selection. Defaults marked as selected come in selected. In a single-value
 * filter, picking an item clears the others. A multiple-value filter keeps every pick and becomes
 * valid once something is picked.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.ViewModel.HelperClasses.S41;
using FM.Common.ClientServerApi.DynamicReports;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The report filters (S41): a value picked in a single-value filter clears the others, and a
    /// filter's defaults come in selected.
    /// </summary>
    public class ReportFilterTests
    {
        [Fact]
        public void Picking_a_value_in_a_single_value_filter_clears_the_others()
        {
            // The default "1" comes in selected; items "1" and "2" exist without being passed
            // here.
            var filter = new BrukFilter(true, false, new List<DefaultFilterItem> { new DefaultFilterItem("1", true) }, false);
            Assert.Equal(new[] { "1" }, filter.Items.Where(i => i.IsSelected).Select(i => i.Id));

            filter.Items.Single(i => i.Id == "2").IsSelected = true;

            Assert.Equal(new[] { "2" }, filter.Items.Where(i => i.IsSelected).Select(i => i.Id));
        }

        [Fact]
        public void A_multiple_value_filter_keeps_every_picked_value()
        {
            var filter = new BrukFilter(true, true, new List<DefaultFilterItem>(), true);
            // With no default, this filter starts out not valid.
            Assert.True(filter.IsNotValid);

            filter.Items.Single(i => i.Id == "1").IsSelected = true;
            filter.Items.Single(i => i.Id == "2").IsSelected = true;

            Assert.Equal(2, filter.Items.Count(i => i.IsSelected));
            Assert.False(filter.IsNotValid);
        }
    }
}

/*
 * Tests two private post-query steps of DynamicReportsGenerator, called by reflection.
 * ApplyPostQueryFilters is run with an active-ingredient filter, and ApplyPostQuerySorting with a
 * grouping on a computed column. Each row pairs a view entity with a null delivery list, and only
 * the fields a test needs are set.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Common.DataModel.Reporting;
    using FM.Core.AppServer.DynamicReports;
    using FM.Core.Repositories.Impl;

    using Xunit;

    using Row = System.Tuple<FM.Core.Repositories.Impl.DynamicReportsViewEntity, System.Collections.Generic.List<FM.Common.DataModel.Reporting.Delivery>>;

    /// <summary>
    /// What a report does in memory after the database query: the filters on computed values (here
    /// the active ingredient filter) and the sort the database could not do.
    /// </summary>
    public class DynamicReportsGeneratorPostQueryTests
    {
        private static DynamicReportsGenerator Generator() =>
            new DynamicReportsGenerator(null, null, null, null, null, null, null, new CallRecorder<ICancelReportGeneration>().Instance,
                null, null, null, new ReportColumnProperties(), null, null, null);

        /// <summary>
        /// Finds the non-public instance method by name and invokes it on a new generator. The
        /// arguments must match the private signature, and the result is cast to List&lt;Row&gt;.
        /// </summary>
        private static List<Row> Call(string method, params object[] arguments) =>
            (List<Row>)typeof(DynamicReportsGenerator).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Generator(), arguments);

        private static Row Prescription(string virkestoffs = null, string bruksomrade = null, string begrunnelse = null) =>
            Tuple.Create(new DynamicReportsViewEntity { Id = Guid.NewGuid(), Virkestoffs = virkestoffs, Bruksomrade = bruksomrade, BegrunnelseForByttereservasjon = begrunnelse }, (List<Delivery>)null);

        [Fact]
        public void TheIngredientFilterKeepsOnlyPrescriptionsWithTheWholeIngredientName()
        {
            // This row lists "Kalsium" as a whole name among the ingredients. The next row's name
            // only starts with "Kalsium", so a prefix or substring match would keep both rows.
            var withCalcium = Prescription("Kalsium, Kolekalsiferol");
            var withCalciumCarbonate = Prescription("Kalsiumkarbonat");
            var filter = new VirkestoffFilterInfo { Ids = new List<MedicationIdType> { new MedicationIdType { VirkestoffName = "Kalsium" } } };

            // The arguments are null, a report id, the rows, the filters and false, in the order
            // the private method takes them.
            var kept = Call("ApplyPostQueryFilters", null, Guid.NewGuid(), new List<Row> { withCalcium, withCalciumCarbonate }, new List<IFilter> { filter }, false);

            Assert.Equal(new[] { withCalcium }, kept);
        }

        [Fact]
        public void RowsGroupedByAComputedColumnAreSortedInMemory()
        {
            // Both rows have the same grouping value, so only Begrunnelse decides their order.
            // They are passed in reverse, so "a" has to be moved first.
            var second = Prescription(bruksomrade: "Mot smerter", begrunnelse: "b");
            var first = Prescription(bruksomrade: "Mot smerter", begrunnelse: "a");

            var sorted = Call("ApplyPostQuerySorting", Guid.NewGuid(), new List<Row> { second, first },
                new List<ReportSorting> { new ReportSorting { Column = ReportColumn.Begrunnelse } }, new ReportGrouping { Column = ReportColumn.Bruksomrade });

            Assert.Equal(new[] { first, second }, sorted);
        }
    }
}

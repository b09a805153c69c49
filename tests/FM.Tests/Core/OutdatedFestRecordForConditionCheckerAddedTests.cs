namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.Warnings;
    using FM.Core.Businesslogic.MedicationWarningCheckers;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// A prescription stores the ids of the catalogue conditions it was written under; a condition the catalogue holds
    /// now under another id is reported as added.
    /// </summary>
    public class OutdatedFestRecordForConditionCheckerAddedTests
    {
        private const string M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";

        [Fact]
        public void AConditionWhoseIdWasNotStoredIsReportedAsAdded()
        {
            var current = (OppfVilkar)XElement.Parse(
                $"<OppfVilkar xmlns=\"{M30}\"><Id>ID_RECORD_2</Id><Tidspunkt>2026-01-02T00:00:00</Tidspunkt><Status V=\"A\" DN=\"\"/>" +
                "<Vilkar><Id>ID_VILKAR_2</Id><Tekst>Only for adults</Tekst></Vilkar></OppfVilkar>");
            var checker = new OutdatedFestRecordForConditionChecker(null, null, new CallRecorder<IVilkarRepository>().Instance, null, null);

            var reasons = checker.HaveConditionsBeenAltered(new[] { current }, new[] { "ID_VILKAR_1" }, null, null, new DateTime(2026, 1, 1)).ToList();

            var added = Assert.IsType<OutdatedFestRecordWarning.ConditionAddedReason>(Assert.Single(reasons));
            Assert.Equal("Only for adults", added.NewCondition);
        }
    }
}

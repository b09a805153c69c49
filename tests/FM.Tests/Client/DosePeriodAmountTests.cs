using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using Xunit;
using AmountAndLastUntilCalculator = FM.Client.Model.Utilities.AmountAndLastUntilCalculator;

namespace FM.Tests.Client
{
    /// <summary>
    /// The amount the client proposes to prescribe for a dosing made of several periods (a
    /// starting dose, then a going-on dose): each day is counted in one period only.
    /// </summary>
    public class DosePeriodAmountTests
    {
        private static readonly XNamespace M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";

        private class FixedClock : IClock
        {
            public DateTime Now => new DateTime(2024, 3, 1, 10, 0, 0);
            public DateTime Today => Now.Date;
        }

        [Fact]
        public void Days_that_end_inside_the_starting_period_are_not_counted_again_at_the_going_on_dose()
        {
            var codingSystemServer = new ContractProxy<IWcfCodingSystemService>().On(nameof(IWcfCodingSystemService.GetCodingSystem), args =>
                (string)args[0] != PackageSizeUnit.oid ? null
                    : new XElement(M30 + "OppfKodeverk",
                        new XElement(M30 + "Element", new XElement(M30 + "Kode", "stk"), new XElement(M30 + "Term", new XElement(M30 + "Term", "stk"))))).Contract;
            var cs = new CodingSystems(codingSystemServer);
            var clock = new FixedClock();
            var calculator = new AmountAndLastUntilCalculator(new ConvertPackageQuantityToDoseAmount(cs), new ConvertDoseAmountToPackageQuantity(cs), clock);
            // Two tablets a day for ten days, then one a day going on.
            var dosing = new ShortDoseEncoding
            {
                Periods = new List<ShortDosePeriod> { new ShortDosePeriod { Days = 10, Amount = 20 }, new ShortDosePeriod { Days = 1, Amount = 1 } }
            };

            // Five days, all in the starting period: ten tablets.
            Assert.Equal(10, calculator.CalculateAmountToPrescribe(clock.Today, clock.Today.AddDays(4), dosing, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 0, "stk"));
        }
    }
}

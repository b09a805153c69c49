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

        private readonly FixedClock clock = new FixedClock();
        private readonly CodingSystems cs;
        private readonly AmountAndLastUntilCalculator calculator;

        // Two tablets a day for ten days, then one a day going on.
        private readonly ShortDoseEncoding dosing = new ShortDoseEncoding
        {
            Periods = new List<ShortDosePeriod> { new ShortDosePeriod { Days = 10, Amount = 20 }, new ShortDosePeriod { Days = 1, Amount = 1 } }
        };

        public DosePeriodAmountTests()
        {
            var codingSystemServer = new ContractProxy<IWcfCodingSystemService>().On(nameof(IWcfCodingSystemService.GetCodingSystem), args =>
                (string)args[0] != PackageSizeUnit.oid ? null
                    : new XElement(M30 + "OppfKodeverk",
                        new XElement(M30 + "Element", new XElement(M30 + "Kode", "stk"), new XElement(M30 + "Term", new XElement(M30 + "Term", "stk"))))).Contract;
            cs = new CodingSystems(codingSystemServer);
            calculator = new AmountAndLastUntilCalculator(new ConvertPackageQuantityToDoseAmount(cs), new ConvertDoseAmountToPackageQuantity(cs), clock);
        }

        private class FixedClock : IClock
        {
            public DateTime Now => new DateTime(2024, 3, 1, 10, 0, 0);
            public DateTime Today => Now.Date;
        }

        [Fact]
        public void Days_that_end_inside_the_starting_period_are_not_counted_again_at_the_going_on_dose()
        {
            // Five days, all in the starting period: ten tablets.
            Assert.Equal(10, calculator.CalculateAmountToPrescribe(clock.Today, clock.Today.AddDays(4), dosing, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 0, "stk"));
        }

        [Fact]
        public void The_starting_period_is_taken_once_from_what_all_the_dispensings_hold()
        {
            // 30 tablets dispensed twice: 20 for the first ten days, 40 for the next 40 days.
            Assert.Equal(clock.Today.AddDays(49), calculator.CalculateLastUntil(dosing, new PhysicalQuantity { V = 30, U = "stk" }, 1, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, false, null));
            Assert.Equal(30, calculator.CalculateAmountToPrescribe(clock.Today, clock.Today.AddDays(49), dosing, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 1, "stk"));
        }
    }
}

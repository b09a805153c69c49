using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Model.Utilities;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;
using Xunit;
using AmountAndLastUntilCalculator = FM.Client.Model.Utilities.AmountAndLastUntilCalculator;
using PrescriptionAmountRuleType = FM.Client.Model.Utilities.PrescriptionAmountRuleType;
using ValidatePrescriptionAmountRules = FM.Client.Model.Utilities.ValidatePrescriptionAmountRules;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's amount calculator and amount rules, joined as the client registry joins them: the
    /// unit converters over the coding systems, whose package size units come from the coding system service.
    /// </summary>
    public class ModelAmountRulesTests
    {
        private static readonly XNamespace M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";

        /// <summary>The coding system service as FEST serves it: only the package size units (stk).</summary>
        private static IWcfCodingSystemService CodingSystemServer()
        {
            return new ContractProxy<IWcfCodingSystemService>().On(nameof(IWcfCodingSystemService.GetCodingSystem), args =>
                (string)args[0] != PackageSizeUnit.oid ? null
                    : new XElement(M30 + "OppfKodeverk",
                        new XElement(M30 + "Element", new XElement(M30 + "Kode", "stk"), new XElement(M30 + "Term", new XElement(M30 + "Term", "stk"))))).Contract;
        }

        private class FixedClock : IClock
        {
            public DateTime Now => new DateTime(2024, 3, 1, 10, 0, 0);
            public DateTime Today => Now.Date;
        }

        private static readonly DateTime Today = new FixedClock().Today;

        private static AmountAndLastUntilCalculator Calculator(out ICodingSystems codingSystems)
        {
            codingSystems = new CodingSystems(CodingSystemServer());
            return new AmountAndLastUntilCalculator(
                new ConvertPackageQuantityToDoseAmount(codingSystems), new ConvertDoseAmountToPackageQuantity(codingSystems), new FixedClock());
        }

        /// <summary>One tablet a day, going on (not limited to its periods): 365 tablets a year.</summary>
        private static ShortDoseEncoding OneTabletADay(bool limitedMaxDays = false, int days = 1)
        {
            return new ShortDoseEncoding { LimitedMaxDays = limitedMaxDays, Periods = new List<ShortDosePeriod> { new ShortDosePeriod { Days = days, Amount = days } } };
        }

        [Theory]
        [InlineData(100, 3, null)]                                                                          // 400 of 365: within 90-110 %
        [InlineData(100, 2, PrescriptionAmountRuleType.LessThan90PercentOfYearlyUsage)]                     // 300 with reiterations
        [InlineData(300, 0, null)]                                                                          // 300 in one dispensing is allowed
        [InlineData(150, 2, PrescriptionAmountRuleType.Over110PercentOfYearlyUsageLessThanFourIterations)]  // 450 in three dispensings
        [InlineData(100, 4, PrescriptionAmountRuleType.Over110PercentOfYearlyUsageMoreThanTreeIterations)]  // 500 in five dispensings
        public void The_total_prescribed_is_held_against_a_years_use(int tablets, int reiterations, PrescriptionAmountRuleType? broken)
        {
            var calculator = Calculator(out var cs);
            var rules = new ValidatePrescriptionAmountRules(calculator);

            var result = rules.EvaluateRules(OneTabletADay(), new PhysicalQuantity { V = tablets, U = "stk" }, reiterations, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett);

            Assert.Equal(broken, result);
        }

        [Fact]
        public void An_amount_in_a_unit_that_does_not_convert_to_the_dose_unit_breaks_no_rule()
        {
            var calculator = Calculator(out var cs);

            // 1000 ml of tablets: ml has no mapping to tablets, so nothing can be said.
            var result = new ValidatePrescriptionAmountRules(calculator).EvaluateRules(
                OneTabletADay(), new PhysicalQuantity { V = 1000, U = "ml" }, 4, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett);

            Assert.Null(result);
        }

        [Fact]
        public void The_amount_lasts_from_the_later_of_start_and_today_for_every_dispensing()
        {
            var calculator = Calculator(out var cs);
            var hundred = new PhysicalQuantity { V = 100, U = "stk" };

            // Started in the past: counted from today; day one is the start day.
            Assert.Equal(Today.AddDays(99), calculator.CalculateLastUntil(OneTabletADay(), hundred, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, false, Today.AddDays(-10)));
            // One reiteration doubles what is dispensed.
            Assert.Equal(Today.AddDays(10 + 199), calculator.CalculateLastUntil(OneTabletADay(), hundred, 1, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, false, Today.AddDays(10)));
            // A dose limited to its periods ends with them, whatever the amount.
            Assert.Equal(Today.AddDays(4), calculator.CalculateLastUntil(OneTabletADay(true, 5), hundred, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, false, null));
            // Covering a year without a convertible amount: a year from the start.
            Assert.Equal(Today.AddDays(364), calculator.CalculateLastUntil(OneTabletADay(), new PhysicalQuantity { V = 5, U = "ml" }, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, true, null));
            Assert.Null(calculator.CalculateLastUntil(OneTabletADay(), new PhysicalQuantity { V = 5, U = "ml" }, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, false, null));
        }

        [Fact]
        public void The_amount_to_prescribe_covers_the_days_from_start_to_end_spread_over_the_dispensings()
        {
            var calculator = Calculator(out var cs);

            // 30 days inclusive at one a day.
            Assert.Equal(30, calculator.CalculateAmountToPrescribe(Today, Today.AddDays(29), OneTabletADay(), cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 0, "stk"));
            // Three dispensings: each covers a third, rounded up.
            Assert.Equal(10, calculator.CalculateAmountToPrescribe(Today, Today.AddDays(29), OneTabletADay(), cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 2, "stk"));
            // A prescription unit the dose unit does not convert to gives no amount.
            Assert.Null(calculator.CalculateAmountToPrescribe(Today, Today.AddDays(29), OneTabletADay(), cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 0, "ml"));
        }
    
        [Fact]
        public void A_package_amount_is_counted_in_units_and_the_packages_to_prescribe_are_rounded_up()
        {
            var calculator = Calculator(out var cs);
            // Two blister packs of 10 tablets in one package: 20 tablets a package.
            var package = new List<Pakningsinfo> { new Pakningsinfo { Mengde = 10, Antall = 2, EnhetPakning = cs.PackageSizeUnit.Stk } };

            Assert.Equal(40, calculator.CalculateTotalPrescribed(1, package, 1, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett).V);
            // 30 tablets for 30 days: one package is too few.
            Assert.Equal(2, calculator.CalculateAmountToPrescribe(Today, Today.AddDays(29), OneTabletADay(), package, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett));
            // With more than one package kind the count cannot be told.
            Assert.Null(calculator.CalculateAmountToPrescribe(Today, Today.AddDays(29), OneTabletADay(), new List<Pakningsinfo> { package[0], package[0] }, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett));
            Assert.Null(calculator.CalculateTotalPrescribed(1, new List<Pakningsinfo>(), 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett));
        }
    }
}

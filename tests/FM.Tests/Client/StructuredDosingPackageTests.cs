/*
 * Checks the structured dosing calculator's package counts. It uses a coding system service stub
 * that knows only the package size unit list, with one stk element, and a clock fixed to one
 * moment. A package with Mengde 10 and Antall 2 holds 20 tablets, so 30 tablets need two packages,
 * and one tablet a day over 30 days also needs two. With two package kinds, the weekly calculation
 * gives no amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The structured dosing form counts the packages a dosing needs; a package holds
    /// Multippel * Antall * Mengde units, as in the amount calculator.
    /// </summary>
    public class StructuredDosingPackageTests
    {
        private static readonly XNamespace M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";

        /// <summary>
        /// Fixed Now and Today, so any date the calculator derives does not depend on when the test
        /// runs.
        /// </summary>
        private class FixedClock : IClock
        {
            public DateTime Now => new DateTime(2024, 3, 1, 10, 0, 0);
            public DateTime Today => Now.Date;
        }

        private static StructuredDosingCalculator Calculator(out ICodingSystems codingSystems)
        {
            // GetCodingSystem answers only for PackageSizeUnit's oid, with a one-element list; any
            // other list gives null.
            var server = new ContractProxy<IWcfCodingSystemService>().On(nameof(IWcfCodingSystemService.GetCodingSystem), args =>
                (string)args[0] != PackageSizeUnit.oid ? null
                    : new XElement(M30 + "OppfKodeverk",
                        new XElement(M30 + "Element", new XElement(M30 + "Kode", "stk"), new XElement(M30 + "Term", new XElement(M30 + "Term", "stk"))))).Contract;
            codingSystems = new CodingSystems(server);
            // Only the server and the clock are stubbed; the converter is built with null, and the
            // other parts are the real classes.
            return new StructuredDosingCalculator(new StructuredDosageConverter(null), new WeeklyDosingGenerator(), new ConvertPackageQuantityToDoseAmount(codingSystems), new FixedClock());
        }

        [Fact]
        public void A_package_of_two_blisters_of_ten_tablets_holds_twenty_tablets()
        {
            var calculator = Calculator(out var cs);
            var package = new List<Pakningsinfo> { new Pakningsinfo { Mengde = 10, Antall = 2, EnhetPakning = cs.PackageSizeUnit.Stk } };

            // 30 tablets: two packages of 20.
            Assert.Equal(2, calculator.CalculatePakningsForAmount(package, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, 30).Amount);

            // One tablet every day for 30 days, in one dispensing: two packages.
            var everyDay = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToDictionary(d => d, d => 1.0);
            // From Today to Today plus 29 days covers 30 days. At one tablet a day that is 30
            // tablets, and 20-tablet packages cover that with 2.
            var weekly = calculator.CalculateDosingPerReiteration(everyDay, 0, package, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett, new FixedClock().Today, new FixedClock().Today.AddDays(29));
            Assert.Equal(2, weekly.Amount);
        }

        [Fact]
        public void With_more_than_one_package_kind_the_weekly_dosing_gives_no_count()
        {
            var calculator = Calculator(out var cs);
            var package = new Pakningsinfo { Mengde = 10, Antall = 2, EnhetPakning = cs.PackageSizeUnit.Stk };
            var everyDay = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToDictionary(d => d, d => 1.0);

            // The same package listed twice counts as two package kinds; no start or end date is
            // passed here.
            var result = calculator.CalculateDosingPerReiteration(everyDay, 0, new List<Pakningsinfo> { package, package }, 0, cs.Form.NotSpecified, cs.DoseringEnhet.Tablett);

            Assert.Null(result.Amount);
        }
    }
}

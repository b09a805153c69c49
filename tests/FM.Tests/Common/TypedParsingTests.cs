/*
 * Checks how FmTypedServices turns XML text into typed values, and in what order the typed XML
 * classes write their child elements. Type fetches the built-in XSD datatype that each ParseValue
 * call parses by. Dates with an offset keep the calendar day as written, and text that is no date
 * gives DateTime.MinValue. A missing or empty element gives the type's default. Each application
 * class writes its children in a fixed order, however its properties were set.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using Xunit;

namespace FM.Tests.Common
{
    public class TypedParsingTests
    {
        /// <summary>
        /// GetBuiltInSimpleType maps an XmlTypeCode to the schema's built-in type, and ParseValue
        /// takes that type's Datatype.
        /// </summary>
        private static XmlSchemaDatatype Type(XmlTypeCode code) => XmlSchemaType.GetBuiltInSimpleType(code).Datatype;

        /// <summary>
        /// Converting these times to another zone could move them to another day; each expected
        /// result is the day as written.
        /// </summary>
        [Theory]
        [InlineData("2020-05-17", 2020, 5, 17)]
        [InlineData("2020-05-17T23:45:00+02:00", 2020, 5, 17)]   // the date in its own offset, time dropped
        [InlineData("2020-05-17T01:15:00-05:00", 2020, 5, 17)]
        [InlineData("2020-05-17Z", 2020, 5, 17)]
        public void Dates_keep_their_calendar_day(string text, int y, int m, int d)
        {
            Assert.Equal(new DateTime(y, m, d), (DateTime)FmTypedServices.ParseDateString(text));
        }

        [Fact]
        public void A_date_that_is_no_date_gives_MinValue_instead_of_an_error()
        {
            Assert.Equal(DateTime.MinValue, (DateTime)FmTypedServices.ParseDateString("yesterday"));
            // ParseValue with the date datatype falls back the same way: "17.05.2020x" matches no
            // date form.
            Assert.Equal(DateTime.MinValue, FmTypedServices.ParseValue<DateTime>(new XElement("d", "17.05.2020x"), Type(XmlTypeCode.Date)));
        }

        [Fact]
        public void Date_attributes_and_elements_go_through_the_lenient_date_parser()
        {
            var date = Type(XmlTypeCode.Date);

            Assert.Equal(new DateTime(2021, 1, 2), FmTypedServices.ParseValue<DateTime>(new XAttribute("v", "2021-01-02T10:00:00+01:00"), date));
            // The three-argument overload is given DateTime.Today, yet the written date is what
            // comes back.
            Assert.Equal(new DateTime(2021, 1, 2), FmTypedServices.ParseValue(new XAttribute("v", "2021-01-02"), date, DateTime.Today));
            // An element holding a date with an offset but no time keeps its day too.
            Assert.Equal(new DateTime(2021, 1, 2), FmTypedServices.ParseValue<DateTime>(new XElement("v", "2021-01-02+01:00"), date));
        }

        [Fact]
        public void Missing_elements_and_empty_booleans_give_the_default()
        {
            // An empty boolean element reads as false and a null element as 0, with no error in
            // either case.
            Assert.False(FmTypedServices.ParseValue<bool>(new XElement("b"), Type(XmlTypeCode.Boolean)));
            Assert.Equal(0, FmTypedServices.ParseValue<int>((XElement)null, Type(XmlTypeCode.Int)));
            // The two non-empty cases show that the defaults above are not simply what every call
            // returns.
            Assert.True(FmTypedServices.ParseValue<bool>(new XElement("b", "true"), Type(XmlTypeCode.Boolean)));
            Assert.Equal(42, FmTypedServices.ParseValue<int>(new XElement("i", "42"), Type(XmlTypeCode.Int)));
        }

        [Fact]
        public void An_epj_api_helfo_application_writes_its_children_in_schema_order_whatever_order_they_are_set_in()
        {
            // The properties are set in exactly the reverse of the asserted order: GyldigTil,
            // DatoInnvilget, SokerNavn, SokerHprId.
            var soknad = new FM.Common.DataModel.EpjApi.HelfoSoknad { GyldigTil = new DateTime(2025, 1, 31), DatoInnvilget = new DateTime(2024, 2, 1) };
            soknad.SokerNavn = "Kari Lege";
            soknad.SokerHprId = "123456";

            Assert.Equal(new[] { "SokerHprId", "SokerNavn", "DatoInnvilget", "GyldigTil" }, soknad.Untyped.Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void An_m2_helfo_application_writes_its_children_in_schema_order_whatever_order_they_are_set_in()
        {
            // Set as Institueringstidspunkt, Merknad, Begrunnelse, Vedlegg, but written as
            // Begrunnelse, Merknad, Vedlegg, Institueringstidspunkt.
            var soknad = new FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.SoknadHelfo { Institueringstidspunkt = "2024-02-01", Merknad = "Merknad" };
            soknad.Begrunnelse = "Begrunnelse";
            // Vedlegg is a list, and adding to it writes a child element just as setting a
            // property does.
            soknad.Vedlegg.Add("vedlegg.pdf");

            Assert.Equal(new[] { "Begrunnelse", "Merknad", "Vedlegg", "Institueringstidspunkt" }, soknad.Untyped.Elements().Select(e => e.Name.LocalName));

            // The V2017_12_01 class orders its own set of children in the same way.
            var soknad2017 = new FM.Common.DataModel.M2.V2017_12_01.SoknadHelfo { LangvarigBehandling = FM.Common.DataModel.CodingSystems.Boolean.True, Merknad = "Merknad" };
            soknad2017.Begrunnelse = "Begrunnelse";
            Assert.Equal(new[] { "Begrunnelse", "Merknad", "LangvarigBehandling" }, soknad2017.Untyped.Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void A_2011_01_01_normal_dose_without_its_optional_lower_dose_reads_as_null()
        {
            XNamespace m30 = "http://www.kith.no/xmlstds/eresept/m30/2011-01-01";
            // The explicit cast from XElement builds the typed dose over the element, which holds
            // only the upper dose child.
            var dose = (FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentNormaldose)new XElement(m30 + "GodkjentNormaldose", new XElement(m30 + "OvreNormaldose", "4"));

            // The absent optional lower dose reads as null, while the upper dose text "4" parses
            // to 4m.
            Assert.Null(dose.NedreNormaldose);
            Assert.Equal(4m, dose.OvreNormaldose);
        }
    }
}

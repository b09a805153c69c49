/*
 * Checks that the common registry names each EPJ API document converter by its source namespace,
 * and that the 2017-06-13 converter turns a stop date into a 2017-11-01 stop time plus a last day
 * of use.
 */
using System.Linq;
using System.Xml.Linq;
using FM.Common;
using FM.Common.DataModel.EpjApiDocumentConverters;
using FM.Common.Framework;
using StructureMap;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// ObjectFactory is process-wide state, so these tests join the "ObjectFactory" collection,
    /// which xUnit does not run in parallel with itself.
    /// </summary>
    [Collection("ObjectFactory")]
    public class EpjApiConverterTests
    {
        private const string V20170613 = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13";
        private const string V20171101 = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01";

        /// <summary>
        /// Reinitializes ObjectFactory on each call; TryGetNamed gives null for a namespace with no
        /// converter.
        /// </summary>
        private static IEpjApiDocumentConverter ConverterFor(string ns)
        {
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());
            return ObjectFactory.GetInstance<IServiceLocator>().TryGetNamed<IEpjApiDocumentConverter>(ns);
        }

        /// <summary>
        /// A minimal 2017-06-13 request that holds just the stop date, under the element names as
        /// spelled.
        /// </summary>
        private static XElement Request(string stopDate)
        {
            XNamespace epj = V20170613;
            return new XElement(epj + "SkrivResept",
                new XElement(epj + "Resept",
                    new XElement(epj + "SeponeringsInfomasjon",
                        new XElement(epj + "Seponeringsdato", stopDate))));
        }

        [Fact]
        public void Registry_names_each_converter_by_the_namespace_it_converts_from()
        {
            Assert.IsType<EpjApiApi20170613DocumentConverter>(ConverterFor(V20170613));
            Assert.IsType<EpjApiApi20171101DocumentConverter>(ConverterFor(V20171101));
            Assert.Null(ConverterFor("urn:no-such-version"));
        }

        [Fact]
        public void A_2017_06_13_stop_date_becomes_a_stop_time_and_the_last_day_of_use()
        {
            XNamespace next = V20171101;

            // At midnight the given time becomes the stop time, and the last day of use is the day
            // before: 2017-05-10T00:00:00 gives 2017-05-09.
            var midnight = ConverterFor(V20170613).ConvertDocument(Request("2017-05-10T00:00:00"));
            var info = midnight.Descendants(next + "SeponeringsInfomasjon").Single();

            Assert.Equal(next + "SkrivResept", midnight.Name);
            Assert.Equal("2017-05-10T00:00:00", info.Element(next + "Seponeringstidspunkt").Value);
            Assert.Equal("2017-05-09", info.Element(next + "Seponeringsdato").Value);

            // Later in the day, the same date remains the last day of use.
            var afternoon = ConverterFor(V20170613).ConvertDocument(Request("2017-05-10T14:30:00"));
            Assert.Equal("2017-05-10", afternoon.Descendants(next + "Seponeringsdato").Single().Value);
        }
    }
}

/*
 * Checks EpjApiConverterNameSpace, which works on namespaces made of a fixed prefix followed by a
 * date. The tests cover which versions are accepted, which version is the oldest one supported,
 * how two versions compare by date, and which versions may receive deleted prescriptions.
 */
using System.Xml.Linq;
using FM.Client.Model.EpjApi.EpjApiCom;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The EPJ API bridge accepts the schema versions the document converters serve, and decides from the
    /// caller's version what the answer may hold.
    /// </summary>
    public class EpjApiNamespaceTests
    {
        /// <summary>
        /// Each version namespace is this prefix followed by a yyyy-MM-dd date.
        /// </summary>
        private const string Prefix = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/";

        [Theory]
        [InlineData("2016-08-23", true)]
        [InlineData("2024-08-12", true)]
        [InlineData("2014-05-02", false)]
        public void Only_versions_with_a_converter_or_the_current_one_are_accepted(string version, bool supported)
        {
            // 2014-05-02 is rejected here, although it is still used as a point of comparison in
            // A_version_compares_by_its_date.
            Assert.Equal(supported, EpjApiConverterNameSpace.IsNamespaceSupported(Prefix + version));
        }

        [Fact]
        public void Answers_to_unsupported_requests_use_the_oldest_supported_version()
        {
            var oldest = EpjApiConverterNameSpace.GetOldestSupportedNameSpace();

            Assert.True(EpjApiConverterNameSpace.IsNamespaceSupported(oldest.NamespaceName));
            // The oldest supported namespace is accepted, yet it is older than 2016-08-23, so
            // 2016-08-23 is not the oldest accepted version.
            Assert.False(EpjApiConverterNameSpace.IsSameOrNewer(oldest, Prefix + "2016-08-23"));
        }

        [Theory]
        [InlineData("2014-01-14", false)]
        [InlineData("2014-05-02", true)]
        [InlineData("2019-04-30", true)]
        public void A_version_compares_by_its_date(string version, bool sameOrNewer)
        {
            // The first argument is compared against 2014-05-02: 2014-01-14 is earlier and gives
            // false, the same date gives true, and 2019-04-30 gives true.
            Assert.Equal(sameOrNewer, EpjApiConverterNameSpace.IsSameOrNewer(XNamespace.Get(Prefix + version), Prefix + "2014-05-02"));
        }

        [Theory]
        [InlineData("2022-05-18", false)]
        [InlineData("2024-08-12", true)]
        public void Deleted_prescriptions_go_only_to_callers_whose_version_has_them(string version, bool deleted)
        {
            Assert.Equal(deleted, EpjApiConverterNameSpace.SupportsDeletedItems(Prefix + version));
        }
    }
}

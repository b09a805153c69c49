using System.Collections.Generic;
using System.Xml.Linq;
using FM.Common.DataModel.Warnings;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// SLV warnings are equal when their coded type, header and text match, so the same warning
    /// reached through two medications is shown once (S15's presenter joins them with Union).
    /// </summary>
    public class SlvWarningTests
    {
        private static readonly XNamespace M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";

        private static SlvWarning Warning(string id, params object[] content)
        {
            return new SlvWarning(new XElement(M30 + "OppfVarselSlv", new XElement(M30 + "Id", id), new XElement(M30 + "VarselSlv", content)));
        }

        [Fact]
        public void Two_warnings_with_the_same_type_header_and_text_are_equal()
        {
            object[] Content() => new object[] { new XElement(M30 + "Type", new XAttribute("V", "1"), new XAttribute("DN", "Varsel")), new XElement(M30 + "Overskrift", "Obs"), new XElement(M30 + "Varseltekst", "Tekst") };

            Assert.Single(new HashSet<SlvWarning> { Warning("ID_1", Content()), Warning("ID_2", Content()) });
        }

        [Fact]
        public void A_warning_with_only_a_text_can_be_put_in_a_set()
        {
            Assert.Single(new HashSet<SlvWarning> { Warning("ID_1", new XElement(M30 + "Varseltekst", "Tekst")) });
        }
    }
}

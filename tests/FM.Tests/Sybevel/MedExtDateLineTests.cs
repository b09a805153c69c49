using System.Linq;
using System.Xml.Linq;
using Sybevel;
using Xunit;

namespace FM.Tests.Sybevel
{
    /// <summary>
    /// The merge of a medication list with a medication text that holds a date alone on a line
    /// before a blank line.
    /// </summary>
    public class MedExtDateLineTests
    {
        private readonly IMedExt medExt = new MedExt();

        private static string Lib(params string[] items) =>
            "<lib>" + string.Concat(items.Select(i => "<libItem>" + i + "</libItem>")) + "</lib>";

        [Fact]
        public void ADateAloneOnALineBeforeABlankLineIsMergedLikeOtherText()
        {
            var lib = Lib("<medication>Paracet</medication><dosageValue>500</dosageValue><dosageUnit>mg</dosageUnit><frequency>x 3</frequency><epjId>17</epjId>");

            var root = XElement.Parse(medExt.mergeLiBWithText(lib, "2024-03-01\r\n\r\nParacet tablett 500 mg x 3"));

            Assert.Equal("true", (string)root.Element("status"));
            Assert.Equal("N02BE01", (string)root.Element("matches").Elements("matchItem").First().Element("medicationText").Element("atcCode"));
        }
    }
}

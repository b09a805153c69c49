using System.Linq;
using System.Xml.Linq;
using Sybevel;
using Xunit;

namespace FM.Tests.Sybevel
{
    /// <summary>
    /// Sybevel's data are the small made-up FEST, method, ingredient and packaging files built into
    /// the library (Sybevel/Resources). The tests share the library's static name tables,
    /// so they stay in one class (run one after another).
    /// </summary>
    public class MedExtTests
    {
        private readonly MedExt medExt = new MedExt();

        private static string Lib(params string[] items) =>
            "<lib>" + string.Concat(items.Select(i => "<libItem>" + i + "</libItem>")) + "</lib>";

        private static XElement[] Matches(string result) =>
            XElement.Parse(result).Element("matches").Elements("matchItem").ToArray();

        private static string Value(XElement item, string side, string field) =>
            (string)item.Element(side).Element(field);

        [Fact]
        public void FindsMedicationsInTextAndMergesThemWithTheList()
        {
            var lib = Lib(
                "<medication>Paracet</medication><dosageValue>500</dosageValue><dosageUnit>mg</dosageUnit><frequency>x 3</frequency><epjId>17</epjId>",
                "<medication>Simvastatin</medication><dosageValue>20</dosageValue><dosageUnit>mg</dosageUnit><frequency>kveld</frequency><epjId>18</epjId>");

            var result = ((IMedExt)medExt).mergeLiBWithText(lib, "Paracet tablett 500 mg x 3.\r\nAlbyl-E 75 mg daglig");

            var root = XElement.Parse(result);
            Assert.Equal("true", (string)root.Element("status"));
            var items = Matches(result);
            Assert.Equal(3, items.Length);
            // List entries first, in list order: Paracet found in the text with every field agreeing.
            Assert.Equal("17", Value(items[0], "medicationLiB", "epjId"));
            Assert.Equal("N02BE01", Value(items[0], "medicationText", "atcCode"));
            Assert.Equal("15", (string)items[0].Element("matchType"));
            // Simvastatin is not in the text.
            Assert.Empty(items[1].Element("medicationText").Elements());
            Assert.Equal("0", (string)items[1].Element("matchType"));
            // Albyl-E is in the text only.
            Assert.Equal("Albyl - E", Value(items[2], "medicationText", "medication"));
            Assert.Equal("B01AC06", Value(items[2], "medicationText", "atcCode"));
            Assert.Equal("75", Value(items[2], "medicationText", "dosageValue"));
            Assert.Equal("daglig", Value(items[2], "medicationText", "frequency"));
            Assert.Equal("<b>Paracet</b> tablett 500 mg x 3 .<br/><b>Albyl - E</b> 75 mg daglig", (string)root.Element("inputTextRTFMarkup"));
        }

        [Theory]
        // A dosage form between name and dosage is passed over.
        [InlineData("Paracet tablett 500 mg x 3", "Paracet|500|mg|x 3")]
        // A name in "( ingredient )" is not a medication of its own; a duration is no frequency.
        [InlineData("Paracet (paracetamol) 1 g i 5 dager", "Paracet|1|g|")]
        // The longest name wins over its one-word prefix.
        [InlineData("Paracet mikstur 10 ml morgen", "Paracet mikstur|10|ml|morgen")]
        // FEST names get their spelling variants: "Albyl-E" is also found as the tokens "Albyl - E",
        // "Metformin Actavis" also as "Metformin actav".
        [InlineData("Albyl-E 75 mg 1 + 0 + 0", "Albyl - E|75|mg|1 + 0 + 0")]
        [InlineData("Metformin Actav 500 mg 2 ganger daglig", "Metformin Actav|500|mg|2 ganger daglig")]
        // Two medications on one line each keep their own dosage.
        [InlineData("Paracet 1 g, Simvastatin 40 mg", "Paracet|1|g|", "Simvastatin|40|mg|")]
        // A misspelt name is read as the closest name, but never as one of the names that lie too
        // close to everyday words ("Mobic").
        [InlineData("Paraset 500 mg x 3", "Paracet|500|mg|x 3")]
        [InlineData("Mobik 7,5 mg")]
        // FEST entries marked "ikke relevant" are not names.
        [InlineData("Ikke relevant preparat 5 mg")]
        public void ExtractsNameDosageAndFrequency(string text, params string[] expected)
        {
            var found = medExt.testExtraction(text).Select(m => string.Join("|", m[0], m[4], m[3], m[7]));

            Assert.Equal(expected, found);
        }

        [Fact]
        public void ListLayoutsTakeOneMedicationPerLine()
        {
            const string row = "Paracet 500 mg x 3 erstatter Simvastatin";

            Assert.Equal(2, Matches(medExt.mergeLiBWithText(Lib(), row)).Length);
            // Under the header of a list layout (PLO type 2) a line is one entry.
            var items = Matches(medExt.mergeLiBWithText(Lib(), "Start Sep. Navn Form Sterke Forordning Dosering Merknad\r\n" + row));
            Assert.Equal("Paracet", Value(items.Single(), "medicationText", "medication"));
        }

        [Fact]
        public void SpelledOutDosesAndEqualFrequenciesCountAsMatches()
        {
            var lib = Lib("<medication>Simvastatin</medication><dosageValue>2</dosageValue><dosageUnit>tabletter</dosageUnit><frequency>x 1</frequency><epjId>1</epjId>");

            var item = Matches(medExt.mergeLiBWithText(lib, "Simvastatin to tabletter morgen")).Single();

            Assert.Equal("to", Value(item, "medicationText", "dosageValue"));
            Assert.Equal("15", (string)item.Element("matchType"));
        }

        [Fact]
        public void EachTextMedicationGoesToTheClosestListEntry()
        {
            var lib = Lib(
                "<medication>Paracet</medication><dosageValue>500</dosageValue><dosageUnit>mg</dosageUnit><epjId>1</epjId>",
                "<medication>Paracet</medication><dosageValue>1</dosageValue><dosageUnit>g</dosageUnit><epjId>2</epjId>");

            var items = Matches(medExt.mergeLiBWithText(lib, "Paracet 1 g"));

            Assert.Equal(2, items.Length);
            Assert.Empty(items[0].Element("medicationText").Elements());
            Assert.Equal("2", Value(items[1], "medicationLiB", "epjId"));
            Assert.Equal("1", Value(items[1], "medicationText", "dosageValue"));
        }

        [Fact]
        public void NamespacedOutputAndInput()
        {
            var lib = "<vi:lib xmlns:vi=\"http://www.sybevel.no/epjloeftet/input/2012/10/10\"><vi:libItem><vi:medication>Paracet</vi:medication></vi:libItem></vi:lib>";

            var root = XElement.Parse(medExt.mergeLiBWithTextSX(lib, "Paracet 1 g"));

            XNamespace vi = "http://www.sybevel.no/epjloeftet/output/2012/10/10";
            Assert.Equal(vi + "libOverlap", root.Name);
            Assert.Equal("Paracet", (string)root.Element(vi + "matches").Element(vi + "matchItem").Element(vi + "medicationLiB").Element(vi + "medication"));
        }

        [Fact]
        public void IllegalListXmlIsReportedInTheResult()
        {
            var root = XElement.Parse(medExt.mergeLiBWithText("<lib>", "Paracet 1 g"));

            Assert.Equal("false", (string)root.Element("status"));
            Assert.StartsWith("Illegal input XML", (string)root.Element("statusText"));
        }

        [Fact]
        public void AddedMedicationsAreFoundUntilRemoved()
        {
            Assert.False(medExt.addNewMedication(""));
            Assert.True(medExt.addNewMedication("Nymedisin"));
            try
            {
                Assert.False(medExt.addNewMedication("Nymedisin"));
                Assert.Equal(new[] { "Nymedisin" }, medExt.dumpNewMedications());
                Assert.Equal("Nymedisin", medExt.testExtraction("Nymedisin 10 mg x 1").Single()[0]);
            }
            finally
            {
                Assert.True(medExt.removeNewMedication("Nymedisin"));
            }
            Assert.Empty(medExt.testExtraction("Nymedisin 10 mg x 1"));
            Assert.False(medExt.removeNewMedication("Nymedisin"));
        }

        [Fact]
        public void TokensKeepDecimalsAndDatesWholeAndSplitAtPunctuation()
        {
            Assert.Equal(
                new[] { "Albyl", "-", "E", "2,5", "mg", "(", "2019-01-15", ")", "3x2", "\r\n", "x" },
                medExt.tokenize("Albyl-E 2,5 mg (2019-01-15) 3x2\nx"));
        }
    }
}

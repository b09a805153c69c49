/*
 * These methods render parts of a medication review as HTML output through an XmlQueryRuntime,
 * with every method writing to the shared m.Output. Three of them map a coded attribute on the
 * context node to a fixed Norwegian display label and hand any unmatched code to bgd. bgn writes a
 * heading and a two-row document information table. bgo, bgp and bgq pass selected child elements
 * to bhu. bgr renders an organisation: its name, its addresses and phone numbers unless a child
 * organisation has its own, and then each child organisation by calling itself.
 */
#pragma warning disable 1591

namespace Stylesheets
{
    public static partial class m25MedicationReview2htmlv25
    {
        /// <summary>
        /// Writes the label for a profession code read from the attribute that atomized names 8 and
        /// 1 identify on n. It makes 32 tests in a fixed order and writes at most one label. For
        /// example, "SP" fails the 22 tests before it and writes "Sykepleier". A missing attribute,
        /// an empty value or any code outside the 32 falls through to bgd with the same m and n.
        /// </summary>
        private static void bgk(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            // Each test has its own navigator variable, and each starts as null until it is synced
            // from n just before its test.
            System.Xml.XPath.XPathNavigator navFA2 = default(System.Xml.XPath.XPathNavigator), navHF = default(System.Xml.XPath.XPathNavigator), navJO = default(System.Xml.XPath.XPathNavigator), navOR = default(System.Xml.XPath.XPathNavigator), navOP = default(System.Xml.XPath.XPathNavigator), navOI = default(System.Xml.XPath.XPathNavigator), navOA = default(System.Xml.XPath.XPathNavigator), navLE = default(System.Xml.XPath.XPathNavigator), navKE = default(System.Xml.XPath.XPathNavigator), navPE = default(System.Xml.XPath.XPathNavigator), navBI = default(System.Xml.XPath.XPathNavigator), navFA1 = default(System.Xml.XPath.XPathNavigator), navET = default(System.Xml.XPath.XPathNavigator), navAT = default(System.Xml.XPath.XPathNavigator), navTT = default(System.Xml.XPath.XPathNavigator), navAA = default(System.Xml.XPath.XPathNavigator), navHP = default(System.Xml.XPath.XPathNavigator), navHE = default(System.Xml.XPath.XPathNavigator), navFT = default(System.Xml.XPath.XPathNavigator), navFO = default(System.Xml.XPath.XPathNavigator), navAU = default(System.Xml.XPath.XPathNavigator), navRA = default(System.Xml.XPath.XPathNavigator), navSP = default(System.Xml.XPath.XPathNavigator), navTH = default(System.Xml.XPath.XPathNavigator), navTP = default(System.Xml.XPath.XPathNavigator), navVE = default(System.Xml.XPath.XPathNavigator), navVP = default(System.Xml.XPath.XPathNavigator), navXX = default(System.Xml.XPath.XPathNavigator), navPS = default(System.Xml.XPath.XPathNavigator), navTL = default(System.Xml.XPath.XPathNavigator), navKI = default(System.Xml.XPath.XPathNavigator), navMT = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // The navigator is synced from n before MoveToAttribute, so each test starts from n
            // rather than from an attribute position left by an earlier test.
            navFA2 = SyncToNavigator(navFA2, n);
            // string.Equals on two strings is an ordinal, case-sensitive comparison. "fa2" or "FA2
            // " with a trailing space does not match here, and neither does any other test. Such
            // values reach bgd.
            if (navFA2.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navFA2.Value, "FA2"))
            {
                output.WriteString("Reseptarfarmasøyt");
                // Returning right after the write keeps a matched code from also reaching bgd.
                // Only one label is written per call.
                return;
            }
            navHF = SyncToNavigator(navHF, n);
            if (navHF.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navHF.Value, "HF"))
            {
                output.WriteString("Helsefagarbeider");
                return;
            }
            navJO = SyncToNavigator(navJO, n);
            if (navJO.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navJO.Value, "JO"))
            {
                output.WriteString("Jordmor");
                return;
            }
            navOR = SyncToNavigator(navOR, n);
            if (navOR.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navOR.Value, "OR"))
            {
                output.WriteString("Ortoptist");
                return;
            }
            navOP = SyncToNavigator(navOP, n);
            if (navOP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navOP.Value, "OP"))
            {
                output.WriteString("Optiker");
                return;
            }
            navOI = SyncToNavigator(navOI, n);
            if (navOI.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navOI.Value, "OI"))
            {
                output.WriteString("Ortopedingeniør");
                return;
            }
            navOA = SyncToNavigator(navOA, n);
            if (navOA.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navOA.Value, "OA"))
            {
                output.WriteString("Omsorgsarbeider");
                return;
            }
            navLE = SyncToNavigator(navLE, n);
            if (navLE.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navLE.Value, "LE"))
            {
                output.WriteString("Lege");
                return;
            }
            navKE = SyncToNavigator(navKE, n);
            if (navKE.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navKE.Value, "KE"))
            {
                output.WriteString("Klinisk ernæringsfysiolog");
                return;
            }
            navPE = SyncToNavigator(navPE, n);
            if (navPE.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navPE.Value, "PE"))
            {
                output.WriteString("Perfusjonist");
                return;
            }
            navBI = SyncToNavigator(navBI, n);
            if (navBI.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navBI.Value, "BI"))
            {
                output.WriteString("Bioingeniør");
                return;
            }
            navFA1 = SyncToNavigator(navFA1, n);
            if (navFA1.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navFA1.Value, "FA1"))
            {
                output.WriteString("Provisorfarmasøyt");
                return;
            }
            navET = SyncToNavigator(navET, n);
            if (navET.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navET.Value, "ET"))
            {
                output.WriteString("Ergoterapeut");
                return;
            }
            navAT = SyncToNavigator(navAT, n);
            if (navAT.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navAT.Value, "AT"))
            {
                output.WriteString("Apotektekniker");
                return;
            }
            navTT = SyncToNavigator(navTT, n);
            if (navTT.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navTT.Value, "TT"))
            {
                output.WriteString("Tanntekniker");
                return;
            }
            navAA = SyncToNavigator(navAA, n);
            if (navAA.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navAA.Value, "AA"))
            {
                output.WriteString("Ambulansearbeider");
                return;
            }
            navHP = SyncToNavigator(navHP, n);
            if (navHP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navHP.Value, "HP"))
            {
                output.WriteString("Hjelpepleier");
                return;
            }
            navHE = SyncToNavigator(navHE, n);
            if (navHE.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navHE.Value, "HE"))
            {
                output.WriteString("Helsesekretær");
                return;
            }
            navFT = SyncToNavigator(navFT, n);
            if (navFT.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navFT.Value, "FT"))
            {
                output.WriteString("Fysioterapeut");
                return;
            }
            navFO = SyncToNavigator(navFO, n);
            if (navFO.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navFO.Value, "FO"))
            {
                output.WriteString("Fotterapeut");
                return;
            }
            navAU = SyncToNavigator(navAU, n);
            if (navAU.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navAU.Value, "AU"))
            {
                output.WriteString("Audiograf");
                return;
            }
            navRA = SyncToNavigator(navRA, n);
            if (navRA.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navRA.Value, "RA"))
            {
                output.WriteString("Radiograf");
                return;
            }
            navSP = SyncToNavigator(navSP, n);
            if (navSP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navSP.Value, "SP"))
            {
                output.WriteString("Sykepleier");
                return;
            }
            navTH = SyncToNavigator(navTH, n);
            if (navTH.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navTH.Value, "TH"))
            {
                output.WriteString("Tannhelsesekretær");
                return;
            }
            navTP = SyncToNavigator(navTP, n);
            if (navTP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navTP.Value, "TP"))
            {
                output.WriteString("Tannpleier");
                return;
            }
            navVE = SyncToNavigator(navVE, n);
            if (navVE.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navVE.Value, "VE"))
            {
                output.WriteString("Veterinær");
                return;
            }
            navVP = SyncToNavigator(navVP, n);
            if (navVP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navVP.Value, "VP"))
            {
                output.WriteString("Vernepleier");
                return;
            }
            // "XX" is matched like any other code and gets its own label. It does not catch
            // unknown values; those still go to bgd after the last test.
            navXX = SyncToNavigator(navXX, n);
            if (navXX.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navXX.Value, "XX"))
            {
                output.WriteString("Ukjent/uspesifisert");
                return;
            }
            navPS = SyncToNavigator(navPS, n);
            if (navPS.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navPS.Value, "PS"))
            {
                output.WriteString("Psykolog");
                return;
            }
            navTL = SyncToNavigator(navTL, n);
            if (navTL.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navTL.Value, "TL"))
            {
                output.WriteString("Tannlege");
                return;
            }
            navKI = SyncToNavigator(navKI, n);
            if (navKI.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navKI.Value, "KI"))
            {
                output.WriteString("Kiropraktor");
                return;
            }
            navMT = SyncToNavigator(navMT, n);
            if (navMT.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navMT.Value, "MT"))
            {
                output.WriteString("Manuellterapeut");
                return;
            }
            // This is reached only when all 32 comparisons fail, including when n has no such
            // attribute. The untouched n is passed on.
            bgd(m, n);
        }

        /// <summary>
        /// Writes a label for a phone or contact type code, using the same attribute and the same
        /// test pattern as bgk but with 11 codes. The comparisons are whole-string, so "HP" and "H"
        /// cannot shadow each other, and reordering the tests would not change any output.
        /// Unmatched values go to bgd.
        /// </summary>
        private static void bgl(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            // There is one navigator per code, each null until synced from n at its own test.
            System.Xml.XPath.XPathNavigator navHV = default(System.Xml.XPath.XPathNavigator), navHP = default(System.Xml.XPath.XPathNavigator), navMC = default(System.Xml.XPath.XPathNavigator), navPG = default(System.Xml.XPath.XPathNavigator), navWC = default(System.Xml.XPath.XPathNavigator), navF = default(System.Xml.XPath.XPathNavigator), navEC = default(System.Xml.XPath.XPathNavigator), navAS = default(System.Xml.XPath.XPathNavigator), navWP = default(System.Xml.XPath.XPathNavigator), navWD = default(System.Xml.XPath.XPathNavigator), navH = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            navHV = SyncToNavigator(navHV, n);
            if (navHV.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navHV.Value, "HV"))
            {
                output.WriteString("Ferietelefon");
                return;
            }
            navHP = SyncToNavigator(navHP, n);
            if (navHP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navHP.Value, "HP"))
            {
                output.WriteString("Hovedtelefon");
                return;
            }
            navMC = SyncToNavigator(navMC, n);
            if (navMC.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navMC.Value, "MC"))
            {
                output.WriteString("Mobiltelefon");
                return;
            }
            navPG = SyncToNavigator(navPG, n);
            if (navPG.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navPG.Value, "PG"))
            {
                output.WriteString("Personsøker");
                return;
            }
            navWC = SyncToNavigator(navWC, n);
            if (navWC.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navWC.Value, "WC"))
            {
                output.WriteString("Arbeidsplass, sentralbord");
                return;
            }
            navF = SyncToNavigator(navF, n);
            // A single-letter code must match exactly. "FX" or "f" does not take this branch.
            if (navF.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navF.Value, "F"))
            {
                output.WriteString("Fax");
                return;
            }
            navEC = SyncToNavigator(navEC, n);
            if (navEC.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navEC.Value, "EC"))
            {
                output.WriteString("Nødnummer");
                return;
            }
            navAS = SyncToNavigator(navAS, n);
            if (navAS.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navAS.Value, "AS"))
            {
                output.WriteString("Telefonsvarer");
                return;
            }
            navWP = SyncToNavigator(navWP, n);
            if (navWP.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navWP.Value, "WP"))
            {
                output.WriteString("Arbeidsplass");
                return;
            }
            navWD = SyncToNavigator(navWD, n);
            if (navWD.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navWD.Value, "WD"))
            {
                output.WriteString("Arbeidsplass, direktenummer");
                return;
            }
            navH = SyncToNavigator(navH, n);
            // "H" is tested last, but exact matching means that "HV", "HP" and the other longer
            // codes never reach this test as "H".
            if (navH.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(navH.Value, "H"))
            {
                output.WriteString("Hjemme eller ukjent");
                return;
            }
            // This is reached when the attribute is absent or holds none of the 11 codes.
            bgd(m, n);
        }

        /// <summary>
        /// Writes a label for a medication type code held as the text "1" to "5". The values are
        /// compared as strings, not numbers, so "01" or " 1" match nothing and go to bgd. The tests
        /// run in the order 4, 3, 2, 5, 1, but since each test needs an exact match, the order does
        /// not change which label is written.
        /// </summary>
        private static void bgm(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            System.Xml.XPath.XPathNavigator nav4 = default(System.Xml.XPath.XPathNavigator), nav3 = default(System.Xml.XPath.XPathNavigator), nav2 = default(System.Xml.XPath.XPathNavigator), nav5 = default(System.Xml.XPath.XPathNavigator), nav1 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            nav4 = SyncToNavigator(nav4, n);
            if (nav4.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(nav4.Value, "4"))
            {
                output.WriteString("Vaksine");
                return;
            }
            nav3 = SyncToNavigator(nav3, n);
            if (nav3.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(nav3.Value, "3"))
            {
                output.WriteString("Ved behov");
                return;
            }
            nav2 = SyncToNavigator(nav2, n);
            if (nav2.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(nav2.Value, "2"))
            {
                output.WriteString("Kur");
                return;
            }
            nav5 = SyncToNavigator(nav5, n);
            if (nav5.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(nav5.Value, "5"))
            {
                output.WriteString("Næringsmiddel/vitaminer");
                return;
            }
            nav1 = SyncToNavigator(nav1, n);
            if (nav1.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(nav1.Value, "1"))
            {
                output.WriteString("Fast");
                return;
            }
            // This is reached for any value other than the five digit strings, and when the
            // attribute is missing.
            bgd(m, n);
        }

        /// <summary>
        /// Writes a div whose class comes from stil, holding an h2 heading and a table. In that
        /// table, whatever bdq writes comes first, followed by one row with two header and value
        /// pairs. The first pair gets its value from bep over all matching nodes in the document.
        /// The second pair gets the string value of the first node matching filter 4. Both lookups
        /// start from the document root, not from n, so they do not depend on where n sits.
        /// </summary>
        private static void bgn(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator stil)
        {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            // The class attribute takes the string value of stil, whatever kind of node is passed.
            // An empty value still produces an empty class attribute.
            output.WriteStringUnchecked(stil.Value);
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Dokumentinformasjon");
            output.WriteEndElementUnchecked("h2");
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            // bdq writes inside tbody before the row built below, so anything it emits comes ahead
            // of that row.
            bdq(m, n);
            output.WriteStartElementLocalName("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            // The non-breaking space keeps the two-word header on one line in the rendered table.
            output.WriteStringUnchecked("Melding\u00a0opprettet");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementLocalName("td");
            System.Xml.Xsl.Runtime.XmlQueryRuntime runtime = m;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence createdNodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The node sequence collects every descendant of the document root that passes name
            // filter 1, in document order. Because the iterator is created with orSelf false, the
            // root node itself is never included.
            createdNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(createdNodes);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence createdTarget = createdNodes;
            System.Xml.Xsl.Runtime.DescendantIterator createdIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator createdRoot = default(System.Xml.XPath.XPathNavigator);
            createdRoot = SyncToNavigator(createdRoot, n);
            // Moving to the root makes this search cover the whole document, even when n is deep
            // inside it.
            createdRoot.MoveToRoot();
            createdIterator.Create(createdRoot, m.GetNameFilter(1), false);
            while (createdIterator.MoveNext())
            {
                createdTarget.AddClone(createdIterator.Current);
                createdTarget = createdNodes;
            }
            // bep receives the whole collected sequence, which may be empty, and writes the cell
            // content. This method writes nothing into the cell itself.
            bep(runtime, createdNodes);
            // Closes the td opened with WriteStartElementLocalName above. The tr stays open, so
            // the next th and td land in the same row.
            output.WriteEndElement();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Meldingsid");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("td");
            output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput idOutput = output;
            System.Xml.Xsl.Runtime.DescendantIterator idIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator idRoot = default(System.Xml.XPath.XPathNavigator);
            idRoot = SyncToNavigator(idRoot, n);
            idRoot.MoveToRoot();
            // Only the first match of name filter 4 is used; any later matches are ignored.
            idIterator.Create(idRoot, m.GetNameFilter(4), false);
            // If no node matches, an empty string is written, so the td is still emitted and the
            // row keeps its four cells.
            idOutput.WriteStringUnchecked(!idIterator.MoveNext() ? "" : idIterator.Current.Value);
            output.WriteEndElementUnchecked("td");
            // These four closings end the tr, tbody, table and outer div, in that order. Each
            // matches an element opened above, so removing or reordering any of them would
            // unbalance the output.
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            output.WriteEndElement();
        }

        /// <summary>
        /// Passes each child element of n that matches atomized names 31 and 7 to bhu, in document
        /// order. If there are no such children, nothing is written.
        /// </summary>
        private static void bgo(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            childIterator.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(7));
            while (childIterator.MoveNext())
            {
                bhu(m, childIterator.Current);
            }
        }

        /// <summary>
        /// Has the same body as bgo: each child matching atomized names 31 and 7 goes to bhu in
        /// document order.
        /// </summary>
        private static void bgp(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            childIterator.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(7));
            while (childIterator.MoveNext())
            {
                bhu(m, childIterator.Current);
            }
        }

        /// <summary>
        /// Makes four passes over n's children with the names 31, 32, 33 and 34 in namespace 7.
        /// Output is grouped by name rather than by document order. For example, children ordered
        /// as name-32 then name-31 reach bhu as the name-31 child first, then the name-32 child.
        /// Children with any other name are skipped.
        /// </summary>
        private static void bgq(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            System.Xml.Xsl.Runtime.ElementContentIterator firstIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            firstIterator.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(7));
            while (firstIterator.MoveNext())
            {
                bhu(m, firstIterator.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator secondIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            secondIterator.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(7));
            while (secondIterator.MoveNext())
            {
                bhu(m, secondIterator.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator thirdIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            thirdIterator.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(7));
            while (thirdIterator.MoveNext())
            {
                bhu(m, thirdIterator.Current);
            }
            System.Xml.Xsl.Runtime.ElementContentIterator fourthIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            fourthIterator.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(7));
            while (fourthIterator.MoveNext())
            {
                bhu(m, fourthIterator.Current);
            }
        }

        /// <summary>
        /// Renders one organisation element. First come the name-34 children, unless a name-31
        /// child holds a filter-5 descendant. Then comes a name div, which is prefixed with a
        /// separator when the parent is also an Organisation. Next come Address and TeleAddress,
        /// unless a child Organisation carries its own. Last, the method calls itself for each
        /// child Organisation, so the call depth equals the nesting depth.
        /// </summary>
        private static void bgr(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
        {
            System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator matchIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator otherIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.StringConcat parentName = default(System.Xml.Xsl.Runtime.StringConcat);
            System.Xml.XPath.XPathNavigator parentNav = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator nameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator), subNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator), addressOrgIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator orgAddressIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator addressIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator), teleOrgIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator orgTeleIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator teleComIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator), teleAddressIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator), subOrgIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // The flag becomes true as soon as any name-31 child has a descendant passing name
            // filter 5. The break stops the search at the first such child.
            bool hasMatch = false;
            childIterator.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(7));
            while (childIterator.MoveNext())
            {
                // With orSelf false, only the descendants of the child are tested, not the child
                // itself.
                matchIterator.Create(childIterator.Current, m.GetNameFilter(5), false);
                if (matchIterator.MoveNext())
                {
                    hasMatch = true;
                    break;
                }
            }
            // The name-34 children are written only when no name-31 child holds a filter-5
            // descendant. If n has no name-31 children at all, they are always written.
            if (!hasMatch)
            {
                otherIterator.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(7));
                while (otherIterator.MoveNext())
                {
                    bhu(m, otherIterator.Current);
                }
            }
            // parentName ends up as the local name of n's parent, or empty when n has no parent.
            // The counter never exceeds 1, so the local name is added at most once.
            parentName.Clear();
            int parentCount = 0;
            parentNav = SyncToNavigator(parentNav, n);
            if (parentNav.MoveToParent())
            {
                parentCount = parentCount + 1;
                if (parentCount <= 1)
                {
                    if (parentCount == 1)
                    {
                        parentName.Concat(parentNav.LocalName);
                    }
                }
            }
            // A top-level organisation whose parent is not named "Organisation" gets a plain div
            // with its name. The check uses local names only. When the parent is the root node,
            // its local name is empty, which also takes this branch.
            if (!string.Equals(parentName.GetResult(), "Organisation"))
            {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput nameOutput = output;
                nameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                string organisationName;
                // The loop scans n's child elements and stops at the first one whose local name is
                // "OrganisationName", in any namespace. It takes that element's string value. If
                // the children run out, it uses an empty string.
                while (true)
                {
                    if (nameIterator.MoveNext())
                    {
                        // Child elements with other names are skipped, and the scan moves on to
                        // the next child.
                        if (!string.Equals(nameIterator.Current.LocalName, "OrganisationName")) continue;
                        organisationName = nameIterator.Current.Value;
                    }
                    else organisationName = "";
                    break;
                }
                // The div is written even when no OrganisationName child exists, in which case it
                // stays empty.
                nameOutput.WriteStringUnchecked(organisationName);
                output.WriteEndElement();
            }
            else
            {
                // For a nested organisation, the name div starts with a separator in a div of
                // class "NoPrint", so the class can mark the separator as hidden in print. The
                // non-breaking spaces keep the dash attached to the text around it.
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("\u00a0-\u00a0");
                output.WriteEndElementUnchecked("div");
                System.Xml.Xsl.Runtime.XmlQueryOutput subNameOutput = output;
                subNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                string subOrganisationName;
                while (true)
                {
                    if (subNameIterator.MoveNext())
                    {
                        if (!string.Equals(subNameIterator.Current.LocalName, "OrganisationName")) continue;
                        subOrganisationName = subNameIterator.Current.Value;
                    }
                    else subOrganisationName = "";
                    break;
                }
                subNameOutput.WriteStringUnchecked(subOrganisationName);
                // A trailing non-breaking space and a newline with indentation are written after
                // the nested name inside its div.
                output.WriteStringUnchecked("\u00a0\n        ");
                output.WriteEndElement();
            }
            // This search looks for any child Organisation that has an Address element at any
            // depth below it. It stops at the first one found.
            bool subOrgHasAddress = false;
            addressOrgIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (!subOrgHasAddress && addressOrgIterator.MoveNext())
            {
                if (!string.Equals(addressOrgIterator.Current.LocalName, "Organisation")) continue;
                // The descendant iterator searches the whole subtree of the child Organisation, so
                // an Address several levels down also counts.
                orgAddressIterator.Create(addressOrgIterator.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                while (orgAddressIterator.MoveNext())
                {
                    if (string.Equals(orgAddressIterator.Current.LocalName, "Address"))
                    {
                        subOrgHasAddress = true;
                        break;
                    }
                }
            }
            // n's own direct Address children go to bgv, in document order, only when no child
            // Organisation has an address. This way, an address shown for a sub-organisation is
            // not also shown for its parent.
            if (!subOrgHasAddress)
            {
                addressIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (addressIterator.MoveNext())
                {
                    if (string.Equals(addressIterator.Current.LocalName, "Address"))
                    {
                        bgv(m, addressIterator.Current);
                    }
                }
            }
            // The same rule as for Address applies here: a TeleAddress anywhere under a child
            // Organisation suppresses n's own phone entries.
            bool subOrgHasTeleAddress = false;
            teleOrgIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (!subOrgHasTeleAddress && teleOrgIterator.MoveNext())
            {
                if (!string.Equals(teleOrgIterator.Current.LocalName, "Organisation")) continue;
                orgTeleIterator.Create(teleOrgIterator.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                while (orgTeleIterator.MoveNext())
                {
                    if (string.Equals(orgTeleIterator.Current.LocalName, "TeleAddress"))
                    {
                        subOrgHasTeleAddress = true;
                        break;
                    }
                }
            }
            // n's own entries sit two levels down, in TeleAddress children of TeleCom children.
            // Each one found goes to bgx in document order.
            if (!subOrgHasTeleAddress)
            {
                teleComIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (teleComIterator.MoveNext())
                {
                    if (!string.Equals(teleComIterator.Current.LocalName, "TeleCom")) continue;
                    teleAddressIterator.Create(teleComIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (teleAddressIterator.MoveNext())
                    {
                        if (string.Equals(teleAddressIterator.Current.LocalName, "TeleAddress"))
                        {
                            bgx(m, teleAddressIterator.Current);
                        }
                    }
                }
            }
            // Each direct child Organisation is rendered by a recursive call. Because that child's
            // parent is named "Organisation", the call takes the separator branch above. For
            // example, an Organisation A holding an Organisation B with an Address writes A's name
            // without A's address, then B's name with its separator, then B's address.
            subOrgIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (subOrgIterator.MoveNext())
            {
                if (string.Equals(subOrgIterator.Current.LocalName, "Organisation"))
                {
                    bgr(m, subOrgIterator.Current);
                }
            }
        }
    }
}

#pragma warning restore 1591

/*
 * Writes HTML sections for a medication review to the XSLT runtime's output writer, and provides a
 * few shared helpers. bhr and bhs run as a chain for one parent node `n`. bhr writes one table per
 * entry that is not discontinued. It then always calls bhs, which writes a single table of
 * discontinued entries, calls bdu, writes a roles table when `Rolle` children exist, and ends with
 * a line break. All writing goes through `m.Output`, and the result-tree-fragment constructions
 * must be started and ended in matched pairs, because each Start redirects output until its End.
 * The rest of the file is a text helper (bht), a node-type dispatcher (bhu), and three lazily
 * computed globals cached in runtime slots 1 to 3 (a style name and two external documents).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m25MedicationReview2htmlv25 {

    // Methods
    private static void bhr(XmlQueryRuntime m, XPathNavigator n, XPathNavigator boolSeponertString, XPathNavigator boolNotSeponertString, double position) {
        // Writes the "not discontinued" part for parent `n`. It first decides whether any
        // `EnkeltoppforingLIB` child lacks a `Seponering` child. If so, or if the discontinued
        // flag string contains "false", it writes a heading and then one separate table per such
        // entry. It always hands on to bhs afterwards.
        XmlQueryRuntime runtimeVariableEnv = m;
        // Becomes true as soon as one `EnkeltoppforingLIB` child is found with no `Seponering`
        // element among its children.
        bool hasActive = false;
        NodeKindContentIterator iterator = new NodeKindContentIterator();
        iterator.Create(n, XPathNodeType.Element);
        // The `!hasActive` guard stops the scan at the first active entry. With entries
        // [discontinued, active, discontinued], the loop ends after the second one and hasActive
        // stays true.
        while (!hasActive && iterator.MoveNext()) {
            if (string.Equals(iterator.Current.LocalName, "EnkeltoppforingLIB")) {
                bool seponert = false;
                NodeKindContentIterator positiont1Iterator = new NodeKindContentIterator();
                positiont1Iterator.Create(iterator.Current, XPathNodeType.Element);
                while (positiont1Iterator.MoveNext()) {
                    if (string.Equals(positiont1Iterator.Current.LocalName, "Seponering")) {
                        seponert = true;
                        break;
                    }
                }
                // Each entry overwrites the flag, but the loop guard ends the scan once it is
                // true, so the result is "any active entry" and not "last entry active".
                hasActive = !seponert;
            }
        }
        // `string.Contains` is an ordinal, case-sensitive substring test, so "False" would not
        // match. If the flag contains "false" but no entry is active, the heading is written and
        // no tables follow.
        if (hasActive || boolSeponertString.Value.Contains("false")) {
            runtimeVariableEnv.Output.WriteStartElementLocalName("h2");
            runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("id");
            // The id is "Legemidler" followed by the XPath string form of `position`. For example,
            // position 2.0 gives "Legemidler2", and 2.5 would give "Legemidler2.5". Wrapping the
            // text in a text RTF and reading `.Value` returns the same string.
            runtimeVariableEnv.Output.WriteStringUnchecked(runtimeVariableEnv.TextRtfConstruction("Legemidler" + XsltConvert.ToString(position), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl").Value);
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("align");
            runtimeVariableEnv.Output.WriteStringUnchecked("center");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Legemidler (ikke seponert)");
            runtimeVariableEnv.Output.WriteEndElement();
            // This second pass repeats the same `Seponering` test as the first. Here it writes a
            // complete table (header plus rows) for every active entry, instead of one shared
            // table.
            NodeKindContentIterator iterator2 = new NodeKindContentIterator();
            iterator2.Create(n, XPathNodeType.Element);
            while (iterator2.MoveNext()) {
                if (string.Equals(iterator2.Current.LocalName, "EnkeltoppforingLIB")) {
                    bool seponert = false;
                    NodeKindContentIterator iterator3 = new NodeKindContentIterator();
                    iterator3.Create(iterator2.Current, XPathNodeType.Element);
                    while (iterator3.MoveNext()) {
                        if (string.Equals(iterator3.Current.LocalName, "Seponering")) {
                            seponert = true;
                            break;
                        }
                    }
                    // Entries with any `Seponering` child belong to bhs, so they are skipped here.
                    if (seponert) {
                        continue;
                    }
                    // Each literal result element (h2, table, br) redeclares the b64 namespace
                    // prefix on itself.
                    runtimeVariableEnv.Output.WriteStartElementLocalName("table");
                    runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                    runtimeVariableEnv.Output.WriteStartElementLocalName("tbody");
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    // The header row has 11 `th` cells: an empty 10% column, two 20% columns and
                    // eight 5% columns. Their widths add up to 90% (10 + 2×20 + 8×5), not 100%.
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("tr");
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("10%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Bruk");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("ATC");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("20%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("NavnFormStyrke/Virkestoff");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("20%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Bruksområde/Dosering");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Mengde");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Reit");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Refusjon");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Instituert\u00A0av");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Forskrevet\u00A0av");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
                    runtimeVariableEnv.Output.WriteStringUnchecked("5%");
                    runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
                    runtimeVariableEnv.Output.StartElementContentUnchecked();
                    runtimeVariableEnv.Output.WriteStringUnchecked("Resept\u00A0gyldig\u00A0til");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
                    runtimeVariableEnv.Output.WriteEndElementUnchecked("tr");
                    // bdt writes this entry's content after the header row and while tbody is
                    // still open, so whatever it emits lands inside the table body.
                    bdt(m, iterator2.Current);
                    // The two end calls close tbody and then table, in that order. They must match
                    // the two start calls above.
                    runtimeVariableEnv.Output.WriteEndElement();
                    runtimeVariableEnv.Output.WriteEndElement();
                    // A br follows every table, so consecutive entry tables are visually
                    // separated.
                    runtimeVariableEnv.Output.WriteStartElementLocalName("br");
                    runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                    runtimeVariableEnv.Output.WriteEndElement();
                }
            }
        }
        // This runs whether or not anything was written above. The discontinued section, the bdu
        // output and the roles section therefore always follow. The arguments are passed in bhs's
        // own parameter order, which differs from bhr's.
        bhs(m, n, position, boolNotSeponertString, boolSeponertString);
    }

    /// <summary>
    /// Writes the discontinued-medication table when the flag string contains "true". It always
    /// calls bdu next. It writes a roles table if `n` has any `Rolle` child element, and always
    /// ends with a br.
    /// </summary>
    private static void bhs(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator boolNotSeponertString, XPathNavigator boolSeponertString) {
        XmlQueryRuntime runtimeVariableEnv = m;
        // This is a case-sensitive substring test. A value containing neither "true" nor "false"
        // makes bhr depend only on active entries, and makes this method skip the discontinued
        // table entirely.
        if (boolSeponertString.Value.Contains("true")) {
            runtimeVariableEnv.Output.WriteStartElementLocalName("h2");
            runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("id");
            runtimeVariableEnv.Output.WriteStringUnchecked(runtimeVariableEnv.TextRtfConstruction("SeponerteLegemidler" + XsltConvert.ToString(position), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl").Value);
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("align");
            runtimeVariableEnv.Output.WriteStringUnchecked("center");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Seponerte\u00A0legemidler");
            runtimeVariableEnv.Output.WriteEndElement();
            // Unlike bhr, all discontinued entries share one table with one header row. The first
            // header cell here reads "Seponert" instead of being empty.
            runtimeVariableEnv.Output.WriteStartElementLocalName("table");
            runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            runtimeVariableEnv.Output.WriteStartElementLocalName("tbody");
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStartElementUnchecked("tr");
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("10%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Seponert");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Bruk");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("ATC");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("20%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("NavnFormStyrke/Virkestoff");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("20%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Bruksområde/Dosering");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Mengde");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Reit");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Refusjon");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Instituert\u00A0av");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Forskrevet\u00A0av");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartElementUnchecked("th");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("width");
            runtimeVariableEnv.Output.WriteStringUnchecked("5%");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Resept\u00A0gyldig\u00A0til");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("th");
            runtimeVariableEnv.Output.WriteEndElementUnchecked("tr");
            // These sequences and the navigator are declared outside the loop so each entry reuses
            // them instead of allocating new ones. `output` receives the writer of whichever RTF
            // construction is currently open.
            XmlQueryOutput output;
            XmlQueryNodeSequence nodes = null;
            XmlQueryNodeSequence nodeSequence = null;
            XPathNavigator rootNavigator = null;
            NodeKindContentIterator iterator = new NodeKindContentIterator();
            iterator.Create(n, XPathNodeType.Element);
            while (iterator.MoveNext()) {
                if (string.Equals(iterator.Current.LocalName, "EnkeltoppforingLIB")) {
                    bool seponert = false;
                    NodeKindContentIterator iterator2 = new NodeKindContentIterator();
                    iterator2.Create(iterator.Current, XPathNodeType.Element);
                    while (iterator2.MoveNext()) {
                        if (string.Equals(iterator2.Current.LocalName, "Seponering")) {
                            seponert = true;
                            break;
                        }
                    }
                    // Keeps only entries that have at least one `Seponering` child, which is the
                    // opposite of the filter in bhr.
                    if (!seponert) {
                        continue;
                    }
                    // Opens a temporary RTF. Everything bdz writes until the matching
                    // EndRtfConstruction is captured there, not in the page output.
                    runtimeVariableEnv.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl", out output);
                    // `CreateOrReuse` hands back the same sequence, emptied, so timestamps from
                    // the previous entry do not carry over.
                    nodes = XmlQueryNodeSequence.CreateOrReuse(nodes);
                    NodeKindContentIterator iterator3 = new NodeKindContentIterator();
                    NodeKindContentIterator iterator4 = new NodeKindContentIterator();
                    iterator3.Create(iterator.Current, XPathNodeType.Element);
                    // Collects every `Tidspunkt` child of every `Seponering` child. An entry with
                    // two `Seponering` elements contributes all of their timestamps to the one
                    // sequence passed to bdz.
                    while (iterator3.MoveNext()) {
                        if (string.Equals(iterator3.Current.LocalName, "Seponering")) {
                            iterator4.Create(iterator3.Current, XPathNodeType.Element);
                            while (iterator4.MoveNext()) {
                                if (string.Equals(iterator4.Current.LocalName, "Tidspunkt")) {
                                    nodes.AddClone(iterator4.Current);
                                }
                            }
                        }
                    }
                    bdz(m, nodes);
                    // Closing the RTF restores the previous output writer. The captured text is
                    // parsed as an XPath number. Text that is not numeric yields NaN.
                    double num = XsltConvert.ToDouble(m.EndRtfConstruction(out output).Value);
                    // A second capture builds the value this entry is compared against, using the
                    // same open, call bdz, close pattern.
                    runtimeVariableEnv.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl", out output);
                    nodeSequence = XmlQueryNodeSequence.CreateOrReuse(nodeSequence);
                    // This moves to the root of the document that contains the current entry. The
                    // comparison set is therefore drawn from the whole document, not just from
                    // `n`.
                    rootNavigator = XmlQueryRuntime.SyncToNavigator(rootNavigator, iterator.Current);
                    rootNavigator.MoveToRoot();
                    DescendantIterator descendants = new DescendantIterator();
                    // Walks all descendants of the root that pass name filter 1, excluding the
                    // root node itself (the `false` argument), and collects them in document
                    // order.
                    descendants.Create(rootNavigator, m.GetNameFilter(1), false);
                    while (descendants.MoveNext()) {
                        nodeSequence.AddClone(descendants.Current);
                    }
                    bdz(m, nodeSequence);
                    // The test is a strict less-than. If the entry's value is 3 and the
                    // document-wide value is 5, the entry's rows are written. If both are 5, or
                    // either side is NaN, nothing is written for this entry.
                    if (num < XsltConvert.ToDouble(m.EndRtfConstruction(out output).Value)) {
                        bdt(m, iterator.Current);
                    }
                }
            }
            // Closes tbody and table. Both closes live inside the "true" branch, matching the two
            // starts in that branch only.
            runtimeVariableEnv.Output.WriteEndElement();
            runtimeVariableEnv.Output.WriteEndElement();
        }
        // bdu runs for every call, whether or not the discontinued table was written.
        bdu(m, n);
        bool hasRolle = false;
        NodeKindContentIterator rolleIterator = new NodeKindContentIterator();
        rolleIterator.Create(n, XPathNodeType.Element);
        // Stops at the first `Rolle` child. Only the existence of one matters here.
        while (!hasRolle && rolleIterator.MoveNext()) {
            hasRolle = string.Equals(rolleIterator.Current.LocalName, "Rolle");
        }
        if (hasRolle) {
            // The heading id is "Rolle" plus the XPath string of `position`, e.g. "Rolle1" for
            // 1.0. This keeps ids distinct when the section is repeated with different positions.
            runtimeVariableEnv.Output.WriteStartElementLocalName("h2");
            runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("id");
            runtimeVariableEnv.Output.WriteStringUnchecked(runtimeVariableEnv.TextRtfConstruction("Rolle" + XsltConvert.ToString(position), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl").Value);
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.WriteStartAttributeUnchecked("align");
            runtimeVariableEnv.Output.WriteStringUnchecked("center");
            runtimeVariableEnv.Output.WriteEndAttributeUnchecked();
            runtimeVariableEnv.Output.StartElementContentUnchecked();
            runtimeVariableEnv.Output.WriteStringUnchecked("Roller i forhold til pasient ");
            runtimeVariableEnv.Output.WriteEndElement();
            runtimeVariableEnv.Output.WriteStartElementLocalName("table");
            runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            runtimeVariableEnv.Output.WriteStartElementLocalName("tbody");
            // bdv is called once per `Rolle` child, in document order, all inside the single tbody
            // opened above.
            NodeKindContentIterator rolleIterator2 = new NodeKindContentIterator();
            rolleIterator2.Create(n, XPathNodeType.Element);
            while (rolleIterator2.MoveNext()) {
                if (string.Equals(rolleIterator2.Current.LocalName, "Rolle")) {
                    bdv(m, rolleIterator2.Current);
                }
            }
            runtimeVariableEnv.Output.WriteEndElement();
            runtimeVariableEnv.Output.WriteEndElement();
        }
        // This closing br is written on every call, even when no section above produced output.
        runtimeVariableEnv.Output.WriteStartElementLocalName("br");
        runtimeVariableEnv.Output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        runtimeVariableEnv.Output.WriteEndElement();
    }

    /// <summary>
    /// Builds and returns a new RTF holding whatever bfc writes. bfc is given the input text, "ß"
    /// as the old item, "SS" as the new item, and the string "no" as a fourth argument.
    /// </summary>
    private static XPathNavigator bht(XmlQueryRuntime m, string text) {
        XmlQueryRuntime runtimeVariableEnv = m;
        XmlQueryOutput output;
        runtimeVariableEnv.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl", out output);
        // Wraps the caller's text as a one-item sequence of a text RTF, which is the parameter
        // form bfc takes.
        XmlQueryNodeSequence text_itemsparam = XmlQueryNodeSequence.CreateOrReuse(null, runtimeVariableEnv.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl"));
        XPathNavigator old_itemparam = runtimeVariableEnv.TextRtfConstruction("ß", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl");
        // A second, nested construction is opened while the outer one is still open. Only the two
        // "S" writes below go into it.
        runtimeVariableEnv.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl", out output);
        output.WriteStringUnchecked("S");
        output.WriteStringUnchecked("S");
        // The arguments are evaluated left to right. The EndRtfConstruction inside the call closes
        // the inner fragment (giving "SS") and restores the outer writer before bfc runs, so bfc's
        // output lands in the outer fragment.
        bfc(runtimeVariableEnv, text_itemsparam, old_itemparam, runtimeVariableEnv.EndRtfConstruction(out output), runtimeVariableEnv.TextRtfConstruction("no", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl"));
        // Closes the outer fragment opened at the start. This pairing is required, otherwise the
        // runtime's output would stay redirected.
        return runtimeVariableEnv.EndRtfConstruction(out output);
    }

    /// <summary>
    /// Dispatches a node by kind. Elements with one of the listed names go to their handler, and
    /// other elements are walked recursively. Attribute, text and whitespace nodes are written as
    /// their string values, and a root node goes to bdo. Any other node kind writes nothing.
    /// </summary>
    private static void bhu(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryRuntime runtimeVariableEnv = m;
        switch (n.NodeType) {
            case XPathNodeType.Element:
                // Each `IsQNameEqual` call compares the element's local name and namespace against
                // a pair of indices into the runtime's name table. The chain is tested top to
                // bottom and the first match wins.
                if (m.IsQNameEqual(n, 6, 7)) {
                    bgo(m, n);
                }
                else if (m.IsQNameEqual(n, 0x25, 15)) {
                    bgp(m, n);
                }
                else if (m.IsQNameEqual(n, 0x26, 7)) {
                    bgq(m, n);
                }
                else if (m.IsQNameEqual(n, 0x27, 7)) {
                    bgr(m, n);
                }
                else if (m.IsQNameEqual(n, 0x23, 7)) {
                    bgs(m, n);
                }
                else if (m.IsQNameEqual(n, 0x22, 7)) {
                    bgt(m, n);
                }
                else if (m.IsQNameEqual(n, 0x21, 7)) {
                    bgu(m, n);
                }
                else if (m.IsQNameEqual(n, 0x20, 7)) {
                    bgv(m, n);
                }
                else if (m.IsQNameEqual(n, 0x1f, 7)) {
                    bgw(m, n);
                }
                else if (m.IsQNameEqual(n, 40, 7)) {
                    bgx(m, n);
                }
                else if (m.IsQNameEqual(n, 0x29, 7)) {
                    bek(m, n);
                }
                else if (m.IsQNameEqual(n, 0x2a, 7)) {
                    bdp(m, n);
                }
                else {
                    // An element that matches none of the names is not copied itself. Each of its
                    // children goes back through bhu, so its text still reaches the output, and
                    // recursion depth follows tree depth.
                    ContentIterator iterator = new ContentIterator();
                    iterator.Create(n);
                    while (iterator.MoveNext()) {
                        bhu(m, iterator.Current);
                    }
                }
                return;

            case XPathNodeType.Attribute:
            case XPathNodeType.Text:
            case XPathNodeType.SignificantWhitespace:
            case XPathNodeType.Whitespace:
                // For attributes and text nodes alike, only the string value is emitted. No
                // attribute or element markup is produced.
                runtimeVariableEnv.Output.WriteString(n.Value);
                return;

            // A document root is handed to bdo instead of being walked here.
            case XPathNodeType.Root:
                bdo(m, n);
                return;
        }
    }

    /// <summary>
    /// Computes the display style name once per runtime and caches it in global slot 1. Later calls
    /// return the cached text navigator without re-evaluating visningStil.
    /// </summary>
    private static XPathNavigator stil(XmlQueryRuntime m) {
        XmlQueryRuntime runtimeVariableEnv = m;
        if (!runtimeVariableEnv.IsGlobalComputed(1)) {
            string style;
            // If visningStil converts to false, the style falls back to "No-line-doc".
            if (XsltConvert.ToBoolean(visningStil(m))) {
                XmlQueryItemSequence smooth = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem) XmlILStorageConverter.StringToAtomicValue("Smooth", 1, m));
                // The leading number is the comparison opcode: 0.0 tests equality and 1.0
                // inequality, using XPath general comparison against the one-item string sequence.
                if (runtimeVariableEnv.XsltFunctions.EqualityOperator(0.0, visningStil(m), smooth)) {
                    style = "Document Smooth";
                }
                else {
                    XmlQueryItemSequence document = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem) XmlILStorageConverter.StringToAtomicValue("Document", 1, m));
                    XmlQueryItemSequence oneLineDoc = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem) XmlILStorageConverter.StringToAtomicValue("One-line-doc", 1, m));
                    XmlQueryItemSequence noLineDoc = XmlQueryItemSequence.CreateOrReuse(null, (XPathItem) XmlILStorageConverter.StringToAtomicValue("No-line-doc", 1, m));
                    // All three tests are inequalities, so this branch fires only when the value
                    // is none of the three known names. For example, "Foo" becomes "No-line-doc",
                    // while "Document" is kept as is by the else branch.
                    if (runtimeVariableEnv.XsltFunctions.EqualityOperator(1.0, visningStil(m), document)
                        && runtimeVariableEnv.XsltFunctions.EqualityOperator(1.0, visningStil(m), oneLineDoc)
                        && runtimeVariableEnv.XsltFunctions.EqualityOperator(1.0, visningStil(m), noLineDoc)) {
                        style = "No-line-doc";
                    }
                    else {
                        style = XsltConvert.ToString(visningStil(m));
                    }
                }
            }
            else {
                style = "No-line-doc";
            }
            // The chosen name is stored as a text RTF, which is why callers get an XPathNavigator
            // and read its string value.
            runtimeVariableEnv.SetGlobalValue(1, runtimeVariableEnv.TextRtfConstruction(style, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/eh-komponent2.xsl"));
        }
        return (XPathNavigator) runtimeVariableEnv.GetGlobalValue(1);
    }

    /// <summary>
    /// Loads the base64 binary data map document once per runtime and caches it in global slot 2.
    /// The list holds zero or one node.
    /// </summary>
    private static IList<XPathNavigator> binarydatamap(XmlQueryRuntime m) {
        XmlQueryRuntime runtimeVariableEnv = m;
        if (!runtimeVariableEnv.IsGlobalComputed(2)) {
            XmlQueryNodeSequence nodes1 = XmlQueryNodeSequence.CreateOrReuse(null);
            // The document name is resolved relative to the base64 stylesheet's base URI by the
            // runtime's external context.
            XPathNavigator dataSource = runtimeVariableEnv.ExternalContext.GetDataSource("base64_binarydatamap.xml", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl");
            // When no document is returned, the cached list stays empty. Later calls then get the
            // empty list without trying to load it again.
            if (dataSource != null) {
                nodes1.AddClone(dataSource);
            }
            runtimeVariableEnv.SetGlobalValue(2, nodes1);
        }
        return (IList<XPathNavigator>) runtimeVariableEnv.GetGlobalValue(2);
    }

    /// <summary>
    /// Loads the code list document once per runtime and caches, in global slot 3, the grandchild
    /// elements selected by two name filters.
    /// </summary>
    private static IList<XPathNavigator> kodeverk(XmlQueryRuntime m) {
        XmlQueryRuntime runtimeVariableEnv = m;
        if (!runtimeVariableEnv.IsGlobalComputed(3)) {
            XmlQueryNodeSequence nodes1 = XmlQueryNodeSequence.CreateOrReuse(null);
            XPathNavigator dataSource = runtimeVariableEnv.ExternalContext.GetDataSource("storeKodeverk.xml", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xsl");
            if (dataSource != null) {
                ElementContentIterator iterator1 = new ElementContentIterator();
                ElementContentIterator iterator2 = new ElementContentIterator();
                // This is a two-level walk. Each child of the document root matching name 0 in
                // namespace 1 is visited. Its children matching name 2 in the same namespace are
                // appended in document order.
                iterator1.Create(dataSource, m.GetAtomizedName(0), m.GetAtomizedName(1));
                while (iterator1.MoveNext()) {
                    iterator2.Create(iterator1.Current, m.GetAtomizedName(2), m.GetAtomizedName(1));
                    while (iterator2.MoveNext()) {
                        nodes1.AddClone(iterator2.Current);
                    }
                }
            }
            // The list is cached even when empty, for example when the document was not found or
            // had no matching elements.
            runtimeVariableEnv.SetGlobalValue(3, nodes1);
        }
        return (IList<XPathNavigator>) runtimeVariableEnv.GetGlobalValue(3);
    }
}

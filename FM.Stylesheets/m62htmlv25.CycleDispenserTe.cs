/*
 * Writes parts of an HTML preview straight into the XmlQueryOutput of an XmlQueryRuntime. It reads
 * the source XML through child and descendant iterators whose element and attribute names come
 * from the runtime's atomized-name table. te writes lines counting units "med legemiddel" and
 * "uten legemiddel" in one of three layouts. tf picks the last numeric argument passed to rf from
 * teller, fasteUkedager and the ukedag node. tg writes two table rows for two optional identifier
 * values, and th writes a complete table that ti fills further before it is closed. Nothing is
 * shared between calls, and output appears in exactly the order of the write calls.
 */
using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections;
using System.Collections.Generic;

public static partial class m62htmlv25 {
    /// <summary>
    /// Checks three cases in order and writes output for the first that matches. The first case is
    /// an attribute whose number is above 1, and the second is a day-count child element. If
    /// neither matches, descendants matching name filter 41 are gathered, and if there are none the
    /// method writes nothing. Each case re-runs the same nested child search for each value it
    /// needs, stopping at the first match, so every value comes from the first qualifying element
    /// in document order.
    /// </summary>
    private static void te(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start) {
        // Captured before any branch because the third branch replaces xwrTree through
        // StartRtfConstruction's out parameter and gets the outer writer back only from
        // EndRtfConstruction.
        XmlQueryOutput xwrTree = m.Output;

        bool found = false;
        ElementContentIterator collIt = new ElementContentIterator();
        ElementContentIterator collIt1 = new ElementContentIterator();
        XPathNavigator nav = null;
        // Walks every child named by atom 74 and, under each, every child named by atom 85, both
        // in namespace atom 81. It stops at the first one whose attribute 19 is numerically
        // greater than 1.
        collIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
        while (!found && collIt.MoveNext()) {
            collIt1.Create(collIt.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
            while (!found && collIt1.MoveNext()) {
                nav = SyncToNavigator(nav, collIt1.Current);
                // A missing attribute short-circuits to false, and a non-numeric value converts to
                // NaN, which also fails "> 1". So only a real number above 1 selects the first
                // branch: "1" or "abc" does not, "2" does.
                found = nav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && XsltConvert.ToDouble(nav.Value) > 1d;
            }
        }
        // Example: if the first matching attribute 19 is "4" and attribute 57 is "X", the output
        // is a br holding "1 X med legemiddel", then the text "3 X uten legemiddel" after it.
        if (found) {
            xwrTree.WriteStartElementLocalName("br");
            xwrTree.StartElementContentUnchecked();
            // The leading count in this branch is always the literal 1, followed by a non-breaking
            // space, not a value read from the input.
            xwrTree.WriteStringUnchecked("1\u00A0");

            // Searches the same elements again for attribute 57, taking the first element that has
            // it at all. The test is presence, not value, so an empty string is written if no
            // element has it.
            string str = "";
            bool found1 = false;
            ElementContentIterator collIt22 = new ElementContentIterator();
            ElementContentIterator collIt23 = new ElementContentIterator();
            XPathNavigator nav8 = null;
            collIt22.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!found1 && collIt22.MoveNext()) {
                collIt23.Create(collIt22.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
                while (!found1 && collIt23.MoveNext()) {
                    nav8 = SyncToNavigator(nav8, collIt23.Current);
                    if (nav8.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                        str = nav8.Value;
                        found1 = true;
                    }
                }
            }
            xwrTree.WriteStringUnchecked(str);
            xwrTree.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            xwrTree.WriteEndElement();

            // Takes the first attribute 19 present on any of these elements. The earlier test
            // stopped at the first value above 1, so if an earlier element holds a value of 1 or
            // below, that value is the one used here.
            string str1 = "";
            bool found2 = false;
            ElementContentIterator collIt24 = new ElementContentIterator();
            ElementContentIterator collIt25 = new ElementContentIterator();
            XPathNavigator nav9 = null;
            collIt24.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!found2 && collIt24.MoveNext()) {
                collIt25.Create(collIt24.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
                while (!found2 && collIt25.MoveNext()) {
                    nav9 = SyncToNavigator(nav9, collIt25.Current);
                    if (nav9.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        str1 = nav9.Value;
                        found2 = true;
                    }
                }
            }
            // The count without medication is the attribute minus 1, computed as a double and
            // formatted by XSLT number rules. For example "4" gives "3" and "2.5" gives "1.5".
            xwrTree.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(str1) - 1d));
            xwrTree.WriteStringUnchecked("\u00A0");

            string str2 = "";
            bool found3 = false;
            ElementContentIterator collIt26 = new ElementContentIterator();
            ElementContentIterator collIt27 = new ElementContentIterator();
            XPathNavigator nav10 = null;
            collIt26.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!found3 && collIt26.MoveNext()) {
                collIt27.Create(collIt26.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
                while (!found3 && collIt27.MoveNext()) {
                    nav10 = SyncToNavigator(nav10, collIt27.Current);
                    if (nav10.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                        str2 = nav10.Value;
                        found3 = true;
                    }
                }
            }
            xwrTree.WriteStringUnchecked(str2);
            // The newline and run of spaces are part of the literal text and end up in the output.
            // The return keeps the later branches from also writing.
            xwrTree.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
            return;
        }

        // Second case: true as soon as any atom-86 child of any atom-74 child has at least one
        // atom-87 child element. The content of that element does not matter here.
        bool hasDays = false;
        ElementContentIterator collIt2 = new ElementContentIterator();
        ElementContentIterator collIt3 = new ElementContentIterator();
        ElementContentIterator collIt4 = new ElementContentIterator();
        collIt2.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
        while (!hasDays && collIt2.MoveNext()) {
            collIt3.Create(collIt2.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
            while (!hasDays && collIt3.MoveNext()) {
                collIt4.Create(collIt3.Current, m.GetAtomizedName(87), m.GetAtomizedName(81));
                hasDays = collIt4.MoveNext();
            }
        }
        // Example: an atom-87 value of "2" and an atom-88 value of "1" give a br holding "2 dager
        // med legemiddel", followed by "1 dag uten legemiddel".
        if (hasDays) {
            xwrTree.WriteStartElementLocalName("br");
            xwrTree.StartElementContentUnchecked();

            // Takes the text of the first atom-87 element found. hasDays guarantees one exists, so
            // this loop always finds a value.
            string str3 = "";
            bool found4 = false;
            ElementContentIterator collIt10 = new ElementContentIterator();
            ElementContentIterator collIt11 = new ElementContentIterator();
            ElementContentIterator collIt12 = new ElementContentIterator();
            collIt10.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!found4 && collIt10.MoveNext()) {
                collIt11.Create(collIt10.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!found4 && collIt11.MoveNext()) {
                    collIt12.Create(collIt11.Current, m.GetAtomizedName(87), m.GetAtomizedName(81));
                    if (collIt12.MoveNext()) {
                        str3 = collIt12.Current.Value;
                        found4 = true;
                    }
                }
            }
            xwrTree.WriteStringUnchecked(str3);
            xwrTree.WriteStringUnchecked("\u00A0dag");

            // Adds the plural suffix when any atom-87 element, not only the first, holds a number
            // above 1. An empty or non-numeric value becomes NaN and counts as not plural.
            bool plural = false;
            ElementContentIterator collIt13 = new ElementContentIterator();
            ElementContentIterator collIt14 = new ElementContentIterator();
            ElementContentIterator collIt15 = new ElementContentIterator();
            collIt13.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!plural && collIt13.MoveNext()) {
                collIt14.Create(collIt13.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!plural && collIt14.MoveNext()) {
                    collIt15.Create(collIt14.Current, m.GetAtomizedName(87), m.GetAtomizedName(81));
                    while (!plural && collIt15.MoveNext()) {
                        plural = XsltConvert.ToDouble(collIt15.Current.Value) > 1d;
                    }
                }
            }
            if (plural) {
                xwrTree.WriteStringUnchecked("er");
            }
            xwrTree.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            xwrTree.WriteEndElement();

            // The atom-88 element is not required by the branch condition. If none exists, str4
            // stays empty and the line starts with just " dag uten legemiddel".
            string str4 = "";
            bool found5 = false;
            ElementContentIterator collIt16 = new ElementContentIterator();
            ElementContentIterator collIt17 = new ElementContentIterator();
            ElementContentIterator collIt18 = new ElementContentIterator();
            collIt16.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!found5 && collIt16.MoveNext()) {
                collIt17.Create(collIt16.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!found5 && collIt17.MoveNext()) {
                    collIt18.Create(collIt17.Current, m.GetAtomizedName(88), m.GetAtomizedName(81));
                    if (collIt18.MoveNext()) {
                        str4 = collIt18.Current.Value;
                        found5 = true;
                    }
                }
            }
            xwrTree.WriteStringUnchecked(str4);
            xwrTree.WriteStringUnchecked("\u00A0dag");

            // Same plural rule as above, applied to every atom-88 element found under the same
            // path.
            bool plural1 = false;
            ElementContentIterator collIt19 = new ElementContentIterator();
            ElementContentIterator collIt20 = new ElementContentIterator();
            ElementContentIterator collIt21 = new ElementContentIterator();
            collIt19.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!plural1 && collIt19.MoveNext()) {
                collIt20.Create(collIt19.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!plural1 && collIt20.MoveNext()) {
                    collIt21.Create(collIt20.Current, m.GetAtomizedName(88), m.GetAtomizedName(81));
                    while (!plural1 && collIt21.MoveNext()) {
                        plural1 = XsltConvert.ToDouble(collIt21.Current.Value) > 1d;
                    }
                }
            }
            if (plural1) {
                xwrTree.WriteStringUnchecked("er");
            }
            xwrTree.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
            return;
        }

        // Third case: any descendant of n matching name filter 41. Without one the method returns
        // having written nothing at all.
        DescendantIterator collIt5 = new DescendantIterator();
        collIt5.Create(n, m.GetNameFilter(41), false);
        if (!collIt5.MoveNext()) {
            return;
        }
        xwrTree.WriteStartElementLocalName("br");
        xwrTree.StartElementContentUnchecked();
        xwrTree.WriteStringUnchecked("Faste\u00A0ukedager");
        xwrTree.WriteEndElement();
        // Keeps the runtime so rk receives it after xwrTree has been switched to the fragment
        // writer.
        XmlQueryRuntime parRtfBaseWriter_121 = m;
        XmlQueryNodeSequence seqRtfCurrSet = null;
        XmlQueryNodeSequence seqRtfSortArray = null;
        XmlSortKeyAccumulator sortkeys = new XmlSortKeyAccumulator();
        DescendantIterator collIt9 = new DescendantIterator();
        XPathNavigator nav4 = null, nav7 = null;
        // From here until EndRtfConstruction, every write through xwrTree goes into a new result
        // tree fragment instead of the page output.
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out xwrTree);
        seqRtfSortArray = XmlQueryNodeSequence.CreateOrReuse(seqRtfSortArray);
        sortkeys.Create();
        // Gathers the matching descendants in document order, cloning each into the sequence so it
        // can be sorted afterwards.
        collIt9.Create(n, m.GetNameFilter(41), false);
        while (collIt9.MoveNext()) {
            seqRtfSortArray.AddClone(collIt9.Current);
            XmlCollation cltSortedRtf_121 = m.GetCollation(0);
            nav4 = SyncToNavigator(nav4, collIt9.Current);
            // The sort key is the string value of attribute 19 compared with collation 0. A node
            // without the attribute gets an empty-string key.
            sortkeys.AddStringSortKey(cltSortedRtf_121, nav4.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? nav4.Value : "");
            // Closes the key set for this node so that there is exactly one key per entry in
            // seqRtfSortArray, which SortByKeys relies on.
            sortkeys.FinishSortKeys();
        }
        // Reorders the nodes by their collected keys. Because the keys are strings, values compare
        // as text: "10" sorts before "2".
        seqRtfSortArray.SortByKeys(sortkeys.Keys);
        for (int idx_121 = 0; idx_121 < seqRtfSortArray.Count; idx_121++) {
            nav7 = SyncToNavigator(nav7, seqRtfSortArray[idx_121]);
            // Writes each attribute 19 value back to back with no separator. For example, values
            // "3", "1", "2" produce the single text "123", and nodes lacking the attribute add
            // nothing.
            xwrTree.WriteStringUnchecked(nav7.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? nav7.Value : "");
        }
        // Ends the fragment, restores the outer writer into xwrTree, and wraps the fragment's
        // nodes in a sequence.
        seqRtfCurrSet = XmlQueryNodeSequence.CreateOrReuse(seqRtfCurrSet, m.EndRtfConstruction(out xwrTree));
        // Passes the fragment to rk with the original runtime. Any further output from it goes to
        // the writer restored above.
        rk(parRtfBaseWriter_121, seqRtfCurrSet);
    }
    /// <summary>
    /// Calls rf in both branches with the same arguments except the last, which is 1 when the
    /// condition holds and 0 otherwise.
    /// </summary>
    private static void tf(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start) {
        XmlQueryItemSequence seq = null, seq1 = null, seq2 = null, seq3 = null;
        XmlQueryOutput xwrTree = m.Output;
        XsltLibrary lib = m.XsltFunctions;
        System.Double param1 = (System.Double)1;
        // teller is the only sequence compared against the constant 1 held in seq.
        IList<XPathItem> arg = teller;
        seq = XmlQueryItemSequence.CreateOrReuse(seq, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue((System.Double)1, 2, m));
        // The left test compares teller with 1 through the library's equality operator, using
        // operator code param1. The right test compares fasteUkedager with 0 through the
        // relational operator, using code 4, and also requires that the string value of ukedag
        // does not appear as a substring of fasteUkedager's string value. Either test alone is
        // enough to choose the first call.
        if (lib.EqualityOperator(param1, arg, seq) || (lib.RelationalOperator((System.Double)4, fasteUkedager, seq1 = XmlQueryItemSequence.CreateOrReuse(seq1, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue((System.Double)0, 2, m))) && !XsltFunctions.Contains(XsltConvert.ToString(fasteUkedager), ukedag.Value)))
            rf(m, n, ukedag, (System.Double)1, seq2 = XmlQueryItemSequence.CreateOrReuse(seq2, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue((System.Double)0, 2, m)), (System.Double)1);
        else
            rf(m, n, ukedag, (System.Double)1, seq3 = XmlQueryItemSequence.CreateOrReuse(seq3, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue((System.Double)0, 2, m)), (System.Double)0);
    }
    /// <summary>
    /// Writes nothing unless at least one of the two values exists. Otherwise it writes a header
    /// row and a value row with one 25%-wide cell per value that is present.
    /// </summary>
    private static void tg(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput xwrTree = m.Output;

        bool hasCardId = false;
        string cardId = "";
        ElementContentIterator collIt = new ElementContentIterator();
        ElementContentIterator collIt1 = new ElementContentIterator();
        // Looks for the first atom-89 child under any atom-68 child of n, both in namespace atom
        // 80. Only the first element found is used.
        collIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(80));
        while (!hasCardId && collIt.MoveNext()) {
            collIt1.Create(collIt.Current, m.GetAtomizedName(89), m.GetAtomizedName(80));
            if (collIt1.MoveNext()) {
                cardId = collIt1.Current.Value;
                hasCardId = true;
            }
        }

        // Same search for atom 90. It is done separately, so the two values may come from
        // different atom-68 elements.
        bool hasId = false;
        string id = "";
        ElementContentIterator collIt2 = new ElementContentIterator();
        ElementContentIterator collIt3 = new ElementContentIterator();
        collIt2.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(80));
        while (!hasId && collIt2.MoveNext()) {
            collIt3.Create(collIt2.Current, m.GetAtomizedName(90), m.GetAtomizedName(80));
            if (collIt3.MoveNext()) {
                id = collIt3.Current.Value;
                hasId = true;
            }
        }

        // The two rows are written only together, which keeps each header cell lined up with its
        // value cell in the same column order.
        if (hasCardId || hasId) {
            xwrTree.WriteStartElementLocalName("tr");
            // The header cell labels are fixed text and do not come from the input.
            if (hasCardId) {
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStartElementUnchecked("th");
                xwrTree.WriteStartAttributeUnchecked("width");
                xwrTree.WriteStringUnchecked("25%");
                xwrTree.WriteEndAttributeUnchecked();
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked("EEACardId");
                xwrTree.WriteEndElementUnchecked("th");
            }
            // When only this value exists, it becomes the row's single header cell.
            if (hasId) {
                xwrTree.WriteStartElementLocalName("th");
                xwrTree.WriteStartAttributeUnchecked("width");
                xwrTree.WriteStringUnchecked("25%");
                xwrTree.WriteEndAttributeUnchecked();
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked("EEAId");
                xwrTree.WriteEndElement();
            }
            xwrTree.WriteEndElement();
            // Second row: the values themselves, in the same order as the header cells above.
            xwrTree.WriteStartElementLocalName("tr");
            if (hasCardId) {
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStartElementUnchecked("td");
                xwrTree.WriteStartAttributeUnchecked("width");
                xwrTree.WriteStringUnchecked("25%");
                xwrTree.WriteEndAttributeUnchecked();
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked(cardId);
                xwrTree.WriteEndElementUnchecked("td");
            }
            if (hasId) {
                xwrTree.WriteStartElementLocalName("td");
                xwrTree.WriteStartAttributeUnchecked("width");
                xwrTree.WriteStringUnchecked("25%");
                xwrTree.WriteEndAttributeUnchecked();
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked(id);
                xwrTree.WriteEndElement();
            }
            xwrTree.WriteEndElement();
        }
    }
    /// <summary>
    /// Writes a table whose first row holds headers and whose second row holds values read from the
    /// children of n. ti is then called while the tbody is still open, and the method ends with an
    /// empty p after the table.
    /// </summary>
    private static void th(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput xwrTree = m.Output;
        xwrTree.WriteStartElementLocalName("table");
        // The tbody stays open past the second row so that whatever ti writes lands inside the
        // same table body.
        xwrTree.WriteStartElementLocalName("tbody");
        xwrTree.StartElementContentUnchecked();
        xwrTree.WriteStartElementUnchecked("tr");
        xwrTree.StartElementContentUnchecked();
        xwrTree.WriteStartElementUnchecked("th");
        xwrTree.WriteStartAttributeUnchecked("width");
        xwrTree.WriteStringUnchecked("25%");
        xwrTree.WriteEndAttributeUnchecked();
        xwrTree.StartElementContentUnchecked();
        xwrTree.WriteStringUnchecked("Utleverernavn");
        xwrTree.WriteEndElementUnchecked("th");
        xwrTree.WriteStartElementUnchecked("th");
        xwrTree.WriteStartAttributeUnchecked("width");
        xwrTree.WriteStringUnchecked("25%");
        xwrTree.WriteEndAttributeUnchecked();
        xwrTree.StartElementContentUnchecked();
        xwrTree.WriteStringUnchecked("Kontaktperson");
        xwrTree.WriteEndElementUnchecked("th");
        // The address column, both its header and its cell, appears only when n has at least one
        // atom-91 child.
        ElementContentIterator collIt = new ElementContentIterator();
        collIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
        bool hasAddress = collIt.MoveNext();
        if (hasAddress) {
            xwrTree.WriteStartElementUnchecked("th");
            xwrTree.WriteStartAttributeUnchecked("width");
            xwrTree.WriteStringUnchecked("25%");
            xwrTree.WriteEndAttributeUnchecked();
            xwrTree.StartElementContentUnchecked();
            xwrTree.WriteStringUnchecked("Adresse");
            xwrTree.WriteEndElementUnchecked("th");
        }
        xwrTree.WriteEndElementUnchecked("tr");
        xwrTree.WriteStartElementUnchecked("tr");
        xwrTree.StartElementContentUnchecked();
        xwrTree.WriteStartElementUnchecked("td");
        xwrTree.WriteStartAttributeUnchecked("width");
        xwrTree.WriteStringUnchecked("25%");
        xwrTree.WriteEndAttributeUnchecked();
        xwrTree.StartElementContentUnchecked();
        // Missing elements give an empty cell rather than dropping the cell, so the first two
        // columns are always present.
        ElementContentIterator collIt1 = new ElementContentIterator();
        collIt1.Create(n, m.GetAtomizedName(92), m.GetAtomizedName(80));
        xwrTree.WriteStringUnchecked(collIt1.MoveNext() ? collIt1.Current.Value : "");
        xwrTree.WriteEndElementUnchecked("td");
        xwrTree.WriteStartElementUnchecked("td");
        xwrTree.WriteStartAttributeUnchecked("width");
        xwrTree.WriteStringUnchecked("25%");
        xwrTree.WriteEndAttributeUnchecked();
        xwrTree.StartElementContentUnchecked();
        ElementContentIterator collIt2 = new ElementContentIterator();
        collIt2.Create(n, m.GetAtomizedName(93), m.GetAtomizedName(80));
        xwrTree.WriteStringUnchecked(collIt2.MoveNext() ? collIt2.Current.Value : "");
        xwrTree.WriteEndElementUnchecked("td");
        // The address cell spans three rows and aligns to the top, so rows that ti adds below sit
        // beside it.
        if (hasAddress) {
            xwrTree.WriteStartElementLocalName("td");
            xwrTree.WriteStartAttributeUnchecked("width");
            xwrTree.WriteStringUnchecked("25%");
            xwrTree.WriteEndAttributeUnchecked();
            xwrTree.WriteStartAttributeUnchecked("rowspan");
            xwrTree.WriteStringUnchecked("3");
            xwrTree.WriteEndAttributeUnchecked();
            xwrTree.WriteStartAttributeUnchecked("valign");
            xwrTree.WriteStringUnchecked("top");
            xwrTree.WriteEndAttributeUnchecked();

            // Each address part is looked up separately under every atom-91 child, using namespace
            // atom 29 for the parts. The first element found wins, and a part with no match writes
            // no div.
            bool hasStreet = false;
            string street = "";
            ElementContentIterator collIt4 = new ElementContentIterator();
            ElementContentIterator collIt5 = new ElementContentIterator();
            collIt4.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            while (!hasStreet && collIt4.MoveNext()) {
                collIt5.Create(collIt4.Current, m.GetAtomizedName(94), m.GetAtomizedName(29));
                if (collIt5.MoveNext()) {
                    street = collIt5.Current.Value;
                    hasStreet = true;
                }
            }
            if (hasStreet) {
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStartElementUnchecked("div");
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked(street);
                xwrTree.WriteEndElementUnchecked("div");
            }

            // Postal code and city share one line. If only one exists, the other side of the
            // non-breaking space is empty.
            bool hasPostalCode = false;
            string postalCode = "";
            ElementContentIterator collIt8 = new ElementContentIterator();
            ElementContentIterator collIt9 = new ElementContentIterator();
            collIt8.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            while (!hasPostalCode && collIt8.MoveNext()) {
                collIt9.Create(collIt8.Current, m.GetAtomizedName(95), m.GetAtomizedName(29));
                if (collIt9.MoveNext()) {
                    postalCode = collIt9.Current.Value;
                    hasPostalCode = true;
                }
            }
            bool hasCity = false;
            string city = "";
            ElementContentIterator collIt10 = new ElementContentIterator();
            ElementContentIterator collIt11 = new ElementContentIterator();
            collIt10.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            while (!hasCity && collIt10.MoveNext()) {
                collIt11.Create(collIt10.Current, m.GetAtomizedName(96), m.GetAtomizedName(29));
                if (collIt11.MoveNext()) {
                    city = collIt11.Current.Value;
                    hasCity = true;
                }
            }
            // Example: a postal code "1234" with no city gives a div containing "1234" followed by
            // a trailing non-breaking space.
            if (hasPostalCode || hasCity) {
                xwrTree.WriteStartElementLocalName("div");
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked(postalCode);
                xwrTree.WriteStringUnchecked("\u00A0");
                xwrTree.WriteStringUnchecked(city);
                xwrTree.WriteEndElement();
            }

            // The post box is written with a fixed "Postboks:" label in front of the value.
            bool hasPostBox = false;
            string postBox = "";
            ElementContentIterator collIt16 = new ElementContentIterator();
            ElementContentIterator collIt17 = new ElementContentIterator();
            collIt16.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            while (!hasPostBox && collIt16.MoveNext()) {
                collIt17.Create(collIt16.Current, m.GetAtomizedName(97), m.GetAtomizedName(29));
                if (collIt17.MoveNext()) {
                    postBox = collIt17.Current.Value;
                    hasPostBox = true;
                }
            }
            if (hasPostBox) {
                xwrTree.WriteStartElementLocalName("div");
                xwrTree.StartElementContentUnchecked();
                xwrTree.WriteStringUnchecked("Postboks:\u00A0");
                xwrTree.WriteStringUnchecked(postBox);
                xwrTree.WriteEndElement();
            }

            // This presence check only looks for the atom-98 element. The text written below comes
            // from its attribute 21.
            bool hasCounty = false;
            ElementContentIterator collIt20 = new ElementContentIterator();
            ElementContentIterator collIt21 = new ElementContentIterator();
            collIt20.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            while (!hasCounty && collIt20.MoveNext()) {
                collIt21.Create(collIt20.Current, m.GetAtomizedName(98), m.GetAtomizedName(29));
                hasCounty = collIt21.MoveNext();
            }
            // If atom-98 exists but none carries attribute 21, an empty div is still written.
            if (hasCounty) {
                xwrTree.WriteStartElementLocalName("div");
                xwrTree.StartElementContentUnchecked();
                string county = "";
                bool foundCounty = false;
                ElementContentIterator collIt22 = new ElementContentIterator();
                ElementContentIterator collIt23 = new ElementContentIterator();
                XPathNavigator nav = null;
                collIt22.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
                while (!foundCounty && collIt22.MoveNext()) {
                    collIt23.Create(collIt22.Current, m.GetAtomizedName(98), m.GetAtomizedName(29));
                    while (!foundCounty && collIt23.MoveNext()) {
                        nav = SyncToNavigator(nav, collIt23.Current);
                        if (nav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            county = nav.Value;
                            foundCounty = true;
                        }
                    }
                }
                xwrTree.WriteStringUnchecked(county);
                xwrTree.WriteEndElement();
            }

            // Same pattern as the atom-98 block: the element's presence decides the div, and
            // attribute 21 provides its text.
            bool hasCountry = false;
            ElementContentIterator collIt24 = new ElementContentIterator();
            ElementContentIterator collIt25 = new ElementContentIterator();
            collIt24.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            while (!hasCountry && collIt24.MoveNext()) {
                collIt25.Create(collIt24.Current, m.GetAtomizedName(99), m.GetAtomizedName(29));
                hasCountry = collIt25.MoveNext();
            }
            if (hasCountry) {
                xwrTree.WriteStartElementLocalName("div");
                xwrTree.StartElementContentUnchecked();
                string country = "";
                bool foundCountry = false;
                ElementContentIterator collIt26 = new ElementContentIterator();
                ElementContentIterator collIt27 = new ElementContentIterator();
                XPathNavigator nav2 = null;
                collIt26.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
                while (!foundCountry && collIt26.MoveNext()) {
                    collIt27.Create(collIt26.Current, m.GetAtomizedName(99), m.GetAtomizedName(29));
                    while (!foundCountry && collIt27.MoveNext()) {
                        nav2 = SyncToNavigator(nav2, collIt27.Current);
                        if (nav2.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            country = nav2.Value;
                            foundCountry = true;
                        }
                    }
                }
                xwrTree.WriteStringUnchecked(country);
                xwrTree.WriteEndElement();
            }
            // Closes the address cell opened with rowspan 3.
            xwrTree.WriteEndElement();
        }
        // Ends the value row before ti runs, so ti begins writing at the level of the tbody.
        xwrTree.WriteEndElementUnchecked("tr");
        // Receives the same runtime and node, and writes through m.Output inside the still-open
        // tbody.
        ti(m, n);
        // These two calls close the tbody and then the table, in reverse order of opening.
        xwrTree.WriteEndElement();
        xwrTree.WriteEndElement();
        // Writes an empty paragraph directly after the table.
        xwrTree.WriteStartElementLocalName("p");
        xwrTree.WriteEndElement();
    }
}

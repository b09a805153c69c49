/*
 * Writes three blocks of HTML table rows for the context node passed in, one block per method. The
 * methods are chained: ahe always calls ahf, and ahf always calls ahg, whether or not the calling
 * method's own block was written. Each block is a header row of th cells followed by a matching
 * row of td cells, with every cell at width 25%. A block appears only when at least one of its
 * four source conditions holds. The conditions test either named child elements of the context
 * node or named descendants anywhere in its document, using names and filters fetched from the
 * runtime by index. All output goes to the runtime's shared XmlQueryOutput, so ahe must be called
 * where that writer can accept a tr element.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl.Runtime;
using System.Xml.Xsl;
using System.Xml.XPath;


public static partial class m82htmlv25 {

    /// <summary>
    /// Emits the first block: two columns driven by child elements with names 140 and 141, plus one
    /// code column shown when descendants matching filter 93 or 94 exist anywhere in the document.
    /// Each header cell's condition is repeated exactly for its data cell, which keeps th and td
    /// columns aligned; changing one test means changing its twin too. The method ends by handing
    /// off to ahf unconditionally.
    /// </summary>
    private static void ahe(XmlQueryRuntime m, XPathNavigator n) {
        // Each iterator is a struct left at its default value and only usable after Create; a
        // separate instance per test keeps each check's position independent of the others.
        ElementContentIterator rowFirstCheck = default(ElementContentIterator);
        ElementContentIterator rowSecondCheck = default(ElementContentIterator);
        // The paired navigator is the starting point for the descendant search; it is filled by
        // SyncToNavigator before each use.
        DescendantIterator rowThirdCheck = default(DescendantIterator); XPathNavigator rowThirdRoot = default(XPathNavigator);
        DescendantIterator rowFourthCheck = default(DescendantIterator); XPathNavigator rowFourthRoot = default(XPathNavigator);
        ElementContentIterator headerFirstCheck = default(ElementContentIterator);
        ElementContentIterator headerSecondCheck = default(ElementContentIterator);
        DescendantIterator headerThirdCheck = default(DescendantIterator); XPathNavigator headerThirdRoot = default(XPathNavigator);
        DescendantIterator headerFourthCheck = default(DescendantIterator); XPathNavigator headerFourthRoot = default(XPathNavigator);
        DescendantIterator labelFirstCheck = default(DescendantIterator); XPathNavigator labelFirstRoot = default(XPathNavigator);
        DescendantIterator labelSecondCheck = default(DescendantIterator); XPathNavigator labelSecondRoot = default(XPathNavigator);
        DescendantIterator labelThirdCheck = default(DescendantIterator); XPathNavigator labelThirdRoot = default(XPathNavigator);
        DescendantIterator labelFourthCheck = default(DescendantIterator); XPathNavigator labelFourthRoot = default(XPathNavigator);
        ElementContentIterator cellFirstCheck = default(ElementContentIterator);
        XmlQueryNodeSequence cellFirstNodes = default(XmlQueryNodeSequence);
        ElementContentIterator cellFirstIterator = default(ElementContentIterator);
        ElementContentIterator cellSecondCheck = default(ElementContentIterator);
        XmlQueryNodeSequence cellSecondNodes = default(XmlQueryNodeSequence);
        ElementContentIterator cellSecondIterator = default(ElementContentIterator);
        DescendantIterator cellThirdCheck = default(DescendantIterator); XPathNavigator cellThirdRoot = default(XPathNavigator);
        DescendantIterator cellFourthCheck = default(DescendantIterator); XPathNavigator cellFourthRoot = default(XPathNavigator);
        // Cached once; every element, attribute and string below goes to this same output in the
        // order written.
        XmlQueryOutput output = m.Output;

        // First row condition: does the context node have at least one child element named 140 in
        // namespace 15? One successful MoveNext is enough; the iterator is not advanced further.
        rowFirstCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
        bool hasRow = rowFirstCheck.MoveNext();
        // Each later condition runs only while hasRow is still false, so a hit on a cheap child
        // check skips the whole-document descendant scans below.
        if (!hasRow) {
            rowSecondCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
            hasRow = rowSecondCheck.MoveNext();
        }
        if (!hasRow) {
            // The navigator is moved to the document root, so the descendant search covers the
            // whole document rather than only the context subtree; the false argument to Create
            // leaves the root itself out of the search.
            rowThirdRoot = SyncToNavigator(rowThirdRoot, n);
            rowThirdRoot.MoveToRoot();
            rowThirdCheck.Create(rowThirdRoot, m.GetNameFilter(93), false);
            hasRow = rowThirdCheck.MoveNext();
        }
        if (!hasRow) {
            rowFourthRoot = SyncToNavigator(rowFourthRoot, n);
            rowFourthRoot.MoveToRoot();
            rowFourthCheck.Create(rowFourthRoot, m.GetNameFilter(94), false);
            hasRow = rowFourthCheck.MoveNext();
        }

        // Example: if the only match is a filter-94 descendant, hasRow first becomes true at the
        // fourth test. The header row then gets just the code column, and the data row gets just
        // its td.
        if (hasRow) {
            output.WriteStartElementLocalName("tr");
            headerFirstCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
            // The first th follows directly on the tr start tag, so the writer state is known. The
            // unchecked calls are used here, with StartElementContentUnchecked ending the tr's
            // attribute phase before the child element opens.
            if (headerFirstCheck.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Forskrivningsdato");
                output.WriteEndElementUnchecked("th");
            }
            // This th may or may not follow another cell, so it goes through the checked
            // WriteStartElementLocalName, which works out the writer state itself.
            headerSecondCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
            if (headerSecondCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Utløper");
                output.WriteEndElement();
            }
            // The code column appears when filter 93 or filter 94 matches a descendant anywhere in
            // the document; the second scan runs only when the first finds nothing.
            headerThirdRoot = SyncToNavigator(headerThirdRoot, n);
            headerThirdRoot.MoveToRoot();
            headerThirdCheck.Create(headerThirdRoot, m.GetNameFilter(93), false);
            bool hasCodeHeader = headerThirdCheck.MoveNext();
            if (!hasCodeHeader) {
                headerFourthRoot = SyncToNavigator(headerFourthRoot, n);
                headerFourthRoot.MoveToRoot();
                headerFourthCheck.Create(headerFourthRoot, m.GetNameFilter(94), false);
                hasCodeHeader = headerFourthCheck.MoveNext();
            }
            if (hasCodeHeader) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The label depends on which filters match. Only 93 gives Refusjonskode, only 94
                // gives Ref.hjemmel, and both give the combined text. A null label means the first
                // test below has not settled it.
                string label = null;
                labelFirstRoot = SyncToNavigator(labelFirstRoot, n);
                labelFirstRoot.MoveToRoot();
                labelFirstCheck.Create(labelFirstRoot, m.GetNameFilter(93), false);
                // A filter-93 match with no filter-94 match is the only case that sets the label
                // in this first test.
                if (labelFirstCheck.MoveNext()) {
                    labelSecondRoot = SyncToNavigator(labelSecondRoot, n);
                    labelSecondRoot.MoveToRoot();
                    labelSecondCheck.Create(labelSecondRoot, m.GetNameFilter(94), false);
                    if (!labelSecondCheck.MoveNext()) {
                        label = "Refusjonskode";
                    }
                }
                // Reached when 93 is absent or both filters match. If 93 matches here, both are
                // present, hence the combined label.
                if (label == null) {
                    labelThirdRoot = SyncToNavigator(labelThirdRoot, n);
                    labelThirdRoot.MoveToRoot();
                    labelThirdCheck.Create(labelThirdRoot, m.GetNameFilter(93), false);
                    if (labelThirdCheck.MoveNext()) {
                        label = "Refusjonskode og ref.hjemmel";
                    }
                    else {
                        // Here 93 has no match, so the label follows from whether 94 matches.
                        labelFourthRoot = SyncToNavigator(labelFourthRoot, n);
                        labelFourthRoot.MoveToRoot();
                        labelFourthCheck.Create(labelFourthRoot, m.GetNameFilter(94), false);
                        label = labelFourthCheck.MoveNext() ? "Ref.hjemmel" : "Refusjonskode og ref.hjemmel";
                    }
                }
                output.WriteStringUnchecked(label);
                output.WriteEndElement();
            }
            // Closes the header tr; the data row below repeats the same three conditions in the
            // same order.
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            // Same test as the first header cell, so this td sits under that th.
            cellFirstCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
            if (cellFirstCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // All child elements named 140 are cloned into one node sequence in document order
                // and passed together to wu. For example, a context with two such children yields
                // a sequence of two.
                cellFirstNodes = XmlQueryNodeSequence.CreateOrReuse(cellFirstNodes);
                cellFirstIterator.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
                while (cellFirstIterator.MoveNext()) {
                    cellFirstNodes.AddClone(cellFirstIterator.Current);
                }
                wu(m, cellFirstNodes);
                output.WriteEndElement();
            }
            cellSecondCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
            if (cellSecondCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Same gathering for name 141; the sequence is created fresh because the variable
                // starts null.
                cellSecondNodes = XmlQueryNodeSequence.CreateOrReuse(cellSecondNodes);
                cellSecondIterator.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
                while (cellSecondIterator.MoveNext()) {
                    cellSecondNodes.AddClone(cellSecondIterator.Current);
                }
                wu(m, cellSecondNodes);
                output.WriteEndElement();
            }
            // Same either-filter test as the code header, so this td appears exactly when that th
            // did.
            cellThirdRoot = SyncToNavigator(cellThirdRoot, n);
            cellThirdRoot.MoveToRoot();
            cellThirdCheck.Create(cellThirdRoot, m.GetNameFilter(93), false);
            bool hasCodeCell = cellThirdCheck.MoveNext();
            if (!hasCodeCell) {
                cellFourthRoot = SyncToNavigator(cellFourthRoot, n);
                cellFourthRoot.MoveToRoot();
                cellFourthCheck.Create(cellFourthRoot, m.GetNameFilter(94), false);
                hasCodeCell = cellFourthCheck.MoveNext();
            }
            if (hasCodeCell) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // ahh receives the context navigator itself, not the matched descendants.
                ahh(m, n);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // Called whether or not this block wrote anything, so the next block's rows come directly
        // after these or appear on their own.
        ahf(m, n);
    }

    /// <summary>
    /// Emits the second block. One column is driven by descendants matching filter 95 anywhere in
    /// the document, and three columns by child elements 145, 146 and 147 of the context node. Two
    /// of the child columns render their text as Ja or Nei, the last copies its text through, and
    /// the method ends by calling ahg.
    /// </summary>
    private static void ahf(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator rowFirstCheck = default(DescendantIterator); XPathNavigator rowFirstRoot = default(XPathNavigator);
        ElementContentIterator rowSecondCheck = default(ElementContentIterator);
        ElementContentIterator rowThirdCheck = default(ElementContentIterator);
        ElementContentIterator rowFourthCheck = default(ElementContentIterator);
        DescendantIterator headerFirstCheck = default(DescendantIterator); XPathNavigator headerFirstRoot = default(XPathNavigator);
        ElementContentIterator headerSecondCheck = default(ElementContentIterator);
        ElementContentIterator headerThirdCheck = default(ElementContentIterator);
        ElementContentIterator headerFourthCheck = default(ElementContentIterator);
        DescendantIterator cellFirstCheck = default(DescendantIterator); XPathNavigator cellFirstRoot = default(XPathNavigator);
        // attributeNavigator and valueNavigator are re-synced to each matched descendant in turn
        // so the attribute can be probed without moving the descendant iterators.
        DescendantIterator attributeSearch = default(DescendantIterator); XPathNavigator attributeSearchRoot = default(XPathNavigator); XPathNavigator attributeNavigator = default(XPathNavigator);
        DescendantIterator fallbackSearch = default(DescendantIterator); XPathNavigator fallbackSearchRoot = default(XPathNavigator);
        DescendantIterator valueSearch = default(DescendantIterator); XPathNavigator valueSearchRoot = default(XPathNavigator); XPathNavigator valueNavigator = default(XPathNavigator);
        ElementContentIterator cellSecondCheck = default(ElementContentIterator);
        ElementContentIterator cellSecondYes = default(ElementContentIterator);
        ElementContentIterator cellSecondNo = default(ElementContentIterator);
        ElementContentIterator cellThirdCheck = default(ElementContentIterator);
        ElementContentIterator cellThirdYes = default(ElementContentIterator);
        ElementContentIterator cellThirdNo = default(ElementContentIterator);
        ElementContentIterator cellFourthCheck = default(ElementContentIterator);
        ElementContentIterator cellFourthValue = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;

        // Unlike ahe, the whole-document scan comes first here, so it runs on every call.
        rowFirstRoot = SyncToNavigator(rowFirstRoot, n);
        rowFirstRoot.MoveToRoot();
        rowFirstCheck.Create(rowFirstRoot, m.GetNameFilter(95), false);
        bool hasRow = rowFirstCheck.MoveNext();
        if (!hasRow) {
            rowSecondCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
            hasRow = rowSecondCheck.MoveNext();
        }
        if (!hasRow) {
            rowThirdCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
            hasRow = rowThirdCheck.MoveNext();
        }
        if (!hasRow) {
            rowFourthCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
            hasRow = rowFourthCheck.MoveNext();
        }

        if (hasRow) {
            output.WriteStartElementLocalName("tr");
            headerFirstRoot = SyncToNavigator(headerFirstRoot, n);
            headerFirstRoot.MoveToRoot();
            headerFirstCheck.Create(headerFirstRoot, m.GetNameFilter(95), false);
            // As in ahe, the first th uses the unchecked calls because it sits right after the tr
            // start tag.
            if (headerFirstCheck.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bytteres. rekvirent");
                output.WriteEndElementUnchecked("th");
            }
            headerSecondCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
            if (headerSecondCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Vergeinnsynsres.");
                output.WriteEndElement();
            }
            headerThirdCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
            if (headerThirdCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Rekv. i legens navn");
                output.WriteEndElement();
            }
            headerFourthCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
            if (headerFourthCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ref.nr.");
                output.WriteEndElement();
            }
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            cellFirstRoot = SyncToNavigator(cellFirstRoot, n);
            cellFirstRoot.MoveToRoot();
            cellFirstCheck.Create(cellFirstRoot, m.GetNameFilter(95), false);
            // This cell's content comes from the first filter-95 descendant that has attribute 36
            // in namespace 1. If none has it, every filter-95 descendant is passed to zt instead.
            if (cellFirstCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                attributeSearchRoot = SyncToNavigator(attributeSearchRoot, n);
                attributeSearchRoot.MoveToRoot();
                attributeSearch.Create(attributeSearchRoot, m.GetNameFilter(95), false);
                bool hasAttribute = false;
                // Stops at the first descendant carrying the attribute. MoveToAttribute moves
                // attributeNavigator onto the attribute only when it exists and leaves it on the
                // element otherwise.
                while (attributeSearch.MoveNext()) {
                    attributeNavigator = SyncToNavigator(attributeNavigator, attributeSearch.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasAttribute = true;
                        break;
                    }
                }
                if (hasAttribute) {
                    output.StartElementContentUnchecked();
                    // The search is repeated from the root to read the value, and it stops at the
                    // same first descendant the loop above found. Example: descendants A without
                    // the attribute and B with value x write x.
                    valueSearchRoot = SyncToNavigator(valueSearchRoot, n);
                    valueSearchRoot.MoveToRoot();
                    valueSearch.Create(valueSearchRoot, m.GetNameFilter(95), false);
                    // The empty start value is always overwritten, because this branch runs only
                    // after the identical search found the attribute.
                    string value = "";
                    while (valueSearch.MoveNext()) {
                        valueNavigator = SyncToNavigator(valueNavigator, valueSearch.Current);
                        if (valueNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            value = valueNavigator.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(value);
                }
                else {
                    // No descendant has the attribute, so zt is called once per matching
                    // descendant, in document order, all inside the same td.
                    fallbackSearchRoot = SyncToNavigator(fallbackSearchRoot, n);
                    fallbackSearchRoot.MoveToRoot();
                    fallbackSearch.Create(fallbackSearchRoot, m.GetNameFilter(95), false);
                    while (fallbackSearch.MoveNext()) {
                        zt(m, fallbackSearch.Current);
                    }
                }
                output.WriteEndElement();
            }
            // Ja/Nei cell: Ja if any child named 145 has the exact string value "true", otherwise
            // Nei if any has exactly "false", otherwise the td has no text. The comparison is
            // ordinal and case-sensitive, so "True" or a value with surrounding whitespace gives
            // an empty cell.
            cellSecondCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
            if (cellSecondCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Example: children with values "false" and then "true" give Ja, because the scan
                // for "true" runs over all children before "false" is considered.
                bool isYes = false;
                cellSecondYes.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
                while (cellSecondYes.MoveNext()) {
                    if (string.Equals(cellSecondYes.Current.Value, "true")) {
                        isYes = true;
                        break;
                    }
                }
                if (isYes) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isNo = false;
                    cellSecondNo.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
                    while (cellSecondNo.MoveNext()) {
                        if (string.Equals(cellSecondNo.Current.Value, "false")) {
                            isNo = true;
                            break;
                        }
                    }
                    if (isNo) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // Same three-way rule for children named 146.
            cellThirdCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
            if (cellThirdCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                bool isYes = false;
                cellThirdYes.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
                while (cellThirdYes.MoveNext()) {
                    if (string.Equals(cellThirdYes.Current.Value, "true")) {
                        isYes = true;
                        break;
                    }
                }
                if (isYes) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isNo = false;
                    cellThirdNo.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
                    while (cellThirdNo.MoveNext()) {
                        if (string.Equals(cellThirdNo.Current.Value, "false")) {
                            isNo = true;
                            break;
                        }
                    }
                    if (isNo) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // Writes the string value of the first child named 147 only; any further children with
            // that name are ignored.
            cellFourthCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
            if (cellFourthCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                cellFourthValue.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
                output.WriteStringUnchecked(cellFourthValue.MoveNext() ? cellFourthValue.Current.Value : "");
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // Always hands off to ahg, the last block in the chain.
        ahg(m, n);
    }

    /// <summary>
    /// Emits the third block: four columns, each driven by a child element named 148 to 151 of the
    /// context node and rendered with the same Ja/Nei rule as in ahf. Unlike the other two blocks,
    /// it returns early when none of the four children exist, and it calls nothing further.
    /// </summary>
    private static void ahg(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator rowFirstCheck = default(ElementContentIterator);
        ElementContentIterator rowSecondCheck = default(ElementContentIterator);
        ElementContentIterator rowThirdCheck = default(ElementContentIterator);
        ElementContentIterator rowFourthCheck = default(ElementContentIterator);
        ElementContentIterator headerFirstCheck = default(ElementContentIterator);
        ElementContentIterator headerSecondCheck = default(ElementContentIterator);
        ElementContentIterator headerThirdCheck = default(ElementContentIterator);
        ElementContentIterator headerFourthCheck = default(ElementContentIterator);
        ElementContentIterator cellFirstCheck = default(ElementContentIterator);
        ElementContentIterator cellFirstYes = default(ElementContentIterator);
        ElementContentIterator cellFirstNo = default(ElementContentIterator);
        ElementContentIterator cellSecondCheck = default(ElementContentIterator);
        ElementContentIterator cellSecondYes = default(ElementContentIterator);
        ElementContentIterator cellSecondNo = default(ElementContentIterator);
        ElementContentIterator cellThirdCheck = default(ElementContentIterator);
        ElementContentIterator cellThirdYes = default(ElementContentIterator);
        ElementContentIterator cellThirdNo = default(ElementContentIterator);
        ElementContentIterator cellFourthCheck = default(ElementContentIterator);
        ElementContentIterator cellFourthYes = default(ElementContentIterator);
        ElementContentIterator cellFourthNo = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;

        rowFirstCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
        bool hasRow = rowFirstCheck.MoveNext();
        if (!hasRow) {
            rowSecondCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
            hasRow = rowSecondCheck.MoveNext();
        }
        if (!hasRow) {
            rowThirdCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
            hasRow = rowThirdCheck.MoveNext();
        }
        if (!hasRow) {
            rowFourthCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
            hasRow = rowFourthCheck.MoveNext();
        }
        // The early exit keeps an empty pair of tr elements out of the output when none of the
        // four children exist.
        if (!hasRow) {
            return;
        }

        output.WriteStartElementLocalName("tr");
        headerFirstCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
        // The first th uses the unchecked calls for the same reason as in ahe, since it directly
        // follows the tr start tag.
        if (headerFirstCheck.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Til egen praksis");
            output.WriteEndElementUnchecked("th");
        }
        headerSecondCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
        if (headerSecondCheck.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Frikort");
            output.WriteEndElement();
        }
        headerThirdCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
        if (headerThirdCheck.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Verneplikt");
            output.WriteEndElement();
        }
        headerFourthCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
        if (headerFourthCheck.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Søkt Individrefusjon");
            output.WriteEndElement();
        }
        output.WriteEndElement();

        output.WriteStartElementLocalName("tr");
        // Each data cell repeats its header's child test. A missing child drops both the th and
        // the td, so the remaining columns shift left together and stay aligned.
        cellFirstCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
        if (cellFirstCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Ja/Nei rule: any child value exactly "true" wins; failing that, any value exactly
            // "false" gives Nei. Anything else, such as "1" or an empty element, leaves the td
            // with only its width attribute.
            bool isYes = false;
            cellFirstYes.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
            while (cellFirstYes.MoveNext()) {
                if (string.Equals(cellFirstYes.Current.Value, "true")) {
                    isYes = true;
                    break;
                }
            }
            if (isYes) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                bool isNo = false;
                cellFirstNo.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
                while (cellFirstNo.MoveNext()) {
                    if (string.Equals(cellFirstNo.Current.Value, "false")) {
                        isNo = true;
                        break;
                    }
                }
                if (isNo) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Same rule for children named 149.
        cellSecondCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
        if (cellSecondCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            bool isYes = false;
            cellSecondYes.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
            while (cellSecondYes.MoveNext()) {
                if (string.Equals(cellSecondYes.Current.Value, "true")) {
                    isYes = true;
                    break;
                }
            }
            if (isYes) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                bool isNo = false;
                cellSecondNo.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
                while (cellSecondNo.MoveNext()) {
                    if (string.Equals(cellSecondNo.Current.Value, "false")) {
                        isNo = true;
                        break;
                    }
                }
                if (isNo) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Same rule for children named 150.
        cellThirdCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
        if (cellThirdCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            bool isYes = false;
            cellThirdYes.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
            while (cellThirdYes.MoveNext()) {
                if (string.Equals(cellThirdYes.Current.Value, "true")) {
                    isYes = true;
                    break;
                }
            }
            if (isYes) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                bool isNo = false;
                cellThirdNo.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
                while (cellThirdNo.MoveNext()) {
                    if (string.Equals(cellThirdNo.Current.Value, "false")) {
                        isNo = true;
                        break;
                    }
                }
                if (isNo) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Same rule for children named 151.
        cellFourthCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
        if (cellFourthCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            bool isYes = false;
            cellFourthYes.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
            while (cellFourthYes.MoveNext()) {
                if (string.Equals(cellFourthYes.Current.Value, "true")) {
                    isYes = true;
                    break;
                }
            }
            if (isYes) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                bool isNo = false;
                cellFourthNo.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
                while (cellFourthNo.MoveNext()) {
                    if (string.Equals(cellFourthNo.Current.Value, "false")) {
                        isNo = true;
                        break;
                    }
                }
                if (isNo) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Closes the data row; this is the end of the chain, so control of the output returns to
        // whoever called ahe.
        output.WriteEndElement();
    }

}

/*
 * Writes HTML table rows for a context node n into the runtime's output writer. aii and aij each
 * write an optional header row of th cells and a matching value row. aii calls ail inside its
 * value row and then always calls aij, which hands its value row to aik; aio writes one row from
 * n's own subtree and calls aip for its last cell. Most presence tests in aii, aij and aik walk
 * descendants from the document root, so they depend on the whole input, while the
 * ElementContentIterator tests look only at n's child elements. Each test and each value read
 * creates a fresh iterator, so the only state the methods share is the writer's currently open
 * element, which callers and callees must balance.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25 {

/// <summary>
/// Writes the first header/value row pair only when at least one of four probes matches, then
/// always continues with aij. The probes are: a descendant anywhere in the document matching name
/// filter 54, a child of n with atomized names 55 and 14, a document-wide descendant matching
/// filter 57, and a child of n with names 132 and 14. The probes short-circuit: once hasRow is
/// true, the later ones are skipped.
/// </summary>
private static void aii(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput a = m.Output;
    // The navigator is moved to the document root before the descendant search, so the test covers
    // the whole document rather than only n's subtree.
    XPathNavigator itemNumberRoot = SyncToNavigator(null, n);
    itemNumberRoot.MoveToRoot();
    DescendantIterator itemNumbers = default(DescendantIterator);
    // Passing false leaves the root itself out of the walk; only MoveNext's result is used, as an
    // existence test.
    itemNumbers.Create(itemNumberRoot, m.GetNameFilter(54), false);
    bool hasRow = itemNumbers.MoveNext();
    if (!hasRow) {
        // Unlike the descendant probes, this one looks only at n's direct element children whose
        // local name and namespace are atomized names 55 and 14.
        ElementContentIterator quantities = default(ElementContentIterator);
        quantities.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
        hasRow = quantities.MoveNext();
    }
    if (!hasRow) {
        XPathNavigator packageInfoRoot = SyncToNavigator(null, n);
        packageInfoRoot.MoveToRoot();
        DescendantIterator packageInfos = default(DescendantIterator);
        packageInfos.Create(packageInfoRoot, m.GetNameFilter(57), false);
        hasRow = packageInfos.MoveNext();
    }
    // The 132/14 child is also what the "Reit" header and aim's cell test for, so that column
    // alone can make the row pair appear.
    if (!hasRow) {
        ElementContentIterator reiterations = default(ElementContentIterator);
        reiterations.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(14));
        hasRow = reiterations.MoveNext();
    }
    // When no probe matched, nothing is written for this pair, but aij below still runs.
    if (hasRow) {
        // The header row has one to three cells: the filter-54 cell, at most one label cell chosen
        // below, and the "Reit" cell. Each probe that sets hasRow guarantees at least one of them.
        a.WriteStartElementLocalName("tr");
        {
            XPathNavigator headerItemRoot = SyncToNavigator(null, n);
            headerItemRoot.MoveToRoot();
            DescendantIterator headerItems = default(DescendantIterator);
            headerItems.Create(headerItemRoot, m.GetNameFilter(54), false);
            // This first cell uses unchecked writes, so StartElementContentUnchecked must close
            // the tr start tag before the th is written. Later cells use the checked
            // WriteStartElementLocalName because whether content has started depends on which
            // earlier cells were written.
            if (headerItems.MoveNext()) {
                a.StartElementContentUnchecked();
                a.WriteStartElementUnchecked("th");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Varenummer");
                a.WriteEndElementUnchecked("th");
            }
            // packageHeaderWritten limits the second header cell to at most one label, chosen from
            // five cases tried in order. A 55/14 child plus filter 57 gives "Antall/Pakningsinfo".
            // A 55/14 child plus filter 58 gives "Antall/PakningsinfoResept". Filter 58 alone
            // gives "PakningsinfoResept", filter 57 alone gives "Pakningsinfo", and the 55/14
            // child alone gives "Antall". With none of them the column is left out.
            bool packageHeaderWritten = false;
            ElementContentIterator quantityHeader = default(ElementContentIterator);
            quantityHeader.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            if (quantityHeader.MoveNext()) {
                XPathNavigator packageRoot = SyncToNavigator(null, n);
                packageRoot.MoveToRoot();
                DescendantIterator packages = default(DescendantIterator);
                packages.Create(packageRoot, m.GetNameFilter(57), false);
                if (packages.MoveNext()) {
                    a.WriteStartElementLocalName("th");
                    a.WriteStartAttributeUnchecked("width");
                    a.WriteStringUnchecked("25%");
                    a.WriteEndAttributeUnchecked();
                    a.StartElementContentUnchecked();
                    a.WriteStringUnchecked("Antall/Pakningsinfo");
                    a.WriteEndElement();
                    packageHeaderWritten = true;
                }
            }
            // Reached when n has no 55/14 child or no filter-57 descendant exists. For example, a
            // 55/14 child with no filter-57 descendant but a filter-58 descendant gives
            // "Antall/PakningsinfoResept".
            if (!packageHeaderWritten) {
                ElementContentIterator quantityPrescriptionHeader = default(ElementContentIterator);
                quantityPrescriptionHeader.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
                if (quantityPrescriptionHeader.MoveNext()) {
                    XPathNavigator prescriptionRoot = SyncToNavigator(null, n);
                    prescriptionRoot.MoveToRoot();
                    DescendantIterator prescriptions = default(DescendantIterator);
                    prescriptions.Create(prescriptionRoot, m.GetNameFilter(58), false);
                    if (prescriptions.MoveNext()) {
                        a.WriteStartElementLocalName("th");
                        a.WriteStartAttributeUnchecked("width");
                        a.WriteStringUnchecked("25%");
                        a.WriteEndAttributeUnchecked();
                        a.StartElementContentUnchecked();
                        a.WriteStringUnchecked("Antall/PakningsinfoResept");
                        a.WriteEndElement();
                        packageHeaderWritten = true;
                    }
                }
            }
            // Only the single-source labels remain. Filter 58 is tested before filter 57, so a
            // document with both filters but no 55/14 child gets "PakningsinfoResept".
            if (!packageHeaderWritten) {
                XPathNavigator prescriptionOnlyRoot = SyncToNavigator(null, n);
                prescriptionOnlyRoot.MoveToRoot();
                DescendantIterator prescriptionsOnly = default(DescendantIterator);
                prescriptionsOnly.Create(prescriptionOnlyRoot, m.GetNameFilter(58), false);
                if (prescriptionsOnly.MoveNext()) {
                    a.WriteStartElementLocalName("th");
                    a.WriteStartAttributeUnchecked("width");
                    a.WriteStringUnchecked("25%");
                    a.WriteEndAttributeUnchecked();
                    a.StartElementContentUnchecked();
                    a.WriteStringUnchecked("PakningsinfoResept");
                    a.WriteEndElement();
                } else {
                    XPathNavigator packageOnlyRoot = SyncToNavigator(null, n);
                    packageOnlyRoot.MoveToRoot();
                    DescendantIterator packagesOnly = default(DescendantIterator);
                    packagesOnly.Create(packageOnlyRoot, m.GetNameFilter(57), false);
                    if (packagesOnly.MoveNext()) {
                        a.WriteStartElementLocalName("th");
                        a.WriteStartAttributeUnchecked("width");
                        a.WriteStringUnchecked("25%");
                        a.WriteEndAttributeUnchecked();
                        a.StartElementContentUnchecked();
                        a.WriteStringUnchecked("Pakningsinfo");
                        a.WriteEndElement();
                    } else {
                        // Reached only when neither filter 58 nor filter 57 matches anywhere in
                        // the document, so "Antall" stands for the 55/14 child alone.
                        ElementContentIterator quantitiesOnly = default(ElementContentIterator);
                        quantitiesOnly.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
                        if (quantitiesOnly.MoveNext()) {
                            a.WriteStartElementLocalName("th");
                            a.WriteStartAttributeUnchecked("width");
                            a.WriteStringUnchecked("25%");
                            a.WriteEndAttributeUnchecked();
                            a.StartElementContentUnchecked();
                            a.WriteStringUnchecked("Antall");
                            a.WriteEndElement();
                        }
                    }
                }
            }
            // The "Reit" column does not depend on the label chosen above; it appears whenever n
            // has a 132/14 child.
            ElementContentIterator reiterationHeader = default(ElementContentIterator);
            reiterationHeader.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(14));
            if (reiterationHeader.MoveNext()) {
                a.WriteStartElementLocalName("th");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Reit");
                a.WriteEndElement();
            }
        }
        // Closes the header row before the value row is opened.
        a.WriteEndElement();
        // The value row writes the filter-54 cell itself; the rest of the row's content comes from
        // ail, which is called while this tr is still open.
        a.WriteStartElementLocalName("tr");
        {
            XPathNavigator itemValueRoot = SyncToNavigator(null, n);
            itemValueRoot.MoveToRoot();
            DescendantIterator itemValues = default(DescendantIterator);
            itemValues.Create(itemValueRoot, m.GetNameFilter(54), false);
            if (itemValues.MoveNext()) {
                a.StartElementContentUnchecked();
                a.WriteStartElementUnchecked("td");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                // The match is searched again from the root so its value can be read. The first
                // filter-54 node in document order supplies the text, and the empty fallback
                // cannot be taken here because the enclosing test found a match with the same
                // search.
                XPathNavigator firstItemRoot = SyncToNavigator(null, n);
                firstItemRoot.MoveToRoot();
                DescendantIterator firstItem = default(DescendantIterator);
                firstItem.Create(firstItemRoot, m.GetNameFilter(54), false);
                a.WriteStringUnchecked(!firstItem.MoveNext() ? "" : firstItem.Current.Value);
                a.WriteEndElementUnchecked("td");
            }
            ail(m, n);
        }
        // Closes the value row after ail returns, so ail must leave the writer inside this tr.
        a.WriteEndElement();
    }
    // Runs whether or not the row pair above was written.
    aij(m, n);
}

/// <summary>
/// Writes a second header/value row pair in the same way as aii, using four document-wide probes on
/// name filters 59 to 62. Each matching filter adds one header cell, in the fixed order
/// "Doseringsveiledning", "Bruksområde", "Bruk", "Kombinasjon". With none of them, nothing is
/// written and aik is not called.
/// </summary>
private static void aij(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput a = m.Output;
    XPathNavigator dosageRoot = SyncToNavigator(null, n);
    dosageRoot.MoveToRoot();
    DescendantIterator dosages = default(DescendantIterator);
    dosages.Create(dosageRoot, m.GetNameFilter(59), false);
    bool hasRow = dosages.MoveNext();
    if (!hasRow) {
        XPathNavigator usageAreaRoot = SyncToNavigator(null, n);
        usageAreaRoot.MoveToRoot();
        DescendantIterator usageAreas = default(DescendantIterator);
        usageAreas.Create(usageAreaRoot, m.GetNameFilter(60), false);
        hasRow = usageAreas.MoveNext();
    }
    if (!hasRow) {
        XPathNavigator usageRoot = SyncToNavigator(null, n);
        usageRoot.MoveToRoot();
        DescendantIterator usages = default(DescendantIterator);
        usages.Create(usageRoot, m.GetNameFilter(61), false);
        hasRow = usages.MoveNext();
    }
    if (!hasRow) {
        XPathNavigator combinationRoot = SyncToNavigator(null, n);
        combinationRoot.MoveToRoot();
        DescendantIterator combinations = default(DescendantIterator);
        combinations.Create(combinationRoot, m.GetNameFilter(62), false);
        hasRow = combinations.MoveNext();
    }
    if (hasRow) {
        a.WriteStartElementLocalName("tr");
        {
            XPathNavigator dosageHeaderRoot = SyncToNavigator(null, n);
            dosageHeaderRoot.MoveToRoot();
            DescendantIterator dosageHeader = default(DescendantIterator);
            dosageHeader.Create(dosageHeaderRoot, m.GetNameFilter(59), false);
            // As in aii, only this first cell starts the tr content explicitly; the later cells
            // use checked writes because this one may be missing.
            if (dosageHeader.MoveNext()) {
                a.StartElementContentUnchecked();
                a.WriteStartElementUnchecked("th");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Doseringsveiledning");
                a.WriteEndElementUnchecked("th");
            }
            XPathNavigator usageAreaHeaderRoot = SyncToNavigator(null, n);
            usageAreaHeaderRoot.MoveToRoot();
            DescendantIterator usageAreaHeader = default(DescendantIterator);
            usageAreaHeader.Create(usageAreaHeaderRoot, m.GetNameFilter(60), false);
            if (usageAreaHeader.MoveNext()) {
                a.WriteStartElementLocalName("th");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Bruksområde");
                a.WriteEndElement();
            }
            XPathNavigator usageHeaderRoot = SyncToNavigator(null, n);
            usageHeaderRoot.MoveToRoot();
            DescendantIterator usageHeader = default(DescendantIterator);
            usageHeader.Create(usageHeaderRoot, m.GetNameFilter(61), false);
            if (usageHeader.MoveNext()) {
                a.WriteStartElementLocalName("th");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Bruk");
                a.WriteEndElement();
            }
            XPathNavigator combinationHeaderRoot = SyncToNavigator(null, n);
            combinationHeaderRoot.MoveToRoot();
            DescendantIterator combinationHeader = default(DescendantIterator);
            combinationHeader.Create(combinationHeaderRoot, m.GetNameFilter(62), false);
            if (combinationHeader.MoveNext()) {
                a.WriteStartElementLocalName("th");
                a.WriteStartAttributeUnchecked("width");
                a.WriteStringUnchecked("25%");
                a.WriteEndAttributeUnchecked();
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Kombinasjon");
                a.WriteEndElement();
            }
        }
        a.WriteEndElement();
        // aik runs only after the header row is closed and only when some probe matched, so it can
        // open its own row without checking again.
        aik(m, n);
    }
}

/// <summary>
/// Writes the value row for aij's header, with one td for each of filters 59 to 62 that matches
/// anywhere in the document. The cells therefore line up with the header cells in count and order.
/// </summary>
private static void aik(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput a = m.Output;
    a.WriteStartElementLocalName("tr");
    {
        XPathNavigator dosageRoot = SyncToNavigator(null, n);
        dosageRoot.MoveToRoot();
        DescendantIterator dosages = default(DescendantIterator);
        dosages.Create(dosageRoot, m.GetNameFilter(59), false);
        if (dosages.MoveNext()) {
            a.StartElementContentUnchecked();
            a.WriteStartElementUnchecked("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            a.StartElementContentUnchecked();
            // The cell shows the string value of the first filter-59 node in document order; the
            // enclosing test ensures there is one.
            XPathNavigator dosageValueRoot = SyncToNavigator(null, n);
            dosageValueRoot.MoveToRoot();
            DescendantIterator dosageValue = default(DescendantIterator);
            dosageValue.Create(dosageValueRoot, m.GetNameFilter(59), false);
            a.WriteStringUnchecked(!dosageValue.MoveNext() ? "" : dosageValue.Current.Value);
            a.WriteEndElementUnchecked("td");
        }
        XPathNavigator usageAreaRoot = SyncToNavigator(null, n);
        usageAreaRoot.MoveToRoot();
        DescendantIterator usageAreas = default(DescendantIterator);
        usageAreas.Create(usageAreaRoot, m.GetNameFilter(60), false);
        if (usageAreas.MoveNext()) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            a.StartElementContentUnchecked();
            XPathNavigator usageAreaValueRoot = SyncToNavigator(null, n);
            usageAreaValueRoot.MoveToRoot();
            DescendantIterator usageAreaValue = default(DescendantIterator);
            usageAreaValue.Create(usageAreaValueRoot, m.GetNameFilter(60), false);
            a.WriteStringUnchecked(!usageAreaValue.MoveNext() ? "" : usageAreaValue.Current.Value);
            a.WriteEndElement();
        }
        XPathNavigator usageRoot = SyncToNavigator(null, n);
        usageRoot.MoveToRoot();
        DescendantIterator usages = default(DescendantIterator);
        usages.Create(usageRoot, m.GetNameFilter(61), false);
        if (usages.MoveNext()) {
            // The width attribute is written before the content is chosen, because each branch
            // below starts the element content itself.
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            // The usage cell prefers a text form. This scan looks for the first filter-61 element
            // that has the attribute with atomized names 36 and 1, and stops at the first hit.
            XPathNavigator usageCheckRoot = SyncToNavigator(null, n);
            usageCheckRoot.MoveToRoot();
            DescendantIterator usageCheck = default(DescendantIterator);
            usageCheck.Create(usageCheckRoot, m.GetNameFilter(61), false);
            XPathNavigator usageCheckAttribute = null;
            bool hasTextAttribute = false;
            while (usageCheck.MoveNext()) {
                usageCheckAttribute = SyncToNavigator(usageCheckAttribute, usageCheck.Current);
                if (usageCheckAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    hasTextAttribute = true;
                    break;
                }
            }
            // When such an element exists, the scan is repeated to read its attribute value. The
            // cell then shows the text from the first element that has the attribute, which need
            // not be the first filter-61 element.
            if (hasTextAttribute) {
                a.StartElementContentUnchecked();
                XPathNavigator usageTextRoot = SyncToNavigator(null, n);
                usageTextRoot.MoveToRoot();
                DescendantIterator usageTexts = default(DescendantIterator);
                usageTexts.Create(usageTextRoot, m.GetNameFilter(61), false);
                XPathNavigator usageTextAttribute = null;
                string usageText = "";
                while (usageTexts.MoveNext()) {
                    usageTextAttribute = SyncToNavigator(usageTextAttribute, usageTexts.Current);
                    if (usageTextAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        usageText = usageTextAttribute.Value;
                        break;
                    }
                }
                a.WriteStringUnchecked(usageText);
            } else {
                a.StartElementContentUnchecked();
                a.WriteStartElementUnchecked("b");
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Kodet: ");
                a.WriteEndElementUnchecked("b");
                XPathNavigator usageCodeRoot = SyncToNavigator(null, n);
                usageCodeRoot.MoveToRoot();
                DescendantIterator usageCodes = default(DescendantIterator);
                usageCodes.Create(usageCodeRoot, m.GetNameFilter(61), false);
                XPathNavigator usageCodeAttribute = null;
                string usageCode = "";
                while (usageCodes.MoveNext()) {
                    usageCodeAttribute = SyncToNavigator(usageCodeAttribute, usageCodes.Current);
                    if (usageCodeAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        usageCode = usageCodeAttribute.Value;
                        break;
                    }
                }
                a.WriteStringUnchecked(usageCode);
            }
            a.WriteEndElement();
        }
        XPathNavigator combinationRoot = SyncToNavigator(null, n);
        combinationRoot.MoveToRoot();
        DescendantIterator combinations = default(DescendantIterator);
        combinations.Create(combinationRoot, m.GetNameFilter(62), false);
        if (combinations.MoveNext()) {
            XPathNavigator combinationValueRoot = SyncToNavigator(null, n);
            combinationValueRoot.MoveToRoot();
            DescendantIterator combinationValues = default(DescendantIterator);
            combinationValues.Create(combinationValueRoot, m.GetNameFilter(62), false);
            // notCombinable becomes true only when some filter-62 element's string value equals
            // "true" exactly. string.Equals is ordinal and case-sensitive, so values such as
            // "True", "1" or "true " with a trailing space select the other message.
            bool notCombinable = false;
            while (combinationValues.MoveNext()) {
                if (string.Equals(combinationValues.Current.Value, "true")) {
                    notCombinable = true;
                    break;
                }
            }
            // Unlike the other cells in this row, the combination cell gets no width attribute,
            // and its text is one of two fixed strings rather than input data.
            if (notCombinable) {
                a.WriteStartElementLocalName("td");
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                a.WriteEndElement();
            } else {
                a.WriteStartElementLocalName("td");
                a.StartElementContentUnchecked();
                a.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                a.WriteEndElement();
            }
        }
    }
    a.WriteEndElement();
}

/// <summary>
/// Writes at most one cell: the value of n's first 132/14 child, the same child that aii's probe
/// and its "Reit" header test for. It writes a td without opening a row, so it relies on its caller
/// to have a tr open.
/// </summary>
private static void aim(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput a = m.Output;
    {
        ElementContentIterator reiterations = default(ElementContentIterator);
        reiterations.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(14));
        if (reiterations.MoveNext()) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            a.StartElementContentUnchecked();
            ElementContentIterator reiterationValue = default(ElementContentIterator);
            reiterationValue.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(14));
            // The child is looked up again to read its value; the enclosing test already found it,
            // so the empty fallback is not taken.
            a.WriteStringUnchecked(!reiterationValue.MoveNext() ? "" : reiterationValue.Current.Value);
            a.WriteEndElement();
        }
    }
}

/// <summary>
/// Writes one row built from n's own content. Two single-value cells come from child elements named
/// 49/41 and 53/41, then multi-value cells from descendants matching filters 16, 17 and 20, and
/// finally aip's cell for filter 21. Unlike in aii and aij, these descendant searches start at n,
/// not at the document root, so they see only n's subtree.
/// </summary>
private static void aio(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput a = m.Output;
    a.WriteStartElementLocalName("tr");
    {
        ElementContentIterator firstColumn = default(ElementContentIterator);
        firstColumn.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(41));
        // This first cell uses unchecked writes and must start the tr content itself; the later
        // cells use checked writes because this cell may be missing.
        if (firstColumn.MoveNext()) {
            a.StartElementContentUnchecked();
            a.WriteStartElementUnchecked("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            a.StartElementContentUnchecked();
            ElementContentIterator firstColumnValue = default(ElementContentIterator);
            firstColumnValue.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(41));
            a.WriteStringUnchecked(!firstColumnValue.MoveNext() ? "" : firstColumnValue.Current.Value);
            a.WriteEndElementUnchecked("td");
        }
        ElementContentIterator secondColumn = default(ElementContentIterator);
        secondColumn.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(41));
        if (secondColumn.MoveNext()) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            a.StartElementContentUnchecked();
            ElementContentIterator secondColumnValue = default(ElementContentIterator);
            secondColumnValue.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(41));
            a.WriteStringUnchecked(!secondColumnValue.MoveNext() ? "" : secondColumnValue.Current.Value);
            a.WriteEndElement();
        }
        // Each multi-value cell follows the same steps: test for a match, write the td and its
        // width, collect all matches into a node sequence so the total Count is known, then write
        // each entry.
        DescendantIterator textItems = default(DescendantIterator);
        textItems.Create(n, m.GetNameFilter(16), false);
        if (textItems.MoveNext()) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence textNodes = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator textCollector = default(DescendantIterator);
            textCollector.Create(n, m.GetNameFilter(16), false);
            while (textCollector.MoveNext()) {
                textNodes.AddClone(textCollector.Current);
            }
            // Each entry is followed by a no-break space, a newline and indentation spaces. A br
            // is written only between entries: position always equals i + 1 and reaches Count only
            // on the last entry. With three entries the cell holds v1, NBSP, br, v2, NBSP, br, v3,
            // NBSP.
            int position = 0;
            for (int i = 0; i < textNodes.Count; i++) {
                XPathNavigator textNode = ((IList<XPathNavigator>)textNodes)[i];
                position++;
                // Text taken from the input goes through the checked WriteString; the fixed
                // separator that follows uses the unchecked form.
                a.WriteString(textNode.Value);
                a.WriteStringUnchecked("\u00A0\n                  ");
                if (position != textNodes.Count) {
                    a.WriteStartElementUnchecked("br");
                    a.StartElementContentUnchecked();
                    a.WriteEndElementUnchecked("br");
                }
            }
            a.WriteEndElement();
        }
        DescendantIterator codedItems = default(DescendantIterator);
        codedItems.Create(n, m.GetNameFilter(17), false);
        if (codedItems.MoveNext()) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence codedNodes = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator codedCollector = default(DescendantIterator);
            codedCollector.Create(n, m.GetNameFilter(17), false);
            while (codedCollector.MoveNext()) {
                codedNodes.AddClone(codedCollector.Current);
            }
            XPathNavigator codeAttribute = null;
            XPathNavigator unitAttribute = null;
            int position = 0;
            for (int i = 0; i < codedNodes.Count; i++) {
                XPathNavigator codedNode = ((IList<XPathNavigator>)codedNodes)[i];
                position++;
                // For each filter-17 node, the 34/1 attribute is written and the 58/1 attribute
                // follows it with no separator. A missing attribute contributes an empty string,
                // so a node whose two attributes are "A" and "B" shows "AB", and a node with only
                // the second shows "B".
                codeAttribute = SyncToNavigator(codeAttribute, codedNode);
                a.WriteString(!codeAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : codeAttribute.Value);
                unitAttribute = SyncToNavigator(unitAttribute, codedNode);
                a.WriteStringUnchecked(!unitAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)) ? "" : unitAttribute.Value);
                a.WriteStringUnchecked("\u00A0\n                  ");
                if (position != codedNodes.Count) {
                    a.WriteStartElementUnchecked("br");
                    a.StartElementContentUnchecked();
                    a.WriteEndElementUnchecked("br");
                }
            }
            a.WriteEndElement();
        }
        // This cell is gated differently from the two before it. It appears only if some filter-20
        // descendant carries the 34/1 attribute, found by scanning until the first hit; a
        // filter-20 element alone is not enough.
        DescendantIterator attributeItems = default(DescendantIterator);
        attributeItems.Create(n, m.GetNameFilter(20), false);
        XPathNavigator attributeCheck = null;
        bool hasAttributeItem = false;
        while (attributeItems.MoveNext()) {
            attributeCheck = SyncToNavigator(attributeCheck, attributeItems.Current);
            if (attributeCheck.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                hasAttributeItem = true;
                break;
            }
        }
        if (hasAttributeItem) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence attributeNodes = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator attributeCollector = default(DescendantIterator);
            attributeCollector.Create(n, m.GetNameFilter(20), false);
            while (attributeCollector.MoveNext()) {
                attributeNodes.AddClone(attributeCollector.Current);
            }
            XPathNavigator valueAttribute = null;
            int position = 0;
            // Once the cell is open, every filter-20 node is listed, including those without the
            // attribute. Such a node contributes an empty value but still gets the no-break space
            // and the br. For two nodes where only the second has the attribute, the cell reads
            // NBSP, br, value, NBSP.
            for (int i = 0; i < attributeNodes.Count; i++) {
                XPathNavigator attributeNode = ((IList<XPathNavigator>)attributeNodes)[i];
                position++;
                valueAttribute = SyncToNavigator(valueAttribute, attributeNode);
                a.WriteString(!valueAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : valueAttribute.Value);
                a.WriteStringUnchecked("\u00A0\n                  ");
                if (position != attributeNodes.Count) {
                    a.WriteStartElementUnchecked("br");
                    a.StartElementContentUnchecked();
                    a.WriteEndElementUnchecked("br");
                }
            }
            a.WriteEndElement();
        }
        // aip adds its cell while this row is still open; the row is closed after aip returns.
        aip(m, n);
    }
    a.WriteEndElement();
}

/// <summary>
/// Writes the filter-21 cell for aio's row with the same collect-then-list steps as the filter-20
/// cell. The difference is that it is gated only on some filter-21 descendant of n existing, not on
/// any of them having the 34/1 attribute. When none has that attribute, the cell holds only
/// no-break spaces, newlines and br elements.
/// </summary>
private static void aip(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput a = m.Output;
    {
        DescendantIterator items = default(DescendantIterator);
        items.Create(n, m.GetNameFilter(21), false);
        if (items.MoveNext()) {
            a.WriteStartElementLocalName("td");
            a.WriteStartAttributeUnchecked("width");
            a.WriteStringUnchecked("25%");
            a.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence nodes = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator collector = default(DescendantIterator);
            collector.Create(n, m.GetNameFilter(21), false);
            while (collector.MoveNext()) {
                nodes.AddClone(collector.Current);
            }
            XPathNavigator valueAttribute = null;
            int position = 0;
            for (int i = 0; i < nodes.Count; i++) {
                XPathNavigator node = ((IList<XPathNavigator>)nodes)[i];
                position++;
                valueAttribute = SyncToNavigator(valueAttribute, node);
                // A node without the 34/1 attribute writes an empty value here, but its separator
                // and br below are still written.
                a.WriteString(!valueAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : valueAttribute.Value);
                a.WriteStringUnchecked("\u00A0\n                  ");
                if (position != nodes.Count) {
                    a.WriteStartElementUnchecked("br");
                    a.StartElementContentUnchecked();
                    a.WriteEndElementUnchecked("br");
                }
            }
            a.WriteEndElement();
        }
    }
}

}

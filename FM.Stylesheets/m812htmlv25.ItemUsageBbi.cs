/*
 * Writes HTML table rows and cells from an XML document through the XmlQueryOutput held by the
 * runtime m. bbi writes a header row and a data row when any of its four tests matches, then
 * always calls bbj. bbj writes a second header row, or nothing, and calls bbk for the data row
 * that lines up with those headings. Most tests in bbi, bbj and bbk start from the document root
 * with DescendantIterator, so a column can appear because of content anywhere in the document, not
 * just under n. bbo and bbm look only at n's children or subtree, and bbo ends its row with bbp's
 * list cell. Most cells carry a width attribute of "25%".
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {

    /// <summary>
    /// Writes the two rows only when one of four tests matches: an element matching name filter 82
    /// anywhere in the document, a child of n with atomized name 55 in namespace 15, an element
    /// matching filter 85 anywhere, or a child of n named 132 in namespace 15. The first row holds
    /// th headings, and the second holds the filter-82 cell followed by bbl's output.
    /// </summary>
    private static void bbi(XmlQueryRuntime m, XPathNavigator n)
    {
        // Every test and every value lookup gets its own iterator, so each search starts afresh
        // instead of reusing a position left by an earlier one.
        DescendantIterator itemNumberTest = default(DescendantIterator);
        XPathNavigator itemNumberTestRoot = default(XPathNavigator);
        ElementContentIterator quantityTest = default(ElementContentIterator);
        DescendantIterator packageInfoTest = default(DescendantIterator);
        XPathNavigator packageInfoTestRoot = default(XPathNavigator);
        ElementContentIterator reiterationTest = default(ElementContentIterator);
        DescendantIterator itemNumberHeader = default(DescendantIterator);
        XPathNavigator itemNumberHeaderRoot = default(XPathNavigator);
        ElementContentIterator quantityHeader = default(ElementContentIterator);
        DescendantIterator packageInfoHeader = default(DescendantIterator);
        XPathNavigator packageInfoHeaderRoot = default(XPathNavigator);
        ElementContentIterator prescriptionQuantityHeader = default(ElementContentIterator);
        DescendantIterator prescriptionPackageInfoHeader = default(DescendantIterator);
        XPathNavigator prescriptionPackageInfoHeaderRoot = default(XPathNavigator);
        DescendantIterator prescriptionPackageOnlyHeader = default(DescendantIterator);
        XPathNavigator prescriptionPackageOnlyHeaderRoot = default(XPathNavigator);
        DescendantIterator packageOnlyHeader = default(DescendantIterator);
        XPathNavigator packageOnlyHeaderRoot = default(XPathNavigator);
        ElementContentIterator quantityOnlyHeader = default(ElementContentIterator);
        ElementContentIterator reiterationHeader = default(ElementContentIterator);
        DescendantIterator itemNumberCell = default(DescendantIterator);
        XPathNavigator itemNumberCellRoot = default(XPathNavigator);
        DescendantIterator itemNumberValue = default(DescendantIterator);
        XPathNavigator itemNumberValueRoot = default(XPathNavigator);
        // Every write goes through the runtime's shared output, so these rows land inside whatever
        // element the caller left open.
        XmlQueryOutput writer = m.Output;

        // The navigator taken from SyncToNavigator is moved to the document root, so the
        // DescendantIterator below searches every element in the document rather than only n's
        // subtree; passing false keeps the root node itself out of the match.
        itemNumberTestRoot = SyncToNavigator(itemNumberTestRoot, n);
        itemNumberTestRoot.MoveToRoot();
        itemNumberTest.Create(itemNumberTestRoot, m.GetNameFilter(82), false);
        // The four tests form a chain: each later test runs only while no earlier one has matched,
        // so the order affects how much is searched, not the result.
        bool hasHeader = itemNumberTest.MoveNext();
        if (!hasHeader) {
            // ElementContentIterator looks only at n's direct child elements with this local name
            // and namespace, unlike the root-based searches around it.
            quantityTest.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
            hasHeader = quantityTest.MoveNext();
        }
        if (!hasHeader) {
            packageInfoTestRoot = SyncToNavigator(packageInfoTestRoot, n);
            packageInfoTestRoot.MoveToRoot();
            packageInfoTest.Create(packageInfoTestRoot, m.GetNameFilter(85), false);
            hasHeader = packageInfoTest.MoveNext();
        }
        if (!hasHeader) {
            reiterationTest.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            hasHeader = reiterationTest.MoveNext();
        }

        if (hasHeader) {
            // The row is opened before any cell is known to exist, so the row is written even if
            // only the filter-82 heading or only the 132 heading applies.
            writer.WriteStartElementLocalName("tr");
            itemNumberHeaderRoot = SyncToNavigator(itemNumberHeaderRoot, n);
            itemNumberHeaderRoot.MoveToRoot();
            itemNumberHeader.Create(itemNumberHeaderRoot, m.GetNameFilter(82), false);
            // The first possible cell uses unchecked calls and starts the row's content itself,
            // because nothing has been written into the tr yet. Later cells use the checked
            // WriteStartElementLocalName, which copes with the tr start tag still being open when
            // earlier cells were skipped.
            if (itemNumberHeader.MoveNext()) {
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("th");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("Varenummer");
                writer.WriteEndElementUnchecked("th");
            }

            // At most one heading fills this column, and the first matching case wins. A child 55
            // together with a filter-85 element gives "Antall/Pakningsinfo". A child 55 together
            // with a filter-86 element gives "Antall/PakningsinfoResept". A filter-86 element
            // alone gives "PakningsinfoResept", then a filter-85 element gives "Pakningsinfo", and
            // a child 55 alone gives "Antall". Example: with no child 55 and both filters present,
            // the third case applies.
            bool quantityHeaderWritten = false;
            quantityHeader.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
            if (quantityHeader.MoveNext()) {
                // The quantity check only looks at n's children, while the package check looks at
                // the whole document, so both must hold for the combined heading.
                packageInfoHeaderRoot = SyncToNavigator(packageInfoHeaderRoot, n);
                packageInfoHeaderRoot.MoveToRoot();
                packageInfoHeader.Create(packageInfoHeaderRoot, m.GetNameFilter(85), false);
                if (packageInfoHeader.MoveNext()) {
                    writer.WriteStartElementLocalName("th");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    writer.StartElementContentUnchecked();
                    writer.WriteStringUnchecked("Antall/Pakningsinfo");
                    writer.WriteEndElement();
                    quantityHeaderWritten = true;
                }
            }
            // Still false here means either child 55 is missing or no filter-85 element exists; a
            // fresh iterator repeats the child test before the filter-86 combination is tried.
            if (!quantityHeaderWritten) {
                prescriptionQuantityHeader.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
                if (prescriptionQuantityHeader.MoveNext()) {
                    prescriptionPackageInfoHeaderRoot = SyncToNavigator(prescriptionPackageInfoHeaderRoot, n);
                    prescriptionPackageInfoHeaderRoot.MoveToRoot();
                    prescriptionPackageInfoHeader.Create(prescriptionPackageInfoHeaderRoot, m.GetNameFilter(86), false);
                    if (prescriptionPackageInfoHeader.MoveNext()) {
                        writer.WriteStartElementLocalName("th");
                        writer.WriteStartAttributeUnchecked("width");
                        writer.WriteStringUnchecked("25%");
                        writer.WriteEndAttributeUnchecked();
                        writer.StartElementContentUnchecked();
                        writer.WriteStringUnchecked("Antall/PakningsinfoResept");
                        writer.WriteEndElement();
                        quantityHeaderWritten = true;
                    }
                }
            }
            // Neither combined heading fitted, so the three single headings are tried as an
            // else-chain and at most one of them is written.
            if (!quantityHeaderWritten) {
                prescriptionPackageOnlyHeaderRoot = SyncToNavigator(prescriptionPackageOnlyHeaderRoot, n);
                prescriptionPackageOnlyHeaderRoot.MoveToRoot();
                prescriptionPackageOnlyHeader.Create(prescriptionPackageOnlyHeaderRoot, m.GetNameFilter(86), false);
                if (prescriptionPackageOnlyHeader.MoveNext()) {
                    writer.WriteStartElementLocalName("th");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    writer.StartElementContentUnchecked();
                    writer.WriteStringUnchecked("PakningsinfoResept");
                    writer.WriteEndElement();
                } else {
                    packageOnlyHeaderRoot = SyncToNavigator(packageOnlyHeaderRoot, n);
                    packageOnlyHeaderRoot.MoveToRoot();
                    packageOnlyHeader.Create(packageOnlyHeaderRoot, m.GetNameFilter(85), false);
                    if (packageOnlyHeader.MoveNext()) {
                        writer.WriteStartElementLocalName("th");
                        writer.WriteStartAttributeUnchecked("width");
                        writer.WriteStringUnchecked("25%");
                        writer.WriteEndAttributeUnchecked();
                        writer.StartElementContentUnchecked();
                        writer.WriteStringUnchecked("Pakningsinfo");
                        writer.WriteEndElement();
                    } else {
                        quantityOnlyHeader.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
                        if (quantityOnlyHeader.MoveNext()) {
                            writer.WriteStartElementLocalName("th");
                            writer.WriteStartAttributeUnchecked("width");
                            writer.WriteStringUnchecked("25%");
                            writer.WriteEndAttributeUnchecked();
                            writer.StartElementContentUnchecked();
                            writer.WriteStringUnchecked("Antall");
                            writer.WriteEndElement();
                        }
                    }
                }
            }

            // The 132 heading does not depend on the quantity choice and can follow any of the
            // headings above.
            reiterationHeader.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            if (reiterationHeader.MoveNext()) {
                writer.WriteStartElementLocalName("th");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("Reit");
                writer.WriteEndElement();
            }
            // Closes the heading row before the data row is opened, so the two rows stay siblings.
            writer.WriteEndElement();

            // The data row carries only the filter-82 cell directly; everything after it in this
            // row comes from bbl.
            writer.WriteStartElementLocalName("tr");
            itemNumberCellRoot = SyncToNavigator(itemNumberCellRoot, n);
            itemNumberCellRoot.MoveToRoot();
            // This cell uses the same document-wide filter-82 test as its heading, so the heading
            // and the cell appear or are left out together.
            itemNumberCell.Create(itemNumberCellRoot, m.GetNameFilter(82), false);
            if (itemNumberCell.MoveNext()) {
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("td");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                // A separate iterator reads the cell text, which is the string value of the first
                // filter-82 element in document order, meaning the concatenated text of all its
                // descendants.
                itemNumberValueRoot = SyncToNavigator(itemNumberValueRoot, n);
                itemNumberValueRoot.MoveToRoot();
                itemNumberValue.Create(itemNumberValueRoot, m.GetNameFilter(82), false);
                writer.WriteStringUnchecked(((itemNumberValue.MoveNext() == false)? "": itemNumberValue.Current.Value));
                writer.WriteEndElementUnchecked("td");
            }
            // bbl is called while the data row is still open, so whatever it writes ends up inside
            // this tr before the row is closed.
            bbl(m, n);
            writer.WriteEndElement();
        }
        // Runs outside the hasHeader branch, so bbj's rows can be written even when this method
        // wrote no rows at all.
        bbj(m, n);
    }

    /// <summary>
    /// Writes a heading row with up to four th cells, one for each of filters 87, 88, 89 and 90
    /// that has a match anywhere in the document, then has bbk write the data row. When none of the
    /// four matches, nothing is written and bbk is not called.
    /// </summary>
    private static void bbj(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator dosageTest = default(DescendantIterator);
        XPathNavigator dosageTestRoot = default(XPathNavigator);
        DescendantIterator usageAreaTest = default(DescendantIterator);
        XPathNavigator usageAreaTestRoot = default(XPathNavigator);
        DescendantIterator usageTest = default(DescendantIterator);
        XPathNavigator usageTestRoot = default(XPathNavigator);
        DescendantIterator combinationTest = default(DescendantIterator);
        XPathNavigator combinationTestRoot = default(XPathNavigator);
        DescendantIterator dosageHeader = default(DescendantIterator);
        XPathNavigator dosageHeaderRoot = default(XPathNavigator);
        DescendantIterator usageAreaHeader = default(DescendantIterator);
        XPathNavigator usageAreaHeaderRoot = default(XPathNavigator);
        DescendantIterator usageHeader = default(DescendantIterator);
        XPathNavigator usageHeaderRoot = default(XPathNavigator);
        DescendantIterator combinationHeader = default(DescendantIterator);
        XPathNavigator combinationHeaderRoot = default(XPathNavigator);
        XmlQueryOutput writer = m.Output;

        // Same short-circuit chain as in bbi: each search from the root runs only while the
        // earlier ones have found nothing.
        dosageTestRoot = SyncToNavigator(dosageTestRoot, n);
        dosageTestRoot.MoveToRoot();
        dosageTest.Create(dosageTestRoot, m.GetNameFilter(87), false);
        bool hasHeader = dosageTest.MoveNext();
        if (!hasHeader) {
            usageAreaTestRoot = SyncToNavigator(usageAreaTestRoot, n);
            usageAreaTestRoot.MoveToRoot();
            usageAreaTest.Create(usageAreaTestRoot, m.GetNameFilter(88), false);
            hasHeader = usageAreaTest.MoveNext();
        }
        if (!hasHeader) {
            usageTestRoot = SyncToNavigator(usageTestRoot, n);
            usageTestRoot.MoveToRoot();
            usageTest.Create(usageTestRoot, m.GetNameFilter(89), false);
            hasHeader = usageTest.MoveNext();
        }
        if (!hasHeader) {
            combinationTestRoot = SyncToNavigator(combinationTestRoot, n);
            combinationTestRoot.MoveToRoot();
            combinationTest.Create(combinationTestRoot, m.GetNameFilter(90), false);
            hasHeader = combinationTest.MoveNext();
        }
        // Returning here leaves no tr open, so there is nothing to close.
        if (!hasHeader) {
            return;
        }

        // Each heading re-runs its own test, so headings come out in the fixed order 87, 88, 89,
        // 90 with gaps for the missing ones; for example, matches for only 88 and 90 give
        // "Bruksområde" then "Kombinasjon".
        writer.WriteStartElementLocalName("tr");
        dosageHeaderRoot = SyncToNavigator(dosageHeaderRoot, n);
        dosageHeaderRoot.MoveToRoot();
        dosageHeader.Create(dosageHeaderRoot, m.GetNameFilter(87), false);
        // Only this first possible cell can safely use the unchecked calls that start the row's
        // content.
        if (dosageHeader.MoveNext()) {
            writer.StartElementContentUnchecked();
            writer.WriteStartElementUnchecked("th");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            writer.WriteStringUnchecked("Doseringsveiledning");
            writer.WriteEndElementUnchecked("th");
        }
        usageAreaHeaderRoot = SyncToNavigator(usageAreaHeaderRoot, n);
        usageAreaHeaderRoot.MoveToRoot();
        usageAreaHeader.Create(usageAreaHeaderRoot, m.GetNameFilter(88), false);
        if (usageAreaHeader.MoveNext()) {
            writer.WriteStartElementLocalName("th");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            writer.WriteStringUnchecked("Bruksområde");
            writer.WriteEndElement();
        }
        usageHeaderRoot = SyncToNavigator(usageHeaderRoot, n);
        usageHeaderRoot.MoveToRoot();
        usageHeader.Create(usageHeaderRoot, m.GetNameFilter(89), false);
        if (usageHeader.MoveNext()) {
            writer.WriteStartElementLocalName("th");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            writer.WriteStringUnchecked("Bruk");
            writer.WriteEndElement();
        }
        combinationHeaderRoot = SyncToNavigator(combinationHeaderRoot, n);
        combinationHeaderRoot.MoveToRoot();
        combinationHeader.Create(combinationHeaderRoot, m.GetNameFilter(90), false);
        if (combinationHeader.MoveNext()) {
            writer.WriteStartElementLocalName("th");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            writer.WriteStringUnchecked("Kombinasjon");
            writer.WriteEndElement();
        }
        // The heading row is closed before bbk opens the data row, so bbk's tr follows as a
        // sibling rather than nesting inside.
        writer.WriteEndElement();
        bbk(m, n);
    }

    /// <summary>
    /// Writes the data row matching bbj's headings: one td for each of filters 87 to 90 that
    /// matches in the document, in the same order and under the same tests, so each cell lines up
    /// under its heading.
    /// </summary>
    private static void bbk(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator dosageCell = default(DescendantIterator);
        XPathNavigator dosageCellRoot = default(XPathNavigator);
        DescendantIterator dosageValue = default(DescendantIterator);
        XPathNavigator dosageValueRoot = default(XPathNavigator);
        DescendantIterator usageAreaCell = default(DescendantIterator);
        XPathNavigator usageAreaCellRoot = default(XPathNavigator);
        DescendantIterator usageAreaValue = default(DescendantIterator);
        XPathNavigator usageAreaValueRoot = default(XPathNavigator);
        DescendantIterator usageCell = default(DescendantIterator);
        XPathNavigator usageCellRoot = default(XPathNavigator);
        DescendantIterator codedTextTest = default(DescendantIterator);
        XPathNavigator codedTextTestRoot = default(XPathNavigator), codedTextTestAttribute = default(XPathNavigator);
        DescendantIterator codeValue = default(DescendantIterator);
        XPathNavigator codeValueRoot = default(XPathNavigator), codeValueAttribute = default(XPathNavigator);
        DescendantIterator codedTextValue = default(DescendantIterator);
        XPathNavigator codedTextValueRoot = default(XPathNavigator), codedTextValueAttribute = default(XPathNavigator);
        DescendantIterator combinationCell = default(DescendantIterator);
        XPathNavigator combinationCellRoot = default(XPathNavigator);
        DescendantIterator combinationValue = default(DescendantIterator);
        XPathNavigator combinationValueRoot = default(XPathNavigator);
        XmlQueryOutput writer = m.Output;

        writer.WriteStartElementLocalName("tr");
        dosageCellRoot = SyncToNavigator(dosageCellRoot, n);
        dosageCellRoot.MoveToRoot();
        dosageCell.Create(dosageCellRoot, m.GetNameFilter(87), false);
        if (dosageCell.MoveNext()) {
            writer.StartElementContentUnchecked();
            writer.WriteStartElementUnchecked("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            // The cell text is the string value of the first filter-87 element in document order.
            dosageValueRoot = SyncToNavigator(dosageValueRoot, n);
            dosageValueRoot.MoveToRoot();
            dosageValue.Create(dosageValueRoot, m.GetNameFilter(87), false);
            writer.WriteStringUnchecked(((dosageValue.MoveNext() == false)? "": dosageValue.Current.Value));
            writer.WriteEndElementUnchecked("td");
        }

        usageAreaCellRoot = SyncToNavigator(usageAreaCellRoot, n);
        usageAreaCellRoot.MoveToRoot();
        usageAreaCell.Create(usageAreaCellRoot, m.GetNameFilter(88), false);
        if (usageAreaCell.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            // Same first-match rule as above, for filter 88.
            usageAreaValueRoot = SyncToNavigator(usageAreaValueRoot, n);
            usageAreaValueRoot.MoveToRoot();
            usageAreaValue.Create(usageAreaValueRoot, m.GetNameFilter(88), false);
            writer.WriteStringUnchecked(((usageAreaValue.MoveNext() == false)? "": usageAreaValue.Current.Value));
            writer.WriteEndElement();
        }

        usageCellRoot = SyncToNavigator(usageCellRoot, n);
        usageCellRoot.MoveToRoot();
        usageCell.Create(usageCellRoot, m.GetNameFilter(89), false);
        // This cell shows one of two things. If any filter-89 element has attribute 36 in
        // namespace 1, it shows that attribute's value on the first such element. Otherwise it
        // shows a bold "Kodet: " label followed by attribute 34 of the first filter-89 element
        // that has one, or nothing after the label when none does.
        if (usageCell.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            // The cell's start tag stays open here; each branch below starts the content
            // explicitly before writing text.
            codedTextTestRoot = SyncToNavigator(codedTextTestRoot, n);
            codedTextTestRoot.MoveToRoot();
            codedTextTest.Create(codedTextTestRoot, m.GetNameFilter(89), false);
            bool hasCodedText = false;
            // The scan stops at the first element that has the attribute, and later filter-89
            // elements are not looked at.
            while (codedTextTest.MoveNext()) {
                // The probe navigator is re-synced to each candidate element, because
                // MoveToAttribute moves the navigator itself onto the attribute when it succeeds.
                codedTextTestAttribute = SyncToNavigator(codedTextTestAttribute, codedTextTest.Current);
                if (codedTextTestAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    hasCodedText = true;
                    break;
                }
            }
            if (hasCodedText) {
                writer.StartElementContentUnchecked();
                codedTextValueRoot = SyncToNavigator(codedTextValueRoot, n);
                codedTextValueRoot.MoveToRoot();
                codedTextValue.Create(codedTextValueRoot, m.GetNameFilter(89), false);
                string codedText = "";
                // This repeats the scan above in order to read the value, so it stops on the same
                // first element with attribute 36.
                while (codedTextValue.MoveNext()) {
                    codedTextValueAttribute = SyncToNavigator(codedTextValueAttribute, codedTextValue.Current);
                    if (codedTextValueAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        codedText = codedTextValueAttribute.Value;
                        break;
                    }
                }
                writer.WriteStringUnchecked(codedText);
            } else {
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("b");
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("Kodet: ");
                writer.WriteEndElementUnchecked("b");
                // Example: if the first filter-89 element lacks attribute 34 and the second has it
                // with value "X", the cell reads "Kodet: X" with only the label in bold.
                codeValueRoot = SyncToNavigator(codeValueRoot, n);
                codeValueRoot.MoveToRoot();
                codeValue.Create(codeValueRoot, m.GetNameFilter(89), false);
                string code = "";
                while (codeValue.MoveNext()) {
                    codeValueAttribute = SyncToNavigator(codeValueAttribute, codeValue.Current);
                    if (codeValueAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        code = codeValueAttribute.Value;
                        break;
                    }
                }
                writer.WriteStringUnchecked(code);
            }
            writer.WriteEndElement();
        }

        combinationCellRoot = SyncToNavigator(combinationCellRoot, n);
        combinationCellRoot.MoveToRoot();
        combinationCell.Create(combinationCellRoot, m.GetNameFilter(90), false);
        // The cell text depends on whether any filter-90 element has a string value exactly equal
        // to "true". string.Equals is ordinal and case-sensitive, so "True" or " true" does not
        // count and gives "Kan tas sammen med andre legemiddel". Values "false" then "true" stop
        // the loop at the second element and give "Skal ikke tas sammen med andre legemiddel".
        if (combinationCell.MoveNext()) {
            combinationValueRoot = SyncToNavigator(combinationValueRoot, n);
            combinationValueRoot.MoveToRoot();
            combinationValue.Create(combinationValueRoot, m.GetNameFilter(90), false);
            bool notCombinable = false;
            while (combinationValue.MoveNext()) {
                if (string.Equals(combinationValue.Current.Value, "true")) {
                    notCombinable = true;
                    break;
                }
            }
            if (notCombinable) {
                // Unlike the other cells, these td elements have no width attribute.
                writer.WriteStartElementLocalName("td");
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                writer.WriteEndElement();
            } else {
                writer.WriteStartElementLocalName("td");
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                writer.WriteEndElement();
            }
        }
        // Closes the data row opened at the start, which is written even if all four cells were
        // skipped.
        writer.WriteEndElement();
    }

    /// <summary>
    /// Writes one td holding the string value of n's first child element named 132 in namespace 15,
    /// or writes nothing when n has no such child. The cell goes into whatever element the caller
    /// has open.
    /// </summary>
    private static void bbm(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator reiterationTest = default(ElementContentIterator);
        ElementContentIterator reiterationValue = default(ElementContentIterator);
        XmlQueryOutput writer = m.Output;
        reiterationTest.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
        if (reiterationTest.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            reiterationValue.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            writer.WriteStringUnchecked(((reiterationValue.MoveNext() == false)? "": reiterationValue.Current.Value));
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one tr for n. It holds up to two plain cells from n's child elements 49 and 53 in
    /// namespace 84, list cells for descendants of n matching filters 35, 36 and 39, and finally
    /// bbp's list cell. Each cell is left out when its test fails. These searches start at n rather
    /// than at the root, so only n's own subtree counts.
    /// </summary>
    private static void bbo(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator firstCellTest = default(ElementContentIterator);
        ElementContentIterator firstCellValue = default(ElementContentIterator);
        ElementContentIterator secondCellTest = default(ElementContentIterator);
        ElementContentIterator secondCellValue = default(ElementContentIterator);
        DescendantIterator valueListTest = default(DescendantIterator);
        XmlQueryNodeSequence valueListNodes = default(XmlQueryNodeSequence);
        DescendantIterator valueListIter = default(DescendantIterator);
        DescendantIterator pairListTest = default(DescendantIterator);
        XmlQueryNodeSequence pairListNodes = default(XmlQueryNodeSequence);
        DescendantIterator pairListIter = default(DescendantIterator);
        XPathNavigator pairFirstAttribute = default(XPathNavigator), pairSecondAttribute = default(XPathNavigator);
        DescendantIterator attributeListTest = default(DescendantIterator);
        XPathNavigator attributeListTestAttribute = default(XPathNavigator);
        XmlQueryNodeSequence attributeListNodes = default(XmlQueryNodeSequence);
        DescendantIterator attributeListIter = default(DescendantIterator);
        XPathNavigator attributeListAttribute = default(XPathNavigator);
        XmlQueryOutput writer = m.Output;

        writer.WriteStartElementLocalName("tr");
        // As in bbi, the first possible cell uses unchecked calls that start the row's content,
        // and later cells rely on the checked start call.
        firstCellTest.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(84));
        if (firstCellTest.MoveNext()) {
            writer.StartElementContentUnchecked();
            writer.WriteStartElementUnchecked("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            firstCellValue.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(84));
            writer.WriteStringUnchecked(((firstCellValue.MoveNext() == false)? "": firstCellValue.Current.Value));
            writer.WriteEndElementUnchecked("td");
        }

        // Same pattern as the first cell, reading the first child 53 of n.
        secondCellTest.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(84));
        if (secondCellTest.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            secondCellValue.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(84));
            writer.WriteStringUnchecked(((secondCellValue.MoveNext() == false)? "": secondCellValue.Current.Value));
            writer.WriteEndElement();
        }

        // Starting the DescendantIterator at n with false covers n's descendants but not n itself.
        valueListTest.Create(n, m.GetNameFilter(35), false);
        if (valueListTest.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            // CreateOrReuse on a null sequence gives a new one. AddClone stores a copy of each
            // node, because the iterator keeps moving its Current navigator on each MoveNext.
            valueListNodes = XmlQueryNodeSequence.CreateOrReuse(valueListNodes);
            valueListIter.Create(n, m.GetNameFilter(35), false);
            while (valueListIter.MoveNext()) {
                valueListNodes.AddClone(valueListIter.Current);
            }
            // position counts from 1 and reaches the list length only on the last node, so a br
            // follows every entry except the last. Each entry is also followed by a no-break
            // space, a newline and indentation. With three nodes, the cell holds three texts
            // separated by two br elements.
            int position = 0;
            for (int index = 0; index < valueListNodes.Count; index++) {
                XPathNavigator node = valueListNodes[index];
                position++;
                // The checked WriteString closes the td start tag before the first text, since no
                // StartElementContentUnchecked was issued after the width attribute.
                writer.WriteString(node.Value);
                writer.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(valueListNodes.Count)) {
                    writer.WriteStartElementUnchecked("br");
                    writer.StartElementContentUnchecked();
                    writer.WriteEndElementUnchecked("br");
                }
            }
            writer.WriteEndElement();
        }

        // Each filter-36 descendant adds its attribute 34 immediately followed by its attribute
        // 58, with no separator between them, and a missing attribute adds an empty string; values
        // "A" and "B" give "AB".
        pairListTest.Create(n, m.GetNameFilter(36), false);
        if (pairListTest.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            pairListNodes = XmlQueryNodeSequence.CreateOrReuse(pairListNodes);
            pairListIter.Create(n, m.GetNameFilter(36), false);
            while (pairListIter.MoveNext()) {
                pairListNodes.AddClone(pairListIter.Current);
            }
            int position = 0;
            for (int index = 0; index < pairListNodes.Count; index++) {
                XPathNavigator node = pairListNodes[index];
                position++;
                pairFirstAttribute = SyncToNavigator(pairFirstAttribute, node);
                writer.WriteString(((pairFirstAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) == false)? "": pairFirstAttribute.Value));
                pairSecondAttribute = SyncToNavigator(pairSecondAttribute, node);
                writer.WriteStringUnchecked(((pairSecondAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)) == false)? "": pairSecondAttribute.Value));
                writer.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(pairListNodes.Count)) {
                    writer.WriteStartElementUnchecked("br");
                    writer.StartElementContentUnchecked();
                    writer.WriteEndElementUnchecked("br");
                }
            }
            writer.WriteEndElement();
        }

        // The cell appears only if at least one filter-39 descendant has attribute 34. Once it
        // does, every filter-39 descendant is listed, and those without the attribute still add an
        // empty entry with its separator and br. Two elements where only the second has the
        // attribute give an empty line, a br, then the value.
        attributeListTest.Create(n, m.GetNameFilter(39), false);
        bool hasAttributeList = false;
        while (attributeListTest.MoveNext()) {
            attributeListTestAttribute = SyncToNavigator(attributeListTestAttribute, attributeListTest.Current);
            if (attributeListTestAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                hasAttributeList = true;
                break;
            }
        }
        if (hasAttributeList) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            attributeListNodes = XmlQueryNodeSequence.CreateOrReuse(attributeListNodes);
            attributeListIter.Create(n, m.GetNameFilter(39), false);
            while (attributeListIter.MoveNext()) {
                attributeListNodes.AddClone(attributeListIter.Current);
            }
            int position = 0;
            for (int index = 0; index < attributeListNodes.Count; index++) {
                XPathNavigator node = attributeListNodes[index];
                position++;
                attributeListAttribute = SyncToNavigator(attributeListAttribute, node);
                writer.WriteString(((attributeListAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) == false)? "": attributeListAttribute.Value));
                writer.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(attributeListNodes.Count)) {
                    writer.WriteStartElementUnchecked("br");
                    writer.StartElementContentUnchecked();
                    writer.WriteEndElementUnchecked("br");
                }
            }
            writer.WriteEndElement();
        }
        // bbp writes its cell while this row is still open, so its cell comes last in the same tr.
        bbp(m, n);
        writer.WriteEndElement();
    }

    /// <summary>
    /// Writes one td listing attribute 34 of each filter-40 descendant of n, using the same
    /// separator and br pattern as bbo's lists. The cell appears when any filter-40 descendant
    /// exists, even if none has the attribute, and nothing is written otherwise.
    /// </summary>
    private static void bbp(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator listTest = default(DescendantIterator);
        XmlQueryNodeSequence listNodes = default(XmlQueryNodeSequence);
        DescendantIterator listIter = default(DescendantIterator);
        XPathNavigator listAttribute = default(XPathNavigator);
        XmlQueryOutput writer = m.Output;
        listTest.Create(n, m.GetNameFilter(40), false);
        if (listTest.MoveNext()) {
            writer.WriteStartElementLocalName("td");
            writer.WriteStartAttributeUnchecked("width");
            writer.WriteStringUnchecked("25%");
            writer.WriteEndAttributeUnchecked();
            listNodes = XmlQueryNodeSequence.CreateOrReuse(listNodes);
            listIter.Create(n, m.GetNameFilter(40), false);
            while (listIter.MoveNext()) {
                listNodes.AddClone(listIter.Current);
            }
            int position = 0;
            for (int index = 0; index < listNodes.Count; index++) {
                XPathNavigator node = listNodes[index];
                position++;
                listAttribute = SyncToNavigator(listAttribute, node);
                // A descendant without attribute 34 still adds an empty entry followed by its
                // separator and, unless it is last, a br.
                writer.WriteString(((listAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) == false)? "": listAttribute.Value));
                writer.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(listNodes.Count)) {
                    writer.WriteStartElementUnchecked("br");
                    writer.StartElementContentUnchecked();
                    writer.WriteEndElementUnchecked("br");
                }
            }
            writer.WriteEndElement();
        }
    }
}

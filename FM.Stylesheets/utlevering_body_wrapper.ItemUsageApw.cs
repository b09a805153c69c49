/*
 * Builds HTML table rows through the runtime's XmlQueryOutput from an XPath document. apw writes a
 * header row and a value row whose columns depend on which elements exist. apx and apy add a
 * second header and value row pair for four further element kinds, and aqa, aqc and aqd write
 * cells or a row for one context node. Each "does such an element exist" test creates an iterator
 * and calls MoveNext once, and a fresh iterator of the same shape is created later to read the
 * value. Searches from a navigator moved to the root cover the whole document of n, while
 * ElementContentIterator searches and the descendant searches in aqc and aqd look only at or
 * beneath n.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class utlevering_body_wrapper {
    /// <summary>
    /// Writes its two rows only when at least one of four things exists: a filter-79 element
    /// anywhere in the document, a child of n named by atom 41 in namespace atom 23, a filter-82
    /// element anywhere, or a child of n named by atom 119 in namespace atom 23. The checks
    /// short-circuit, so a later search is only created when every earlier one found nothing.
    /// </summary>
    private static void apw(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator itemNumberCheck = default;
        XPathNavigator itemNumberCheckRoot = default;
        ElementContentIterator quantityCheck = default;
        DescendantIterator packageInfoCheck = default;
        XPathNavigator packageInfoCheckRoot = default;
        ElementContentIterator reiterationCheck = default;
        DescendantIterator itemNumberHeader = default;
        XPathNavigator itemNumberHeaderRoot = default;
        ElementContentIterator quantityForPackage = default;
        DescendantIterator packageForQuantity = default;
        XPathNavigator packageForQuantityRoot = default;
        ElementContentIterator quantityForPrescription = default;
        DescendantIterator prescriptionForQuantity = default;
        XPathNavigator prescriptionForQuantityRoot = default;
        DescendantIterator prescriptionOnly = default;
        XPathNavigator prescriptionOnlyRoot = default;
        DescendantIterator packageOnly = default;
        XPathNavigator packageOnlyRoot = default;
        ElementContentIterator quantityOnly = default;
        ElementContentIterator reiterationHeader = default;
        DescendantIterator itemNumberCell = default;
        XPathNavigator itemNumberCellRoot = default;
        DescendantIterator itemNumberValue = default;
        XPathNavigator itemNumberValueRoot = default;
        XmlQueryOutput output = m.Output;
        // The search starts at the document root, so a filter-79 element anywhere in n's document
        // satisfies the check, not only one beneath n.
        itemNumberCheckRoot = SyncToNavigator(itemNumberCheckRoot, n); itemNumberCheckRoot.MoveToRoot();
        itemNumberCheck.Create(itemNumberCheckRoot, m.GetNameFilter(79), false);
        // hasHeader keeps the first success, and each following block is entered only while it is
        // still false.
        bool hasHeader = itemNumberCheck.MoveNext();
        if (!hasHeader) {
            // Unlike the root-based checks, this looks only at direct children of n.
            quantityCheck.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(23));
            hasHeader = quantityCheck.MoveNext();
        }
        if (!hasHeader) {
            packageInfoCheckRoot = SyncToNavigator(packageInfoCheckRoot, n); packageInfoCheckRoot.MoveToRoot();
            packageInfoCheck.Create(packageInfoCheckRoot, m.GetNameFilter(82), false);
            hasHeader = packageInfoCheck.MoveNext();
        }
        if (!hasHeader) {
            reiterationCheck.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(23));
            hasHeader = reiterationCheck.MoveNext();
        }
        // Both rows are written inside this block, so when no check succeeded the method writes
        // nothing itself and goes straight to apx.
        if (hasHeader) {
            output.WriteStartElementLocalName("tr");
            itemNumberHeaderRoot = SyncToNavigator(itemNumberHeaderRoot, n); itemNumberHeaderRoot.MoveToRoot();
            itemNumberHeader.Create(itemNumberHeaderRoot, m.GetNameFilter(79), false);
            // The row's start tag is still open at this point, so StartElementContentUnchecked
            // ends its attribute section before the unchecked th calls. Later cells use the
            // checked WriteStartElementLocalName, which handles that state itself whether or not
            // this first cell was written.
            if (itemNumberHeader.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Varenummer");
                output.WriteEndElementUnchecked("th");
            }
            // This flag lets the five-way choice below emit at most one quantity column. Order:
            // child 41 with a filter-82 element gives "Antall/Pakningsinfo", child 41 with a
            // filter-83 element gives "Antall/PakningsinfoResept", otherwise a filter-83 element
            // gives "PakningsinfoResept", a filter-82 element "Pakningsinfo", and a lone child 41
            // "Antall".
            bool quantityHeaderWritten = false;
            // A new iterator is used rather than quantityCheck, which only ran if the filter-79
            // check had failed.
            quantityForPackage.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(23));
            if (quantityForPackage.MoveNext()) {
                packageForQuantityRoot = SyncToNavigator(packageForQuantityRoot, n); packageForQuantityRoot.MoveToRoot();
                packageForQuantity.Create(packageForQuantityRoot, m.GetNameFilter(82), false);
                if (packageForQuantity.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Antall/Pakningsinfo");
                    output.WriteEndElement();
                    quantityHeaderWritten = true;
                }
            }
            // Reached when n has no child 41 or the document has no filter-82 element; the child
            // test is repeated with its own iterator.
            if (!quantityHeaderWritten) {
                quantityForPrescription.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(23));
                if (quantityForPrescription.MoveNext()) {
                    prescriptionForQuantityRoot = SyncToNavigator(prescriptionForQuantityRoot, n); prescriptionForQuantityRoot.MoveToRoot();
                    prescriptionForQuantity.Create(prescriptionForQuantityRoot, m.GetNameFilter(83), false);
                    if (prescriptionForQuantity.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("25%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Antall/PakningsinfoResept");
                        output.WriteEndElement();
                        quantityHeaderWritten = true;
                    }
                }
            }
            // Reached only when neither combined header was written. Here filter 83 is tested
            // before filter 82, so with no child 41 and both present the header is
            // "PakningsinfoResept".
            if (!quantityHeaderWritten) {
                prescriptionOnlyRoot = SyncToNavigator(prescriptionOnlyRoot, n); prescriptionOnlyRoot.MoveToRoot();
                prescriptionOnly.Create(prescriptionOnlyRoot, m.GetNameFilter(83), false);
                if (prescriptionOnly.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("PakningsinfoResept");
                    output.WriteEndElement();
                } else {
                    packageOnlyRoot = SyncToNavigator(packageOnlyRoot, n); packageOnlyRoot.MoveToRoot();
                    packageOnly.Create(packageOnlyRoot, m.GetNameFilter(82), false);
                    if (packageOnly.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("25%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Pakningsinfo");
                        output.WriteEndElement();
                    } else {
                        quantityOnly.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(23));
                        if (quantityOnly.MoveNext()) {
                            output.WriteStartElementLocalName("th");
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("25%");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Antall");
                            output.WriteEndElement();
                        }
                    }
                }
            }
            // The reit column depends only on a child of n named by atom 119, independent of the
            // quantity choice.
            reiterationHeader.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(23));
            if (reiterationHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Reit");
                output.WriteEndElement();
            }
            // Closes the header row. The value row that follows writes only the filter-79 cell
            // itself, then calls apz while that row is still open, and closes the row afterwards.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            itemNumberCellRoot = SyncToNavigator(itemNumberCellRoot, n); itemNumberCellRoot.MoveToRoot();
            itemNumberCell.Create(itemNumberCellRoot, m.GetNameFilter(79), false);
            if (itemNumberCell.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                itemNumberValueRoot = SyncToNavigator(itemNumberValueRoot, n); itemNumberValueRoot.MoveToRoot();
                itemNumberValue.Create(itemNumberValueRoot, m.GetNameFilter(79), false);
                // Writes the string value of the first filter-79 element in document order. The
                // surrounding check already found such an element in the same document, so the
                // empty-string fallback is not reached.
                output.WriteStringUnchecked((itemNumberValue.MoveNext()) ? itemNumberValue.Current.Value : "");
                output.WriteEndElementUnchecked("td");
            }
            apz(m, n);
            output.WriteEndElement();
        }
        // Runs whether or not hasHeader was true, so the rows from apx do not depend on the checks
        // above.
        apx(m, n);
    }

    /// <summary>
    /// Returns without writing anything unless the document contains an element matching filter 84,
    /// 85, 86 or 87, tested in that order. Otherwise it writes a header row with one th per filter
    /// that matched, then calls apy. Example: with only filter-86 and filter-87 elements present
    /// the row holds "Bruk" and "Kombinasjon".
    /// </summary>
    private static void apx(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator guidanceCheck = default;
        XPathNavigator guidanceCheckRoot = default;
        DescendantIterator areaCheck = default;
        XPathNavigator areaCheckRoot = default;
        DescendantIterator useCheck = default;
        XPathNavigator useCheckRoot = default;
        DescendantIterator combinationCheck = default;
        XPathNavigator combinationCheckRoot = default;
        DescendantIterator guidanceHeader = default;
        XPathNavigator guidanceHeaderRoot = default;
        DescendantIterator areaHeader = default;
        XPathNavigator areaHeaderRoot = default;
        DescendantIterator useHeader = default;
        XPathNavigator useHeaderRoot = default;
        DescendantIterator combinationHeader = default;
        XPathNavigator combinationHeaderRoot = default;
        XmlQueryOutput output = m.Output;
        guidanceCheckRoot = SyncToNavigator(guidanceCheckRoot, n); guidanceCheckRoot.MoveToRoot();
        guidanceCheck.Create(guidanceCheckRoot, m.GetNameFilter(84), false);
        if (!guidanceCheck.MoveNext()) {
            areaCheckRoot = SyncToNavigator(areaCheckRoot, n); areaCheckRoot.MoveToRoot();
            areaCheck.Create(areaCheckRoot, m.GetNameFilter(85), false);
            if (!areaCheck.MoveNext()) {
                useCheckRoot = SyncToNavigator(useCheckRoot, n); useCheckRoot.MoveToRoot();
                useCheck.Create(useCheckRoot, m.GetNameFilter(86), false);
                if (!useCheck.MoveNext()) {
                    combinationCheckRoot = SyncToNavigator(combinationCheckRoot, n); combinationCheckRoot.MoveToRoot();
                    combinationCheck.Create(combinationCheckRoot, m.GetNameFilter(87), false);
                    if (!combinationCheck.MoveNext())
                        return;
                }
            }
        }
        // Same pattern as in apw: the first cell starts the row's content explicitly before its
        // unchecked writes, and later cells use checked calls.
        output.WriteStartElementLocalName("tr");
        guidanceHeaderRoot = SyncToNavigator(guidanceHeaderRoot, n); guidanceHeaderRoot.MoveToRoot();
        guidanceHeader.Create(guidanceHeaderRoot, m.GetNameFilter(84), false);
        if (guidanceHeader.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Doseringsveiledning");
            output.WriteEndElementUnchecked("th");
        }
        areaHeaderRoot = SyncToNavigator(areaHeaderRoot, n); areaHeaderRoot.MoveToRoot();
        areaHeader.Create(areaHeaderRoot, m.GetNameFilter(85), false);
        if (areaHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruksområde");
            output.WriteEndElement();
        }
        useHeaderRoot = SyncToNavigator(useHeaderRoot, n); useHeaderRoot.MoveToRoot();
        useHeader.Create(useHeaderRoot, m.GetNameFilter(86), false);
        if (useHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruk");
            output.WriteEndElement();
        }
        combinationHeaderRoot = SyncToNavigator(combinationHeaderRoot, n); combinationHeaderRoot.MoveToRoot();
        combinationHeader.Create(combinationHeaderRoot, m.GetNameFilter(87), false);
        if (combinationHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kombinasjon");
            output.WriteEndElement();
        }
        output.WriteEndElement();
        // apy tests the same four filters in the same order, so each header written here gets a
        // value cell in the matching column.
        apy(m, n);
    }

    /// <summary>
    /// Writes one value row. The guidance and area cells show the string value of the first
    /// matching element, the use cell shows an attribute, and the combination cell shows one of two
    /// fixed sentences.
    /// </summary>
    private static void apy(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator guidanceCell = default;
        XPathNavigator guidanceCellRoot = default;
        DescendantIterator guidanceValue = default;
        XPathNavigator guidanceValueRoot = default;
        DescendantIterator areaCell = default;
        XPathNavigator areaCellRoot = default;
        DescendantIterator areaValue = default;
        XPathNavigator areaValueRoot = default;
        DescendantIterator useCell = default;
        XPathNavigator useCellRoot = default;
        DescendantIterator linkSearch = default;
        XPathNavigator linkSearchRoot = default, linkAttribute = default;
        DescendantIterator codeSearch = default;
        XPathNavigator codeSearchRoot = default, codeAttribute = default;
        DescendantIterator linkValueSearch = default;
        XPathNavigator linkValueSearchRoot = default, linkValueAttribute = default;
        DescendantIterator combinationCell = default;
        XPathNavigator combinationCellRoot = default;
        DescendantIterator combinationValues = default;
        XPathNavigator combinationValuesRoot = default;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("tr");
        guidanceCellRoot = SyncToNavigator(guidanceCellRoot, n); guidanceCellRoot.MoveToRoot();
        guidanceCell.Create(guidanceCellRoot, m.GetNameFilter(84), false);
        if (guidanceCell.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            guidanceValueRoot = SyncToNavigator(guidanceValueRoot, n); guidanceValueRoot.MoveToRoot();
            guidanceValue.Create(guidanceValueRoot, m.GetNameFilter(84), false);
            output.WriteStringUnchecked((guidanceValue.MoveNext()) ? guidanceValue.Current.Value : "");
            output.WriteEndElementUnchecked("td");
        }
        areaCellRoot = SyncToNavigator(areaCellRoot, n); areaCellRoot.MoveToRoot();
        areaCell.Create(areaCellRoot, m.GetNameFilter(85), false);
        if (areaCell.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            areaValueRoot = SyncToNavigator(areaValueRoot, n); areaValueRoot.MoveToRoot();
            areaValue.Create(areaValueRoot, m.GetNameFilter(85), false);
            output.WriteStringUnchecked((areaValue.MoveNext()) ? areaValue.Current.Value : "");
            output.WriteEndElement();
        }
        useCellRoot = SyncToNavigator(useCellRoot, n); useCellRoot.MoveToRoot();
        useCell.Create(useCellRoot, m.GetNameFilter(86), false);
        // The width attribute is written before the content is chosen, and each branch below
        // starts the element content itself.
        if (useCell.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // hasLink becomes true when any filter-86 element carries the attribute named by atom
            // 9 in namespace atom 1. The loop stops at the first such element.
            bool hasLink = false;
            linkSearchRoot = SyncToNavigator(linkSearchRoot, n); linkSearchRoot.MoveToRoot();
            linkSearch.Create(linkSearchRoot, m.GetNameFilter(86), false);
            while (linkSearch.MoveNext()) {
                linkAttribute = SyncToNavigator(linkAttribute, linkSearch.Current);
                if (linkAttribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                    hasLink = true;
                    break;
                }
            }
            // Without that attribute, the cell shows a bold "Kodet: " label followed by attribute
            // atom 10 of the first filter-86 element that has it, or nothing if none does.
            // Example: two matches where only the second has atom 10 set to X give "Kodet: X".
            if (!hasLink) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kodet: ");
                output.WriteEndElementUnchecked("b");
                string code = "";
                codeSearchRoot = SyncToNavigator(codeSearchRoot, n); codeSearchRoot.MoveToRoot();
                codeSearch.Create(codeSearchRoot, m.GetNameFilter(86), false);
                while (codeSearch.MoveNext()) {
                    codeAttribute = SyncToNavigator(codeAttribute, codeSearch.Current);
                    if (codeAttribute.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                        code = codeAttribute.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(code);
            } else {
                // Here the value comes from the first filter-86 element carrying attribute atom 9,
                // the same element at which the hasLink search stopped.
                output.StartElementContentUnchecked();
                string link = "";
                linkValueSearchRoot = SyncToNavigator(linkValueSearchRoot, n); linkValueSearchRoot.MoveToRoot();
                linkValueSearch.Create(linkValueSearchRoot, m.GetNameFilter(86), false);
                while (linkValueSearch.MoveNext()) {
                    linkValueAttribute = SyncToNavigator(linkValueAttribute, linkValueSearch.Current);
                    if (linkValueAttribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                        link = linkValueAttribute.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(link);
            }
            output.WriteEndElement();
        }
        combinationCellRoot = SyncToNavigator(combinationCellRoot, n); combinationCellRoot.MoveToRoot();
        combinationCell.Create(combinationCellRoot, m.GetNameFilter(87), false);
        if (combinationCell.MoveNext()) {
            // isTrue becomes true if any filter-87 element's string value is exactly "true".
            // String.Equals compares ordinally and case-sensitively, so "True" or " true" leave it
            // false and select "Kan tas sammen med andre legemiddel".
            bool isTrue = false;
            combinationValuesRoot = SyncToNavigator(combinationValuesRoot, n); combinationValuesRoot.MoveToRoot();
            combinationValues.Create(combinationValuesRoot, m.GetNameFilter(87), false);
            while (combinationValues.MoveNext()) {
                if (String.Equals(combinationValues.Current.Value, "true")) {
                    isTrue = true;
                    break;
                }
            }
            if (!isTrue) {
                // Unlike every other cell written in this document, neither combination td gets a
                // width attribute.
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                output.WriteEndElement();
            } else {
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                output.WriteEndElement();
            }
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a single td, not a row, holding the value of n's first child named by atom 119 in
    /// namespace atom 23. When n has no such child it writes nothing at all.
    /// </summary>
    private static void aqa(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator reiterationCheck = default;
        ElementContentIterator reiterationValue = default;
        XmlQueryOutput output = m.Output;
        reiterationCheck.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(23));
        if (!reiterationCheck.MoveNext())
            return;
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        reiterationValue.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(23));
        output.WriteStringUnchecked((reiterationValue.MoveNext()) ? reiterationValue.Current.Value : "");
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes one row for n: cells for its first children named by atoms 12 and 39 in namespace
    /// atom 28, then list cells for filter-4, filter-5 and filter-8 elements below n, then any cell
    /// aqd adds, and closes the row. Each cell appears only when its test finds something, so rows
    /// for different nodes can have different column counts.
    /// </summary>
    private static void aqc(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator firstCheck = default;
        ElementContentIterator firstValue = default;
        ElementContentIterator secondCheck = default;
        ElementContentIterator secondValue = default;
        DescendantIterator textCheck = default;
        XmlQueryNodeSequence textNodes = default;
        DescendantIterator textIterator = default;
        DescendantIterator codedCheck = default;
        XmlQueryNodeSequence codedNodes = default;
        DescendantIterator codedIterator = default;
        XPathNavigator codedFirstAttribute = default, codedSecondAttribute = default;
        DescendantIterator codeSearch = default;
        XPathNavigator codeSearchAttribute = default;
        XmlQueryNodeSequence codeNodes = default;
        DescendantIterator codeIterator = default;
        XPathNavigator codeAttribute = default;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("tr");
        firstCheck.Create(n, m.GetAtomizedName(12), m.GetAtomizedName(28));
        if (firstCheck.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            firstValue.Create(n, m.GetAtomizedName(12), m.GetAtomizedName(28));
            output.WriteStringUnchecked((firstValue.MoveNext()) ? firstValue.Current.Value : "");
            output.WriteEndElementUnchecked("td");
        }
        secondCheck.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(28));
        if (secondCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            secondValue.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(28));
            output.WriteStringUnchecked((secondValue.MoveNext()) ? secondValue.Current.Value : "");
            output.WriteEndElement();
        }
        // This and the following descendant searches start at n, not the document root, so they
        // only see elements beneath the current node.
        textCheck.Create(n, m.GetNameFilter(4), false);
        if (textCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // CreateOrReuse with a null sequence makes a new one. The matches are copied in with
            // AddClone so that Count is known before writing, which the separator logic below
            // needs.
            textNodes = XmlQueryNodeSequence.CreateOrReuse(textNodes);
            textIterator.Create(n, m.GetNameFilter(4), false);
            while (textIterator.MoveNext())
                textNodes.AddClone(textIterator.Current);
            for (int index = 0; index < textNodes.Count; index++) {
                XPathNavigator node = textNodes[index];
                // No StartElementContentUnchecked follows the width attribute, so the checked
                // WriteString handles the move from the attribute into the td's content.
                output.WriteString(node.Value);
                output.WriteStringUnchecked("\u00a0\n                  ");
                if (XsltConvert.ToDouble(index + 1) != XsltConvert.ToDouble(textNodes.Count)) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }
        // Each filter-5 item writes attribute atom 10 and then attribute atom 44, both in
        // namespace atom 1, with nothing between them. A missing attribute adds an empty string:
        // values "A" and "B" give "AB", and only "B" gives "B".
        codedCheck.Create(n, m.GetNameFilter(5), false);
        if (codedCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            codedNodes = XmlQueryNodeSequence.CreateOrReuse(codedNodes);
            codedIterator.Create(n, m.GetNameFilter(5), false);
            while (codedIterator.MoveNext())
                codedNodes.AddClone(codedIterator.Current);
            for (int index = 0; index < codedNodes.Count; index++) {
                XPathNavigator node = codedNodes[index];
                codedFirstAttribute = SyncToNavigator(codedFirstAttribute, node);
                output.WriteString((codedFirstAttribute.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) ? codedFirstAttribute.Value : "");
                codedSecondAttribute = SyncToNavigator(codedSecondAttribute, node);
                output.WriteStringUnchecked((codedSecondAttribute.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) ? codedSecondAttribute.Value : "");
                output.WriteStringUnchecked("\u00a0\n                  ");
                if (XsltConvert.ToDouble(index + 1) != XsltConvert.ToDouble(codedNodes.Count)) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }
        // The filter-8 cell appears only when some filter-8 element under n has attribute atom 10.
        // Once it does, every filter-8 element gets a line: with three matches where only the
        // middle one has the attribute, the first and last lines hold just the separator.
        bool hasCode = false;
        codeSearch.Create(n, m.GetNameFilter(8), false);
        while (codeSearch.MoveNext()) {
            codeSearchAttribute = SyncToNavigator(codeSearchAttribute, codeSearch.Current);
            if (codeSearchAttribute.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                hasCode = true;
                break;
            }
        }
        if (hasCode) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            codeNodes = XmlQueryNodeSequence.CreateOrReuse(codeNodes);
            codeIterator.Create(n, m.GetNameFilter(8), false);
            while (codeIterator.MoveNext())
                codeNodes.AddClone(codeIterator.Current);
            for (int index = 0; index < codeNodes.Count; index++) {
                XPathNavigator node = codeNodes[index];
                codeAttribute = SyncToNavigator(codeAttribute, node);
                output.WriteString((codeAttribute.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) ? codeAttribute.Value : "");
                output.WriteStringUnchecked("\u00a0\n                  ");
                if (XsltConvert.ToDouble(index + 1) != XsltConvert.ToDouble(codeNodes.Count)) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }
        // Any cell written by aqd is added before the row closes, so it becomes the last column.
        aqd(m, n);
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a td listing attribute atom 10 of every filter-9 element below n, using the same line
    /// and br format as aqc's lists. It writes nothing when n has no filter-9 descendant. Unlike
    /// aqc's filter-8 cell, this cell appears as soon as any filter-9 element exists even if none
    /// carries the attribute, and then every line is just the separator.
    /// </summary>
    private static void aqd(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator codeCheck = default;
        XmlQueryNodeSequence codeNodes = default;
        DescendantIterator codeIterator = default;
        XPathNavigator codeAttribute = default;
        XmlQueryOutput output = m.Output;
        codeCheck.Create(n, m.GetNameFilter(9), false);
        if (!codeCheck.MoveNext())
            return;
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        codeNodes = XmlQueryNodeSequence.CreateOrReuse(codeNodes);
        codeIterator.Create(n, m.GetNameFilter(9), false);
        while (codeIterator.MoveNext())
            codeNodes.AddClone(codeIterator.Current);
        for (int index = 0; index < codeNodes.Count; index++) {
            XPathNavigator node = codeNodes[index];
            codeAttribute = SyncToNavigator(codeAttribute, node);
            output.WriteString((codeAttribute.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) ? codeAttribute.Value : "");
            output.WriteStringUnchecked("\u00a0\n                  ");
            if (XsltConvert.ToDouble(index + 1) != XsltConvert.ToDouble(codeNodes.Count)) {
                output.WriteStartElementUnchecked("br");
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("br");
            }
        }
        output.WriteEndElement();
    }
}

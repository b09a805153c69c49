/*
 * Writes HTML table rows through the runtime's shared Output writer. WriteProductRows writes a
 * header row and a data row only when at least one of four product checks succeeds, and then
 * always calls WriteDosageRows, which writes its own header row and calls WriteDosageRow for the
 * matching data row. Most existence checks move a navigator to the document root and scan every
 * descendant, so they find matches anywhere in the document. The ElementContentIterator checks
 * look only at the direct children of the node n, and WriteDetailRow and WriteCodedValuesCell scan
 * only the subtree below n. A cell is written only when its source nodes exist, and a single-value
 * cell shows the string value of the first match in document order.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.CodeDom.Compiler;
public static partial class m82htmlv25 {
    
    /// <summary>
    /// Writes the product part only if one of four checks passes. In every case it then calls
    /// WriteDosageRows, so callers get the dosage rows even when the product rows are skipped.
    /// </summary>
    private static void WriteProductRows(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput o = m.Output;
        // The navigator is moved to the root and its descendants are iterated with orSelf false,
        // which makes the test document-wide: an element matching name filter 82 anywhere counts,
        // not only one under n.
        XPathNavigator itemNumberRoot = SyncToNavigator(null, n);
        itemNumberRoot.MoveToRoot();
        DescendantIterator itemNumbers = default(DescendantIterator);
        itemNumbers.Create(itemNumberRoot, m.GetNameFilter(82), false);
        // MoveNext serves only as an existence test here, and the iterator is not read any
        // further.
        bool hasProductData = itemNumbers.MoveNext();
        if (!hasProductData) {
            // Unlike the root scans, this checks only the direct element children of n with
            // atomized local name 55 in namespace 15.
            ElementContentIterator amounts = default(ElementContentIterator);
            amounts.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
            hasProductData = amounts.MoveNext();
        }
        // Each later check runs only while nothing has matched yet, so the tests short-circuit in
        // this order: filter 82 anywhere, n's child 55, filter 85 anywhere, then n's child 132.
        if (!hasProductData) {
            XPathNavigator packageInfoRoot = SyncToNavigator(null, n);
            packageInfoRoot.MoveToRoot();
            DescendantIterator packageInfos = default(DescendantIterator);
            packageInfos.Create(packageInfoRoot, m.GetNameFilter(85), false);
            hasProductData = packageInfos.MoveNext();
        }
        if (!hasProductData) {
            ElementContentIterator reiterations = default(ElementContentIterator);
            reiterations.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            hasProductData = reiterations.MoveNext();
        }
        // Header row: each th is written only if its own condition holds, so the number of columns
        // depends on the input.
        if (hasProductData) {
            o.WriteStartElementLocalName("tr");
            XPathNavigator headerItemNumberRoot = SyncToNavigator(null, n);
            headerItemNumberRoot.MoveToRoot();
            DescendantIterator headerItemNumbers = default(DescendantIterator);
            headerItemNumbers.Create(headerItemNumberRoot, m.GetNameFilter(82), false);
            if (headerItemNumbers.MoveNext()) {
                // The unchecked calls rely on the writer state left by the call before. This th is
                // the first possible child of the tr that was just opened, so content can be
                // started directly here. Later headers use the checked WriteStartElementLocalName,
                // because whether an earlier th was written is only decided at run time.
                o.StartElementContentUnchecked();
                o.WriteStartElementUnchecked("th");
                o.WriteStartAttributeUnchecked("width");
                o.WriteStringUnchecked("25%");
                o.WriteEndAttributeUnchecked();
                o.StartElementContentUnchecked();
                o.WriteStringUnchecked("Varenummer");
                o.WriteEndElementUnchecked("th");
            }
            // Set as soon as one of the combined amount headers is written. Together with the
            // if/else chain below, this means at most one of the five alternative amount or
            // package header texts appears in the row.
            bool amountHeaderWritten = false;
            // First choice: n has a child 55 and the document has a filter-85 element anywhere,
            // which gives Antall/Pakningsinfo.
            ElementContentIterator amountsWithPackageInfo = default(ElementContentIterator);
            amountsWithPackageInfo.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
            if (amountsWithPackageInfo.MoveNext()) {
                XPathNavigator packageInfoHeaderRoot = SyncToNavigator(null, n);
                packageInfoHeaderRoot.MoveToRoot();
                DescendantIterator packageInfoHeaders = default(DescendantIterator);
                packageInfoHeaders.Create(packageInfoHeaderRoot, m.GetNameFilter(85), false);
                if (packageInfoHeaders.MoveNext()) {
                    o.WriteStartElementLocalName("th");
                    o.WriteStartAttributeUnchecked("width");
                    o.WriteStringUnchecked("25%");
                    o.WriteEndAttributeUnchecked();
                    o.StartElementContentUnchecked();
                    o.WriteStringUnchecked("Antall/Pakningsinfo");
                    o.WriteEndElement();
                    amountHeaderWritten = true;
                }
            }
            // Second choice, tried only if the first failed: n has a child 55 and the document has
            // a filter-86 element. For example, n has child 55 but the document has no filter-85
            // element.
            if (!amountHeaderWritten) {
                ElementContentIterator amountsWithPrescriptionInfo = default(ElementContentIterator);
                amountsWithPrescriptionInfo.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
                if (amountsWithPrescriptionInfo.MoveNext()) {
                    XPathNavigator prescriptionInfoHeaderRoot = SyncToNavigator(null, n);
                    prescriptionInfoHeaderRoot.MoveToRoot();
                    DescendantIterator prescriptionInfoHeaders = default(DescendantIterator);
                    prescriptionInfoHeaders.Create(prescriptionInfoHeaderRoot, m.GetNameFilter(86), false);
                    if (prescriptionInfoHeaders.MoveNext()) {
                        o.WriteStartElementLocalName("th");
                        o.WriteStartAttributeUnchecked("width");
                        o.WriteStringUnchecked("25%");
                        o.WriteEndAttributeUnchecked();
                        o.StartElementContentUnchecked();
                        o.WriteStringUnchecked("Antall/PakningsinfoResept");
                        o.WriteEndElement();
                        amountHeaderWritten = true;
                    }
                }
            }
            // This fallback chain does not require child 55 for its first two tests. A filter-86
            // element anywhere wins over filter 85, and Antall appears only when n has child 55
            // but neither filter matches. Example: if n has no child 55 and the document has both
            // 85 and 86 elements, the header is PakningsinfoResept.
            if (!amountHeaderWritten) {
                XPathNavigator prescriptionInfoRoot = SyncToNavigator(null, n);
                prescriptionInfoRoot.MoveToRoot();
                DescendantIterator prescriptionInfos = default(DescendantIterator);
                prescriptionInfos.Create(prescriptionInfoRoot, m.GetNameFilter(86), false);
                if (prescriptionInfos.MoveNext()) {
                    o.WriteStartElementLocalName("th");
                    o.WriteStartAttributeUnchecked("width");
                    o.WriteStringUnchecked("25%");
                    o.WriteEndAttributeUnchecked();
                    o.StartElementContentUnchecked();
                    o.WriteStringUnchecked("PakningsinfoResept");
                    o.WriteEndElement();
                }
                else {
                    XPathNavigator packageInfoOnlyRoot = SyncToNavigator(null, n);
                    packageInfoOnlyRoot.MoveToRoot();
                    DescendantIterator packageInfoOnly = default(DescendantIterator);
                    packageInfoOnly.Create(packageInfoOnlyRoot, m.GetNameFilter(85), false);
                    if (packageInfoOnly.MoveNext()) {
                        o.WriteStartElementLocalName("th");
                        o.WriteStartAttributeUnchecked("width");
                        o.WriteStringUnchecked("25%");
                        o.WriteEndAttributeUnchecked();
                        o.StartElementContentUnchecked();
                        o.WriteStringUnchecked("Pakningsinfo");
                        o.WriteEndElement();
                    }
                    else {
                        ElementContentIterator amountOnly = default(ElementContentIterator);
                        amountOnly.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
                        if (amountOnly.MoveNext()) {
                            o.WriteStartElementLocalName("th");
                            o.WriteStartAttributeUnchecked("width");
                            o.WriteStringUnchecked("25%");
                            o.WriteEndAttributeUnchecked();
                            o.StartElementContentUnchecked();
                            o.WriteStringUnchecked("Antall");
                            o.WriteEndElement();
                        }
                    }
                }
            }
            // The Reit column depends only on n having a child 132 in namespace 15, regardless of
            // which amount header was chosen.
            ElementContentIterator reiterationHeaders = default(ElementContentIterator);
            reiterationHeaders.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            if (reiterationHeaders.MoveNext()) {
                o.WriteStartElementLocalName("th");
                o.WriteStartAttributeUnchecked("width");
                o.WriteStringUnchecked("25%");
                o.WriteEndAttributeUnchecked();
                o.StartElementContentUnchecked();
                o.WriteStringUnchecked("Reit");
                o.WriteEndElement();
            }
            // Closes the header tr. The data row that follows gets the filter-82 cell from this
            // method and then the output of agz.
            o.WriteEndElement();
            o.WriteStartElementLocalName("tr");
            XPathNavigator rowItemNumberRoot = SyncToNavigator(null, n);
            rowItemNumberRoot.MoveToRoot();
            DescendantIterator rowItemNumbers = default(DescendantIterator);
            rowItemNumbers.Create(rowItemNumberRoot, m.GetNameFilter(82), false);
            // This is the same document-wide filter-82 test as in the header, so the Varenummer
            // header and this cell always appear together.
            if (rowItemNumbers.MoveNext()) {
                o.StartElementContentUnchecked();
                o.WriteStartElementUnchecked("td");
                o.WriteStartAttributeUnchecked("width");
                o.WriteStringUnchecked("25%");
                o.WriteEndAttributeUnchecked();
                o.StartElementContentUnchecked();
                // A second scan reads the value, which is the string value of the first filter-82
                // element in document order. The empty-string branch covers the case where
                // MoveNext finds nothing.
                XPathNavigator itemNumberValueRoot = SyncToNavigator(null, n);
                itemNumberValueRoot.MoveToRoot();
                DescendantIterator itemNumberValues = default(DescendantIterator);
                itemNumberValues.Create(itemNumberValueRoot, m.GetNameFilter(82), false);
                o.WriteStringUnchecked(!itemNumberValues.MoveNext() ? "" : itemNumberValues.Current.Value);
                o.WriteEndElementUnchecked("td");
            }
            // agz is called while the data tr is still open, before the next line closes it.
            agz(m, n);
            o.WriteEndElement();
        }
        // This call sits outside the hasProductData block, so dosage rows are attempted whatever
        // the product checks found.
        WriteDosageRows(m, n);
    }
    
    /// <summary>
    /// Follows the same pattern as the product part, but all four checks (filters 87, 88, 89, 90)
    /// are document-wide descendant scans. When none of them match, the early return writes nothing
    /// at all.
    /// </summary>
    private static void WriteDosageRows(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput o = m.Output;
        XPathNavigator dosageGuideRoot = SyncToNavigator(null, n);
        dosageGuideRoot.MoveToRoot();
        DescendantIterator dosageGuides = default(DescendantIterator);
        dosageGuides.Create(dosageGuideRoot, m.GetNameFilter(87), false);
        bool hasDosageData = dosageGuides.MoveNext();
        // Each further check runs only while nothing has matched, so a single match of filter 87,
        // 88, 89 or 90 anywhere in the document is enough to continue.
        if (!hasDosageData) {
            XPathNavigator areaOfUseRoot = SyncToNavigator(null, n);
            areaOfUseRoot.MoveToRoot();
            DescendantIterator areasOfUse = default(DescendantIterator);
            areasOfUse.Create(areaOfUseRoot, m.GetNameFilter(88), false);
            hasDosageData = areasOfUse.MoveNext();
        }
        if (!hasDosageData) {
            XPathNavigator useRoot = SyncToNavigator(null, n);
            useRoot.MoveToRoot();
            DescendantIterator uses = default(DescendantIterator);
            uses.Create(useRoot, m.GetNameFilter(89), false);
            hasDosageData = uses.MoveNext();
        }
        if (!hasDosageData) {
            XPathNavigator combinationRoot = SyncToNavigator(null, n);
            combinationRoot.MoveToRoot();
            DescendantIterator combinations = default(DescendantIterator);
            combinations.Create(combinationRoot, m.GetNameFilter(90), false);
            hasDosageData = combinations.MoveNext();
        }
        if (!hasDosageData) {
            return;
        }
        // The header cells test the same four filters, in the same order, as WriteDosageRow's
        // cells, so each th here has a matching td in the data row.
        o.WriteStartElementLocalName("tr");
        XPathNavigator dosageGuideHeaderRoot = SyncToNavigator(null, n);
        dosageGuideHeaderRoot.MoveToRoot();
        DescendantIterator dosageGuideHeaders = default(DescendantIterator);
        dosageGuideHeaders.Create(dosageGuideHeaderRoot, m.GetNameFilter(87), false);
        if (dosageGuideHeaders.MoveNext()) {
            // This is the first possible cell of the new tr, so the unchecked content start is
            // used only here. The other headers use the checked start because earlier headers may
            // be missing.
            o.StartElementContentUnchecked();
            o.WriteStartElementUnchecked("th");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            o.WriteStringUnchecked("Doseringsveiledning");
            o.WriteEndElementUnchecked("th");
        }
        XPathNavigator areaOfUseHeaderRoot = SyncToNavigator(null, n);
        areaOfUseHeaderRoot.MoveToRoot();
        DescendantIterator areaOfUseHeaders = default(DescendantIterator);
        areaOfUseHeaders.Create(areaOfUseHeaderRoot, m.GetNameFilter(88), false);
        if (areaOfUseHeaders.MoveNext()) {
            o.WriteStartElementLocalName("th");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            o.WriteStringUnchecked("Bruksområde");
            o.WriteEndElement();
        }
        XPathNavigator useHeaderRoot = SyncToNavigator(null, n);
        useHeaderRoot.MoveToRoot();
        DescendantIterator useHeaders = default(DescendantIterator);
        useHeaders.Create(useHeaderRoot, m.GetNameFilter(89), false);
        if (useHeaders.MoveNext()) {
            o.WriteStartElementLocalName("th");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            o.WriteStringUnchecked("Bruk");
            o.WriteEndElement();
        }
        XPathNavigator combinationHeaderRoot = SyncToNavigator(null, n);
        combinationHeaderRoot.MoveToRoot();
        DescendantIterator combinationHeaders = default(DescendantIterator);
        combinationHeaders.Create(combinationHeaderRoot, m.GetNameFilter(90), false);
        if (combinationHeaders.MoveNext()) {
            o.WriteStartElementLocalName("th");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            o.WriteStringUnchecked("Kombinasjon");
            o.WriteEndElement();
        }
        o.WriteEndElement();
        // The data row is written only after the header row is closed, and only when at least one
        // of the four filters matched.
        WriteDosageRow(m, n);
    }
    
    /// <summary>
    /// Writes one tr with up to four cells, one for each filter that matches somewhere in the
    /// document. A text cell takes its value from the first match in document order.
    /// </summary>
    private static void WriteDosageRow(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput o = m.Output;
        // This method always opens the tr. WriteDosageRows calls it only after at least one of the
        // four filters matched, so on that path the row has at least one cell.
        o.WriteStartElementLocalName("tr");
        XPathNavigator dosageGuideRoot = SyncToNavigator(null, n);
        dosageGuideRoot.MoveToRoot();
        DescendantIterator dosageGuides = default(DescendantIterator);
        dosageGuides.Create(dosageGuideRoot, m.GetNameFilter(87), false);
        if (dosageGuides.MoveNext()) {
            o.StartElementContentUnchecked();
            o.WriteStartElementUnchecked("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            // Reads the string value of the first filter-87 element. The existence test above runs
            // the same document-wide scan.
            XPathNavigator dosageGuideValueRoot = SyncToNavigator(null, n);
            dosageGuideValueRoot.MoveToRoot();
            DescendantIterator dosageGuideValues = default(DescendantIterator);
            dosageGuideValues.Create(dosageGuideValueRoot, m.GetNameFilter(87), false);
            o.WriteStringUnchecked(!dosageGuideValues.MoveNext() ? "" : dosageGuideValues.Current.Value);
            o.WriteEndElementUnchecked("td");
        }
        XPathNavigator areaOfUseRoot = SyncToNavigator(null, n);
        areaOfUseRoot.MoveToRoot();
        DescendantIterator areasOfUse = default(DescendantIterator);
        areasOfUse.Create(areaOfUseRoot, m.GetNameFilter(88), false);
        if (areasOfUse.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            XPathNavigator areaOfUseValueRoot = SyncToNavigator(null, n);
            areaOfUseValueRoot.MoveToRoot();
            DescendantIterator areaOfUseValues = default(DescendantIterator);
            areaOfUseValues.Create(areaOfUseValueRoot, m.GetNameFilter(88), false);
            o.WriteStringUnchecked(!areaOfUseValues.MoveNext() ? "" : areaOfUseValues.Current.Value);
            o.WriteEndElement();
        }
        XPathNavigator useRoot = SyncToNavigator(null, n);
        useRoot.MoveToRoot();
        DescendantIterator uses = default(DescendantIterator);
        uses.Create(useRoot, m.GetNameFilter(89), false);
        if (uses.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            // Scans every filter-89 element for attribute 36 in namespace 1 and stops at the first
            // element that has it. The resulting flag decides which of two contents fills the
            // cell.
            XPathNavigator originalTextCheckRoot = SyncToNavigator(null, n);
            originalTextCheckRoot.MoveToRoot();
            DescendantIterator originalTextChecks = default(DescendantIterator);
            originalTextChecks.Create(originalTextCheckRoot, m.GetNameFilter(89), false);
            XPathNavigator originalTextCheck = null;
            bool hasOriginalText = false;
            // The reused navigator is synced to each element before the attribute is tried, so a
            // move made on one element does not carry over to the next.
            while (originalTextChecks.MoveNext()) {
                originalTextCheck = SyncToNavigator(originalTextCheck, originalTextChecks.Current);
                if (originalTextCheck.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    hasOriginalText = true;
                    break;
                }
            }
            // No filter-89 element has attribute 36: this branch writes a bold "Kodet: " label,
            // then attribute 34 of the first filter-89 element that has it.
            if (!hasOriginalText) {
                o.StartElementContentUnchecked();
                o.WriteStartElementUnchecked("b");
                o.StartElementContentUnchecked();
                o.WriteStringUnchecked("Kodet: ");
                o.WriteEndElementUnchecked("b");
                XPathNavigator codeRoot = SyncToNavigator(null, n);
                codeRoot.MoveToRoot();
                DescendantIterator codes = default(DescendantIterator);
                codes.Create(codeRoot, m.GetNameFilter(89), false);
                XPathNavigator code = null;
                // Stays empty if no filter-89 element has attribute 34, so in that case the cell
                // shows only the label.
                string codeValue = "";
                while (codes.MoveNext()) {
                    code = SyncToNavigator(code, codes.Current);
                    if (code.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        codeValue = code.Value;
                        break;
                    }
                }
                o.WriteStringUnchecked(codeValue);
            }
            else {
                // Otherwise this branch writes attribute 36 of the first filter-89 element that
                // carries it, with no label. Example: if element A has only attribute 34 and
                // element B, later in the document, has attributes 34 and 36, the cell shows B's
                // attribute 36.
                o.StartElementContentUnchecked();
                XPathNavigator originalTextRoot = SyncToNavigator(null, n);
                originalTextRoot.MoveToRoot();
                DescendantIterator originalTexts = default(DescendantIterator);
                originalTexts.Create(originalTextRoot, m.GetNameFilter(89), false);
                XPathNavigator originalText = null;
                string originalTextValue = "";
                while (originalTexts.MoveNext()) {
                    originalText = SyncToNavigator(originalText, originalTexts.Current);
                    if (originalText.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        originalTextValue = originalText.Value;
                        break;
                    }
                }
                o.WriteStringUnchecked(originalTextValue);
            }
            o.WriteEndElement();
        }
        XPathNavigator combinationRoot = SyncToNavigator(null, n);
        combinationRoot.MoveToRoot();
        DescendantIterator combinations = default(DescendantIterator);
        combinations.Create(combinationRoot, m.GetNameFilter(90), false);
        // The cell text depends on whether the string value of any filter-90 element equals "true"
        // exactly. string.Equals is ordinal here, so "True" or " true" fall through to the second
        // text.
        if (combinations.MoveNext()) {
            XPathNavigator combinationValueRoot = SyncToNavigator(null, n);
            combinationValueRoot.MoveToRoot();
            DescendantIterator combinationValues = default(DescendantIterator);
            combinationValues.Create(combinationValueRoot, m.GetNameFilter(90), false);
            bool combinationRestricted = false;
            while (combinationValues.MoveNext()) {
                if (string.Equals(combinationValues.Current.Value, "true")) {
                    combinationRestricted = true;
                    break;
                }
            }
            // Unlike the other cells in these rows, both td variants carry no width attribute.
            if (combinationRestricted) {
                o.WriteStartElementLocalName("td");
                o.StartElementContentUnchecked();
                o.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                o.WriteEndElement();
            }
            else {
                o.WriteStartElementLocalName("td");
                o.StartElementContentUnchecked();
                o.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                o.WriteEndElement();
            }
        }
        // Closes the row after whichever of the four cells were written.
        o.WriteEndElement();
    }
    
    /// <summary>
    /// Writes a single td with the string value of n's first child 132 in namespace 15, or writes
    /// nothing when n has no such child. It looks only at direct children of n, not at the whole
    /// document.
    /// </summary>
    private static void WriteReiterationCell(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput o = m.Output;
        ElementContentIterator reiterations = default(ElementContentIterator);
        reiterations.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
        if (reiterations.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            ElementContentIterator reiterationValues = default(ElementContentIterator);
            reiterationValues.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            o.WriteStringUnchecked(!reiterationValues.MoveNext() ? "" : reiterationValues.Current.Value);
            o.WriteEndElement();
        }
    }
    
    /// <summary>
    /// Builds one tr from n's own subtree. It starts with two single-value cells from n's direct
    /// children 49 and 53 in namespace 84, then adds list cells from descendants of n matching
    /// filters 35, 36 and 39, and ends with the filter-40 cell from WriteCodedValuesCell.
    /// </summary>
    private static void WriteDetailRow(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput o = m.Output;
        o.WriteStartElementLocalName("tr");
        // Direct children only: the iterator walks the element children of n that have local name
        // 49 in namespace 84.
        ElementContentIterator firstChildren = default(ElementContentIterator);
        firstChildren.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(84));
        if (firstChildren.MoveNext()) {
            o.StartElementContentUnchecked();
            o.WriteStartElementUnchecked("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            // Writes the first such child's string value. The iterator is created again because
            // the one above was used only to test existence.
            ElementContentIterator firstChildValues = default(ElementContentIterator);
            firstChildValues.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(84));
            o.WriteStringUnchecked(!firstChildValues.MoveNext() ? "" : firstChildValues.Current.Value);
            o.WriteEndElementUnchecked("td");
        }
        ElementContentIterator secondChildren = default(ElementContentIterator);
        secondChildren.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(84));
        if (secondChildren.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            o.StartElementContentUnchecked();
            ElementContentIterator secondChildValues = default(ElementContentIterator);
            secondChildValues.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(84));
            o.WriteStringUnchecked(!secondChildValues.MoveNext() ? "" : secondChildValues.Current.Value);
            o.WriteEndElement();
        }
        // Here the descendant scan starts at n and never moves to the root, so only nodes below n
        // count, and n itself is excluded because orSelf is false.
        DescendantIterator textNodes = default(DescendantIterator);
        textNodes.Create(n, m.GetNameFilter(35), false);
        if (textNodes.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            // All matches are collected first so that the count is known before writing. AddClone
            // keeps a separate navigator for each node instead of the iterator's moving Current.
            XmlQueryNodeSequence texts = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator textItems = default(DescendantIterator);
            textItems.Create(n, m.GetNameFilter(35), false);
            while (textItems.MoveNext()) {
                texts.AddClone(textItems.Current);
            }
            // After each value the code writes a no-break space, a newline and indentation. A br
            // goes between items but not after the last one, which is found by comparing the
            // position with the count as doubles. Example: three matches give value1, br, value2,
            // br, value3.
            int textPosition = 0;
            for (int i = 0; i < texts.Count; i++) {
                XPathNavigator text = texts[i];
                textPosition += 1;
                // The checked WriteString is used because no StartElementContentUnchecked follows
                // the width attribute. Once content has started, the separator can be written
                // unchecked.
                o.WriteString(text.Value);
                o.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(textPosition) != XsltConvert.ToDouble(texts.Count)) {
                    o.WriteStartElementUnchecked("br");
                    o.StartElementContentUnchecked();
                    o.WriteEndElementUnchecked("br");
                }
            }
            o.WriteEndElement();
        }
        DescendantIterator valueNodes = default(DescendantIterator);
        valueNodes.Create(n, m.GetNameFilter(36), false);
        if (valueNodes.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence values = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator valueItems = default(DescendantIterator);
            valueItems.Create(n, m.GetNameFilter(36), false);
            while (valueItems.MoveNext()) {
                values.AddClone(valueItems.Current);
            }
            // For each filter-36 item, the code writes attribute 34 and then attribute 58 (both in
            // namespace 1) with nothing between them, using an empty string for a missing
            // attribute. For example, attributes "12" and "ab" give "12ab".
            int valuePosition = 0;
            XPathNavigator valueAttribute = null;
            XPathNavigator unitAttribute = null;
            for (int i = 0; i < values.Count; i++) {
                XPathNavigator value = values[i];
                valuePosition += 1;
                // Both navigators are reused across items and synced to the current item before
                // each MoveToAttribute, because a successful move leaves them positioned on the
                // attribute.
                valueAttribute = SyncToNavigator(valueAttribute, value);
                o.WriteString(!valueAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : valueAttribute.Value);
                unitAttribute = SyncToNavigator(unitAttribute, value);
                o.WriteStringUnchecked(!unitAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)) ? "" : unitAttribute.Value);
                o.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(valuePosition) != XsltConvert.ToDouble(values.Count)) {
                    o.WriteStartElementUnchecked("br");
                    o.StartElementContentUnchecked();
                    o.WriteEndElementUnchecked("br");
                }
            }
            o.WriteEndElement();
        }
        // Unlike the filter-35 and filter-36 cells, the filter-39 cell needs at least one
        // descendant that carries attribute 34 in namespace 1. Elements without that attribute do
        // not open the cell on their own.
        DescendantIterator codedNodes = default(DescendantIterator);
        codedNodes.Create(n, m.GetNameFilter(39), false);
        XPathNavigator codedCheck = null;
        bool hasCodedValue = false;
        while (codedNodes.MoveNext()) {
            codedCheck = SyncToNavigator(codedCheck, codedNodes.Current);
            if (codedCheck.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                hasCodedValue = true;
                break;
            }
        }
        if (hasCodedValue) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            // Once the cell is open, every filter-39 descendant is listed, including those without
            // attribute 34. Example: with two elements where only the second has the attribute,
            // the cell shows a first line holding only the separator, a br, and then the second
            // value.
            XmlQueryNodeSequence codedValues = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator codedItems = default(DescendantIterator);
            codedItems.Create(n, m.GetNameFilter(39), false);
            while (codedItems.MoveNext()) {
                codedValues.AddClone(codedItems.Current);
            }
            int codedPosition = 0;
            XPathNavigator codedAttribute = null;
            for (int i = 0; i < codedValues.Count; i++) {
                XPathNavigator codedValue = codedValues[i];
                codedPosition += 1;
                codedAttribute = SyncToNavigator(codedAttribute, codedValue);
                o.WriteString(!codedAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : codedAttribute.Value);
                o.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(codedPosition) != XsltConvert.ToDouble(codedValues.Count)) {
                    o.WriteStartElementUnchecked("br");
                    o.StartElementContentUnchecked();
                    o.WriteEndElementUnchecked("br");
                }
            }
            o.WriteEndElement();
        }
        // Adds the filter-40 cell inside the same tr, before the next line closes it.
        WriteCodedValuesCell(m, n);
        o.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the same kind of list cell as the filter-39 case in WriteDetailRow, but for filter-40
    /// descendants of n. It opens the cell whenever such an element exists, even if none has
    /// attribute 34, and each item then contributes attribute 34 or an empty string. It must be
    /// called while a tr is open, as WriteDetailRow does.
    /// </summary>
    private static void WriteCodedValuesCell(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput o = m.Output;
        DescendantIterator codedNodes = default(DescendantIterator);
        codedNodes.Create(n, m.GetNameFilter(40), false);
        if (codedNodes.MoveNext()) {
            o.WriteStartElementLocalName("td");
            o.WriteStartAttributeUnchecked("width");
            o.WriteStringUnchecked("25%");
            o.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence codedValues = XmlQueryNodeSequence.CreateOrReuse(null);
            DescendantIterator codedItems = default(DescendantIterator);
            codedItems.Create(n, m.GetNameFilter(40), false);
            while (codedItems.MoveNext()) {
                codedValues.AddClone(codedItems.Current);
            }
            int codedPosition = 0;
            XPathNavigator codedAttribute = null;
            for (int i = 0; i < codedValues.Count; i++) {
                XPathNavigator codedValue = codedValues[i];
                codedPosition += 1;
                codedAttribute = SyncToNavigator(codedAttribute, codedValue);
                o.WriteString(!codedAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : codedAttribute.Value);
                o.WriteStringUnchecked("\u00A0\n                  ");
                // As in the other list cells, a br separates items and is left out after the last
                // one, so a single match produces no br at all.
                if (XsltConvert.ToDouble(codedPosition) != XsltConvert.ToDouble(codedValues.Count)) {
                    o.WriteStartElementUnchecked("br");
                    o.StartElementContentUnchecked();
                    o.WriteEndElementUnchecked("br");
                }
            }
            o.WriteEndElement();
        }
    }
}

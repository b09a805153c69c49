/*
 * Writes HTML table rows through the runtime's XmlQueryOutput. It decides which header and data
 * cells to write by testing whether elements exist, either as children of the current node or
 * anywhere in the document reached from its root. azs writes a header row and a data row for one
 * group of fields, then always passes control to azt. azt writes a second header row and, through
 * azu, the matching data row, but only when at least one of its four element kinds exists. azy
 * writes a single row of cells taken from the current node's children and descendants, and ends it
 * with the cell written by azz. azt and azu test the same names in the same order, so their th and
 * td cells line up column by column.
 */
#pragma warning disable 1591

using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {

    /// <summary>
    /// Writes rows only when at least one of four tests succeeds: a filter-82 element anywhere in
    /// the document, a child of current with atomized name 55 in namespace 15, a filter-85 element
    /// anywhere, or a child with atomized name 132 in namespace 15. Whatever the outcome, it ends
    /// by calling azt, so the rows azt writes always follow.
    /// </summary>
    private static void azs(XmlQueryRuntime runtime, XPathNavigator current) {
        // DescendantIterator and ElementContentIterator are structs, zero-initialized here with
        // default, and each becomes usable only after its Create call.
        DescendantIterator itemNumberCheck = default(DescendantIterator);
        XPathNavigator itemNumberRoot = null;
        ElementContentIterator quantityCheck = default(ElementContentIterator);
        DescendantIterator packageInfoCheck = default(DescendantIterator);
        XPathNavigator packageInfoRoot = null;
        ElementContentIterator refillCheck = default(ElementContentIterator);
        DescendantIterator itemNumberHeaderCheck = default(DescendantIterator);
        XPathNavigator itemNumberHeaderRoot = null;
        ElementContentIterator quantityPackageCheck = default(ElementContentIterator);
        DescendantIterator packageInfoHeaderCheck = default(DescendantIterator);
        XPathNavigator packageInfoHeaderRoot = null;
        ElementContentIterator quantityPrescriptionCheck = default(ElementContentIterator);
        DescendantIterator prescriptionHeaderCheck = default(DescendantIterator);
        XPathNavigator prescriptionHeaderRoot = null;
        DescendantIterator prescriptionCheck = default(DescendantIterator);
        XPathNavigator prescriptionRoot = null;
        DescendantIterator packageInfoOnlyCheck = default(DescendantIterator);
        XPathNavigator packageInfoOnlyRoot = null;
        ElementContentIterator quantityOnlyCheck = default(ElementContentIterator);
        ElementContentIterator refillHeaderCheck = default(ElementContentIterator);
        DescendantIterator itemNumberCellCheck = default(DescendantIterator);
        XPathNavigator itemNumberCellRoot = null;
        DescendantIterator itemNumberValue = default(DescendantIterator);
        XPathNavigator itemNumberValueRoot = null;
        XmlQueryOutput output = runtime.Output;

        itemNumberRoot = SyncToNavigator(itemNumberRoot, current);
        // Moving to the document root makes the filter-82 search cover the whole document rather
        // than only the subtree below current. The false argument to Create excludes the root node
        // itself from the matches.
        itemNumberRoot.MoveToRoot();
        itemNumberCheck.Create(itemNumberRoot, runtime.GetNameFilter(82), false);
        // Only existence matters, so a single MoveNext decides and the iterator is not advanced
        // any further.
        bool hasContent = itemNumberCheck.MoveNext();
        if (!hasContent) {
            // ElementContentIterator matches only direct children of current whose local name and
            // namespace equal the two atomized names. This is narrower than the root-based
            // descendant searches around it.
            quantityCheck.Create(current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
            hasContent = quantityCheck.MoveNext();
        }
        // The tests short-circuit. Once hasContent is true, the later iterators are never created
        // and their searches never run.
        if (!hasContent) {
            packageInfoRoot = SyncToNavigator(packageInfoRoot, current);
            packageInfoRoot.MoveToRoot();
            packageInfoCheck.Create(packageInfoRoot, runtime.GetNameFilter(85), false);
            hasContent = packageInfoCheck.MoveNext();
        }
        if (!hasContent) {
            refillCheck.Create(current, runtime.GetAtomizedName(132), runtime.GetAtomizedName(15));
            hasContent = refillCheck.MoveNext();
        }

        // When all four tests fail, no tr is written at all and control goes straight to azt.
        if (hasContent) {
            // The row is opened with the checked writer. The first th below switches to unchecked
            // calls after explicitly starting element content, which is valid only because nothing
            // has been written into the tr yet.
            output.WriteStartElementLocalName("tr");
            itemNumberHeaderRoot = SyncToNavigator(itemNumberHeaderRoot, current);
            itemNumberHeaderRoot.MoveToRoot();
            itemNumberHeaderCheck.Create(itemNumberHeaderRoot, runtime.GetNameFilter(82), false);
            // If this test fails, element content of the tr has not been started yet. That is why
            // every later header cell uses the checked WriteStartElementLocalName, which copes
            // with either state.
            if (itemNumberHeaderCheck.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Varenummer");
                output.WriteEndElementUnchecked("th");
            }

            // The second column gets at most one of five header texts, taken from the first rule
            // that matches: child 55 plus filter 85 anywhere; child 55 plus filter 86 anywhere;
            // filter 86 anywhere; filter 85 anywhere; child 55 alone. For example, a current node
            // with a child 55, in a document that has a filter-86 element but no filter-85
            // element, fails the first rule and gets "Antall/PakningsinfoResept".
            bool quantityWithPackageInfo = false;
            quantityPackageCheck.Create(current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
            // The document-wide filter-85 search runs only after the child test succeeds, so
            // quantityWithPackageInfo is true only when both hold.
            if (quantityPackageCheck.MoveNext()) {
                packageInfoHeaderRoot = SyncToNavigator(packageInfoHeaderRoot, current);
                packageInfoHeaderRoot.MoveToRoot();
                packageInfoHeaderCheck.Create(packageInfoHeaderRoot, runtime.GetNameFilter(85), false);
                quantityWithPackageInfo = packageInfoHeaderCheck.MoveNext();
            }
            if (quantityWithPackageInfo) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall/Pakningsinfo");
                output.WriteEndElement();
            }
            else {
                bool quantityWithPrescription = false;
                quantityPrescriptionCheck.Create(current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
                // The child test is repeated with a fresh iterator. The document-wide search that
                // follows uses filter 86 instead of 85.
                if (quantityPrescriptionCheck.MoveNext()) {
                    prescriptionHeaderRoot = SyncToNavigator(prescriptionHeaderRoot, current);
                    prescriptionHeaderRoot.MoveToRoot();
                    prescriptionHeaderCheck.Create(prescriptionHeaderRoot, runtime.GetNameFilter(86), false);
                    quantityWithPrescription = prescriptionHeaderCheck.MoveNext();
                }
                if (quantityWithPrescription) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Antall/PakningsinfoResept");
                    output.WriteEndElement();
                }
                else {
                    // If a filter-86 element exists at this point, the child-55 test above must
                    // have failed. So "PakningsinfoResept" applies to documents containing such an
                    // element when current has no child 55.
                    prescriptionRoot = SyncToNavigator(prescriptionRoot, current);
                    prescriptionRoot.MoveToRoot();
                    prescriptionCheck.Create(prescriptionRoot, runtime.GetNameFilter(86), false);
                    if (prescriptionCheck.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("25%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("PakningsinfoResept");
                        output.WriteEndElement();
                    }
                    else {
                        // This branch is reached only when no filter-86 element exists anywhere. A
                        // filter-85 match here likewise implies that current has no child 55,
                        // because that combination was already caught by the first rule.
                        packageInfoOnlyRoot = SyncToNavigator(packageInfoOnlyRoot, current);
                        packageInfoOnlyRoot.MoveToRoot();
                        packageInfoOnlyCheck.Create(packageInfoOnlyRoot, runtime.GetNameFilter(85), false);
                        if (packageInfoOnlyCheck.MoveNext()) {
                            output.WriteStartElementLocalName("th");
                            output.WriteStartAttributeUnchecked("width");
                            output.WriteStringUnchecked("25%");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Pakningsinfo");
                            output.WriteEndElement();
                        }
                        else {
                            // This is the last fallback: child 55 is present but neither filter 85
                            // nor filter 86 matches anywhere. If child 55 is also absent, the row
                            // gets no second header cell.
                            quantityOnlyCheck.Create(current, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
                            if (quantityOnlyCheck.MoveNext()) {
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
            }

            // The last header depends only on a child of current with atomized name 132 in
            // namespace 15, independently of the choice above. azw uses the same child test for
            // its cell.
            refillHeaderCheck.Create(current, runtime.GetAtomizedName(132), runtime.GetAtomizedName(15));
            if (refillHeaderCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Reit");
                output.WriteEndElement();
            }
            // Closes the header tr. The data tr that follows holds a cell for the filter-82 match
            // and then whatever azv writes.
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            itemNumberCellRoot = SyncToNavigator(itemNumberCellRoot, current);
            itemNumberCellRoot.MoveToRoot();
            itemNumberCellCheck.Create(itemNumberCellRoot, runtime.GetNameFilter(82), false);
            // This search is identical to the one that opened the header row's first th, so the
            // data row gets its first td in exactly the same documents.
            if (itemNumberCellCheck.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                itemNumberValueRoot = SyncToNavigator(itemNumberValueRoot, current);
                itemNumberValueRoot.MoveToRoot();
                itemNumberValue.Create(itemNumberValueRoot, runtime.GetNameFilter(82), false);
                // Writes the string value of the first filter-82 element in document order. The
                // identical search just succeeded, so the empty-string branch of the conditional
                // does not supply the text here.
                output.WriteStringUnchecked((!itemNumberValue.MoveNext()) ? ("") : (itemNumberValue.Current.Value));
                output.WriteEndElementUnchecked("td");
            }
            // azv receives the same runtime and current while the data tr is still open, so
            // anything it writes becomes part of this row.
            azv(runtime, current);
            output.WriteEndElement();
        }
        // This call is outside the hasContent block. azt's rows therefore follow the two rows
        // above, or appear alone when azs wrote nothing.
        azt(runtime, current);
    }

    /// <summary>
    /// Writes a header row with one th for each of filters 87, 88, 89 and 90 that matches somewhere
    /// in the document, then calls azu for the matching data row. Returns without writing anything
    /// when none of the four matches.
    /// </summary>
    private static void azt(XmlQueryRuntime runtime, XPathNavigator current) {
        DescendantIterator dosageCheck = default(DescendantIterator);
        XPathNavigator dosageRoot = null;
        DescendantIterator usageAreaCheck = default(DescendantIterator);
        XPathNavigator usageAreaRoot = null;
        DescendantIterator usageCheck = default(DescendantIterator);
        XPathNavigator usageRoot = null;
        DescendantIterator combinationCheck = default(DescendantIterator);
        XPathNavigator combinationRoot = null;
        DescendantIterator dosageHeaderCheck = default(DescendantIterator);
        XPathNavigator dosageHeaderRoot = null;
        DescendantIterator usageAreaHeaderCheck = default(DescendantIterator);
        XPathNavigator usageAreaHeaderRoot = null;
        DescendantIterator usageHeaderCheck = default(DescendantIterator);
        XPathNavigator usageHeaderRoot = null;
        DescendantIterator combinationHeaderCheck = default(DescendantIterator);
        XPathNavigator combinationHeaderRoot = null;
        XmlQueryOutput output = runtime.Output;

        // Each search starts from the document root, just like the item searches in azs. The four
        // existence tests run in the same order as the headers below and stop at the first match.
        dosageRoot = SyncToNavigator(dosageRoot, current);
        dosageRoot.MoveToRoot();
        dosageCheck.Create(dosageRoot, runtime.GetNameFilter(87), false);
        bool hasContent = dosageCheck.MoveNext();
        if (!hasContent) {
            usageAreaRoot = SyncToNavigator(usageAreaRoot, current);
            usageAreaRoot.MoveToRoot();
            usageAreaCheck.Create(usageAreaRoot, runtime.GetNameFilter(88), false);
            hasContent = usageAreaCheck.MoveNext();
        }
        if (!hasContent) {
            usageRoot = SyncToNavigator(usageRoot, current);
            usageRoot.MoveToRoot();
            usageCheck.Create(usageRoot, runtime.GetNameFilter(89), false);
            hasContent = usageCheck.MoveNext();
        }
        if (!hasContent) {
            combinationRoot = SyncToNavigator(combinationRoot, current);
            combinationRoot.MoveToRoot();
            combinationCheck.Create(combinationRoot, runtime.GetNameFilter(90), false);
            hasContent = combinationCheck.MoveNext();
        }
        // Returning here also skips azu, so a document with none of these elements gets neither
        // row.
        if (!hasContent) {
            return;
        }

        // The first th uses unchecked calls after explicitly starting content, which is safe only
        // while the tr is still empty. Later headers use the checked writer because the first one
        // may have been skipped.
        output.WriteStartElementLocalName("tr");
        dosageHeaderRoot = SyncToNavigator(dosageHeaderRoot, current);
        dosageHeaderRoot.MoveToRoot();
        dosageHeaderCheck.Create(dosageHeaderRoot, runtime.GetNameFilter(87), false);
        if (dosageHeaderCheck.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Doseringsveiledning");
            output.WriteEndElementUnchecked("th");
        }
        // Each remaining header is tested independently, so any subset of the four columns can
        // appear, always in a fixed order. For example, a document with only filter-88 and
        // filter-90 elements gets exactly two th cells: "Bruksområde" and then "Kombinasjon".
        usageAreaHeaderRoot = SyncToNavigator(usageAreaHeaderRoot, current);
        usageAreaHeaderRoot.MoveToRoot();
        usageAreaHeaderCheck.Create(usageAreaHeaderRoot, runtime.GetNameFilter(88), false);
        if (usageAreaHeaderCheck.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruksområde");
            output.WriteEndElement();
        }
        usageHeaderRoot = SyncToNavigator(usageHeaderRoot, current);
        usageHeaderRoot.MoveToRoot();
        usageHeaderCheck.Create(usageHeaderRoot, runtime.GetNameFilter(89), false);
        if (usageHeaderCheck.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruk");
            output.WriteEndElement();
        }
        combinationHeaderRoot = SyncToNavigator(combinationHeaderRoot, current);
        combinationHeaderRoot.MoveToRoot();
        combinationHeaderCheck.Create(combinationHeaderRoot, runtime.GetNameFilter(90), false);
        if (combinationHeaderCheck.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kombinasjon");
            output.WriteEndElement();
        }
        output.WriteEndElement();
        azu(runtime, current);
    }

    /// <summary>
    /// Writes the data row that goes under azt's header row, testing filters 87 to 90 in the same
    /// order and with the same document-wide searches, so each td falls under its th. When reached
    /// from azt, at least one of these searches has already succeeded, so the tr written here holds
    /// at least one cell.
    /// </summary>
    private static void azu(XmlQueryRuntime runtime, XPathNavigator current) {
        DescendantIterator dosageCheck = default(DescendantIterator);
        XPathNavigator dosageRoot = null;
        DescendantIterator dosageValue = default(DescendantIterator);
        XPathNavigator dosageValueRoot = null;
        DescendantIterator usageAreaCheck = default(DescendantIterator);
        XPathNavigator usageAreaRoot = null;
        DescendantIterator usageAreaValue = default(DescendantIterator);
        XPathNavigator usageAreaValueRoot = null;
        DescendantIterator usageCheck = default(DescendantIterator);
        XPathNavigator usageRoot = null;
        DescendantIterator codedCheck = default(DescendantIterator);
        XPathNavigator codedRoot = null;
        XPathNavigator codedAttribute = null;
        DescendantIterator uncodedValue = default(DescendantIterator);
        XPathNavigator uncodedRoot = null;
        XPathNavigator uncodedAttribute = null;
        DescendantIterator codedValue = default(DescendantIterator);
        XPathNavigator codedValueRoot = null;
        XPathNavigator codedValueAttribute = null;
        DescendantIterator combinationCheck = default(DescendantIterator);
        XPathNavigator combinationRoot = null;
        DescendantIterator combinationValue = default(DescendantIterator);
        XPathNavigator combinationValueRoot = null;
        XmlQueryOutput output = runtime.Output;

        output.WriteStartElementLocalName("tr");
        dosageRoot = SyncToNavigator(dosageRoot, current);
        dosageRoot.MoveToRoot();
        dosageCheck.Create(dosageRoot, runtime.GetNameFilter(87), false);
        if (dosageCheck.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            dosageValueRoot = SyncToNavigator(dosageValueRoot, current);
            dosageValueRoot.MoveToRoot();
            dosageValue.Create(dosageValueRoot, runtime.GetNameFilter(87), false);
            // Writes the string value of the first filter-87 element in document order. Any later
            // matches are ignored.
            output.WriteStringUnchecked((!dosageValue.MoveNext()) ? ("") : (dosageValue.Current.Value));
            output.WriteEndElementUnchecked("td");
        }

        usageAreaRoot = SyncToNavigator(usageAreaRoot, current);
        usageAreaRoot.MoveToRoot();
        usageAreaCheck.Create(usageAreaRoot, runtime.GetNameFilter(88), false);
        if (usageAreaCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            usageAreaValueRoot = SyncToNavigator(usageAreaValueRoot, current);
            usageAreaValueRoot.MoveToRoot();
            usageAreaValue.Create(usageAreaValueRoot, runtime.GetNameFilter(88), false);
            // As with the dosage cell, only the first filter-88 match in document order supplies
            // the text.
            output.WriteStringUnchecked((!usageAreaValue.MoveNext()) ? ("") : (usageAreaValue.Current.Value));
            output.WriteEndElement();
        }

        usageRoot = SyncToNavigator(usageRoot, current);
        usageRoot.MoveToRoot();
        usageCheck.Create(usageRoot, runtime.GetNameFilter(89), false);
        // The td gets its width attribute before the branch below decides its content. Each branch
        // then starts the element content itself.
        if (usageCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Scans every filter-89 element in document order for attribute 36 in namespace 1 and
            // stops at the first element that has it. isCoded is therefore true if any of these
            // elements carries the attribute, not just the first one.
            codedRoot = SyncToNavigator(codedRoot, current);
            codedRoot.MoveToRoot();
            codedCheck.Create(codedRoot, runtime.GetNameFilter(89), false);
            bool isCoded = false;
            while (codedCheck.MoveNext()) {
                codedAttribute = SyncToNavigator(codedAttribute, codedCheck.Current);
                if (codedAttribute.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                    isCoded = true;
                    break;
                }
            }
            // A second pass repeats the same scan to fetch the value. It stops at the same element
            // as the first pass, so code receives that element's attribute-36 value.
            if (isCoded) {
                output.StartElementContentUnchecked();
                codedValueRoot = SyncToNavigator(codedValueRoot, current);
                codedValueRoot.MoveToRoot();
                codedValue.Create(codedValueRoot, runtime.GetNameFilter(89), false);
                string code = "";
                while (codedValue.MoveNext()) {
                    codedValueAttribute = SyncToNavigator(codedValueAttribute, codedValue.Current);
                    if (codedValueAttribute.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                        code = codedValueAttribute.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(code);
            }
            else {
                // Otherwise the cell holds a bold "Kodet: " label followed by the value of
                // attribute 34 from the first filter-89 element that has it. If no element has
                // attribute 34 either, the cell holds only the label.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kodet: ");
                output.WriteEndElementUnchecked("b");
                uncodedRoot = SyncToNavigator(uncodedRoot, current);
                uncodedRoot.MoveToRoot();
                uncodedValue.Create(uncodedRoot, runtime.GetNameFilter(89), false);
                string text = "";
                while (uncodedValue.MoveNext()) {
                    uncodedAttribute = SyncToNavigator(uncodedAttribute, uncodedValue.Current);
                    if (uncodedAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                        text = uncodedAttribute.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(text);
            }
            output.WriteEndElement();
        }

        combinationRoot = SyncToNavigator(combinationRoot, current);
        combinationRoot.MoveToRoot();
        combinationCheck.Create(combinationRoot, runtime.GetNameFilter(90), false);
        // The cell is written only when a filter-90 element exists. Its text is always one of two
        // fixed sentences, never the element's own value.
        if (combinationCheck.MoveNext()) {
            combinationValueRoot = SyncToNavigator(combinationValueRoot, current);
            combinationValueRoot.MoveToRoot();
            combinationValue.Create(combinationValueRoot, runtime.GetNameFilter(90), false);
            bool notCombinable = false;
            // notCombinable becomes true if any filter-90 element's string value equals "true"
            // exactly. string.Equals is ordinal, case-sensitive and does not trim, so values such
            // as "True" or " true" count as no match and select the second sentence.
            while (combinationValue.MoveNext()) {
                if (string.Equals(combinationValue.Current.Value, "true")) {
                    notCombinable = true;
                    break;
                }
            }
            // Both branches write a td without a width attribute, unlike every other cell in these
            // rows.
            if (notCombinable) {
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                output.WriteEndElement();
            }
            else {
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                output.WriteEndElement();
            }
        }
        // Closes the tr opened at the start of the method. The closing tag is written even if
        // every test above failed.
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a single td holding the value of the first child of current with atomized name 132 in
    /// namespace 15. Writes nothing at all when no such child exists. The child test is the same
    /// one that decides the last header in azs.
    /// </summary>
    private static void azw(XmlQueryRuntime runtime, XPathNavigator current) {
        ElementContentIterator refillCheck = default(ElementContentIterator);
        ElementContentIterator refillValue = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        refillCheck.Create(current, runtime.GetAtomizedName(132), runtime.GetAtomizedName(15));
        if (refillCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            refillValue.Create(current, runtime.GetAtomizedName(132), runtime.GetAtomizedName(15));
            output.WriteStringUnchecked((!refillValue.MoveNext()) ? ("") : (refillValue.Current.Value));
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one tr whose cells come from the current node only: two single-value cells from
    /// children 49 and 53 in namespace 84, three list cells from descendants matching filters 35,
    /// 36 and 39, and finally the cell written by azz. None of these searches moves to the document
    /// root, so only the subtree below current is examined.
    /// </summary>
    private static void azy(XmlQueryRuntime runtime, XPathNavigator current) {
        ElementContentIterator firstCheck = default(ElementContentIterator);
        ElementContentIterator firstValue = default(ElementContentIterator);
        ElementContentIterator secondCheck = default(ElementContentIterator);
        ElementContentIterator secondValue = default(ElementContentIterator);
        DescendantIterator textCheck = default(DescendantIterator);
        XmlQueryNodeSequence textNodes = null;
        DescendantIterator textIterator = default(DescendantIterator);
        DescendantIterator namedCheck = default(DescendantIterator);
        XmlQueryNodeSequence namedNodes = null;
        DescendantIterator namedIterator = default(DescendantIterator);
        XPathNavigator nameAttribute = null;
        XPathNavigator suffixAttribute = null;
        DescendantIterator codeCheck = default(DescendantIterator);
        XPathNavigator codeAttribute = null;
        XmlQueryNodeSequence codeNodes = null;
        DescendantIterator codeIterator = default(DescendantIterator);
        XPathNavigator codeNodeAttribute = null;
        XmlQueryOutput output = runtime.Output;

        output.WriteStartElementLocalName("tr");
        // This cell follows the same pattern as the first cells in azs and azt. The unchecked
        // writes are valid because the tr has no content yet, and later cells use the checked
        // writer because this one may be absent.
        firstCheck.Create(current, runtime.GetAtomizedName(49), runtime.GetAtomizedName(84));
        if (firstCheck.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            firstValue.Create(current, runtime.GetAtomizedName(49), runtime.GetAtomizedName(84));
            output.WriteStringUnchecked((!firstValue.MoveNext()) ? ("") : (firstValue.Current.Value));
            output.WriteEndElementUnchecked("td");
        }

        secondCheck.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(84));
        if (secondCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // A fresh iterator repeats the child-53 search, so the text written is the value of
            // the first such child.
            secondValue.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(84));
            output.WriteStringUnchecked((!secondValue.MoveNext()) ? ("") : (secondValue.Current.Value));
            output.WriteEndElement();
        }

        // The search starts at current with false for the orSelf argument, so current itself is
        // never included even when it matches filter 35.
        textCheck.Create(current, runtime.GetNameFilter(35), false);
        if (textCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Matches are first copied into a node sequence so that the total count is known. The
            // loop needs that count to leave out the br after the last item. Because textNodes
            // starts out null, CreateOrReuse supplies a new sequence here.
            textNodes = XmlQueryNodeSequence.CreateOrReuse(textNodes);
            textIterator.Create(current, runtime.GetNameFilter(35), false);
            while (textIterator.MoveNext()) {
                textNodes.AddClone(textIterator.Current);
            }
            int position = 0;
            // position always equals index + 1, so every item except the last is followed by a br.
            // Three matches produce: value, separator, br, value, separator, br, value, separator.
            for (int index = 0; index < textNodes.Count; index++) {
                XPathNavigator node = textNodes[index];
                position++;
                output.WriteString(node.Value);
                // Every value is followed by a no-break space, a newline and indentation spaces.
                // This also happens after the last item, which simply has no br.
                output.WriteStringUnchecked("\u00A0\n                  ");
                if (position != textNodes.Count) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }

        // For each filter-36 descendant of current, the cell lists one entry per line, in the same
        // style as the filter-35 cell.
        namedCheck.Create(current, runtime.GetNameFilter(36), false);
        if (namedCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            namedNodes = XmlQueryNodeSequence.CreateOrReuse(namedNodes);
            namedIterator.Create(current, runtime.GetNameFilter(36), false);
            while (namedIterator.MoveNext()) {
                namedNodes.AddClone(namedIterator.Current);
            }
            int position = 0;
            for (int index = 0; index < namedNodes.Count; index++) {
                XPathNavigator node = namedNodes[index];
                position++;
                // Attribute 34 and attribute 58 are written back to back with nothing between
                // them. A missing attribute contributes an empty string, so an element with
                // neither attribute still produces its separator and, unless it is last, a br.
                nameAttribute = SyncToNavigator(nameAttribute, node);
                output.WriteString((!nameAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) ? ("") : (nameAttribute.Value));
                suffixAttribute = SyncToNavigator(suffixAttribute, node);
                output.WriteStringUnchecked((!suffixAttribute.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) ? ("") : (suffixAttribute.Value));
                output.WriteStringUnchecked("\u00A0\n                  ");
                if (position != namedNodes.Count) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }

        // The cell appears only if at least one filter-39 descendant has attribute 34. Once it
        // does, every filter-39 descendant is listed. For example, matches A, B and C where only B
        // has the attribute produce an empty entry, B's value and another empty entry, separated
        // by two br elements.
        codeCheck.Create(current, runtime.GetNameFilter(39), false);
        bool hasCode = false;
        while (codeCheck.MoveNext()) {
            codeAttribute = SyncToNavigator(codeAttribute, codeCheck.Current);
            if (codeAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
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
            codeIterator.Create(current, runtime.GetNameFilter(39), false);
            while (codeIterator.MoveNext()) {
                codeNodes.AddClone(codeIterator.Current);
            }
            int position = 0;
            for (int index = 0; index < codeNodes.Count; index++) {
                XPathNavigator node = codeNodes[index];
                position++;
                codeNodeAttribute = SyncToNavigator(codeNodeAttribute, node);
                output.WriteString((!codeNodeAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) ? ("") : (codeNodeAttribute.Value));
                output.WriteStringUnchecked("\u00A0\n                  ");
                if (position != codeNodes.Count) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }

        // azz is called before the tr is closed, so its cell, when written, is the last cell of
        // this row.
        azz(runtime, current);
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes one td listing attribute 34 of every filter-40 descendant of current, one entry per
    /// line with br between entries. Writes nothing when current has no such descendant. Unlike the
    /// filter-39 cell in azy, the presence of any filter-40 element is enough, so entries without
    /// the attribute appear as empty entries followed only by the separator.
    /// </summary>
    private static void azz(XmlQueryRuntime runtime, XPathNavigator current) {
        DescendantIterator itemCheck = default(DescendantIterator);
        XmlQueryNodeSequence items = null;
        DescendantIterator itemIterator = default(DescendantIterator);
        XPathNavigator itemAttribute = null;
        XmlQueryOutput output = runtime.Output;
        itemCheck.Create(current, runtime.GetNameFilter(40), false);
        if (itemCheck.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // items starts out null, so CreateOrReuse supplies a new sequence. The clones are
            // collected first so that Count is known before the loop.
            items = XmlQueryNodeSequence.CreateOrReuse(items);
            itemIterator.Create(current, runtime.GetNameFilter(40), false);
            while (itemIterator.MoveNext()) {
                items.AddClone(itemIterator.Current);
            }
            int position = 0;
            for (int index = 0; index < items.Count; index++) {
                XPathNavigator node = items[index];
                position++;
                itemAttribute = SyncToNavigator(itemAttribute, node);
                output.WriteString((!itemAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) ? ("") : (itemAttribute.Value));
                output.WriteStringUnchecked("\u00A0\n                  ");
                // position runs from 1 to items.Count, so a single match gets no br and n matches
                // get n - 1.
                if (position != items.Count) {
                    output.WriteStartElementUnchecked("br");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("br");
                }
            }
            output.WriteEndElement();
        }
    }
}
#pragma warning restore 1591

/*
 * Renders three consecutive pairs of HTML table rows from the context node n: a header row of th
 * cells followed by a data row of td cells. aiq writes the first pair and calls air, air writes
 * the second and calls ais, and ais writes the third and calls ait. One call to aiq therefore
 * emits all three groups in order, and the chain continues even when a group writes nothing. Each
 * group first tests whether any of its columns has data and writes both rows only if one does.
 * Each column's th and td are guarded by the same existence test, so headers and cells stay
 * aligned. Child-element columns look only under n, while name-filter columns search the whole
 * document from its root.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;

public static partial class m82htmlv25 {
    /// <summary>
    /// Writes the first row pair, with up to three columns of 25% width each. One column is for
    /// child elements of n matching atomized name 140, one for name 141, both in namespace 14. The
    /// third is a combined column, shown when any element matching name filter 65 or 66 exists
    /// anywhere in the document. If none of the four tests succeeds, no rows are written, but air
    /// is still called at the end.
    /// </summary>
    private static void aiq(XmlQueryRuntime m, XPathNavigator n) {
        // Each existence test and each output pass gets its own iterator or navigator, created
        // fresh against n, so no pass depends on where an earlier one stopped.
        ElementContentIterator dateCheck = default(ElementContentIterator), expiryCheck = default(ElementContentIterator);
        DescendantIterator codeCheck = default(DescendantIterator);
        XPathNavigator codeRoot = default(XPathNavigator);
        DescendantIterator basisCheck = default(DescendantIterator);
        XPathNavigator basisRoot = default(XPathNavigator);
        ElementContentIterator dateHeader = default(ElementContentIterator), expiryHeader = default(ElementContentIterator);
        DescendantIterator codeHeader = default(DescendantIterator);
        XPathNavigator codeHeaderRoot = default(XPathNavigator);
        DescendantIterator basisHeader = default(DescendantIterator);
        XPathNavigator basisHeaderRoot = default(XPathNavigator);
        DescendantIterator codeText = default(DescendantIterator);
        XPathNavigator codeTextRoot = default(XPathNavigator);
        DescendantIterator basisText = default(DescendantIterator);
        XPathNavigator basisTextRoot = default(XPathNavigator);
        DescendantIterator codeTextRecheck = default(DescendantIterator);
        XPathNavigator codeTextRecheckRoot = default(XPathNavigator);
        DescendantIterator basisTextRecheck = default(DescendantIterator);
        XPathNavigator basisTextRecheckRoot = default(XPathNavigator);
        ElementContentIterator dateCell = default(ElementContentIterator);
        XmlQueryNodeSequence dateNodes = default(XmlQueryNodeSequence);
        ElementContentIterator dateNodeIter = default(ElementContentIterator), expiryCell = default(ElementContentIterator);
        XmlQueryNodeSequence expiryNodes = default(XmlQueryNodeSequence);
        ElementContentIterator expiryNodeIter = default(ElementContentIterator);
        DescendantIterator codeCell = default(DescendantIterator);
        XPathNavigator codeCellRoot = default(XPathNavigator);
        DescendantIterator basisCell = default(DescendantIterator);
        XPathNavigator basisCellRoot = default(XPathNavigator);
        XmlQueryOutput output = m.Output;
        // The row test runs in order and stops at the first hit, so hasRow is the OR of four
        // tests. For example, with no 140 child but a 141 child, the two descendant searches never
        // run.
        dateCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
        bool hasRow = dateCheck.MoveNext();
        if (!hasRow) {
            expiryCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
            hasRow = expiryCheck.MoveNext();
        }
        if (!hasRow) {
            // Name-filter tests start from the document root rather than n, and Create is called
            // with false so the root itself is excluded. A matching element anywhere in the
            // document, even outside n, therefore turns the row on.
            codeRoot = SyncToNavigator(codeRoot, n);
            codeRoot.MoveToRoot();
            codeCheck.Create(codeRoot, m.GetNameFilter(65), false);
            hasRow = codeCheck.MoveNext();
        }
        if (!hasRow) {
            basisRoot = SyncToNavigator(basisRoot, n);
            basisRoot.MoveToRoot();
            basisCheck.Create(basisRoot, m.GetNameFilter(66), false);
            hasRow = basisCheck.MoveNext();
        }
        if (hasRow) {
            // The header row is opened only once hasRow is known, so a group with no data leaves
            // no empty tr in the table.
            output.WriteStartElementLocalName("tr");
            dateHeader.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
            if (dateHeader.MoveNext()) {
                // The first possible header cell comes directly after the tr start tag, so it uses
                // unchecked calls: StartElementContentUnchecked closes the tr start tag before th
                // opens. Later cells use the checked WriteStartElementLocalName because whether an
                // earlier cell was written depends on the data.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Forskrivningsdato");
                output.WriteEndElementUnchecked("th");
            }
            expiryHeader.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
            if (expiryHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Utløper");
                output.WriteEndElement();
            }
            codeHeaderRoot = SyncToNavigator(codeHeaderRoot, n);
            codeHeaderRoot.MoveToRoot();
            codeHeader.Create(codeHeaderRoot, m.GetNameFilter(65), false);
            // The combined column appears when filter 65 or filter 66 matches; which of the two
            // match decides its label below.
            bool hasCodeColumn = codeHeader.MoveNext();
            if (!hasCodeColumn) {
                basisHeaderRoot = SyncToNavigator(basisHeaderRoot, n);
                basisHeaderRoot.MoveToRoot();
                basisHeader.Create(basisHeaderRoot, m.GetNameFilter(66), false);
                hasCodeColumn = basisHeader.MoveNext();
            }
            if (hasCodeColumn) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // Label choice, traced: 65 present and 66 absent gives Refusjonskode here. Both
                // present leaves text null and falls through to the combined label. 65 absent and
                // 66 present gives Ref.hjemmel in the recheck. Both absent cannot reach this
                // block, because hasCodeColumn was true.
                string text = null;
                codeTextRoot = SyncToNavigator(codeTextRoot, n);
                codeTextRoot.MoveToRoot();
                codeText.Create(codeTextRoot, m.GetNameFilter(65), false);
                if (codeText.MoveNext()) {
                    basisTextRoot = SyncToNavigator(basisTextRoot, n);
                    basisTextRoot.MoveToRoot();
                    basisText.Create(basisTextRoot, m.GetNameFilter(66), false);
                    if (!basisText.MoveNext()) {
                        text = "Refusjonskode";
                    }
                }
                // text is still null in two cases, 65 missing or both present, so filter 65 is
                // queried again to tell them apart. Only when 65 is missing and 66 matches is the
                // combined label replaced.
                if (text == null) {
                    text = "Refusjonskode og ref.hjemmel";
                    codeTextRecheckRoot = SyncToNavigator(codeTextRecheckRoot, n);
                    codeTextRecheckRoot.MoveToRoot();
                    codeTextRecheck.Create(codeTextRecheckRoot, m.GetNameFilter(65), false);
                    if (!codeTextRecheck.MoveNext()) {
                        basisTextRecheckRoot = SyncToNavigator(basisTextRecheckRoot, n);
                        basisTextRecheckRoot.MoveToRoot();
                        basisTextRecheck.Create(basisTextRecheckRoot, m.GetNameFilter(66), false);
                        if (basisTextRecheck.MoveNext()) {
                            text = "Ref.hjemmel";
                        }
                    }
                }
                // text is never null at this point, because the combined label is assigned before
                // the recheck can change it.
                output.WriteStringUnchecked(text);
                output.WriteEndElement();
            }
            // Closes the header tr. The unnamed WriteEndElement relies on the writer's
            // open-element stack, so every th above must already be closed.
            output.WriteEndElement();
            // The data row follows the header row once hasRow is true. Each td sits behind the
            // same test as its th, so an absent column is missing from both rows.
            output.WriteStartElementLocalName("tr");
            dateCell.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
            if (dateCell.MoveNext()) {
                // The td start tag is still open, with only the width attribute written, when the
                // collected nodes are passed to wu.
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Every 140 child of n is collected, not just the first. Each one is cloned
                // because the iterator's Current navigator moves with every MoveNext.
                dateNodes = XmlQueryNodeSequence.CreateOrReuse(dateNodes);
                dateNodeIter.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
                while (dateNodeIter.MoveNext()) {
                    dateNodes.AddClone(dateNodeIter.Current);
                }
                wu(m, dateNodes);
                output.WriteEndElement();
            }
            expiryCell.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
            if (expiryCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Same collection as the 140 cell: all 141 children of n, each cloned before the
                // iterator moves on.
                expiryNodes = XmlQueryNodeSequence.CreateOrReuse(expiryNodes);
                expiryNodeIter.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
                while (expiryNodeIter.MoveNext()) {
                    expiryNodes.AddClone(expiryNodeIter.Current);
                }
                wu(m, expiryNodes);
                output.WriteEndElement();
            }
            // The same OR of filters 65 and 66 as the header, so this td appears exactly when the
            // combined th did.
            codeCellRoot = SyncToNavigator(codeCellRoot, n);
            codeCellRoot.MoveToRoot();
            codeCell.Create(codeCellRoot, m.GetNameFilter(65), false);
            bool hasCodeCell = codeCell.MoveNext();
            if (!hasCodeCell) {
                basisCellRoot = SyncToNavigator(basisCellRoot, n);
                basisCellRoot.MoveToRoot();
                basisCell.Create(basisCellRoot, m.GetNameFilter(66), false);
                hasCodeCell = basisCell.MoveNext();
            }
            if (hasCodeCell) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The cell content comes from aiu, called with the context node n, not with the
                // elements found by the existence test.
                aiu(m, n);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // air runs whether or not this row pair was written, continuing the chain.
        air(m, n);
    }

    /// <summary>
    /// Writes the second row pair with up to four columns. One is for any element in the document
    /// matching name filter 67. The others are one each for child elements of n matching atomized
    /// names 145, 146 and 147 in namespace 14. ais is called at the end in every case.
    /// </summary>
    private static void air(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator substitutionCheck = default(DescendantIterator);
        XPathNavigator substitutionRoot = default(XPathNavigator);
        ElementContentIterator guardianCheck = default(ElementContentIterator), doctorNameCheck = default(ElementContentIterator), referenceCheck = default(ElementContentIterator);
        DescendantIterator substitutionHeader = default(DescendantIterator);
        XPathNavigator substitutionHeaderRoot = default(XPathNavigator);
        ElementContentIterator guardianHeader = default(ElementContentIterator), doctorNameHeader = default(ElementContentIterator), referenceHeader = default(ElementContentIterator);
        DescendantIterator substitutionCell = default(DescendantIterator);
        XPathNavigator substitutionCellRoot = default(XPathNavigator);
        DescendantIterator attributeSearch = default(DescendantIterator);
        XPathNavigator attributeSearchRoot = default(XPathNavigator), attributeSearchNav = default(XPathNavigator);
        DescendantIterator applyIter = default(DescendantIterator);
        XPathNavigator applyRoot = default(XPathNavigator);
        DescendantIterator attributeValueSearch = default(DescendantIterator);
        XPathNavigator attributeValueRoot = default(XPathNavigator), attributeValueNav = default(XPathNavigator);
        ElementContentIterator guardianCell = default(ElementContentIterator), guardianTrue = default(ElementContentIterator), guardianFalse = default(ElementContentIterator);
        ElementContentIterator doctorNameCell = default(ElementContentIterator), doctorNameTrue = default(ElementContentIterator), doctorNameFalse = default(ElementContentIterator);
        ElementContentIterator referenceCell = default(ElementContentIterator), referenceValue = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;
        substitutionRoot = SyncToNavigator(substitutionRoot, n);
        substitutionRoot.MoveToRoot();
        // As in aiq, filter 67 searches from the document root with the root excluded, while the
        // other three tests look only at n's children. The first hit skips the remaining tests.
        substitutionCheck.Create(substitutionRoot, m.GetNameFilter(67), false);
        bool hasRow = substitutionCheck.MoveNext();
        if (!hasRow) {
            guardianCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
            hasRow = guardianCheck.MoveNext();
        }
        if (!hasRow) {
            doctorNameCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
            hasRow = doctorNameCheck.MoveNext();
        }
        if (!hasRow) {
            referenceCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
            hasRow = referenceCheck.MoveNext();
        }
        if (hasRow) {
            output.WriteStartElementLocalName("tr");
            substitutionHeaderRoot = SyncToNavigator(substitutionHeaderRoot, n);
            substitutionHeaderRoot.MoveToRoot();
            substitutionHeader.Create(substitutionHeaderRoot, m.GetNameFilter(67), false);
            // The first possible header cell again follows the tr start tag directly, so it closes
            // that tag with StartElementContentUnchecked before opening th unchecked.
            if (substitutionHeader.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bytteres. rekvirent");
                output.WriteEndElementUnchecked("th");
            }
            guardianHeader.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
            if (guardianHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Vergeinnsynsres.");
                output.WriteEndElement();
            }
            doctorNameHeader.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
            if (doctorNameHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Rekv. i legens navn");
                output.WriteEndElement();
            }
            referenceHeader.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
            if (referenceHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ref.nr.");
                output.WriteEndElement();
            }
            // The header row is closed before the data row opens, so the two tr elements are
            // siblings.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            substitutionCellRoot = SyncToNavigator(substitutionCellRoot, n);
            substitutionCellRoot.MoveToRoot();
            substitutionCell.Create(substitutionCellRoot, m.GetNameFilter(67), false);
            // The filter-67 cell is shown when any matching element exists in the document,
            // mirroring its header test.
            if (substitutionCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                attributeSearchRoot = SyncToNavigator(attributeSearchRoot, n);
                attributeSearchRoot.MoveToRoot();
                attributeSearch.Create(attributeSearchRoot, m.GetNameFilter(67), false);
                // The first pass only asks whether any filter-67 element has the attribute with
                // atomized names 36 and 1, and stops at the first element that has it.
                bool hasAttribute = false;
                while (attributeSearch.MoveNext()) {
                    attributeSearchNav = SyncToNavigator(attributeSearchNav, attributeSearch.Current);
                    if (attributeSearchNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasAttribute = true;
                        break;
                    }
                }
                // When such an element exists, the cell text is that attribute's value from the
                // first element in document order that has it; later matches are ignored. For
                // example, if the first matching element lacks the attribute and the second has
                // it, the second element's value is written.
                if (hasAttribute) {
                    output.StartElementContentUnchecked();
                    attributeValueRoot = SyncToNavigator(attributeValueRoot, n);
                    attributeValueRoot.MoveToRoot();
                    attributeValueSearch.Create(attributeValueRoot, m.GetNameFilter(67), false);
                    string attributeValue = "";
                    while (attributeValueSearch.MoveNext()) {
                        attributeValueNav = SyncToNavigator(attributeValueNav, attributeValueSearch.Current);
                        if (attributeValueNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            attributeValue = attributeValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(attributeValue);
                }
                else {
                    // When no filter-67 element has the attribute, each filter-67 element is
                    // passed to zt in document order, one call per element.
                    applyRoot = SyncToNavigator(applyRoot, n);
                    applyRoot.MoveToRoot();
                    applyIter.Create(applyRoot, m.GetNameFilter(67), false);
                    while (applyIter.MoveNext()) {
                        zt(m, applyIter.Current);
                    }
                }
                // The td is closed here on both branches, so the cell exists even if neither
                // branch writes content.
                output.WriteEndElement();
            }
            guardianCell.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
            if (guardianCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Yes/no rendering: Ja when any 145 child's string value is exactly true,
                // otherwise Nei when any is exactly false, otherwise an empty td. string.Equals is
                // ordinal and case-sensitive, so True or a padded value matches neither. With two
                // children valued false and true, the result is Ja, because the full scan for true
                // runs before the scan for false.
                bool isTrue = false;
                guardianTrue.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                while (guardianTrue.MoveNext()) {
                    if (string.Equals(guardianTrue.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    // Element content is started only when text will follow. An unmatched value
                    // therefore closes the td with only its width attribute.
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isFalse = false;
                    guardianFalse.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                    while (guardianFalse.MoveNext()) {
                        if (string.Equals(guardianFalse.Current.Value, "false")) {
                            isFalse = true;
                            break;
                        }
                    }
                    if (isFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // The 146 cell follows the same rule as the 145 cell: its th and td share one
            // existence test.
            doctorNameCell.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
            if (doctorNameCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The same true-first, then false rule as the 145 cell, applied to the 146
                // children. Any other value leaves the cell empty.
                bool isTrue = false;
                doctorNameTrue.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                while (doctorNameTrue.MoveNext()) {
                    if (string.Equals(doctorNameTrue.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isFalse = false;
                    doctorNameFalse.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                    while (doctorNameFalse.MoveNext()) {
                        if (string.Equals(doctorNameFalse.Current.Value, "false")) {
                            isFalse = true;
                            break;
                        }
                    }
                    if (isFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // The 147 cell writes text rather than Ja or Nei.
            referenceCell.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
            if (referenceCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // Only the first 147 child's string value is written; any further 147 children are
                // ignored. The empty-string fallback covers an iterator that yields nothing.
                referenceValue.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
                output.WriteStringUnchecked(referenceValue.MoveNext() ? referenceValue.Current.Value : "");
                output.WriteEndElement();
            }
            // Closes the data row, matching the single tr opened for it after the header row.
            output.WriteEndElement();
        }
        // ais runs whether or not this row pair was written, continuing the chain.
        ais(m, n);
    }

    /// <summary>
    /// Writes the third row pair with up to four yes/no columns, one each for child elements of n
    /// matching atomized names 148, 149, 150 and 151 in namespace 14. Unlike the two groups before
    /// it, every test here looks only at n's children and never at the document root. ait is called
    /// at the end in every case.
    /// </summary>
    private static void ais(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator ownPracticeCheck = default(ElementContentIterator), exemptionCardCheck = default(ElementContentIterator), militaryServiceCheck = default(ElementContentIterator), individualRefundCheck = default(ElementContentIterator);
        ElementContentIterator ownPracticeHeader = default(ElementContentIterator), exemptionCardHeader = default(ElementContentIterator), militaryServiceHeader = default(ElementContentIterator), individualRefundHeader = default(ElementContentIterator);
        ElementContentIterator ownPracticeCell = default(ElementContentIterator), ownPracticeTrue = default(ElementContentIterator), ownPracticeFalse = default(ElementContentIterator);
        ElementContentIterator exemptionCardCell = default(ElementContentIterator), exemptionCardTrue = default(ElementContentIterator), exemptionCardFalse = default(ElementContentIterator);
        ElementContentIterator militaryServiceCell = default(ElementContentIterator), militaryServiceTrue = default(ElementContentIterator), militaryServiceFalse = default(ElementContentIterator);
        ElementContentIterator individualRefundCell = default(ElementContentIterator), individualRefundTrue = default(ElementContentIterator), individualRefundFalse = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;
        // The row pair is written when at least one of the four children exists. The tests run in
        // order and stop at the first hit.
        ownPracticeCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
        bool hasRow = ownPracticeCheck.MoveNext();
        if (!hasRow) {
            exemptionCardCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
            hasRow = exemptionCardCheck.MoveNext();
        }
        if (!hasRow) {
            militaryServiceCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
            hasRow = militaryServiceCheck.MoveNext();
        }
        if (!hasRow) {
            individualRefundCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
            hasRow = individualRefundCheck.MoveNext();
        }
        if (hasRow) {
            output.WriteStartElementLocalName("tr");
            ownPracticeHeader.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
            // The first possible header cell follows the tr start tag directly, so its tag is
            // closed with StartElementContentUnchecked before th is opened unchecked. The three
            // later headers use checked calls.
            if (ownPracticeHeader.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Til egen praksis");
                output.WriteEndElementUnchecked("th");
            }
            exemptionCardHeader.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
            if (exemptionCardHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Frikort");
                output.WriteEndElement();
            }
            militaryServiceHeader.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
            if (militaryServiceHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Verneplikt");
                output.WriteEndElement();
            }
            individualRefundHeader.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
            if (individualRefundHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Søkt Individrefusjon");
                output.WriteEndElement();
            }
            // The header row is closed before the data row starts, so the two rows are siblings
            // with matching column sets.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            ownPracticeCell.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
            if (ownPracticeCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Ja if any 148 child is exactly true, else Nei if any is exactly false, else an
                // empty td. For example, a single child valued yes gives an empty cell, and
                // children valued false and true give Ja.
                bool isTrue = false;
                ownPracticeTrue.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                while (ownPracticeTrue.MoveNext()) {
                    if (string.Equals(ownPracticeTrue.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isFalse = false;
                    ownPracticeFalse.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                    while (ownPracticeFalse.MoveNext()) {
                        if (string.Equals(ownPracticeFalse.Current.Value, "false")) {
                            isFalse = true;
                            break;
                        }
                    }
                    if (isFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            exemptionCardCell.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
            if (exemptionCardCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The 149 cell uses the same true-first, then false rule with ordinal,
                // case-sensitive comparison.
                bool isTrue = false;
                exemptionCardTrue.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                while (exemptionCardTrue.MoveNext()) {
                    if (string.Equals(exemptionCardTrue.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isFalse = false;
                    exemptionCardFalse.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                    while (exemptionCardFalse.MoveNext()) {
                        if (string.Equals(exemptionCardFalse.Current.Value, "false")) {
                            isFalse = true;
                            break;
                        }
                    }
                    if (isFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            militaryServiceCell.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
            if (militaryServiceCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The 150 cell uses the same rule; a value such as TRUE matches neither scan and
                // leaves the cell empty.
                bool isTrue = false;
                militaryServiceTrue.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                while (militaryServiceTrue.MoveNext()) {
                    if (string.Equals(militaryServiceTrue.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isFalse = false;
                    militaryServiceFalse.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                    while (militaryServiceFalse.MoveNext()) {
                        if (string.Equals(militaryServiceFalse.Current.Value, "false")) {
                            isFalse = true;
                            break;
                        }
                    }
                    if (isFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            individualRefundCell.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
            if (individualRefundCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The 151 cell uses the same rule, checked over every 151 child rather than only
                // the first.
                bool isTrue = false;
                individualRefundTrue.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                while (individualRefundTrue.MoveNext()) {
                    if (string.Equals(individualRefundTrue.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                }
                else {
                    bool isFalse = false;
                    individualRefundFalse.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                    while (individualRefundFalse.MoveNext()) {
                        if (string.Equals(individualRefundFalse.Current.Value, "false")) {
                            isFalse = true;
                            break;
                        }
                    }
                    if (isFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // Closes the data row opened after the header row.
            output.WriteEndElement();
        }
        // ait is called whether or not this row pair was written.
        ait(m, n);
    }
}

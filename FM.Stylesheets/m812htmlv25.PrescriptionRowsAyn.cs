public static partial class m812htmlv25 {

    /// <summary>
    /// Writes up to two table rows for the context node n: a header row and a data row, each with
    /// up to three 25%-wide columns. The columns are prescribed date (child name 140), expiry
    /// (child name 141) and a refund column for descendants passing name filter 65 or 66. Both rows
    /// are skipped when none of these is found. ayo is called at the end in every case, so the
    /// later row pairs are written whether or not this pair appears.
    /// </summary>
    private static void ayn(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        // Each existence test and each loop below uses its own iterator local, so a test starts
        // afresh from n and no position is carried over from an earlier test.
        System.Xml.Xsl.Runtime.ElementContentIterator prescribedDateProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator expiryProbe = default;
        System.Xml.Xsl.Runtime.DescendantIterator refundCodeProbe = default;
        System.Xml.XPath.XPathNavigator refundCodeProbeRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator refundBasisProbe = default;
        System.Xml.XPath.XPathNavigator refundBasisProbeRoot = default;
        System.Xml.Xsl.Runtime.ElementContentIterator prescribedDateHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator expiryHeader = default;
        System.Xml.Xsl.Runtime.DescendantIterator refundCodeHeader = default;
        System.Xml.XPath.XPathNavigator refundCodeHeaderRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator refundBasisHeader = default;
        System.Xml.XPath.XPathNavigator refundBasisHeaderRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator labelCodeIterator = default;
        System.Xml.XPath.XPathNavigator labelCodeRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator labelBasisIterator = default;
        System.Xml.XPath.XPathNavigator labelBasisRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator labelBothCodeIterator = default;
        System.Xml.XPath.XPathNavigator labelBothCodeRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator labelBothBasisIterator = default;
        System.Xml.XPath.XPathNavigator labelBothBasisRoot = default;
        System.Xml.Xsl.Runtime.ElementContentIterator prescribedDateCell = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence prescribedDateNodes = default;
        System.Xml.Xsl.Runtime.ElementContentIterator prescribedDateNodeIterator = default;
        System.Xml.Xsl.Runtime.ElementContentIterator expiryCell = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence expiryNodes = default;
        System.Xml.Xsl.Runtime.ElementContentIterator expiryNodeIterator = default;
        System.Xml.Xsl.Runtime.DescendantIterator refundCellCode = default;
        System.Xml.XPath.XPathNavigator refundCellCodeRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator refundCellBasis = default;
        System.Xml.XPath.XPathNavigator refundCellBasisRoot = default;
        // All rows and cells are written to the runtime's shared output, so the start and end
        // element calls below have to nest correctly around the calls to arh and ayr.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // ElementContentIterator visits the children of n that match both atomized names, here
        // local name 140 in namespace 14; MoveNext returning true means at least one child
        // matches.
        prescribedDateProbe.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
        // The four probes run in order and stop at the first hit, so the later searches are made
        // only when the earlier ones find nothing.
        bool hasContent = prescribedDateProbe.MoveNext();
        if (!hasContent) {
            expiryProbe.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
            hasContent = expiryProbe.MoveNext();
        }
        if (!hasContent) {
            // The navigator for n is moved to its root, so the descendant search for filter 65
            // starts at the root and not at n; a match anywhere in that tree counts, even outside
            // n.
            refundCodeProbeRoot = SyncToNavigator(refundCodeProbeRoot, n);
            refundCodeProbeRoot.MoveToRoot();
            refundCodeProbe.Create(refundCodeProbeRoot, m.GetNameFilter(65), false);
            hasContent = refundCodeProbe.MoveNext();
        }
        if (!hasContent) {
            refundBasisProbeRoot = SyncToNavigator(refundBasisProbeRoot, n);
            refundBasisProbeRoot.MoveToRoot();
            refundBasisProbe.Create(refundBasisProbeRoot, m.GetNameFilter(66), false);
            hasContent = refundBasisProbe.MoveNext();
        }
        // The header row and the data row are written together or not at all, so neither row
        // appears empty on its own.
        if (hasContent) {
            output.WriteStartElementLocalName("tr");
            prescribedDateHeader.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
            // The header cell is written only when its own child exists; the data cell below
            // repeats the same test, so the header and data columns stay aligned.
            if (prescribedDateHeader.MoveNext()) {
                // The first header cell uses unchecked writer calls, so the start tag of the open
                // tr is closed here explicitly before the th begins.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Forskrivningsdato");
                output.WriteEndElementUnchecked("th");
            }
            // The later header cells use WriteStartElementLocalName and WriteEndElement, so they
            // are written correctly whether or not the prescribed-date th came before them.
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
            // The refund header appears when filter 65 or filter 66 finds a node under the root.
            // Filter 66 is searched only when 65 finds nothing, which is the same test the refund
            // data cell makes further down.
            refundCodeHeaderRoot = SyncToNavigator(refundCodeHeaderRoot, n);
            refundCodeHeaderRoot.MoveToRoot();
            refundCodeHeader.Create(refundCodeHeaderRoot, m.GetNameFilter(65), false);
            bool showRefundHeader = refundCodeHeader.MoveNext();
            if (!showRefundHeader) {
                refundBasisHeaderRoot = SyncToNavigator(refundBasisHeaderRoot, n);
                refundBasisHeaderRoot.MoveToRoot();
                refundBasisHeader.Create(refundBasisHeaderRoot, m.GetNameFilter(66), false);
                showRefundHeader = refundBasisHeader.MoveNext();
            }
            if (showRefundHeader) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // labelOutput is the same writer as output; the label text is chosen below and
                // written once.
                System.Xml.Xsl.Runtime.XmlQueryOutput labelOutput = output;
                labelCodeRoot = SyncToNavigator(labelCodeRoot, n);
                labelCodeRoot.MoveToRoot();
                labelCodeIterator.Create(labelCodeRoot, m.GetNameFilter(65), false);
                // codeOnly is true only when filter 65 finds a node and filter 66 finds none; if
                // 65 finds nothing, it stays false.
                bool codeOnly = false;
                if (labelCodeIterator.MoveNext()) {
                    labelBasisRoot = SyncToNavigator(labelBasisRoot, n);
                    labelBasisRoot.MoveToRoot();
                    labelBasisIterator.Create(labelBasisRoot, m.GetNameFilter(66), false);
                    codeOnly = !labelBasisIterator.MoveNext();
                }
                string label;
                // Label choice, traced: only 65 present gives codeOnly true and "Refusjonskode";
                // both present gives codeOnly false, then the 65 search succeeds and gives
                // "Refusjonskode og ref.hjemmel"; only 66 present fails the 65 search, finds 66,
                // and gives "Ref.hjemmel".
                if (codeOnly) {
                    label = "Refusjonskode";
                } else {
                    labelBothCodeRoot = SyncToNavigator(labelBothCodeRoot, n);
                    labelBothCodeRoot.MoveToRoot();
                    labelBothCodeIterator.Create(labelBothCodeRoot, m.GetNameFilter(65), false);
                    if (labelBothCodeIterator.MoveNext()) {
                        label = "Refusjonskode og ref.hjemmel";
                    } else {
                        labelBothBasisRoot = SyncToNavigator(labelBothBasisRoot, n);
                        labelBothBasisRoot.MoveToRoot();
                        labelBothBasisIterator.Create(labelBothBasisRoot, m.GetNameFilter(66), false);
                        // With neither filter matching, this expression yields the combined label,
                        // but the enclosing showRefundHeader test already needs one of the two to
                        // match.
                        label = labelBothBasisIterator.MoveNext() ? "Ref.hjemmel" : "Refusjonskode og ref.hjemmel";
                    }
                }
                labelOutput.WriteStringUnchecked(label);
                output.WriteEndElement();
            }
            // Closes the header row. The data row that opens next repeats the three column tests
            // in the same order as the header.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            // The prescribed-date td is written only when at least one matching child exists, the
            // same test used for its header cell.
            prescribedDateCell.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
            if (prescribedDateCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryRuntime prescribedDateRuntime = m;
                // CreateOrReuse gives an empty sequence to fill; prescribedDateNodes starts as
                // default, and the result is stored back so the same variable holds the filled
                // sequence.
                prescribedDateNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(prescribedDateNodes);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence prescribedDateTarget = prescribedDateNodes;
                prescribedDateNodeIterator.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
                // Every matching child of n is cloned into the sequence in document order, not
                // just the first, so arh gets all of them; for example, two 140 children give a
                // sequence of two nodes.
                while (true) {
                    if (!prescribedDateNodeIterator.MoveNext()) {
                        break;
                    }
                    prescribedDateTarget.AddClone(prescribedDateNodeIterator.Current);
                    prescribedDateTarget = prescribedDateNodes;
                }
                // arh writes the cell content from the collected nodes; the td start tag and width
                // attribute are already open and are closed right after the call.
                arh(prescribedDateRuntime, prescribedDateNodes);
                output.WriteEndElement();
            }
            // The expiry cell follows the same steps as the prescribed-date cell, with name 141 in
            // place of 140 and a sequence of its own.
            expiryCell.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
            if (expiryCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryRuntime expiryRuntime = m;
                expiryNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(expiryNodes);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence expiryTarget = expiryNodes;
                expiryNodeIterator.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
                while (true) {
                    if (!expiryNodeIterator.MoveNext()) {
                        break;
                    }
                    expiryTarget.AddClone(expiryNodeIterator.Current);
                    expiryTarget = expiryNodes;
                }
                arh(expiryRuntime, expiryNodes);
                output.WriteEndElement();
            }
            // This repeats the header's refund test (65 first, then 66 only if needed), so a
            // refund td is written exactly when the refund th was.
            refundCellCodeRoot = SyncToNavigator(refundCellCodeRoot, n);
            refundCellCodeRoot.MoveToRoot();
            refundCellCode.Create(refundCellCodeRoot, m.GetNameFilter(65), false);
            bool showRefundCell = refundCellCode.MoveNext();
            if (!showRefundCell) {
                refundCellBasisRoot = SyncToNavigator(refundCellBasisRoot, n);
                refundCellBasisRoot.MoveToRoot();
                refundCellBasis.Create(refundCellBasisRoot, m.GetNameFilter(66), false);
                showRefundCell = refundCellBasis.MoveNext();
            }
            if (showRefundCell) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // ayr gets the runtime and the original context node n, not a node found by the
                // refund search, and writes the cell content inside the open td.
                ayr(m, n);
                output.WriteEndElement();
            }
            // Closes the data row; from here the method only hands over to ayo.
            output.WriteEndElement();
        }
        // ayo is called whether or not the rows above were written, so its row pair does not
        // depend on this one.
        ayo(m, n);
    }

    /// <summary>
    /// Writes the next header and data row pair after ayn's, with up to four 25%-wide columns. The
    /// columns are descendants passing filter 67 anywhere under the root, and children of n named
    /// 145, 146 and 147. The rows are skipped when none of the four is found, and ayp is called at
    /// the end in every case.
    /// </summary>
    private static void ayo(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator reservationProbe = default;
        System.Xml.XPath.XPathNavigator reservationProbeRoot = default;
        System.Xml.Xsl.Runtime.ElementContentIterator guardianProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator doctorNameProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator referenceProbe = default;
        System.Xml.Xsl.Runtime.DescendantIterator reservationHeader = default;
        System.Xml.XPath.XPathNavigator reservationHeaderRoot = default;
        System.Xml.Xsl.Runtime.ElementContentIterator guardianHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator doctorNameHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator referenceHeader = default;
        System.Xml.Xsl.Runtime.DescendantIterator reservationCell = default;
        System.Xml.XPath.XPathNavigator reservationCellRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator attributeSearch = default;
        System.Xml.XPath.XPathNavigator attributeSearchRoot = default;
        System.Xml.XPath.XPathNavigator attributeSearchNavigator = default;
        System.Xml.Xsl.Runtime.DescendantIterator reservationApply = default;
        System.Xml.XPath.XPathNavigator reservationApplyRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator attributeValueSearch = default;
        System.Xml.XPath.XPathNavigator attributeValueSearchRoot = default;
        System.Xml.XPath.XPathNavigator attributeValueNavigator = default;
        System.Xml.Xsl.Runtime.ElementContentIterator guardianCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator guardianTrueSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator guardianFalseSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator doctorNameCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator doctorNameTrueSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator doctorNameFalseSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator referenceCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator referenceValue = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // As in ayn, the descendant search starts from the root the navigator was moved to, so a
        // filter 67 match anywhere in the tree enables the rows, not just one under n.
        reservationProbeRoot = SyncToNavigator(reservationProbeRoot, n);
        reservationProbeRoot.MoveToRoot();
        reservationProbe.Create(reservationProbeRoot, m.GetNameFilter(67), false);
        // The probes stop at the first hit; the three child-name probes run only while nothing has
        // been found.
        bool hasContent = reservationProbe.MoveNext();
        if (!hasContent) {
            guardianProbe.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
            hasContent = guardianProbe.MoveNext();
        }
        if (!hasContent) {
            doctorNameProbe.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
            hasContent = doctorNameProbe.MoveNext();
        }
        if (!hasContent) {
            referenceProbe.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
            hasContent = referenceProbe.MoveNext();
        }
        // The header and data rows are written together, and each column repeats its own existence
        // test in both rows so the th and td positions line up.
        if (hasContent) {
            output.WriteStartElementLocalName("tr");
            reservationHeaderRoot = SyncToNavigator(reservationHeaderRoot, n);
            reservationHeaderRoot.MoveToRoot();
            reservationHeader.Create(reservationHeaderRoot, m.GetNameFilter(67), false);
            if (reservationHeader.MoveNext()) {
                // As in ayn, the first th uses unchecked calls, so the open tr start tag is closed
                // explicitly first; the later th cells use the checked writer calls.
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
            // Closes the header row; the data row that follows tests filter 67 and names 145, 146
            // and 147 in the same order.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            reservationCellRoot = SyncToNavigator(reservationCellRoot, n);
            reservationCellRoot.MoveToRoot();
            reservationCell.Create(reservationCellRoot, m.GetNameFilter(67), false);
            if (reservationCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Scans the filter 67 descendants in document order for the first one that has an
                // attribute with atomized name 36 in namespace 1, and stops at the first hit.
                attributeSearchRoot = SyncToNavigator(attributeSearchRoot, n);
                attributeSearchRoot.MoveToRoot();
                attributeSearch.Create(attributeSearchRoot, m.GetNameFilter(67), false);
                bool hasAttribute = false;
                while (attributeSearch.MoveNext()) {
                    // A separate navigator is synced to each candidate, so MoveToAttribute moves
                    // that copy and leaves the iterator's own position unchanged.
                    attributeSearchNavigator = SyncToNavigator(attributeSearchNavigator, attributeSearch.Current);
                    if (attributeSearchNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasAttribute = true;
                        break;
                    }
                }
                // When any matching node has the attribute, the cell shows that attribute's text;
                // otherwise each matching node is passed to aug in turn.
                if (hasAttribute) {
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput valueOutput = output;
                    // The second scan repeats the first in the same order and stops at the same
                    // node, so the value written comes from the first node that has the attribute;
                    // later nodes with the attribute are ignored.
                    attributeValueSearchRoot = SyncToNavigator(attributeValueSearchRoot, n);
                    attributeValueSearchRoot.MoveToRoot();
                    attributeValueSearch.Create(attributeValueSearchRoot, m.GetNameFilter(67), false);
                    // The empty-string start is overwritten inside the loop; the earlier scan
                    // already showed that a node with the attribute exists.
                    string attributeValue = "";
                    while (attributeValueSearch.MoveNext()) {
                        attributeValueNavigator = SyncToNavigator(attributeValueNavigator, attributeValueSearch.Current);
                        if (attributeValueNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            attributeValue = attributeValueNavigator.Value;
                            break;
                        }
                    }
                    valueOutput.WriteStringUnchecked(attributeValue);
                } else {
                    // No filter 67 node has the attribute, so aug is applied to every such node in
                    // document order, each writing into the same open td.
                    reservationApplyRoot = SyncToNavigator(reservationApplyRoot, n);
                    reservationApplyRoot.MoveToRoot();
                    reservationApply.Create(reservationApplyRoot, m.GetNameFilter(67), false);
                    // aug gets the descendant node as its context, not n, so its output depends on
                    // each matched node in turn.
                    while (reservationApply.MoveNext()) {
                        aug(m, reservationApply.Current);
                    }
                }
                output.WriteEndElement();
            }
            guardianCell.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
            if (guardianCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The guardian cell compares each child named 145 with the exact string "true",
                // and the comparison is ordinal and case-sensitive, so "True" or " true" does not
                // match.
                guardianTrueSearch.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                bool guardianTrue = false;
                while (guardianTrueSearch.MoveNext()) {
                    if (string.Equals(guardianTrueSearch.Current.Value, "true")) {
                        guardianTrue = true;
                        break;
                    }
                }
                // The "true" test comes first and covers all matching children, so children with
                // values "false" and "true" give "Ja" even though "false" came first.
                if (guardianTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    // "Nei" is written only when no child is exactly "true" and at least one is
                    // exactly "false".
                    guardianFalseSearch.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                    bool guardianFalse = false;
                    while (guardianFalseSearch.MoveNext()) {
                        if (string.Equals(guardianFalseSearch.Current.Value, "false")) {
                            guardianFalse = true;
                            break;
                        }
                    }
                    // When no child is exactly "true" or "false", for example an empty value or
                    // "yes", no text is written and the td closes empty.
                    if (guardianFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // The doctor-name cell uses the same true/false rule as the guardian cell, on children
            // named 146: "Ja" if any is exactly "true", otherwise "Nei" if any is exactly "false",
            // otherwise empty.
            doctorNameCell.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
            if (doctorNameCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                doctorNameTrueSearch.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                bool doctorNameTrue = false;
                while (doctorNameTrueSearch.MoveNext()) {
                    if (string.Equals(doctorNameTrueSearch.Current.Value, "true")) {
                        doctorNameTrue = true;
                        break;
                    }
                }
                if (doctorNameTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    doctorNameFalseSearch.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                    bool doctorNameFalse = false;
                    while (doctorNameFalseSearch.MoveNext()) {
                        if (string.Equals(doctorNameFalseSearch.Current.Value, "false")) {
                            doctorNameFalse = true;
                            break;
                        }
                    }
                    if (doctorNameFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            referenceCell.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
            if (referenceCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput referenceOutput = output;
                // Only the first child named 147 is read; further children with that name are
                // ignored.
                referenceValue.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
                // The empty-string branch is a fallback; the referenceCell test just above has
                // already found at least one such child.
                referenceOutput.WriteStringUnchecked(referenceValue.MoveNext() ? referenceValue.Current.Value : "");
                output.WriteEndElement();
            }
            // Closes the data row before the chain moves on.
            output.WriteEndElement();
        }
        // ayp is called whether or not this pair of rows was written.
        ayp(m, n);
    }

    /// <summary>
    /// Writes a third header and data row pair for four flag columns, from children of n named 148,
    /// 149, 150 and 151. Each column shows "Ja", "Nei" or nothing, and the rows are skipped when
    /// none of the four children exists. The method ends by calling ayq in every case, which
    /// carries the chain on.
    /// </summary>
    private static void ayp(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator exemptionCardProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator militaryProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator individualRefundProbe = default;
        System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator exemptionCardHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator militaryHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator individualRefundHeader = default;
        System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeTrueSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeFalseSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator exemptionCardCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator exemptionCardTrueSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator exemptionCardFalseSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator militaryCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator militaryTrueSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator militaryFalseSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator individualRefundCell = default;
        System.Xml.Xsl.Runtime.ElementContentIterator individualRefundTrueSearch = default;
        System.Xml.Xsl.Runtime.ElementContentIterator individualRefundFalseSearch = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // All four probes look only at direct children of n, unlike the root-wide descendant
        // searches in ayn and ayo.
        ownPracticeProbe.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
        // The probes stop at the first match; a later name is checked only if none of the earlier
        // ones matched.
        bool hasContent = ownPracticeProbe.MoveNext();
        if (!hasContent) {
            exemptionCardProbe.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
            hasContent = exemptionCardProbe.MoveNext();
        }
        if (!hasContent) {
            militaryProbe.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
            hasContent = militaryProbe.MoveNext();
        }
        if (!hasContent) {
            individualRefundProbe.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
            hasContent = individualRefundProbe.MoveNext();
        }
        // The header and data rows are written together; for each column, the th and the td are
        // written under the same existence test, which keeps the columns lined up.
        if (hasContent) {
            output.WriteStartElementLocalName("tr");
            ownPracticeHeader.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
            if (ownPracticeHeader.MoveNext()) {
                // As in the earlier methods, only the first header cell closes the tr start tag
                // explicitly and writes the th with unchecked calls.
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
            militaryHeader.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
            if (militaryHeader.MoveNext()) {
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
            // Closes the header row; the data row below tests names 148 to 151 in the same order.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            ownPracticeCell.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
            if (ownPracticeCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Each flag cell scans all children with its name for an exact, case-sensitive
                // "true" first, and scans again for "false" only if none is found.
                ownPracticeTrueSearch.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                bool ownPracticeTrue = false;
                while (ownPracticeTrueSearch.MoveNext()) {
                    if (string.Equals(ownPracticeTrueSearch.Current.Value, "true")) {
                        ownPracticeTrue = true;
                        break;
                    }
                }
                // The content is started only when text is about to be written, so a cell with
                // neither value is closed as an empty td.
                if (ownPracticeTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    ownPracticeFalseSearch.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                    bool ownPracticeFalse = false;
                    while (ownPracticeFalseSearch.MoveNext()) {
                        if (string.Equals(ownPracticeFalseSearch.Current.Value, "false")) {
                            ownPracticeFalse = true;
                            break;
                        }
                    }
                    // Traced for name 148: a child "false" alone gives "Nei"; children "false" and
                    // "true" give "Ja"; a child "0" gives an empty cell.
                    if (ownPracticeFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // The exemption-card, military and individual-refund cells below repeat the same
            // Ja/Nei/empty rule, with names 149, 150 and 151.
            exemptionCardCell.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
            if (exemptionCardCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                exemptionCardTrueSearch.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                bool exemptionCardTrue = false;
                while (exemptionCardTrueSearch.MoveNext()) {
                    if (string.Equals(exemptionCardTrueSearch.Current.Value, "true")) {
                        exemptionCardTrue = true;
                        break;
                    }
                }
                if (exemptionCardTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    exemptionCardFalseSearch.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                    bool exemptionCardFalse = false;
                    while (exemptionCardFalseSearch.MoveNext()) {
                        if (string.Equals(exemptionCardFalseSearch.Current.Value, "false")) {
                            exemptionCardFalse = true;
                            break;
                        }
                    }
                    if (exemptionCardFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            militaryCell.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
            if (militaryCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                militaryTrueSearch.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                bool militaryTrue = false;
                while (militaryTrueSearch.MoveNext()) {
                    if (string.Equals(militaryTrueSearch.Current.Value, "true")) {
                        militaryTrue = true;
                        break;
                    }
                }
                if (militaryTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    militaryFalseSearch.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                    bool militaryFalse = false;
                    while (militaryFalseSearch.MoveNext()) {
                        if (string.Equals(militaryFalseSearch.Current.Value, "false")) {
                            militaryFalse = true;
                            break;
                        }
                    }
                    if (militaryFalse) {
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
                individualRefundTrueSearch.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                bool individualRefundTrue = false;
                while (individualRefundTrueSearch.MoveNext()) {
                    if (string.Equals(individualRefundTrueSearch.Current.Value, "true")) {
                        individualRefundTrue = true;
                        break;
                    }
                }
                if (individualRefundTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    individualRefundFalseSearch.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                    bool individualRefundFalse = false;
                    while (individualRefundFalseSearch.MoveNext()) {
                        if (string.Equals(individualRefundFalseSearch.Current.Value, "false")) {
                            individualRefundFalse = true;
                            break;
                        }
                    }
                    if (individualRefundFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            // Closes the data row; each header column written above has a td in this row, though
            // that td may be empty.
            output.WriteEndElement();
        }
        // ayq is called whether or not these rows were written, as at the end of ayn and ayo.
        ayq(m, n);
    }
}

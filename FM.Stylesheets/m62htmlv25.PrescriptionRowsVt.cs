/*
 * Writes up to three pairs of HTML table rows for the context navigator n. vt writes the first
 * pair and then calls vu, which writes the second pair and calls vv for the third. Each pair is a
 * header row of th cells followed by a value row of td cells, with a column only for fields that
 * are present and every cell 25% wide. A pair is skipped entirely when none of its four fields is
 * present. All writes go to the shared m.Output, so the start and end calls must stay balanced and
 * in the order shown.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {
    /// <summary>
    /// Writes the first row pair, then always calls vu, whether or not anything was written here.
    /// The four presence flags are computed before any output because the header row and the value
    /// row must agree on which columns exist.
    /// </summary>
    private static void vt(XmlQueryRuntime m, XPathNavigator n) {
        // These stay null unless their field is present; CreateOrReuse fills them only inside the
        // branch that uses them.
        XmlQueryNodeSequence dateSequence = null;
        XmlQueryNodeSequence expirySequence = null;
        XmlQueryOutput output = m.Output;

        // Unlike the child checks further down, this search starts at the document root. So
        // hasRefCode is true when a matching element exists anywhere in the document, not only
        // under n.
        XPathNavigator refCodeRoot = null;
        refCodeRoot = SyncToNavigator(refCodeRoot, n);
        refCodeRoot.MoveToRoot();
        DescendantIterator refCodeSearch = new DescendantIterator();
        // The false argument leaves the root itself out of the descendant search; only the first
        // MoveNext matters, as an existence test.
        refCodeSearch.Create(refCodeRoot, m.GetNameFilter(91), false);
        bool hasRefCode = refCodeSearch.MoveNext();

        // Same document-wide existence test for the second name filter. The two flags together
        // decide whether the reference column appears and which header text it gets.
        XPathNavigator refBasisRoot = null;
        refBasisRoot = SyncToNavigator(refBasisRoot, n);
        refBasisRoot.MoveToRoot();
        DescendantIterator refBasisSearch = new DescendantIterator();
        refBasisSearch.Create(refBasisRoot, m.GetNameFilter(92), false);
        bool hasRefBasis = refBasisSearch.MoveNext();

        // ElementContentIterator visits only child elements of n with this local name and
        // namespace, so this flag looks one level down, in contrast to the two root-based searches
        // above.
        ElementContentIterator dateCheck = new ElementContentIterator();
        dateCheck.Create(n, m.GetAtomizedName(129), m.GetAtomizedName(36));
        bool hasDate = dateCheck.MoveNext();

        ElementContentIterator expiryCheck = new ElementContentIterator();
        expiryCheck.Create(n, m.GetAtomizedName(130), m.GetAtomizedName(36));
        bool hasExpiry = expiryCheck.MoveNext();

        // When all four flags are false neither row is written, so no empty tr elements appear.
        if (hasDate || hasExpiry || hasRefCode || hasRefBasis) {
            output.WriteStartElementLocalName("tr");
            if (hasDate) {
                // The tr start tag is still open here, and the Unchecked th calls skip the
                // writer's state checks, so it is closed explicitly first. Later cells start with
                // WriteStartElementLocalName, which copes with the open tag whether or not this
                // branch ran.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Forskrivningsdato");
                output.WriteEndElementUnchecked("th");
            }
            if (hasExpiry) {
                // When hasDate is false this is the first cell, and the checked start call closes
                // the tr start tag by itself.
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Utløper");
                output.WriteEndElement();
            }
            if (hasRefCode || hasRefBasis) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                string refHeader;
                // The header text follows which flags are set: both give the combined label, and
                // either one alone gives its own label. Example: hasRefCode true and hasRefBasis
                // false gives "Refusjonskode".
                if (hasRefCode) {
                    if (hasRefBasis) {
                        refHeader = "Refusjonskode og ref.hjemmel";
                    } else {
                        refHeader = "Refusjonskode";
                    }
                } else if (hasRefBasis) {
                    refHeader = "Ref.hjemmel";
                } else {
                    refHeader = "Refusjonskode og ref.hjemmel";
                }
                output.WriteStringUnchecked(refHeader);
                output.WriteEndElement();
            }
            // Closes the header row. The value row below tests the same flags in the same order,
            // so each td lines up under its th.
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            if (hasDate) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Matching children are cloned into the sequence because the iterator's Current
                // navigator moves on each MoveNext. The whole sequence then goes to ol in a single
                // call.
                dateSequence = XmlQueryNodeSequence.CreateOrReuse(dateSequence);
                ElementContentIterator dateNodes = new ElementContentIterator();
                // A fresh iterator is created because dateCheck was only used to test for a first
                // match.
                dateNodes.Create(n, m.GetAtomizedName(129), m.GetAtomizedName(36));
                while (dateNodes.MoveNext()) {
                    dateSequence.AddClone(dateNodes.Current);
                }
                ol(m, dateSequence);
                output.WriteEndElement();
            }
            if (hasExpiry) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Same collect-then-pass pattern as the date cell, for the children under the
                // second name.
                expirySequence = XmlQueryNodeSequence.CreateOrReuse(expirySequence);
                ElementContentIterator expiryNodes = new ElementContentIterator();
                expiryNodes.Create(n, m.GetAtomizedName(130), m.GetAtomizedName(36));
                while (expiryNodes.MoveNext()) {
                    expirySequence.AddClone(expiryNodes.Current);
                }
                ol(m, expirySequence);
                output.WriteEndElement();
            }
            if (hasRefCode || hasRefBasis) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The cell content comes from vw, called with the same n. This single cell serves
                // either reference flag, matching the one header column above.
                vw(m, n);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // This runs regardless of the branch above, so the second and third row pairs can appear
        // even when the first pair is absent.
        vu(m, n);
    }

    /// <summary>
    /// Writes the second row pair with up to four columns, then always calls vv. The substitution
    /// flag is document-wide, searched from the root with name filter 93, while the other three
    /// flags look only at children of n.
    /// </summary>
    private static void vu(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;

        XPathNavigator substitutionRoot = null;
        substitutionRoot = SyncToNavigator(substitutionRoot, n);
        substitutionRoot.MoveToRoot();
        DescendantIterator substitutionSearch = new DescendantIterator();
        substitutionSearch.Create(substitutionRoot, m.GetNameFilter(93), false);
        bool hasSubstitution = substitutionSearch.MoveNext();

        ElementContentIterator guardianCheck = new ElementContentIterator();
        guardianCheck.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(36));
        bool hasGuardian = guardianCheck.MoveNext();

        ElementContentIterator doctorNameCheck = new ElementContentIterator();
        doctorNameCheck.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(36));
        bool hasDoctorName = doctorNameCheck.MoveNext();

        ElementContentIterator refNumberCheck = new ElementContentIterator();
        refNumberCheck.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(36));
        bool hasRefNumber = refNumberCheck.MoveNext();

        // Same all-or-nothing rule as in vt: if no field is present, this method writes no rows.
        if (hasSubstitution || hasGuardian || hasDoctorName || hasRefNumber) {
            output.WriteStartElementLocalName("tr");
            if (hasSubstitution) {
                // As in vt, whichever cell comes first closes the open tr start tag before the
                // Unchecked th writes.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bytteres. rekvirent");
                output.WriteEndElementUnchecked("th");
            }
            if (hasGuardian) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Vergeinnsynsres.");
                output.WriteEndElement();
            }
            if (hasDoctorName) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Rekv. i legens navn");
                output.WriteEndElement();
            }
            if (hasRefNumber) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ref.nr.");
                output.WriteEndElement();
            }
            // The value row repeats the flag tests in the same order so that each td sits under
            // its header.
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            if (hasSubstitution) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();

                // The substitution cell first looks below the root for any element matching filter
                // 93 that carries the attribute named by atomized names 21 and 1. The loop stops
                // at the first such element.
                XPathNavigator attributeRoot = null;
                attributeRoot = SyncToNavigator(attributeRoot, n);
                attributeRoot.MoveToRoot();
                DescendantIterator attributeSearch = new DescendantIterator();
                attributeSearch.Create(attributeRoot, m.GetNameFilter(93), false);
                XPathNavigator attributeNavigator = null;
                bool hasAttribute = false;
                while (attributeSearch.MoveNext()) {
                    // A successful MoveToAttribute leaves this navigator on the attribute, which
                    // is why it is re-synced to each candidate element before the test.
                    attributeNavigator = SyncToNavigator(attributeNavigator, attributeSearch.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasAttribute = true;
                        break;
                    }
                }

                // If such an attribute exists, its text becomes the cell value; otherwise the
                // matching elements are handed to rp instead.
                if (hasAttribute) {
                    output.StartElementContentUnchecked();
                    // The same search runs again to read the value. It stops at the same first
                    // element as the loop above, so the text comes from the element that set
                    // hasAttribute.
                    XPathNavigator valueRoot = null;
                    valueRoot = SyncToNavigator(valueRoot, n);
                    valueRoot.MoveToRoot();
                    DescendantIterator valueSearch = new DescendantIterator();
                    valueSearch.Create(valueRoot, m.GetNameFilter(93), false);
                    XPathNavigator valueNavigator = null;
                    string attributeValue = "";
                    while (valueSearch.MoveNext()) {
                        valueNavigator = SyncToNavigator(valueNavigator, valueSearch.Current);
                        if (valueNavigator.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            attributeValue = valueNavigator.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(attributeValue);
                } else {
                    // Reached only when no matching element has the attribute. Every matching
                    // descendant is passed to rp in document order, so several such elements all
                    // write into this one cell.
                    XPathNavigator templateRoot = null;
                    templateRoot = SyncToNavigator(templateRoot, n);
                    templateRoot.MoveToRoot();
                    DescendantIterator templateSearch = new DescendantIterator();
                    templateSearch.Create(templateRoot, m.GetNameFilter(93), false);
                    while (templateSearch.MoveNext()) {
                        rp(m, templateSearch.Current);
                    }
                }
                output.WriteEndElement();
            }
            if (hasGuardian) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Ja is chosen when any child with this name has exactly the value true. The
                // comparison is ordinal and case-sensitive, so "True" or a padded value does not
                // match.
                ElementContentIterator guardianTrue = new ElementContentIterator();
                guardianTrue.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(36));
                bool isGuardianTrue = false;
                while (guardianTrue.MoveNext()) {
                    if (string.Equals(guardianTrue.Current.Value, "true")) {
                        isGuardianTrue = true;
                        break;
                    }
                }
                if (isGuardianTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    // A second pass for false runs only when no child was true. Example: children
                    // with values x and false give Nei, while a single child valued yes leaves the
                    // td empty.
                    ElementContentIterator guardianFalse = new ElementContentIterator();
                    guardianFalse.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(36));
                    bool isGuardianFalse = false;
                    while (guardianFalse.MoveNext()) {
                        if (string.Equals(guardianFalse.Current.Value, "false")) {
                            isGuardianFalse = true;
                            break;
                        }
                    }
                    if (isGuardianFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            if (hasDoctorName) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Same two-pass true-then-false rule as the guardian cell, applied to this field's
                // children.
                ElementContentIterator doctorNameTrue = new ElementContentIterator();
                doctorNameTrue.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(36));
                bool isDoctorNameTrue = false;
                while (doctorNameTrue.MoveNext()) {
                    if (string.Equals(doctorNameTrue.Current.Value, "true")) {
                        isDoctorNameTrue = true;
                        break;
                    }
                }
                if (isDoctorNameTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    ElementContentIterator doctorNameFalse = new ElementContentIterator();
                    doctorNameFalse.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(36));
                    bool isDoctorNameFalse = false;
                    while (doctorNameFalse.MoveNext()) {
                        if (string.Equals(doctorNameFalse.Current.Value, "false")) {
                            isDoctorNameFalse = true;
                            break;
                        }
                    }
                    if (isDoctorNameFalse) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            if (hasRefNumber) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Writes the text of the first matching child only; any later children with the
                // same name are ignored.
                output.StartElementContentUnchecked();
                ElementContentIterator refNumberValue = new ElementContentIterator();
                refNumberValue.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(36));
                output.WriteStringUnchecked(!refNumberValue.MoveNext() ? "" : refNumberValue.Current.Value);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // Called whether or not this pair was written, so the third pair depends only on its own
        // fields.
        vv(m, n);
    }

    /// <summary>
    /// Writes the third and last row pair. All four flags here look only at children of n, and each
    /// value cell uses the same two-pass Ja/Nei rule. Nothing is called after it, so it ends the
    /// chain started by vt.
    /// </summary>
    private static void vv(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;

        ElementContentIterator ownPracticeCheck = new ElementContentIterator();
        ownPracticeCheck.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(36));
        bool hasOwnPractice = ownPracticeCheck.MoveNext();

        ElementContentIterator exemptionCardCheck = new ElementContentIterator();
        exemptionCardCheck.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(36));
        bool hasExemptionCard = exemptionCardCheck.MoveNext();

        ElementContentIterator militaryCheck = new ElementContentIterator();
        militaryCheck.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(36));
        bool hasMilitary = militaryCheck.MoveNext();

        ElementContentIterator individualRefundCheck = new ElementContentIterator();
        individualRefundCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(36));
        bool hasIndividualRefund = individualRefundCheck.MoveNext();

        // Returns before writing anything when none of the four children exists, which leaves no
        // empty row behind.
        if (!(hasOwnPractice || hasExemptionCard || hasMilitary || hasIndividualRefund)) {
            return;
        }

        output.WriteStartElementLocalName("tr");
        if (hasOwnPractice) {
            // Closes the open tr start tag before the Unchecked th writes, as in the two methods
            // above.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Til egen praksis");
            output.WriteEndElementUnchecked("th");
        }
        if (hasExemptionCard) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Frikort");
            output.WriteEndElement();
        }
        if (hasMilitary) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Verneplikt");
            output.WriteEndElement();
        }
        if (hasIndividualRefund) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Søkt Individrefusjon");
            output.WriteEndElement();
        }
        // Ends the header row; the value row below keeps the same column order.
        output.WriteEndElement();

        output.WriteStartElementLocalName("tr");
        if (hasOwnPractice) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Ja when any child with this name has exactly the value true.
            ElementContentIterator ownPracticeTrue = new ElementContentIterator();
            ownPracticeTrue.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(36));
            bool isOwnPracticeTrue = false;
            while (ownPracticeTrue.MoveNext()) {
                if (string.Equals(ownPracticeTrue.Current.Value, "true")) {
                    isOwnPracticeTrue = true;
                    break;
                }
            }
            if (isOwnPracticeTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                // A pass for false runs only after no true was found; a value that is neither
                // leaves the cell empty.
                ElementContentIterator ownPracticeFalse = new ElementContentIterator();
                ownPracticeFalse.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(36));
                bool isOwnPracticeFalse = false;
                while (ownPracticeFalse.MoveNext()) {
                    if (string.Equals(ownPracticeFalse.Current.Value, "false")) {
                        isOwnPracticeFalse = true;
                        break;
                    }
                }
                if (isOwnPracticeFalse) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        if (hasExemptionCard) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Same rule for the next field. If two children hold true and false, the result is Ja,
            // because the true pass runs first and stops at the first match.
            ElementContentIterator exemptionCardTrue = new ElementContentIterator();
            exemptionCardTrue.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(36));
            bool isExemptionCardTrue = false;
            while (exemptionCardTrue.MoveNext()) {
                if (string.Equals(exemptionCardTrue.Current.Value, "true")) {
                    isExemptionCardTrue = true;
                    break;
                }
            }
            if (isExemptionCardTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator exemptionCardFalse = new ElementContentIterator();
                exemptionCardFalse.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(36));
                bool isExemptionCardFalse = false;
                while (exemptionCardFalse.MoveNext()) {
                    if (string.Equals(exemptionCardFalse.Current.Value, "false")) {
                        isExemptionCardFalse = true;
                        break;
                    }
                }
                if (isExemptionCardFalse) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        if (hasMilitary) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Same two-pass rule. A child with an empty value matches neither string, so its cell
            // is written without content.
            ElementContentIterator militaryTrue = new ElementContentIterator();
            militaryTrue.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(36));
            bool isMilitaryTrue = false;
            while (militaryTrue.MoveNext()) {
                if (string.Equals(militaryTrue.Current.Value, "true")) {
                    isMilitaryTrue = true;
                    break;
                }
            }
            if (isMilitaryTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator militaryFalse = new ElementContentIterator();
                militaryFalse.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(36));
                bool isMilitaryFalse = false;
                while (militaryFalse.MoveNext()) {
                    if (string.Equals(militaryFalse.Current.Value, "false")) {
                        isMilitaryFalse = true;
                        break;
                    }
                }
                if (isMilitaryFalse) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        if (hasIndividualRefund) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Last column of the pair, using the same rule as the three before it.
            ElementContentIterator individualRefundTrue = new ElementContentIterator();
            individualRefundTrue.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(36));
            bool isIndividualRefundTrue = false;
            while (individualRefundTrue.MoveNext()) {
                if (string.Equals(individualRefundTrue.Current.Value, "true")) {
                    isIndividualRefundTrue = true;
                    break;
                }
            }
            if (isIndividualRefundTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator individualRefundFalse = new ElementContentIterator();
                individualRefundFalse.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(36));
                bool isIndividualRefundFalse = false;
                while (individualRefundFalse.MoveNext()) {
                    if (string.Equals(individualRefundFalse.Current.Value, "false")) {
                        isIndividualRefundFalse = true;
                        break;
                    }
                }
                if (isIndividualRefundFalse) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Closes the value row; this is the final write of the whole chain.
        output.WriteEndElement();
    }
}

/*
 * Writes HTML table rows into the XSLT query output for a context node n, as a chain: baa ends by
 * calling bab, and bab ends by calling bac, so one call to baa yields up to three row pairs in a
 * fixed order. Each method first checks which of four items exist, either as children of n or, for
 * some, as descendants anywhere in n's document. If any exist, it emits a header row of th cells
 * and then a data row of td cells, guarded by the same flags. All writing goes through the shared
 * m.Output, whose element start and end calls must stay balanced.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;

public static partial class m812htmlv25 {

    /// <summary>
    /// Presence is recorded with one MoveNext per check before anything is written, because the
    /// header row needs to know every column up front. The two date checks look only at direct
    /// children of n, while the two refund checks scan from the document root, so a match anywhere
    /// in the document still adds the refund column.
    /// </summary>
    private static void baa(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        ElementContentIterator children = default(ElementContentIterator);
        DescendantIterator descendants = default(DescendantIterator);
        XPathNavigator root = null;

        // ElementContentIterator is a struct that Create reinitialises, so one variable serves
        // every child query in this method; index 15 supplies the namespace for all of them.
        children.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
        bool hasIssueDate = children.MoveNext();
        children.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
        bool hasExpiryDate = children.MoveNext();
        // Each descendant scan starts from the root of n's document, not from n itself, and root
        // is re-derived from n before each scan so that the scans do not depend on one another.
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(93), false);
        bool hasRefundCode = descendants.MoveNext();
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(94), false);
        bool hasRefundBasis = descendants.MoveNext();

        // When none of the four items is present, no row is written, but bab is still called
        // below.
        if (hasIssueDate || hasExpiryDate || hasRefundCode || hasRefundBasis) {
            // WriteStartElementLocalName leaves the tr start tag open for attributes, so the first
            // th, written with unchecked calls, is preceded by StartElementContentUnchecked. The
            // later cells use the checked call, which handles that transition itself.
            output.WriteStartElementLocalName("tr");
            if (hasIssueDate) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Forskrivningsdato");
                output.WriteEndElementUnchecked("th");
            }
            if (hasExpiryDate) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Utløper");
                output.WriteEndElement();
            }
            // One column covers both refund items, and its label depends on which were found. The
            // outer test guarantees at least one is present, so the final else is reached only
            // when both are: a code only gives "Refusjonskode", a basis only gives "Ref.hjemmel",
            // and both give the combined label.
            if (hasRefundCode || hasRefundBasis) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                string refundHeader;
                if (hasRefundCode && !hasRefundBasis) {
                    refundHeader = "Refusjonskode";
                }
                else if (!hasRefundCode && hasRefundBasis) {
                    refundHeader = "Ref.hjemmel";
                }
                else {
                    refundHeader = "Refusjonskode og ref.hjemmel";
                }
                output.WriteStringUnchecked(refundHeader);
                output.WriteEndElement();
            }
            // Closes the header tr. The data row below tests the same flags in the same order, so
            // each td lines up under its th.
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            if (hasIssueDate) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Every matching child, not just the first, is cloned into a fresh node sequence,
                // and the whole sequence is passed to arh.
                XmlQueryNodeSequence issueDates = XmlQueryNodeSequence.CreateOrReuse(null);
                children.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
                while (children.MoveNext()) {
                    issueDates.AddClone(children.Current);
                }
                arh(m, issueDates);
                output.WriteEndElement();
            }
            if (hasExpiryDate) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence expiryDates = XmlQueryNodeSequence.CreateOrReuse(null);
                children.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
                while (children.MoveNext()) {
                    expiryDates.AddClone(children.Current);
                }
                arh(m, expiryDates);
                output.WriteEndElement();
            }
            if (hasRefundCode || hasRefundBasis) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The content of the refund cell is left to bad, which receives n itself rather
                // than the matched nodes.
                bad(m, n);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // Runs whether or not rows were written, continuing the chain to the next row group.
        bab(m, n);
    }

    /// <summary>
    /// Uses the same two-row layout as baa with four other columns. Only the first check scans the
    /// whole document from its root; the other three look at direct children of n.
    /// </summary>
    private static void bab(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        ElementContentIterator children = default(ElementContentIterator);
        DescendantIterator descendants = default(DescendantIterator);
        XPathNavigator root = null;

        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(95), false);
        bool hasSubstitutionReservation = descendants.MoveNext();
        children.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
        bool hasGuardianReservation = children.MoveNext();
        children.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
        bool hasDoctorsName = children.MoveNext();
        children.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
        bool hasReferenceNumber = children.MoveNext();

        if (hasSubstitutionReservation || hasGuardianReservation || hasDoctorsName || hasReferenceNumber) {
            output.WriteStartElementLocalName("tr");
            if (hasSubstitutionReservation) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bytteres. rekvirent");
                output.WriteEndElementUnchecked("th");
            }
            if (hasGuardianReservation) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Vergeinnsynsres.");
                output.WriteEndElement();
            }
            if (hasDoctorsName) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Rekv. i legens navn");
                output.WriteEndElement();
            }
            if (hasReferenceNumber) {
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
            if (hasSubstitutionReservation) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Takes the first document-wide match that carries the attribute named by indexes
                // 36 and 1, and writes that attribute's value as the cell text; attribute is left
                // positioned on it when the loop breaks. Only if no match has the attribute are
                // all matches passed to aug one by one.
                root = SyncToNavigator(root, n);
                root.MoveToRoot();
                descendants.Create(root, m.GetNameFilter(95), false);
                XPathNavigator attribute = null;
                bool hasAttribute = false;
                while (descendants.MoveNext()) {
                    attribute = SyncToNavigator(attribute, descendants.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasAttribute = true;
                        break;
                    }
                }
                // The td still has its width attribute open, so element content is started
                // explicitly before the unchecked text write.
                if (hasAttribute) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(attribute.Value);
                }
                else {
                    root = SyncToNavigator(root, n);
                    root.MoveToRoot();
                    descendants.Create(root, m.GetNameFilter(95), false);
                    while (descendants.MoveNext()) {
                        aug(m, descendants.Current);
                    }
                }
                output.WriteEndElement();
            }
            if (hasGuardianReservation) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The cell shows "Ja" if any matching child's value is exactly "true", otherwise
                // "Nei" if any is exactly "false", otherwise no text. The true scan covers all
                // children before the false scan begins, so values "false" then "true" give "Ja".
                // string.Equals compares ordinally, so "True" or " true" matches neither.
                string answer = null;
                children.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.Value, "true")) {
                        answer = "Ja";
                        break;
                    }
                }
                if (answer == null) {
                    children.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
                    while (children.MoveNext()) {
                        if (string.Equals(children.Current.Value, "false")) {
                            answer = "Nei";
                            break;
                        }
                    }
                }
                if (answer != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(answer);
                }
                output.WriteEndElement();
            }
            if (hasDoctorsName) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Applies the same true-before-false rule as the previous cell, this time to the
                // children named by index 146.
                string answer = null;
                children.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.Value, "true")) {
                        answer = "Ja";
                        break;
                    }
                }
                if (answer == null) {
                    children.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
                    while (children.MoveNext()) {
                        if (string.Equals(children.Current.Value, "false")) {
                            answer = "Nei";
                            break;
                        }
                    }
                }
                if (answer != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(answer);
                }
                output.WriteEndElement();
            }
            if (hasReferenceNumber) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // Writes only the first matching child's value; any further matches are ignored.
                children.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
                output.WriteStringUnchecked(children.MoveNext() ? children.Current.Value : "");
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // Called unconditionally, as bab is at the end of baa. bac is the last link and calls
        // nothing further.
        bac(m, n);
    }

    /// <summary>
    /// Unlike the other two methods, every check here looks only at direct children of n. The
    /// method returns early when none match, since nothing follows it in the chain.
    /// </summary>
    private static void bac(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        ElementContentIterator children = default(ElementContentIterator);

        children.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
        bool hasOwnPractice = children.MoveNext();
        children.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
        bool hasExemptionCard = children.MoveNext();
        children.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
        bool hasMilitaryService = children.MoveNext();
        children.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
        bool hasIndividualRefund = children.MoveNext();

        if (!(hasOwnPractice || hasExemptionCard || hasMilitaryService || hasIndividualRefund)) {
            return;
        }

        output.WriteStartElementLocalName("tr");
        if (hasOwnPractice) {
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
        if (hasMilitaryService) {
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
        output.WriteEndElement();

        output.WriteStartElementLocalName("tr");
        // Parallel arrays in header order pair each name index with its presence flag. Adding or
        // reordering a column means changing both arrays and the header block above together, or
        // cells will land under the wrong th.
        int[] nameIndexes = { 148, 149, 150, 151 };
        bool[] present = { hasOwnPractice, hasExemptionCard, hasMilitaryService, hasIndividualRefund };
        for (int index = 0; index < nameIndexes.Length; index++) {
            if (!present[index]) {
                continue;
            }
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            string answer = null;
            // Follows the same rule as bab's yes/no cells: any exact "true" gives "Ja", otherwise
            // any exact "false" gives "Nei", otherwise the td has no text. Create is called again
            // before the second scan because the first scan has already consumed the iterator.
            children.Create(n, m.GetAtomizedName(nameIndexes[index]), m.GetAtomizedName(15));
            while (children.MoveNext()) {
                if (string.Equals(children.Current.Value, "true")) {
                    answer = "Ja";
                    break;
                }
            }
            if (answer == null) {
                children.Create(n, m.GetAtomizedName(nameIndexes[index]), m.GetAtomizedName(15));
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.Value, "false")) {
                        answer = "Nei";
                        break;
                    }
                }
            }
            if (answer != null) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(answer);
            }
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }
}

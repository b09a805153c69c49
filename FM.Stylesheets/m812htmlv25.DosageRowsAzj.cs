/*
 * Renders one dosage entry as HTML table rows through the query runtime's output writer. azj
 * writes a header row for the first entry only, then hands off to azk, which writes the data row.
 * Both rows choose their columns by asking ParentHasDescendant whether any element of a given name
 * exists under the entry's parent. Because the header and the data cells use the same tests, the
 * columns line up across all entries under that parent. WriteQuantity and WriteChildValues fill
 * the cells from descendant or child elements of the entry.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {

    private static void azj(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator doseringOK) {
        XmlQueryOutput q = m.Output;
        ElementContentIterator ax = new ElementContentIterator();
        // Looks for a child element of n named by atom 57 in namespace atom 84; without one,
        // neither the header nor the data row is written for this entry.
        ax.Create(n, m.GetAtomizedName(57), m.GetAtomizedName(84));
        if (ax.MoveNext()) {
            // position is the entry's 1-based place in its sequence, so the header is written
            // once, before the first entry's data row.
            if (position == 1) {
                q.WriteStartElementLocalName("tr");
                // Each header cell appears only when some element of that name exists anywhere
                // under the parent, so a column is shown if at least one entry uses it.
                if (ParentHasDescendant(m, n, 74)) {
                    q.StartElementContentUnchecked();
                    q.WriteStartElementUnchecked("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Start");
                    q.WriteEndElementUnchecked("th");
                }
                if (ParentHasDescendant(m, n, 75)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Slutt");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 36)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Enkeltdose");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 71)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Infusjonshastighet");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 76)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Maks\u00a0døgndose");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 77)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Maks\u00a0dose i\u00a0tidsrom");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 78)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Tidsrom\u00a0for maks\u00a0dose");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 79)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Minimum\u00a0dose innenfor\u00a0tidsintervall");
                    q.WriteEndElement();
                }
                if (ParentHasDescendant(m, n, 72)) {
                    q.WriteStartElementLocalName("th");
                    q.StartElementContentUnchecked();
                    q.WriteStringUnchecked("Tidsintervall");
                    q.WriteEndElement();
                }
                // Closes the header tr.
                q.WriteEndElement();
            }
            azk(m, n, doseringOK);
        }
    }

    /// <summary>
    /// Writes one data row; the Start, Slutt and Enkeltdose cells come first, and azl writes the
    /// remaining cells before the tr is closed.
    /// </summary>
    private static void azk(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XmlQueryOutput q = m.Output;
        q.WriteStartElementLocalName("tr");
        if (ParentHasDescendant(m, n, 74)) {
            q.WriteStartElementLocalName("td");
            // The width attribute must be written before any cell content, because writing content
            // ends the attribute section of the element.
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteChildValues(m, n, 74);
            q.WriteEndElement();
        }
        if (ParentHasDescendant(m, n, 75)) {
            q.WriteStartElementLocalName("td");
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteChildValues(m, n, 122);
            q.WriteEndElement();
        }
        if (ParentHasDescendant(m, n, 36)) {
            q.WriteStartElementLocalName("td");
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteQuantity(m, n, 36);
            q.WriteEndElement();
        }
        // azl runs while the tr is still open, so the cells it writes land in this row.
        azl(m, n, doseringOK);
        q.WriteEndElement();
    }

    /// <summary>
    /// Writes the cells for filters 77, 78 and 79, then the Tidsintervall cell through azn, in the
    /// same order as the header columns.
    /// </summary>
    private static void azm(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XmlQueryOutput q = m.Output;
        if (ParentHasDescendant(m, n, 77)) {
            q.WriteStartElementLocalName("td");
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteQuantity(m, n, 77);
            q.WriteEndElement();
        }
        if (ParentHasDescendant(m, n, 78)) {
            q.WriteStartElementLocalName("td");
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteQuantity(m, n, 78);
            q.WriteEndElement();
        }
        if (ParentHasDescendant(m, n, 79)) {
            q.WriteStartElementLocalName("td");
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteQuantity(m, n, 79);
            q.WriteEndElement();
        }
        azn(m, n, doseringOK);
    }

    private static void azn(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XmlQueryOutput q = m.Output;
        if (ParentHasDescendant(m, n, 72)) {
            q.WriteStartElementLocalName("td");
            q.WriteStartAttributeUnchecked("width");
            q.WriteStringUnchecked("25%");
            q.WriteEndAttributeUnchecked();
            WriteQuantity(m, n, 72);
            q.WriteEndElement();
        }
    }

    /// <summary>
    /// Returns false when n has no parent, such as a root node; otherwise it searches the whole
    /// subtree of the parent, which covers n and its siblings.
    /// </summary>
    private static bool ParentHasDescendant(XmlQueryRuntime m, XPathNavigator n, int filterIndex) {
        // Works on a separate navigator so that moving to the parent leaves the caller's n where
        // it was.
        XPathNavigator parent = XmlQueryRuntime.SyncToNavigator(null, n);
        if (!parent.MoveToParent()) {
            return false;
        }
        DescendantIterator descendants = new DescendantIterator();
        descendants.Create(parent, m.GetNameFilter(filterIndex), false);
        return descendants.MoveNext();
    }

    /// <summary>
    /// The first iterator only checks that at least one matching child exists; if none does, the
    /// cell stays empty and are is not called.
    /// </summary>
    private static void WriteChildValues(XmlQueryRuntime m, XPathNavigator n, int childNameIndex) {
        ElementContentIterator found = new ElementContentIterator();
        found.Create(n, m.GetAtomizedName(childNameIndex), m.GetAtomizedName(84));
        if (!found.MoveNext()) {
            return;
        }
        XmlQueryNodeSequence values = XmlQueryNodeSequence.CreateOrReuse(null);
        ElementContentIterator children = new ElementContentIterator();
        children.Create(n, m.GetAtomizedName(childNameIndex), m.GetAtomizedName(84));
        XPathNavigator attribute = null;
        // Collects attribute atom 34 from every matching child; children without that attribute
        // are skipped, so values may hold fewer nodes than there are children.
        while (children.MoveNext()) {
            attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                values.AddClone(attribute);
            }
        }
        are(m, values, 0d);
    }

    /// <summary>
    /// Writes the cell's content as "value unit", with a non-breaking space between them, or "-"
    /// when no matching descendant exists.
    /// </summary>
    private static void WriteQuantity(XmlQueryRuntime m, XPathNavigator n, int filterIndex) {
        XmlQueryOutput q = m.Output;
        DescendantIterator found = new DescendantIterator();
        found.Create(n, m.GetNameFilter(filterIndex), false);
        if (found.MoveNext()) {
            // Ends the attribute section of the enclosing td, so the caller's width attribute has
            // to be written before this call.
            q.StartElementContentUnchecked();
            // Each of the two values is looked up separately, so they can come from different
            // descendants. For example, if the first match lacks attribute 34 but the second has
            // it, the value comes from the second match while attribute 58 may come from the
            // first.
            q.WriteStringUnchecked(FirstAttributeValue(m, n, filterIndex, 34));
            q.WriteStringUnchecked("\u00a0");
            q.WriteStringUnchecked(FirstAttributeValue(m, n, filterIndex, 58));
        }
        else {
            q.StartElementContentUnchecked();
            q.WriteStringUnchecked("-");
        }
    }

    /// <summary>
    /// Returns the value of the attribute from the first descendant that carries it, in document
    /// order, or an empty string when no descendant has it.
    /// </summary>
    private static string FirstAttributeValue(XmlQueryRuntime m, XPathNavigator n, int filterIndex, int attributeIndex) {
        DescendantIterator descendants = new DescendantIterator();
        descendants.Create(n, m.GetNameFilter(filterIndex), false);
        XPathNavigator attribute = null;
        while (descendants.MoveNext()) {
            attribute = XmlQueryRuntime.SyncToNavigator(attribute, descendants.Current);
            // The attribute is moved to on a reused navigator, which is synced to each descendant
            // in turn.
            if (attribute.MoveToAttribute(m.GetAtomizedName(attributeIndex), m.GetAtomizedName(1))) {
                return attribute.Value;
            }
        }
        return "";
    }
}

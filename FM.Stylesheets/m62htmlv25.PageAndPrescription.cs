/*
 * Renders parts of a prescription view as HTML through the XSLT runtime's single XmlQueryOutput.
 * One routine builds the page shell: head, title, embedded styles, and a body filled from the
 * root's children. Others write a One-line-doc block, table header rows, a dosage heading and
 * labelled contact lines. Every writer shares that output, so each method closes every element it
 * opens, innermost first, before returning. Many tests search the whole document from the root
 * rather than below the current node, so they give the same answer for every node passed in.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {

    /// <summary>
    /// Renders one contact value, read from attribute 19 of n, as a div with a bold label chosen by
    /// the value's prefix. Only when no known prefix matches does it look at n's earlier element
    /// siblings. It uses a sibling's label first, then any sibling that also holds a value, and
    /// otherwise falls back to a generic label. A missing attribute gives an empty string, which
    /// matches no prefix and so takes the sibling path.
    /// </summary>
    private static void se(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        XPathNavigator valueNavigator = null;
        valueNavigator = SyncToNavigator(valueNavigator, n);
        string value = valueNavigator.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? valueNavigator.Value : "";
        // callto: and tel: share the phone label. SubstringAfter drops everything through the
        // first colon, so "tel:123" prints as "123".
        if (XsltFunctions.StartsWith(value, "tel:") || XsltFunctions.StartsWith(value, "callto:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Telefon:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(value, ":"));
            // The non-breaking space, newline and indent are written as text inside the div, after
            // the number.
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        } else if (XsltFunctions.StartsWith(value, "fax:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fax:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(value, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        } else if (XsltFunctions.StartsWith(value, "mailto:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("e-post:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(value, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        } else if (XsltFunctions.StartsWith(value, "http:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Web:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(value);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        } else {
            // PrecedingSiblingDocOrderIterator walks earlier element siblings in document order.
            // The loop therefore stops at the first sibling from the start of the parent that
            // carries attribute 21, not at the one nearest n.
            PrecedingSiblingDocOrderIterator labelSiblings = new PrecedingSiblingDocOrderIterator();
            XPathNavigator labelSibling = null;
            string label = null;
            labelSiblings.Create(n, m.GetTypeFilter(XPathNodeType.Element));
            while (labelSiblings.MoveNext()) {
                labelSibling = SyncToNavigator(labelSibling, labelSiblings.Current);
                if (labelSibling.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                    label = labelSibling.Value;
                    break;
                }
            }
            // A sibling label replaces the fixed labels. The colon is appended to the label, and
            // the value is written whole, with no prefix removed.
            if (label != null) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(label);
                output.WriteStringUnchecked(":\n          ");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                output.WriteStringUnchecked(value);
                output.WriteEndElement();
            } else {
                // Same sibling walk, this time testing only whether any earlier sibling also
                // carries attribute 19.
                PrecedingSiblingDocOrderIterator valueSiblings = new PrecedingSiblingDocOrderIterator();
                XPathNavigator valueSibling = null;
                bool hasValueSibling = false;
                valueSiblings.Create(n, m.GetTypeFilter(XPathNodeType.Element));
                while (valueSiblings.MoveNext()) {
                    valueSibling = SyncToNavigator(valueSibling, valueSiblings.Current);
                    if (valueSibling.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        hasValueSibling = true;
                        break;
                    }
                }
                if (hasValueSibling) {
                    output.WriteStartElementLocalName("div");
                    output.WriteStartElementLocalName("b");
                    // A fresh iterator is needed because the previous walk stopped at its first
                    // match. Every preceding element sibling goes through qp, each followed by a
                    // colon and whitespace, all inside one b element.
                    PrecedingSiblingDocOrderIterator siblings = new PrecedingSiblingDocOrderIterator();
                    siblings.Create(n, m.GetTypeFilter(XPathNodeType.Element));
                    while (siblings.MoveNext()) {
                        qp(m, siblings.Current);
                        output.WriteString(":\n            ");
                    }
                    output.WriteEndElement();
                    output.WriteStringUnchecked("\u00A0\n          ");
                    output.WriteStringUnchecked(value);
                    output.WriteEndElement();
                } else if (XsltFunctions.Contains(value, ":")) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kontakt:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    output.WriteStringUnchecked(XsltFunctions.SubstringAfter(value, ":"));
                    output.WriteStringUnchecked("\u00A0\n        ");
                    output.WriteEndElement();
                } else {
                    // A value with no colon at all prints unchanged under the same generic label.
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kontakt:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    output.WriteStringUnchecked(value);
                    output.WriteStringUnchecked("\u00A0\n        ");
                    output.WriteEndElement();
                }
            }
        }
    }

    /// <summary>
    /// Writes the whole html element. The head holds a fixed title, a content-type meta tag and two
    /// style blocks. The body holds whatever wf produces for each child element of n matched by
    /// atomized names 3 and 4.
    /// </summary>
    private static void sf(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("html");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("M1 Resept");
        output.WriteEndElementUnchecked("title");
        output.WriteStartElementUnchecked("meta");
        output.WriteStartAttributeUnchecked("http-equiv");
        output.WriteStringUnchecked("content-type");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("content");
        output.WriteStringUnchecked("text/html; charset=utf-8");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("meta");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // Style text is fetched from an external data source by name and written raw, so CSS
        // characters are not escaped. A null navigator yields an empty style element rather than
        // an exception.
        XPathNavigator kithStyle = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        output.WriteRawUnchecked(kithStyle == null ? "" : kithStyle.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XPathNavigator smoothStyle = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        output.WriteRawUnchecked(smoothStyle == null ? "" : smoothStyle.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        // body is opened with the checked writer, and the two WriteEndElement calls at the end
        // close body and then html.
        output.WriteStartElementLocalName("body");
        ElementContentIterator children = new ElementContentIterator();
        children.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4));
        while (children.MoveNext()) {
            wf(m, children.Current);
        }
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// Calls qa, og and qb on the same node, in that fixed order, passing the string "One-line-doc"
    /// to qb. Their output lands in the shared writer in that sequence.
    /// </summary>
    private static void sg(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        qa(m, n);
        og(m, n);
        qb(m, n, "One-line-doc");
    }

    /// <summary>
    /// Writes a div of class One-line-doc holding one block per element matched by name filter 29
    /// anywhere in n's document. Each block is a heading, then a table built from chosen child
    /// elements, then optional dosage and section output, then three more groups of children.
    /// </summary>
    private static void sh(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator prescriptions = new DescendantIterator();
        XPathNavigator root = null;
        XmlQueryNodeSequence updates = null;
        DescendantIterator dosageCheck = new DescendantIterator();
        XPathNavigator dosageRoot = null;
        DescendantIterator sectionCheck = new DescendantIterator();
        XPathNavigator sectionCheckRoot = null;
        DescendantIterator sections = new DescendantIterator();
        XPathNavigator sectionRoot = null;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        root = SyncToNavigator(root, n);
        // Moving to the root makes the search cover the whole document wherever n sits.
        root.MoveToRoot();
        prescriptions.Create(root, m.GetNameFilter(29), false);
        while (prescriptions.MoveNext()) {
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept\n          ");
            ElementContentIterator updateCheck = new ElementContentIterator();
            // If at least one child with atomized names 37 and 80 exists, the heading gains a
            // small font note listing those children.
            updateCheck.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(80));
            if (updateCheck.MoveNext()) {
                output.WriteStartElementLocalName("font");
                output.WriteStartAttributeUnchecked("size");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                // CreateOrReuse clears the sequence left from the previous prescription and reuses
                // it. This way ol only ever sees the current prescription's nodes.
                updates = XmlQueryNodeSequence.CreateOrReuse(updates);
                ElementContentIterator updateNodes = new ElementContentIterator();
                updateNodes.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(80));
                while (updateNodes.MoveNext()) {
                    // Clones are stored because the iterator's current navigator moves on each
                    // MoveNext.
                    updates.AddClone(updateNodes.Current);
                }
                ol(m, updates);
                output.WriteEndElement();
            }
            // Closes the h2 before the table starts, so the table follows the heading rather than
            // sitting inside it.
            output.WriteEndElement();
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            // Children named 38 and then 39 become table content, in that order. Each group is
            // tested for existence before it is iterated.
            ElementContentIterator firstCheck = new ElementContentIterator();
            firstCheck.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(80));
            if (firstCheck.MoveNext()) {
                ElementContentIterator firstRows = new ElementContentIterator();
                firstRows.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(80));
                while (firstRows.MoveNext()) {
                    wf(m, firstRows.Current);
                }
            }
            ElementContentIterator secondCheck = new ElementContentIterator();
            secondCheck.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(80));
            if (secondCheck.MoveNext()) {
                ElementContentIterator secondRows = new ElementContentIterator();
                secondRows.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(80));
                while (secondRows.MoveNext()) {
                    wf(m, secondRows.Current);
                }
            }
            // ug writes last inside tbody, after both child groups.
            ug(m, prescriptions.Current);
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            dosageRoot = SyncToNavigator(dosageRoot, prescriptions.Current);
            dosageRoot.MoveToRoot();
            // This test spans the whole document. With several prescriptions, each one calls sk
            // whenever any element matching filter 30 exists anywhere. sk receives the current
            // prescription.
            dosageCheck.Create(dosageRoot, m.GetNameFilter(30), false);
            if (dosageCheck.MoveNext()) {
                sk(m, prescriptions.Current);
            }
            sectionCheckRoot = SyncToNavigator(sectionCheckRoot, prescriptions.Current);
            sectionCheckRoot.MoveToRoot();
            // Every element matching filter 31 in the whole document goes to wf under each
            // prescription. Two prescriptions therefore repeat the same sections.
            sectionCheck.Create(sectionCheckRoot, m.GetNameFilter(31), false);
            if (sectionCheck.MoveNext()) {
                sectionRoot = SyncToNavigator(sectionRoot, prescriptions.Current);
                sectionRoot.MoveToRoot();
                sections.Create(sectionRoot, m.GetNameFilter(31), false);
                while (sections.MoveNext()) {
                    wf(m, sections.Current);
                }
            }
            // Children named 43, 44 and 45 follow the sections, each group taken only from the
            // current prescription, in document order.
            ElementContentIterator thirdCheck = new ElementContentIterator();
            thirdCheck.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(80));
            if (thirdCheck.MoveNext()) {
                ElementContentIterator thirdRows = new ElementContentIterator();
                thirdRows.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(80));
                while (thirdRows.MoveNext()) {
                    wf(m, thirdRows.Current);
                }
            }
            ElementContentIterator fourthCheck = new ElementContentIterator();
            fourthCheck.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(80));
            if (fourthCheck.MoveNext()) {
                ElementContentIterator fourthRows = new ElementContentIterator();
                fourthRows.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(80));
                while (fourthRows.MoveNext()) {
                    wf(m, fourthRows.Current);
                }
            }
            ElementContentIterator fifthCheck = new ElementContentIterator();
            fifthCheck.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(80));
            if (fifthCheck.MoveNext()) {
                ElementContentIterator fifthRows = new ElementContentIterator();
                fifthRows.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(80));
                while (fifthRows.MoveNext()) {
                    wf(m, fifthRows.Current);
                }
            }
        }
        // Closes the One-line-doc div. With no matching elements, the div is written empty.
        output.WriteEndElement();
    }

    /// <summary>
    /// Decides whether a header row is needed; if so, it writes a tr of 25%-wide th cells and then
    /// calls tw. tv is called on n in every case, after any header.
    /// </summary>
    private static void sj(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        XPathNavigator root = null;

        // hasGroup looks only at n's own children, while hasName searches the whole document from
        // the root.
        ElementContentIterator groupCheck = new ElementContentIterator();
        groupCheck.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
        bool hasGroup = groupCheck.MoveNext();

        DescendantIterator nameCheck = new DescendantIterator();
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        nameCheck.Create(root, m.GetNameFilter(35), false);
        bool hasName = nameCheck.MoveNext();

        // The header shows if any of five tests hits. Later tests run only while all earlier ones
        // have failed. Only hasGroup and hasName are kept for choosing cells.
        bool showHeader = hasGroup || hasName;
        if (!showHeader) {
            ElementContentIterator countCheck = new ElementContentIterator();
            countCheck.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(80));
            showHeader = countCheck.MoveNext();
        }
        if (!showHeader) {
            DescendantIterator otherCheck = new DescendantIterator();
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            otherCheck.Create(root, m.GetNameFilter(39), false);
            showHeader = otherCheck.MoveNext();
        }
        if (!showHeader) {
            DescendantIterator atcCheck = new DescendantIterator();
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            atcCheck.Create(root, m.GetNameFilter(37), false);
            showHeader = atcCheck.MoveNext();
        }

        // A header can be shown with no cells. If only a filter-39 element exists (no group child,
        // no name, no child 54, no filter-37 element), the row is an empty tr.
        if (showHeader) {
            output.WriteStartElementLocalName("tr");
            // When both are present, one combined cell replaces the two separate ones.
            if (hasGroup && hasName) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Produktgruppe/Navn");
                output.WriteEndElementUnchecked("th");
            } else {
                if (hasGroup) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                if (hasName) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElement();
                }
            }
            // The Antall column repeats the child-54 test, because the earlier one ran only when
            // the first two tests failed.
            ElementContentIterator amountCheck = new ElementContentIterator();
            amountCheck.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(80));
            if (amountCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall");
                output.WriteEndElement();
            }
            // The Atc column depends on a filter-37 element anywhere in the document, not under n.
            DescendantIterator atcColumnCheck = new DescendantIterator();
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            atcColumnCheck.Create(root, m.GetNameFilter(37), false);
            if (atcColumnCheck.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Atc");
                output.WriteEndElement();
            }
            // Closes tr. tw runs only when a header row was written.
            output.WriteEndElement();
            tw(m, n);
        }
        // tv sits outside the if, so it runs even when no header was shown.
        tv(m, n);
    }

    /// <summary>
    /// Writes an h2 dosage heading that may gain an as-needed suffix and a small unit note. tl is
    /// called only after the heading is closed. Both tests and the unit lookup search the whole
    /// document from the root, not just n.
    /// </summary>
    private static void sk(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator asNeededCheck = new DescendantIterator();
        XPathNavigator root = null;
        DescendantIterator unitCheck = new DescendantIterator();
        DescendantIterator unitElements = new DescendantIterator();
        XPathNavigator unitAttribute = null;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Dosering");
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        // Any element matching filter 40 in the document adds the suffix. Non-breaking spaces join
        // its words so it stays on one line.
        asNeededCheck.Create(root, m.GetNameFilter(40), false);
        if (asNeededCheck.MoveNext()) {
            output.WriteStringUnchecked("\u00A0ved\u00A0behov");
        }
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        unitCheck.Create(root, m.GetNameFilter(34), false);
        // The unit note is written only when at least one filter-34 element exists.
        if (unitCheck.MoveNext()) {
            output.WriteStartElementLocalName("font");
            output.WriteStartAttributeUnchecked("size");
            output.WriteStringUnchecked("2");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            string unit = "";
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            unitElements.Create(root, m.GetNameFilter(34), false);
            // The unit comes from the first such element in document order that has attribute 57.
            // Elements without it are skipped, and if none has it, unit keeps its initial value.
            while (unitElements.MoveNext()) {
                unitAttribute = SyncToNavigator(unitAttribute, unitElements.Current);
                if (unitAttribute.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                    unit = unitAttribute.Value;
                    break;
                }
            }
            // XPath number conversion yields NaN for text that is not a number. "3" therefore
            // takes the numeric branch, while "abc" is written as text. In the numeric branch,
            // every filter-34 element with attribute 57 is passed to rt, not only the first.
            if (!string.Equals(XsltConvert.ToString(XsltConvert.ToDouble(unit)), "NaN")) {
                DescendantIterator numericUnits = new DescendantIterator();
                XPathNavigator numericAttribute = null;
                root = SyncToNavigator(root, n);
                root.MoveToRoot();
                numericUnits.Create(root, m.GetNameFilter(34), false);
                while (numericUnits.MoveNext()) {
                    numericAttribute = SyncToNavigator(numericAttribute, numericUnits.Current);
                    if (numericAttribute.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                        rt(m, numericAttribute);
                    }
                }
            } else {
                output.WriteStringUnchecked(unit);
            }
            // Closes the font element, which is still inside the h2.
            output.WriteEndElement();
        }
        output.WriteEndElement();
        // tl runs after the h2 is closed, so its output follows the heading.
        tl(m, n);
    }
}

/*
 * Renders parts of an XML input document into HTML through the query runtime's output writer. vw
 * writes a div for the descendants matched by name filter 91, picks for each one what to print
 * from the text of its attribute 144, and then always hands over to vx. vx writes a second div for
 * the descendants matched by name filter 92. It shows their first attribute 21 value, or otherwise
 * passes each such node to rq. vy and vz each turn one node's child elements into a header row and
 * a data row, with one column for each expected child name that is present.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {

    /// <summary>
    /// Whatever the input, this emits at most one div and then always calls vx, so vx's div follows
    /// this one even when no filter 91 node exists.
    /// </summary>
    private static void vw(XmlQueryRuntime m, XPathNavigator n) {
        // probe only tests whether any match exists; entries walks the matches a second time
        // because probe has already been advanced.
        DescendantIterator probe = default(DescendantIterator);
        DescendantIterator entries = default(DescendantIterator);
        DescendantIterator fallback = default(DescendantIterator);
        XPathNavigator root = null;
        XPathNavigator entry = null;
        XPathNavigator start = null;
        // Each search starts from the document root, not from n, so every filter 91 descendant in
        // the document is visited whatever node n is.
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        // The false argument leaves the root itself out of the match, so only true descendants
        // count.
        probe.Create(root, m.GetNameFilter(91), false);
        // The div is opened only after at least one match is found, so a document without such
        // nodes gets no empty div.
        if (probe.MoveNext()) {
            m.Output.WriteStartElementLocalName("div");
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            entries.Create(root, m.GetNameFilter(91), false);
            // The branches below form a priority chain on attribute 144, tested as substring
            // matches. An entry whose value contains both 7170 and 7110 takes the 7170 branch. A
            // missing attribute reads as the empty string and falls through to the last branch.
            // Because the match is on a substring, a value such as 17170 still counts as
            // containing 7170.
            while (entries.MoveNext()) {
                entry = SyncToNavigator(entry, entries.Current);
                // MoveToAttribute moves the navigator itself onto the attribute, so entry is
                // brought back to the current entry before every later attribute test or read.
                if (XsltFunctions.Contains(((entry.MoveToAttribute(m.GetAtomizedName(144), m.GetAtomizedName(1)) ? entry.Value : "") + ""), "7170")) {
                    entry = SyncToNavigator(entry, entries.Current);
                    // In this branch the attribute 19, 21 and 25 parts are tested independently,
                    // so one entry can print all three in a row, for example "A01 (ICPC-2)"
                    // followed by the attribute 21 text and then the Fritekst part.
                    if (entry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        entry = SyncToNavigator(entry, entries.Current);
                        m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                        // Character 160 is a non-breaking space, so the code and its label stay on
                        // one line in the rendered HTML.
                        m.Output.WriteStringUnchecked("" + (char)(160)
                                    + "(ICPC-2)");
                    }
                    entry = SyncToNavigator(entry, entries.Current);
                    // A trailing non-breaking space separates this text from whatever part is
                    // written next.
                    if (entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        entry = SyncToNavigator(entry, entries.Current);
                        m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                        m.Output.WriteStringUnchecked("" + (char)(160));
                    }
                    entry = SyncToNavigator(entry, entries.Current);
                    // The bold label is written only when attribute 25 exists, and its value
                    // follows as plain text outside the b element.
                    if (entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                        m.Output.WriteStartElementLocalName("b");
                        m.Output.StartElementContentUnchecked();
                        m.Output.WriteStringUnchecked("Fritekst:" + (char)(160));
                        m.Output.WriteEndElement();
                        entry = SyncToNavigator(entry, entries.Current);
                        // A missing attribute would give the empty string here, but the enclosing
                        // test has already confirmed that attribute 25 is present.
                        m.Output.WriteStringUnchecked((entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)) ? entry.Value : "") + "");
                    }
                }
                else {
                    entry = SyncToNavigator(entry, entries.Current);
                    // This is the same three-part layout as the 7170 branch, with "(ICD-10)" as
                    // the label after the attribute 19 value.
                    if (XsltFunctions.Contains(((entry.MoveToAttribute(m.GetAtomizedName(144), m.GetAtomizedName(1)) ? entry.Value : "") + ""), "7110")) {
                        entry = SyncToNavigator(entry, entries.Current);
                        if (entry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            entry = SyncToNavigator(entry, entries.Current);
                            m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                            m.Output.WriteStringUnchecked("" + (char)(160)
                                        + "(ICD-10)");
                        }
                        entry = SyncToNavigator(entry, entries.Current);
                        if (entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            entry = SyncToNavigator(entry, entries.Current);
                            m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                            m.Output.WriteStringUnchecked("" + (char)(160));
                        }
                        entry = SyncToNavigator(entry, entries.Current);
                        if (entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            m.Output.WriteStartElementLocalName("b");
                            m.Output.StartElementContentUnchecked();
                            m.Output.WriteStringUnchecked("Fritekst:" + (char)(160));
                            m.Output.WriteEndElement();
                            entry = SyncToNavigator(entry, entries.Current);
                            m.Output.WriteStringUnchecked((entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)) ? entry.Value : "") + "");
                        }
                    }
                    else {
                        entry = SyncToNavigator(entry, entries.Current);
                        // This branch and the 7435 branch print one choice only, in the order
                        // attribute 21, then attribute 25, then the fallback walk.
                        if (XsltFunctions.Contains(((entry.MoveToAttribute(m.GetAtomizedName(144), m.GetAtomizedName(1)) ? entry.Value : "") + ""), "7434")) {
                            entry = SyncToNavigator(entry, entries.Current);
                            // When attribute 21 exists, attribute 25 is ignored even if it is also
                            // present.
                            if (entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                entry = SyncToNavigator(entry, entries.Current);
                                m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                            }
                            else {
                                entry = SyncToNavigator(entry, entries.Current);
                                // Here the label is wrapped in a span with class strong rather
                                // than a b element, as in the first two branches.
                                if (entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                    m.Output.WriteStartElementLocalName("span");
                                    m.Output.WriteStartAttributeUnchecked("class");
                                    m.Output.WriteStringUnchecked("strong");
                                    m.Output.WriteEndAttributeUnchecked();
                                    m.Output.StartElementContentUnchecked();
                                    m.Output.WriteStringUnchecked("Fritekst:" + (char)(160));
                                    m.Output.WriteEndElement();
                                    entry = SyncToNavigator(entry, entries.Current);
                                    m.Output.WriteStringUnchecked((entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)) ? entry.Value : "") + "");
                                }
                                else {
                                    // The fallback ignores the current entry's contents. It walks
                                    // every filter 92 descendant from the document root, so two
                                    // entries that both reach this point print that set twice.
                                    start = SyncToNavigator(start, entries.Current);
                                    start.MoveToRoot();
                                    // fallback is re-created on each use, so a pass always starts
                                    // over from the root's first match.
                                    fallback.Create(start, m.GetNameFilter(92), false);
                                    while (fallback.MoveNext()) {
                                        // rr is called once for each filter 92 node, in document
                                        // order.
                                        rr(m, fallback.Current);
                                    }
                                }
                            }
                        }
                        else {
                            entry = SyncToNavigator(entry, entries.Current);
                            // This mirrors the 7434 branch, but its fallback passes the filter 92
                            // nodes to rs instead of rr.
                            if (XsltFunctions.Contains(((entry.MoveToAttribute(m.GetAtomizedName(144), m.GetAtomizedName(1)) ? entry.Value : "") + ""), "7435")) {
                                entry = SyncToNavigator(entry, entries.Current);
                                if (entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                    entry = SyncToNavigator(entry, entries.Current);
                                    m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                                }
                                else {
                                    entry = SyncToNavigator(entry, entries.Current);
                                    if (entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                        m.Output.WriteStartElementLocalName("span");
                                        m.Output.WriteStartAttributeUnchecked("class");
                                        m.Output.WriteStringUnchecked("strong");
                                        m.Output.WriteEndAttributeUnchecked();
                                        m.Output.StartElementContentUnchecked();
                                        m.Output.WriteStringUnchecked("Fritekst:" + (char)(160));
                                        m.Output.WriteEndElement();
                                        entry = SyncToNavigator(entry, entries.Current);
                                        m.Output.WriteStringUnchecked((entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)) ? entry.Value : "") + "");
                                    }
                                    else {
                                        start = SyncToNavigator(start, entries.Current);
                                        start.MoveToRoot();
                                        fallback.Create(start, m.GetNameFilter(92), false);
                                        while (fallback.MoveNext()) {
                                            rs(m, fallback.Current);
                                        }
                                    }
                                }
                            }
                            else {
                                // This is the default for entries whose attribute 144 matches none
                                // of the four values, including entries without that attribute.
                                entry = SyncToNavigator(entry, entries.Current);
                                if (entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                    entry = SyncToNavigator(entry, entries.Current);
                                    m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                                }
                                else {
                                    entry = SyncToNavigator(entry, entries.Current);
                                    if (entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                        m.Output.WriteStartElementLocalName("span");
                                        m.Output.WriteStartAttributeUnchecked("class");
                                        m.Output.WriteStringUnchecked("strong");
                                        m.Output.WriteEndAttributeUnchecked();
                                        m.Output.StartElementContentUnchecked();
                                        m.Output.WriteStringUnchecked("Fritekst:" + (char)(160));
                                        m.Output.WriteEndElement();
                                        entry = SyncToNavigator(entry, entries.Current);
                                        m.Output.WriteStringUnchecked((entry.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)) ? entry.Value : "") + "");
                                    }
                                    else {
                                        // This is the last resort: it writes attribute 19, or
                                        // nothing if that attribute is also missing, so an entry
                                        // with none of the three attributes adds no text.
                                        entry = SyncToNavigator(entry, entries.Current);
                                        m.Output.WriteString(((entry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? entry.Value : "") + ""));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This closes the div opened after the probe. It sits inside the if, so it stays
            // paired with that open.
            m.Output.WriteEndElement();
        }
        // vx runs whether or not a div was written above.
        vx(m, n);
    }

    /// <summary>
    /// This emits one div for the filter 92 descendants of the whole document, or nothing at all
    /// when there are none.
    /// </summary>
    private static void vx(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator probe = default(DescendantIterator);
        DescendantIterator search = default(DescendantIterator);
        DescendantIterator items = default(DescendantIterator);
        XPathNavigator root = null;
        XPathNavigator item = null;
        bool found = false;
        string text = "";
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        probe.Create(root, m.GetNameFilter(92), false);
        // The early return means no div is opened when no filter 92 node exists.
        if (!probe.MoveNext()) {
            return;
        }
        m.Output.WriteStartElementLocalName("div");
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        // The first pass only records whether any filter 92 node carries attribute 21, and it
        // stops at the first one found.
        search.Create(root, m.GetNameFilter(92), false);
        while (search.MoveNext()) {
            item = SyncToNavigator(item, search.Current);
            if (item.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                found = true;
                break;
            }
        }
        // When such a node exists, only the first attribute 21 value in document order is written,
        // and rq is never called.
        if (found) {
            m.Output.StartElementContentUnchecked();
            // A second scan fetches that value, because the first pass kept only the flag; both
            // scans stop at the same first node.
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            search.Create(root, m.GetNameFilter(92), false);
            while (search.MoveNext()) {
                item = SyncToNavigator(item, search.Current);
                if (item.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                    text = item.Value;
                    break;
                }
            }
            m.Output.WriteStringUnchecked(text);
        }
        else {
            // When no node has attribute 21, each filter 92 node is passed to rq in document order
            // inside the div.
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            items.Create(root, m.GetNameFilter(92), false);
            while (items.MoveNext()) {
                rq(m, items.Current);
            }
        }
        m.Output.WriteEndElement();
    }

    /// <summary>
    /// This writes two tr rows for n, a header row and then a data row. There is one column for
    /// each of the child names 63, 64, 145 and 146 that n has, and the two rows get the same
    /// columns in the same order.
    /// </summary>
    private static void vy(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator children = default(ElementContentIterator);
        ElementContentIterator values = default(ElementContentIterator);
        XPathNavigator child = null;
        bool found;
        string text;
        // The nested checks return early when n has none of the four child names, so no empty rows
        // are written.
        children.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(8));
        if (!children.MoveNext()) {
            children.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(8));
            if (!children.MoveNext()) {
                children.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(8));
                if (!children.MoveNext()) {
                    children.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(8));
                    if (!children.MoveNext()) {
                        return;
                    }
                }
            }
        }
        // Each column is checked again separately, so a missing child name simply drops its header
        // cell and its data cell together.
        m.Output.WriteStartElementLocalName("tr");
        children.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStartElementUnchecked("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStringUnchecked("Institusjon");
            m.Output.WriteEndElementUnchecked("th");
        }
        children.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStringUnchecked("Avdeling");
            m.Output.WriteEndElement();
        }
        children.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStringUnchecked("Nordisk/eøs");
            m.Output.WriteEndElement();
        }
        children.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStringUnchecked("InstitusjonsID");
            m.Output.WriteEndElement();
        }
        m.Output.WriteEndElement();
        // The data row repeats the same existence tests, so each cell lines up under its header.
        m.Output.WriteStartElementLocalName("tr");
        children.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStartElementUnchecked("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // Only the first child of name 63 is shown; any further ones are ignored.
            values.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(8));
            m.Output.WriteStringUnchecked(values.MoveNext() ? values.Current.Value : "");
            m.Output.WriteEndElementUnchecked("td");
        }
        children.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(8));
            m.Output.WriteStringUnchecked(values.MoveNext() ? values.Current.Value : "");
            m.Output.WriteEndElement();
        }
        children.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // The text defaults to Nei and becomes Ja only when some child of name 145 has exactly
            // the value "true". The comparison is ordinal and case-sensitive, so "True" or " true"
            // still gives Nei.
            text = "Nei";
            values.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(8));
            // The loop stops at the first match, so later children are not read.
            while (values.MoveNext()) {
                if (string.Equals(values.Current.Value, "true")) {
                    text = "Ja";
                    break;
                }
            }
            m.Output.WriteStringUnchecked(text);
            m.Output.WriteEndElement();
        }
        children.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // The value comes from the first child of name 146 that has attribute 25. If none has
            // it, the first with attribute 21 is used, and otherwise the cell stays empty.
            found = false;
            text = "";
            values.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(8));
            while (values.MoveNext()) {
                child = SyncToNavigator(child, values.Current);
                if (child.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                    text = child.Value;
                    found = true;
                    break;
                }
            }
            // The second scan runs only when no child had attribute 25, so attribute 25 always
            // wins over attribute 21.
            if (!found) {
                values.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(8));
                while (values.MoveNext()) {
                    child = SyncToNavigator(child, values.Current);
                    if (child.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        text = child.Value;
                        break;
                    }
                }
            }
            m.Output.WriteStringUnchecked(text);
            m.Output.WriteEndElement();
        }
        m.Output.WriteEndElement();
    }

    /// <summary>
    /// Like vy, this writes a header row and a data row for n, with a column for each of the child
    /// names 147, 148 and 107 that n has.
    /// </summary>
    private static void vz(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator children = default(ElementContentIterator);
        ElementContentIterator values = default(ElementContentIterator);
        ElementContentIterator nested = default(ElementContentIterator);
        XPathNavigator child = null;
        bool found;
        string text;
        // The method returns before writing anything when all three child names are absent.
        children.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(8));
        if (!children.MoveNext()) {
            children.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(8));
            if (!children.MoveNext()) {
                children.Create(n, m.GetAtomizedName(107), m.GetAtomizedName(8));
                if (!children.MoveNext()) {
                    return;
                }
            }
        }
        m.Output.WriteStartElementLocalName("tr");
        children.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStartElementUnchecked("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStringUnchecked("Konferert med kunde");
            m.Output.WriteEndElementUnchecked("th");
        }
        children.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // This header cell holds more than a fixed label. It takes attribute 19 from the first
            // name 28 element, found inside the name 148 children, that has it, and puts that
            // value in parentheses.
            m.Output.WriteStringUnchecked("Legens Id (");
            found = false;
            text = "";
            values.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(8));
            // The found flag stops the outer loop too, so the search ends at the first match
            // across all name 148 children. If nothing matches, the header reads "Legens Id ()".
            while (!found && values.MoveNext()) {
                // nested looks only at direct children of the current name 148 element, using the
                // names with atomized indexes 28 and 29.
                nested.Create(values.Current, m.GetAtomizedName(28), m.GetAtomizedName(29));
                while (nested.MoveNext()) {
                    child = SyncToNavigator(child, nested.Current);
                    if (child.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        text = child.Value;
                        found = true;
                        break;
                    }
                }
            }
            m.Output.WriteStringUnchecked(text);
            m.Output.WriteStringUnchecked(")");
            m.Output.WriteEndElement();
        }
        children.Create(n, m.GetAtomizedName(107), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("th");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStringUnchecked("Begrunnelse");
            m.Output.WriteEndElement();
        }
        m.Output.WriteEndElement();
        m.Output.WriteStartElementLocalName("tr");
        children.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.StartElementContentUnchecked();
            m.Output.WriteStartElementUnchecked("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // This uses the same Ja or Nei rule as vy: the cell shows Ja only when some child of
            // name 147 has exactly the value "true".
            text = "Nei";
            values.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(8));
            while (values.MoveNext()) {
                if (string.Equals(values.Current.Value, "true")) {
                    text = "Ja";
                    break;
                }
            }
            m.Output.WriteStringUnchecked(text);
            m.Output.WriteEndElementUnchecked("td");
        }
        children.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // The cell shows the value of the first name 30 element found under the name 148
            // children, scanned in order, or stays empty if there is none.
            text = "";
            values.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(8));
            while (values.MoveNext()) {
                // Unlike the header's search, this one takes the element's value, not an
                // attribute.
                nested.Create(values.Current, m.GetAtomizedName(30), m.GetAtomizedName(29));
                if (nested.MoveNext()) {
                    text = nested.Current.Value;
                    break;
                }
            }
            m.Output.WriteStringUnchecked(text);
            m.Output.WriteEndElement();
        }
        children.Create(n, m.GetAtomizedName(107), m.GetAtomizedName(8));
        if (children.MoveNext()) {
            m.Output.WriteStartElementLocalName("td");
            m.Output.WriteStartAttributeUnchecked("width");
            m.Output.WriteStringUnchecked("25%");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // Only the first child of name 107 is written, and an absent value gives an empty
            // cell.
            values.Create(n, m.GetAtomizedName(107), m.GetAtomizedName(8));
            m.Output.WriteStringUnchecked(values.MoveNext() ? values.Current.Value : "");
            m.Output.WriteEndElement();
        }
        // This closes the data row opened at the second WriteStartElementLocalName for tr.
        m.Output.WriteEndElement();
    }
}

/*
 * Turns parts of an XML document into HTML fragments through the shared XmlQueryOutput that each
 * method reads from m.Output. Every method takes the runtime and a context node d, picks out child
 * elements, and writes elements and text in start, content and end order. Every element a method
 * opens here is also closed by that method, so callers can place the methods one after another in
 * the same output stream. Some methods do not render their children themselves. They pass them on
 * to aiz, aeo, yn, yo, yr, ys or yt, so the final HTML depends on those calls in the order they
 * are made here.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25 {

    /// <summary>
    /// Writes the heading "Utlending" and then a table. Its tbody gets an optional header row and
    /// data row built from the children of d, followed by whatever aeo writes. An empty p follows
    /// the table. Each column appears only when its source data exists, and every header and data
    /// cell gets width 25%.
    /// </summary>
    private static void abp(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;

        o0.WriteStartElementLocalName("h2");

        o0.StartElementContentUnchecked();

        o0.WriteStringUnchecked("Utlending");

        o0.WriteEndElement();

        o0.WriteStartElementLocalName("table");

        o0.WriteStartElementLocalName("tbody");

        // Rows are written only when there is work status, a coded convention country or a coded EEA country
        ElementContentIterator /*hidden*/ iter0 = new ElementContentIterator();
        // First check: var0 becomes true as soon as d has any child element with atomized name 70
        // in namespace 15. Only its presence matters, not its content.
        iter0.Create(d, m.GetAtomizedName(70), m.GetAtomizedName(15));

        bool var0 = iter0.MoveNext();

        XPathNavigator /*local(0)*/ var1 = null;

        // Second check, run only if the first failed. It scans name-71 children for the attribute
        // named by atomized names 36 and 1 and stops at the first hit. SyncToNavigator moves a
        // separate navigator, so MoveToAttribute does not disturb the iterator's current node.
        if (!var0) {
            ElementContentIterator /*hidden*/ iter1 = new ElementContentIterator();
            iter1.Create(d, m.GetAtomizedName(71), m.GetAtomizedName(15));

            while (!var0 && iter1.MoveNext()) {
                var1 = XmlQueryRuntime.SyncToNavigator(var1, iter1.Current);
                var0 = var1.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
            }
        }

        // Third check: it looks one level deeper, at name-85 children of name-72 children, again
        // for attribute 36. A name-72 element whose name-85 children all lack attribute 36 does
        // not pass this check.
        if (!var0) {
            ElementContentIterator /*hidden*/ iter2 = new ElementContentIterator();
            iter2.Create(d, m.GetAtomizedName(72), m.GetAtomizedName(15));

            while (!var0 && iter2.MoveNext()) {
                ElementContentIterator /*hidden*/ iter3 = new ElementContentIterator();
                iter3.Create(iter2.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));

                while (!var0 && iter3.MoveNext()) {
                    var1 = XmlQueryRuntime.SyncToNavigator(var1, iter3.Current);
                    var0 = var1.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                }
            }
        }

        // When all three checks fail, no tr is written and the tbody holds only the output of aeo.
        if (var0) {
            // Header row
            o0.WriteStartElementLocalName("tr");

            // Each header cell is decided by the same condition as the matching data cell below,
            // so the header and data rows always have the same columns.
            ElementContentIterator /*hidden*/ iter4 = new ElementContentIterator();
            iter4.Create(d, m.GetAtomizedName(70), m.GetAtomizedName(15));

            if (iter4.MoveNext()) {
                o0.StartElementContentUnchecked();

                o0.WriteStartElementUnchecked("th");

                o0.WriteStartAttributeUnchecked("width");

                o0.WriteStringUnchecked("25%");

                o0.WriteEndAttributeUnchecked();

                o0.StartElementContentUnchecked();

                o0.WriteStringUnchecked("ArbeidstakerNorge");

                o0.WriteEndElementUnchecked("th");
            }

            ElementContentIterator /*hidden*/ iter5 = new ElementContentIterator();
            iter5.Create(d, m.GetAtomizedName(71), m.GetAtomizedName(15));

            if (iter5.MoveNext()) {
                o0.WriteStartElementLocalName("th");

                o0.WriteStartAttributeUnchecked("width");

                o0.WriteStringUnchecked("25%");

                o0.WriteEndAttributeUnchecked();

                o0.StartElementContentUnchecked();

                o0.WriteStringUnchecked("Konvensjonsland");

                o0.WriteEndElement();
            }

            // Does any EEA country carry a country code?
            bool var2 = false;

            ElementContentIterator /*hidden*/ iter6 = new ElementContentIterator();
            iter6.Create(d, m.GetAtomizedName(72), m.GetAtomizedName(15));

            while (!var2 && iter6.MoveNext()) {
                ElementContentIterator /*hidden*/ iter7 = new ElementContentIterator();
                iter7.Create(iter6.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));

                var2 = iter7.MoveNext();
            }

            if (var2) {
                o0.WriteStartElementLocalName("th");

                o0.WriteStartAttributeUnchecked("width");

                o0.WriteStringUnchecked("25%");

                o0.WriteEndAttributeUnchecked();

                o0.StartElementContentUnchecked();

                o0.WriteStringUnchecked("EOSDok");

                o0.WriteEndElement();
            }

            o0.WriteEndElement();

            // Data row
            o0.WriteStartElementLocalName("tr");

            ElementContentIterator /*hidden*/ iter8 = new ElementContentIterator();
            iter8.Create(d, m.GetAtomizedName(70), m.GetAtomizedName(15));

            // The cell holds the string value of the first name-70 child only. Later name-70
            // children are ignored.
            if (iter8.MoveNext()) {
                o0.StartElementContentUnchecked();

                o0.WriteStartElementUnchecked("td");

                o0.WriteStartAttributeUnchecked("width");

                o0.WriteStringUnchecked("25%");

                o0.WriteEndAttributeUnchecked();

                o0.StartElementContentUnchecked();

                o0.WriteStringUnchecked(iter8.Current.Value);

                o0.WriteEndElementUnchecked("td");
            }

            ElementContentIterator /*hidden*/ iter9 = new ElementContentIterator();
            iter9.Create(d, m.GetAtomizedName(71), m.GetAtomizedName(15));

            if (iter9.MoveNext()) {
                o0.WriteStartElementLocalName("td");

                o0.WriteStartAttributeUnchecked("width");

                o0.WriteStringUnchecked("25%");

                o0.WriteEndAttributeUnchecked();

                o0.StartElementContentUnchecked();

                // The cell value is the first attribute-36 value found across all name-71 children
                // in document order. Only if no child has one does it fall back to the first
                // attribute-34 value, and it writes an empty string if neither exists. Example:
                // children A(34="x") and B(36="y") give "y", because the attribute-36 pass covers
                // every child before the fallback starts.
                XPathNavigator /*local(1)*/ var3 = null;

                string var4 = null;

                ElementContentIterator /*hidden*/ iter10 = new ElementContentIterator();
                iter10.Create(d, m.GetAtomizedName(71), m.GetAtomizedName(15));

                while (var4 == null && iter10.MoveNext()) {
                    var3 = XmlQueryRuntime.SyncToNavigator(var3, iter10.Current);

                    if (var3.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        var4 = var3.Value;
                    }
                }

                if (var4 == null) {
                    ElementContentIterator /*hidden*/ iter11 = new ElementContentIterator();
                    iter11.Create(d, m.GetAtomizedName(71), m.GetAtomizedName(15));

                    while (var4 == null && iter11.MoveNext()) {
                        var3 = XmlQueryRuntime.SyncToNavigator(var3, iter11.Current);

                        if (var3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            var4 = var3.Value;
                        }
                    }
                }

                o0.WriteStringUnchecked(var4 ?? "");

                o0.WriteEndElement();
            }

            if (var2) {
                o0.WriteStartElementLocalName("td");

                o0.WriteStartAttributeUnchecked("width");

                o0.WriteStringUnchecked("25%");

                o0.WriteEndAttributeUnchecked();

                // var6 takes the first attribute-36 value across all name-85 grandchildren. The
                // fallback scan below reuses navigator var5.
                XPathNavigator /*local(2)*/ var5 = null;

                string var6 = null;

                ElementContentIterator /*hidden*/ iter12 = new ElementContentIterator();
                iter12.Create(d, m.GetAtomizedName(72), m.GetAtomizedName(15));

                while (var6 == null && iter12.MoveNext()) {
                    ElementContentIterator /*hidden*/ iter13 = new ElementContentIterator();
                    iter13.Create(iter12.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));

                    while (var6 == null && iter13.MoveNext()) {
                        var5 = XmlQueryRuntime.SyncToNavigator(var5, iter13.Current);

                        if (var5.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            var6 = var5.Value;
                        }
                    }
                }

                o0.StartElementContentUnchecked();

                // A value from attribute 36 is written as plain text. Otherwise a bold "Kodet: "
                // label comes first, followed by the first attribute-34 value, or by nothing if no
                // grandchild has one.
                if (var6 != null) {
                    o0.WriteStringUnchecked(var6);
                }
                else {
                    o0.WriteStartElementUnchecked("b");

                    o0.StartElementContentUnchecked();

                    o0.WriteStringUnchecked("Kodet: ");

                    o0.WriteEndElementUnchecked("b");

                    string var7 = null;

                    ElementContentIterator /*hidden*/ iter14 = new ElementContentIterator();
                    iter14.Create(d, m.GetAtomizedName(72), m.GetAtomizedName(15));

                    while (var7 == null && iter14.MoveNext()) {
                        ElementContentIterator /*hidden*/ iter15 = new ElementContentIterator();
                        iter15.Create(iter14.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));

                        while (var7 == null && iter15.MoveNext()) {
                            var5 = XmlQueryRuntime.SyncToNavigator(var5, iter15.Current);

                            if (var5.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                var7 = var5.Value;
                            }
                        }
                    }

                    o0.WriteStringUnchecked(var7 ?? "");
                }

                o0.WriteEndElement();
            }

            o0.WriteEndElement();
        }

        // aeo writes into the same tbody after the rows, whether or not rows were written, so its
        // output ends up as tbody content.
        aeo(m, d);

        o0.WriteEndElement();

        o0.WriteEndElement();

        // The empty p is written after the table has been closed.
        o0.WriteStartElementLocalName("p");

        o0.WriteEndElement();
    }

    /// <summary>
    /// Passes each child element with atomized name 31 in namespace 4 to aiz, in document order.
    /// Nothing is written when there are none.
    /// </summary>
    private static void abq(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;

        ElementContentIterator /*hidden*/ iter0 = new ElementContentIterator();
        iter0.Create(d, m.GetAtomizedName(31), m.GetAtomizedName(4));

        while (iter0.MoveNext()) {
            aiz(m, iter0.Current);
        }
    }

    /// <summary>
    /// Does the same traversal as abq: each name-31 child in namespace 4 goes to aiz.
    /// </summary>
    private static void abr(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;

        ElementContentIterator /*hidden*/ iter0 = new ElementContentIterator();
        iter0.Create(d, m.GetAtomizedName(31), m.GetAtomizedName(4));

        while (iter0.MoveNext()) {
            aiz(m, iter0.Current);
        }
    }

    /// <summary>
    /// Runs aiz over four groups of children in a fixed order: name 31, then 25, then 32, then 33.
    /// The output is grouped by name, not by document order. For example, children ordered 33, 31
    /// are rendered as 31 first, then 33.
    /// </summary>
    private static void abs(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;

        ElementContentIterator /*hidden*/ iter0 = new ElementContentIterator();
        iter0.Create(d, m.GetAtomizedName(31), m.GetAtomizedName(4));

        while (iter0.MoveNext()) {
            aiz(m, iter0.Current);
        }

        ElementContentIterator /*hidden*/ iter1 = new ElementContentIterator();
        iter1.Create(d, m.GetAtomizedName(25), m.GetAtomizedName(4));

        while (iter1.MoveNext()) {
            aiz(m, iter1.Current);
        }

        ElementContentIterator /*hidden*/ iter2 = new ElementContentIterator();
        iter2.Create(d, m.GetAtomizedName(32), m.GetAtomizedName(4));

        while (iter2.MoveNext()) {
            aiz(m, iter2.Current);
        }

        ElementContentIterator /*hidden*/ iter3 = new ElementContentIterator();
        iter3.Create(d, m.GetAtomizedName(33), m.GetAtomizedName(4));

        while (iter3.MoveNext()) {
            aiz(m, iter3.Current);
        }
    }

    /// <summary>
    /// Renders one organisation-like node. It writes the name-33 children (under a condition), then
    /// its OrganisationName, then its own addresses and tele addresses unless a nested Organisation
    /// holds them, and finally each Organisation child through yn.
    /// </summary>
    private static void abt(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;

        // var0 becomes true when any name-31 child has a descendant, not counting itself, that
        // matches name filter 12. In that case the name-33 children are skipped entirely.
        bool var0 = false;

        ElementContentIterator /*hidden*/ iter0 = new ElementContentIterator();
        iter0.Create(d, m.GetAtomizedName(31), m.GetAtomizedName(4));

        while (!var0 && iter0.MoveNext()) {
            DescendantIterator /*hidden*/ iter1 = new DescendantIterator();
            iter1.Create(iter0.Current, m.GetNameFilter(12), false);

            var0 = iter1.MoveNext();
        }

        if (!var0) {
            ElementContentIterator /*hidden*/ iter2 = new ElementContentIterator();
            iter2.Create(d, m.GetAtomizedName(33), m.GetAtomizedName(4));

            while (iter2.MoveNext()) {
                aiz(m, iter2.Current);
            }
        }

        // Name of the parent element
        StringConcat /*local(0)*/ var1 = new StringConcat();
        var1.Clear();

        // Passing null gives a navigator separate from d, so MoveToParent does not move d. If d
        // has no parent, the result stays empty, which is unequal to "Organisation" and selects
        // the first branch.
        XPathNavigator /*local(1)*/ var2 = XmlQueryRuntime.SyncToNavigator(null, d);

        if (var2.MoveToParent()) {
            var1.Concat(var2.LocalName);
        }

        // Not nested under an Organisation: a plain div holds the text of the first child whose
        // local name is OrganisationName, in any namespace, or nothing if there is none.
        if (!string.Equals(var1.GetResult(), "Organisation")) {
            o0.WriteStartElementLocalName("div");

            o0.StartElementContentUnchecked();

            string var3 = null;

            NodeKindContentIterator /*hidden*/ iter3 = new NodeKindContentIterator();
            iter3.Create(d, XPathNodeType.Element);

            while (var3 == null && iter3.MoveNext()) {
                if (string.Equals(iter3.Current.LocalName, "OrganisationName")) {
                    var3 = iter3.Current.Value;
                }
            }

            o0.WriteStringUnchecked(var3 ?? "");

            o0.WriteEndElement();
        }
        else {
            // Nested under an Organisation: the div first gets an inner div of class NoPrint
            // holding a dash between non-breaking spaces. Then comes the name, then a non-breaking
            // space and whitespace.
            o0.WriteStartElementLocalName("div");

            o0.StartElementContentUnchecked();

            o0.WriteStartElementUnchecked("div");

            o0.WriteStartAttributeUnchecked("class");

            o0.WriteStringUnchecked("NoPrint");

            o0.WriteEndAttributeUnchecked();

            o0.StartElementContentUnchecked();

            o0.WriteStringUnchecked("\u00A0-\u00A0");

            o0.WriteEndElementUnchecked("div");

            string var4 = null;

            NodeKindContentIterator /*hidden*/ iter4 = new NodeKindContentIterator();
            iter4.Create(d, XPathNodeType.Element);

            while (var4 == null && iter4.MoveNext()) {
                if (string.Equals(iter4.Current.LocalName, "OrganisationName")) {
                    var4 = iter4.Current.Value;
                }
            }

            o0.WriteStringUnchecked(var4 ?? "");

            o0.WriteStringUnchecked("\u00A0\n        ");

            o0.WriteEndElement();
        }

        // Addresses are written here only when no organisation below holds one
        bool var5 = false;

        NodeKindContentIterator /*hidden*/ iter5 = new NodeKindContentIterator();
        iter5.Create(d, XPathNodeType.Element);

        while (!var5 && iter5.MoveNext()) {
            if (!string.Equals(iter5.Current.LocalName, "Organisation")) {
                continue;
            }

            DescendantIterator /*hidden*/ iter6 = new DescendantIterator();
            iter6.Create(iter5.Current, m.GetTypeFilter(XPathNodeType.Element), false);

            while (!var5 && iter6.MoveNext()) {
                var5 = string.Equals(iter6.Current.LocalName, "Address");
            }
        }

        // Otherwise each direct Address child is passed to yr in document order.
        if (!var5) {
            NodeKindContentIterator /*hidden*/ iter7 = new NodeKindContentIterator();
            iter7.Create(d, XPathNodeType.Element);

            while (iter7.MoveNext()) {
                if (string.Equals(iter7.Current.LocalName, "Address")) {
                    yr(m, iter7.Current);
                }
            }
        }

        // Tele addresses likewise
        bool var6 = false;

        NodeKindContentIterator /*hidden*/ iter8 = new NodeKindContentIterator();
        iter8.Create(d, XPathNodeType.Element);

        while (!var6 && iter8.MoveNext()) {
            if (!string.Equals(iter8.Current.LocalName, "Organisation")) {
                continue;
            }

            DescendantIterator /*hidden*/ iter9 = new DescendantIterator();
            iter9.Create(iter8.Current, m.GetTypeFilter(XPathNodeType.Element), false);

            while (!var6 && iter9.MoveNext()) {
                var6 = string.Equals(iter9.Current.LocalName, "TeleAddress");
            }
        }

        if (!var6) {
            NodeKindContentIterator /*hidden*/ iter10 = new NodeKindContentIterator();
            iter10.Create(d, XPathNodeType.Element);

            while (iter10.MoveNext()) {
                if (!string.Equals(iter10.Current.LocalName, "TeleCom")) {
                    continue;
                }

                NodeKindContentIterator /*hidden*/ iter11 = new NodeKindContentIterator();
                iter11.Create(iter10.Current, XPathNodeType.Element);

                while (iter11.MoveNext()) {
                    if (string.Equals(iter11.Current.LocalName, "TeleAddress")) {
                        yt(m, iter11.Current);
                    }
                }
            }
        }

        // Each Organisation child goes to yn last, after this node's name, addresses and tele
        // addresses have been written.
        NodeKindContentIterator /*hidden*/ iter12 = new NodeKindContentIterator();
        iter12.Create(d, XPathNodeType.Element);

        while (iter12.MoveNext()) {
            if (string.Equals(iter12.Current.LocalName, "Organisation")) {
                yn(m, iter12.Current);
            }
        }
    }

    /// <summary>
    /// Renders a person as a div holding the name parts and identities. Then it writes name-35
    /// children through aiz and TeleCom children through ys, outside the div.
    /// </summary>
    private static void abu(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;

        o0.WriteStartElementLocalName("div");

        string var0 = null;

        NodeKindContentIterator /*hidden*/ iter0 = new NodeKindContentIterator();
        iter0.Create(d, XPathNodeType.Element);

        while (var0 == null && iter0.MoveNext()) {
            if (string.Equals(iter0.Current.LocalName, "GivenName")) {
                var0 = iter0.Current.Value;
            }
        }

        // Each name part is written only when present, and only from its first occurrence. A
        // non-breaking space and whitespace follow each part.
        if (var0 != null) {
            o0.StartElementContentUnchecked();

            o0.WriteStringUnchecked(var0);

            o0.WriteStringUnchecked("\u00A0\n      ");
        }

        string var1 = null;

        NodeKindContentIterator /*hidden*/ iter1 = new NodeKindContentIterator();
        iter1.Create(d, XPathNodeType.Element);

        while (var1 == null && iter1.MoveNext()) {
            if (string.Equals(iter1.Current.LocalName, "MiddleName")) {
                var1 = iter1.Current.Value;
            }
        }

        if (var1 != null) {
            // The checked WriteString is used from here on, because the div's content has not been
            // started when GivenName is absent.
            o0.WriteString(var1);

            o0.WriteStringUnchecked("\u00A0\n      ");
        }

        string var2 = null;

        NodeKindContentIterator /*hidden*/ iter2 = new NodeKindContentIterator();
        iter2.Create(d, XPathNodeType.Element);

        while (var2 == null && iter2.MoveNext()) {
            if (string.Equals(iter2.Current.LocalName, "FamilyName")) {
                var2 = iter2.Current.Value;
            }
        }

        if (var2 != null) {
            o0.WriteString(var2);

            o0.WriteStringUnchecked("\u00A0\n      ");
        }

        NodeKindContentIterator /*hidden*/ iter3 = new NodeKindContentIterator();
        iter3.Create(d, XPathNodeType.Element);

        while (iter3.MoveNext()) {
            if (!string.Equals(iter3.Current.LocalName, "Ident")) {
                continue;
            }

            // Identities whose type is marked "XXX" are not shown
            bool var3 = false;

            XPathNavigator /*local(0)*/ var4 = null;

            NodeKindContentIterator /*hidden*/ iter4 = new NodeKindContentIterator();
            iter4.Create(iter3.Current, XPathNodeType.Element);

            while (!var3 && iter4.MoveNext()) {
                if (string.Equals(iter4.Current.LocalName, "TypeId")) {
                    var4 = XmlQueryRuntime.SyncToNavigator(var4, iter4.Current);
                    var3 = var4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(var4.Value, "XXX");
                }
            }

            if (var3) {
                continue;
            }

            o0.WriteStartElementLocalName("b");

            o0.StartElementContentUnchecked();

            // The bold label is the first TypeId attribute-34 value followed by a colon and a
            // non-breaking space. If no TypeId has one, the label is only the colon.
            string var5 = null;

            NodeKindContentIterator /*hidden*/ iter5 = new NodeKindContentIterator();
            iter5.Create(iter3.Current, XPathNodeType.Element);

            while (var5 == null && iter5.MoveNext()) {
                if (string.Equals(iter5.Current.LocalName, "TypeId")) {
                    var4 = XmlQueryRuntime.SyncToNavigator(var4, iter5.Current);

                    if (var4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        var5 = var4.Value;
                    }
                }
            }

            o0.WriteStringUnchecked(var5 ?? "");

            o0.WriteStringUnchecked(":\u00A0\n          ");

            o0.WriteEndElement();

            string var6 = null;

            NodeKindContentIterator /*hidden*/ iter6 = new NodeKindContentIterator();
            iter6.Create(iter3.Current, XPathNodeType.Element);

            while (var6 == null && iter6.MoveNext()) {
                if (string.Equals(iter6.Current.LocalName, "Id")) {
                    var6 = iter6.Current.Value;
                }
            }

            // XSLT substring counts from 1, so the Id is split into its first six characters and
            // the rest from the seventh on. Example: "abcdefghij" gives "abcdef", then a
            // non-breaking space, then "ghij". An Id shorter than seven characters gives an empty
            // second part, and a missing Id gives two empty parts.
            o0.WriteStringUnchecked(
                XsltFunctions.Substring(
                    var6 ?? "",
                    1d,
                    6d
                    )
                );

            o0.WriteStringUnchecked("\u00A0\n          ");

            o0.WriteStringUnchecked(
                XsltFunctions.Substring(
                    var6 ?? "",
                    7d
                    )
                );

            o0.WriteStringUnchecked("\u00A0\n        ");
        }

        o0.WriteEndElement();

        // The div is already closed here, so the aiz output for name-35 children and the ys output
        // for TeleCom children become siblings of the div.
        ElementContentIterator /*hidden*/ iter7 = new ElementContentIterator();
        iter7.Create(d, m.GetAtomizedName(35), m.GetAtomizedName(4));

        while (iter7.MoveNext()) {
            aiz(m, iter7.Current);
        }

        NodeKindContentIterator /*hidden*/ iter8 = new NodeKindContentIterator();
        iter8.Create(d, XPathNodeType.Element);

        while (iter8.MoveNext()) {
            if (string.Equals(iter8.Current.LocalName, "TeleCom")) {
                ys(m, iter8.Current);
            }
        }
    }

    /// <summary>
    /// Hands d unchanged to yo and writes nothing itself.
    /// </summary>
    private static void abv(XmlQueryRuntime /*hidden*/ m, XPathNavigator /*input*/ d) {
        XmlQueryOutput /*hidden*/ o0 = m.Output;
        yo(m, d);
    }
}

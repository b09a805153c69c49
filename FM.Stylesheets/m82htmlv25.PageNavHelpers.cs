/*
 * Renders parts of an HTML prescription page by writing elements straight to the runtime's
 * XmlQueryOutput, one helper per section. aaj writes the page shell with inline CSS and hands the
 * body content to aiz, aal builds one block for each matching element in the document, and aan and
 * aao emit table headings and the dosage heading before handing off to other helpers. aai turns a
 * contact-style attribute into a labelled line. The private helpers at the end do existence tests
 * and first-match lookups; the helpers that use RootOf search the whole document, not just the
 * subtree of the node passed in.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25 {

    /// <summary>
    /// Writes one labelled div for the current node's attribute (name index 34, namespace index 1),
    /// choosing the label from the value's prefix, checked in order: "tel:" or "callto:" gives
    /// "Telefon:", then "fax:", "mailto:" and "http:". When the attribute is missing, every test
    /// reads "" and falls through to the later branches.
    /// </summary>
    private static void aai(XmlQueryRuntime m, XPathNavigator n) {
        XPathNavigator t0 = null, t1 = null, t2 = null, t3 = null, t4 = null, t5 = null, t6 = null, t7 = null, t8 = null; XmlQueryOutput t9 = m.Output;
        // For example, "tel:12345678" matches here, and SubstringAfter removes everything up to
        // the first colon, so the output is "Telefon:" followed by "12345678" between non-breaking
        // spaces.
        if (XsltFunctions.StartsWith(((t0 = SyncToNavigator(t0, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t0.Value : "", "tel:") || XsltFunctions.StartsWith(((t1 = SyncToNavigator(t1, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t1.Value : "", "callto:")) {
            t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked("Telefon:"); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(XsltFunctions.SubstringAfter(((t2 = SyncToNavigator(t2, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t2.Value : "", ":")); t9.WriteStringUnchecked("\u00A0\n        "); t9.WriteEndElement();
        } else {
            if (XsltFunctions.StartsWith(((t3 = SyncToNavigator(t3, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t3.Value : "", "fax:")) {
                t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked("Fax:"); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(XsltFunctions.SubstringAfter(((t4 = SyncToNavigator(t4, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t4.Value : "", ":")); t9.WriteStringUnchecked("\u00A0\n        "); t9.WriteEndElement();
            } else {
                if (XsltFunctions.StartsWith(((t5 = SyncToNavigator(t5, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t5.Value : "", "mailto:")) {
                    t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked("e-post:"); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(XsltFunctions.SubstringAfter(((t6 = SyncToNavigator(t6, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t6.Value : "", ":")); t9.WriteStringUnchecked("\u00A0\n        "); t9.WriteEndElement();
                } else {
                    // Unlike the other prefixes, "http:" keeps the whole value, including the
                    // scheme, in the output.
                    if (XsltFunctions.StartsWith(((t7 = SyncToNavigator(t7, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t7.Value : "", "http:")) {
                        t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked("Web:"); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(((t8 = SyncToNavigator(t8, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t8.Value : ""); t9.WriteStringUnchecked("\u00A0\n        "); t9.WriteEndElement();
                    } else {
                        // With no known prefix, a label is taken from the first preceding sibling
                        // element, in document order, that carries attribute 36. The returned
                        // navigator sits on that attribute, so its Value is the label text.
                        XPathNavigator t10 = null; XPathNavigator label = FindPrecedingSiblingAttribute(m, n, 36);
                        if (label != null) {
                            // The colon is written inside the bold element. This branch adds no
                            // trailing non-breaking space after the value.
                            t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked(label.Value); t9.WriteStringUnchecked(":\n          "); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(((t10 = SyncToNavigator(t10, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t10.Value : ""); t9.WriteEndElement();
                        } else if (FindPrecedingSiblingAttribute(m, n, 34) != null) {
                            // When no sibling has a label attribute but one has attribute 34, the
                            // label is built by passing each preceding sibling element to yx, each
                            // followed by a colon. The single WriteEndElement after the loop
                            // closes the b, and the last one closes the div.
                            t9.WriteStartElementLocalName("div"); t9.WriteStartElementLocalName("b"); PrecedingSiblingDocOrderIterator k = new PrecedingSiblingDocOrderIterator();
                            k.Create(n, m.GetTypeFilter(XPathNodeType.Element));
                            while (k.MoveNext()) {
                                yx(m, k.Current); t9.WriteString(":\n            ");
                            }
                            t9.WriteEndElement(); t9.WriteStringUnchecked("\u00A0\n          "); t9.WriteStringUnchecked(((t10 = SyncToNavigator(t10, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t10.Value : ""); t9.WriteEndElement();
                        } else {
                            // The fallback uses the generic "Kontakt:" label. The text after the
                            // first colon is shown when the value has a colon; otherwise the full
                            // value is shown.
                            if (XsltFunctions.Contains(((t10 = SyncToNavigator(t10, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t10.Value : "", ":")) {
                                t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked("Kontakt:"); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(XsltFunctions.SubstringAfter(((t10 = SyncToNavigator(t10, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t10.Value : "", ":")); t9.WriteStringUnchecked("\u00A0\n        "); t9.WriteEndElement();
                            } else {
                                t9.WriteStartElementLocalName("div"); t9.StartElementContentUnchecked(); t9.WriteStartElementUnchecked("b"); t9.StartElementContentUnchecked(); t9.WriteStringUnchecked("Kontakt:"); t9.WriteEndElementUnchecked("b"); t9.WriteStringUnchecked("\u00A0"); t9.WriteStringUnchecked(((t10 = SyncToNavigator(t10, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) ? t10.Value : ""); t9.WriteStringUnchecked("\u00A0\n        "); t9.WriteEndElement();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes a complete html document: a head with a title, a content-type meta tag and two inline
    /// style blocks, followed by a body whose content comes from applying aiz to each child element
    /// of n that matches name index 3 and namespace index 4.
    /// </summary>
    private static void aaj(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput t0 = m.Output; t0.WriteStartElementLocalName("html"); t0.StartElementContentUnchecked(); t0.WriteStartElementUnchecked("head"); t0.StartElementContentUnchecked(); t0.WriteStartElementUnchecked("title"); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("M1 Resept"); t0.WriteEndElementUnchecked("title"); t0.WriteStartElementUnchecked("meta"); t0.WriteStartAttributeUnchecked("http-equiv"); t0.WriteStringUnchecked("content-type"); t0.WriteEndAttributeUnchecked(); t0.WriteStartAttributeUnchecked("content"); t0.WriteStringUnchecked("text/html; charset=utf-8"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteEndElementUnchecked("meta"); t0.WriteStartElementUnchecked("style"); t0.WriteStartAttributeUnchecked("type"); t0.WriteStringUnchecked("text/css"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked();
        // The CSS file is resolved as a data source against the given base URI, and its text is
        // written raw into the style element. If the source returns null, an empty style element
        // is written instead.
        XPathNavigator css1 = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
        t0.WriteRawUnchecked(css1 == null ? "" : css1.Value); t0.WriteEndElementUnchecked("style"); t0.WriteStartElementUnchecked("style"); t0.WriteStartAttributeUnchecked("type"); t0.WriteStringUnchecked("text/css"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked();
        XPathNavigator css2 = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
        t0.WriteRawUnchecked(css2 == null ? "" : css2.Value); t0.WriteEndElementUnchecked("style"); t0.WriteEndElementUnchecked("head"); t0.WriteStartElementLocalName("body");
        ElementContentIterator l = new ElementContentIterator();
        l.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4));
        while (l.MoveNext()) {
            aiz(m, l.Current);
        }
        // The first call closes body and the second closes html; both were opened with
        // WriteStartElementLocalName.
        t0.WriteEndElement(); t0.WriteEndElement();
    }

    /// <summary>
    /// Calls yh, wj and then yi in that order for the same node, passing the "One-line-doc" class
    /// name to yi.
    /// </summary>
    private static void aak(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput t0 = m.Output;
        yh(m, n);
        wj(m, n);
        yi(m, n, "One-line-doc");
    }

    /// <summary>
    /// Wraps everything in one div with class "One-line-doc". It then emits a block for each
    /// element matching name filter 4 anywhere in the document, because the iterator starts at the
    /// root rather than at n.
    /// </summary>
    private static void aal(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput t0 = m.Output; t0.WriteStartElementLocalName("div"); t0.WriteStartAttributeUnchecked("class"); t0.WriteStringUnchecked("One-line-doc"); t0.WriteEndAttributeUnchecked();
        DescendantIterator l = new DescendantIterator(); l.Create(RootOf(n), m.GetNameFilter(4), false);
        while (l.MoveNext()) {
            t0.WriteStartElementLocalName("h2"); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Resept\n          ");
            // The "- Oppdatert FEST:" note is added to the heading only when the current element
            // has a child with name index 37. Those children are collected into a node sequence so
            // that wu receives them all in one call.
            if (HasChild(m, l.Current, 37)) {
                t0.WriteStartElementLocalName("font"); t0.WriteStartAttributeUnchecked("size"); t0.WriteStringUnchecked("2"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                XmlQueryRuntime t1 = m;
                XmlQueryNodeSequence t2 = null; t2 = XmlQueryNodeSequence.CreateOrReuse(t2);
                XmlQueryNodeSequence l3 = t2;
                ElementContentIterator l4 = new ElementContentIterator(); l4.Create(l.Current, m.GetAtomizedName(37), m.GetAtomizedName(15));
                while (l4.MoveNext()) {
                    l3.AddClone(l4.Current); l3 = t2;
                }
                // WriteEndElement closes the font element, and the one at the start of the next
                // line closes the h2.
                wu(t1, t2); t0.WriteEndElement();
            }
            t0.WriteEndElement(); t0.WriteStartElementUnchecked("table"); t0.WriteStartElementLocalName("tbody");
            // Child elements 38 and then 39 become the table rows, followed by whatever ahe
            // writes. The table therefore keeps this fixed row order.
            if (HasChild(m, l.Current, 38)) {
                ElementContentIterator l6 = new ElementContentIterator(); l6.Create(l.Current, m.GetAtomizedName(38), m.GetAtomizedName(15));
                while (l6.MoveNext()) {
                    aiz(m, l6.Current);
                }
            }
            if (HasChild(m, l.Current, 39)) {
                ElementContentIterator l8 = new ElementContentIterator(); l8.Create(l.Current, m.GetAtomizedName(39), m.GetAtomizedName(15));
                while (l8.MoveNext()) {
                    aiz(m, l8.Current);
                }
            }
            ahe(m, l.Current);
            t0.WriteEndElement(); t0.WriteEndElementUnchecked("table");
            // HasDescendant starts from the document root, so this test and the one below are true
            // on every pass whenever the document contains such an element anywhere. For the same
            // reason, the loop renders all elements with name filter 33 in the document, not only
            // those under the current element.
            if (HasDescendant(m, l.Current, 32)) {
                aao(m, l.Current);
            }
            if (HasDescendant(m, l.Current, 33)) {
                DescendantIterator l11 = new DescendantIterator(); l11.Create(RootOf(l.Current), m.GetNameFilter(33), false);
                while (l11.MoveNext()) {
                    aiz(m, l11.Current);
                }
            }
            // Children with name indices 43, 44 and 45 follow the table, in that order, each
            // passed to aiz.
            if (HasChild(m, l.Current, 43)) {
                ElementContentIterator l13 = new ElementContentIterator(); l13.Create(l.Current, m.GetAtomizedName(43), m.GetAtomizedName(15));
                while (l13.MoveNext()) {
                    aiz(m, l13.Current);
                }
            }
            if (HasChild(m, l.Current, 44)) {
                ElementContentIterator l15 = new ElementContentIterator(); l15.Create(l.Current, m.GetAtomizedName(44), m.GetAtomizedName(15));
                while (l15.MoveNext()) {
                    aiz(m, l15.Current);
                }
            }
            if (HasChild(m, l.Current, 45)) {
                ElementContentIterator l17 = new ElementContentIterator(); l17.Create(l.Current, m.GetAtomizedName(45), m.GetAtomizedName(15));
                while (l17.MoveNext()) {
                    aiz(m, l17.Current);
                }
            }
        }
        t0.WriteEndElement();
    }

    /// <summary>
    /// Writes a heading row only when at least one of the five checks holds, then calls agu for the
    /// rows under it. agt runs in every case, after the heading row if there is one.
    /// </summary>
    private static void aan(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput t0 = m.Output;
        // Descendant 41 opens the row but adds no column of its own, so a row with only that
        // element present has no heading cells.
        if (HasChild(m, n, 54) || HasDescendant(m, n, 37) || HasChild(m, n, 55) || HasDescendant(m, n, 41) || HasDescendant(m, n, 39)) {
            t0.WriteStartElementLocalName("tr");
            // When both the product-group child (54) and descendant 37 exist, they share one
            // combined "Produktgruppe/Navn" column; otherwise each gets its own column. Each
            // column is 25% wide, so the combined case with all optional columns uses three
            // columns, or 75%.
            if (HasChild(m, n, 54) && HasDescendant(m, n, 37)) {
                t0.StartElementContentUnchecked(); t0.WriteStartElementUnchecked("th"); t0.WriteStartAttributeUnchecked("width"); t0.WriteStringUnchecked("25%"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Produktgruppe/Navn"); t0.WriteEndElementUnchecked("th");
            } else {
                if (HasChild(m, n, 54)) {
                    t0.StartElementContentUnchecked(); t0.WriteStartElementUnchecked("th"); t0.WriteStartAttributeUnchecked("width"); t0.WriteStringUnchecked("25%"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Produktgruppe"); t0.WriteEndElementUnchecked("th");
                }
                if (HasDescendant(m, n, 37)) {
                    t0.WriteStartElementLocalName("th"); t0.WriteStartAttributeUnchecked("width"); t0.WriteStringUnchecked("25%"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Navn"); t0.WriteEndElement();
                }
            }
            if (HasChild(m, n, 55)) {
                t0.WriteStartElementLocalName("th"); t0.WriteStartAttributeUnchecked("width"); t0.WriteStringUnchecked("25%"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Antall"); t0.WriteEndElement();
            }
            if (HasDescendant(m, n, 39)) {
                t0.WriteStartElementLocalName("th"); t0.WriteStartAttributeUnchecked("width"); t0.WriteStringUnchecked("25%"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Atc"); t0.WriteEndElement();
            }
            t0.WriteEndElement(); agu(m, n);
        }
        agt(m, n);
    }

    /// <summary>
    /// Writes the "Dosering" h2 heading, with optional text inside it, and then calls agj to render
    /// the content that follows.
    /// </summary>
    private static void aao(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput t0 = m.Output;
        t0.WriteStartElementLocalName("h2"); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("Dosering");
        // " ved behov" is joined with non-breaking spaces, so the heading stays on one line.
        if (HasDescendant(m, n, 42)) {
            t0.WriteStringUnchecked("\u00A0ved\u00A0behov");
        }
        if (HasDescendant(m, n, 36)) {
            t0.WriteStartElementLocalName("font"); t0.WriteStartAttributeUnchecked("size"); t0.WriteStringUnchecked("2"); t0.WriteEndAttributeUnchecked(); t0.StartElementContentUnchecked(); t0.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            // The unit text is the attribute 58 value on the first element with name filter 36 in
            // document order, or "" if there is none.
            string unit = FirstDescendantAttributeValue(m, n, 36, 58);
            // A value is treated as numeric when converting it to a double and back does not give
            // "NaN". For example, "3" becomes 3 and then "3", so zx is called for each element
            // with name filter 36 that has attribute 58. A value such as "mg" gives "NaN" and is
            // written as it is.
            if (!string.Equals(XsltConvert.ToString(XsltConvert.ToDouble(unit)), "NaN")) {
                XPathNavigator t1 = null; DescendantIterator l4 = new DescendantIterator(); l4.Create(RootOf(n), m.GetNameFilter(36), false);
                while (l4.MoveNext()) {
                    t1 = SyncToNavigator(t1, l4.Current);
                    if (t1.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                        zx(m, t1);
                    }
                }
            } else {
                t0.WriteStringUnchecked(unit);
            }
            // The first WriteEndElement closes font, and the one on the following line closes the
            // h2 before agj runs.
            t0.WriteEndElement();
        }
        t0.WriteEndElement(); agj(m, n);
    }

    /// <summary>
    /// Returns a navigator from SyncToNavigator moved to the document root, giving the search
    /// helpers their starting point for whole-document searches.
    /// </summary>
    private static XPathNavigator RootOf(XPathNavigator n) {
        XPathNavigator root = SyncToNavigator(null, n);
        root.MoveToRoot();
        return root;
    }

    /// <summary>
    /// Returns true as soon as the first child element matching name index `name` and namespace
    /// index 15 is found. The iterator is never advanced past that match.
    /// </summary>
    private static bool HasChild(XmlQueryRuntime m, XPathNavigator n, int name) {
        ElementContentIterator it = new ElementContentIterator(); it.Create(n, m.GetAtomizedName(name), m.GetAtomizedName(15));
        return it.MoveNext();
    }

    /// <summary>
    /// Searches from the document root, not from n, so the result does not depend on which node of
    /// the same document is passed in.
    /// </summary>
    private static bool HasDescendant(XmlQueryRuntime m, XPathNavigator n, int name) {
        DescendantIterator it = new DescendantIterator(); it.Create(RootOf(n), m.GetNameFilter(name), false);
        return it.MoveNext();
    }

    /// <summary>
    /// Returns a navigator positioned on the attribute of the earliest preceding sibling element
    /// that has it, scanning in document order. It returns null when no sibling has the attribute,
    /// and callers depend on that null to choose a different branch.
    /// </summary>
    private static XPathNavigator FindPrecedingSiblingAttribute(XmlQueryRuntime m, XPathNavigator n, int attribute) {
        XPathNavigator t = null; PrecedingSiblingDocOrderIterator it = new PrecedingSiblingDocOrderIterator();
        it.Create(n, m.GetTypeFilter(XPathNodeType.Element));
        while (it.MoveNext()) {
            t = SyncToNavigator(t, it.Current);
            if (t.MoveToAttribute(m.GetAtomizedName(attribute), m.GetAtomizedName(1))) {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the attribute value of the first element in document order that has the attribute,
    /// searching from the root. It returns "" when none is found, and elements without the
    /// attribute are skipped.
    /// </summary>
    private static string FirstDescendantAttributeValue(XmlQueryRuntime m, XPathNavigator n, int name, int attribute) {
        XPathNavigator t = null; DescendantIterator it = new DescendantIterator(); it.Create(RootOf(n), m.GetNameFilter(name), false);
        while (it.MoveNext()) {
            t = SyncToNavigator(t, it.Current);
            if (t.MoveToAttribute(m.GetAtomizedName(attribute), m.GetAtomizedName(1))) {
                return t.Value;
            }
        }
        return "";
    }
}

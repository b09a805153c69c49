/*
 * Writes contact and intervention fragments of an HTML page through the XmlQueryOutput writer of
 * the XmlQueryRuntime m, with each method producing markup for the context node n. avp writes a
 * single div for one contact value: it picks a label by testing one attribute of n for a prefix,
 * then looks at n's preceding sibling elements, and writes the label in bold followed by the
 * value. avq writes an h1 heading whose text comes from arj, working on child elements of n, and
 * calls bah once the heading is closed. avr writes an h2 heading, opens a table body and tests n
 * for either of two child element names.
 */
#pragma warning disable 1591

namespace VALMEBEX.Stylesheets {
    
    
    public static partial class m812htmlv25 {
        
        /// <summary>
        /// Picks one of eight output forms by running its tests in a fixed order. It first checks
        /// the attribute at atomized names 34 and 1 for the prefixes tel:, callto:, fax:, mailto:
        /// and http:. It then checks n's preceding sibling elements for attributes, and last
        /// whether the value holds a colon. Every path writes exactly one div, and only the first
        /// test that matches produces it, so the order of the checks decides any overlap.
        /// </summary>
        private static void avp(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.XPath.XPathNavigator temp = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root1 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root2 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root3 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root4 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root5 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root6 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root7 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator value = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator fds0 = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator root8 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator fds1 = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator root9 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root10 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root11 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root12 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator fds2 = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator root13 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator fds3 = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator root14 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator root16 = default(System.Xml.XPath.XPathNavigator);
            // Every branch below opens its div on this shared writer and closes it with the final
            // WriteEndElement of that branch.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            temp = SyncToNavigator(temp, n);
            // A missing attribute reads as the empty string, which matches no prefix, so such a
            // node falls through to the sibling and colon tests further down.
            bool isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((temp.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? temp.Value : ""), "tel:");
            if (!isPhone) {
                root1 = SyncToNavigator(root1, n);
                // callto: is tried only when tel: has failed, and both prefixes lead to the same
                // Telefon row.
                isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((root1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root1.Value : ""), "callto:");
            }
            if (isPhone) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Telefon:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                root2 = SyncToNavigator(root2, n);
                // SubstringAfter cuts at the first colon only, so tel:+4722334455 writes
                // +4722334455, while callto:a:b keeps a:b.
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter((root2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root2.Value : ""), ":"));
                // The trailing non-breaking space, newline and indentation become text inside the
                // div, after the value.
                output.WriteStringUnchecked("\u00A0" +
                        "\n        ");
                output.WriteEndElement();
            }
            else {
                root3 = SyncToNavigator(root3, n);
                // fax: values get the same shape as the phone row, with the text after the first
                // colon written after a bold Fax label.
                if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((root3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root3.Value : ""), "fax:")) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Fax:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    root4 = SyncToNavigator(root4, n);
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter((root4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root4.Value : ""), ":"));
                    output.WriteStringUnchecked("\u00A0" +
                            "\n        ");
                    output.WriteEndElement();
                }
                else {
                    root5 = SyncToNavigator(root5, n);
                    // mailto: values get the e-post label, and as above only the text after the
                    // first colon is written.
                    if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((root5.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root5.Value : ""), "mailto:")) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("e-post:");
                        output.WriteEndElementUnchecked("b");
                        output.WriteStringUnchecked("\u00A0");
                        root6 = SyncToNavigator(root6, n);
                        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter((root6.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root6.Value : ""), ":"));
                        output.WriteStringUnchecked("\u00A0" +
                                "\n        ");
                        output.WriteEndElement();
                    }
                    else {
                        root7 = SyncToNavigator(root7, n);
                        // The prefix includes its colon, so a value starting with https: does not
                        // match here and continues to the sibling tests below.
                        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((root7.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root7.Value : ""), "http:")) {
                            output.WriteStartElementLocalName("div");
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("b");
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Web:");
                            output.WriteEndElementUnchecked("b");
                            output.WriteStringUnchecked("\u00A0");
                            value = SyncToNavigator(value, n);
                            output.WriteStringUnchecked((value.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? value.Value : ""));
                            output.WriteStringUnchecked("\u00A0" +
                                    "\n        ");
                            output.WriteEndElement();
                        }
                        else {
                            // Scans the preceding sibling elements of n in document order; the
                            // element type filter skips text and comment siblings. The scan stops
                            // at the first sibling that carries the attribute at atomized names 36
                            // and 1, and here it only records that such a sibling exists.
                            bool hasLabel = false;
                            fds0.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                            while (fds0.MoveNext()) {
                                root8 = SyncToNavigator(root8, fds0.Current);
                                if (root8.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                    hasLabel = true;
                                    break;
                                }
                            }
                            if (hasLabel) {
                                output.WriteStartElementLocalName("div");
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("b");
                                output.StartElementContentUnchecked();
                                string label = "";
                                // The same scan runs again to fetch the value, so the label comes
                                // from the earliest such sibling in document order, not from the
                                // sibling nearest to n.
                                fds3.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                while (fds3.MoveNext()) {
                                    root14 = SyncToNavigator(root14, fds3.Current);
                                    if (root14.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                        label = root14.Value;
                                        break;
                                    }
                                }
                                // The sibling's attribute text becomes the bold label; a colon and
                                // whitespace are added inside the b element before it closes.
                                output.WriteStringUnchecked(label);
                                output.WriteStringUnchecked(":\n          ");
                                output.WriteEndElementUnchecked("b");
                                output.WriteStringUnchecked("\u00A0");
                                root16 = SyncToNavigator(root16, n);
                                // In this branch the value of n's own attribute is written in
                                // full, with no prefix stripped and no trailing space written
                                // after it.
                                output.WriteStringUnchecked((root16.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root16.Value : ""));
                                output.WriteEndElement();
                            }
                            else {
                                // Runs only when no preceding sibling has the label attribute, and
                                // checks whether any preceding sibling element carries the value
                                // attribute at atomized names 34 and 1.
                                bool hasValue = false;
                                fds1.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                while (fds1.MoveNext()) {
                                    root9 = SyncToNavigator(root9, fds1.Current);
                                    if (root9.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                        hasValue = true;
                                        break;
                                    }
                                }
                                if (hasValue) {
                                    // The div and b here are opened with the checked writer calls
                                    // and without StartElementContentUnchecked, because the bold
                                    // content comes from the atk calls in the loop below.
                                    output.WriteStartElementLocalName("div");
                                    output.WriteStartElementLocalName("b");
                                    fds2.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                    // Every preceding sibling element is passed to atk, not only
                                    // those carrying the attribute. Each call is followed by a
                                    // colon and whitespace, so three preceding siblings put three
                                    // colons inside the bold text.
                                    while (fds2.MoveNext()) {
                                        atk(m, fds2.Current);
                                        output.WriteString(":\n            ");
                                    }
                                    // Closes the b element; the text written next goes into the
                                    // div, after the bold part.
                                    output.WriteEndElement();
                                    output.WriteStringUnchecked("\u00A0" +
                                            "\n          ");
                                    root13 = SyncToNavigator(root13, n);
                                    // As in the label row, n's own value is written in full after
                                    // the bold part.
                                    output.WriteStringUnchecked((root13.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root13.Value : ""));
                                    // Closes the div opened at the start of this branch.
                                    output.WriteEndElement();
                                }
                                else {
                                    root10 = SyncToNavigator(root10, n);
                                    // Reached when no preceding sibling has either attribute. A
                                    // value that holds a colon keeps only the text after its first
                                    // colon, so abc:123 writes 123 under the Kontakt label.
                                    if (System.Xml.Xsl.Runtime.XsltFunctions.Contains((root10.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root10.Value : ""), ":")) {
                                        output.WriteStartElementLocalName("div");
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("b");
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Kontakt:");
                                        output.WriteEndElementUnchecked("b");
                                        output.WriteStringUnchecked("\u00A0");
                                        root11 = SyncToNavigator(root11, n);
                                        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter((root11.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root11.Value : ""), ":"));
                                        output.WriteStringUnchecked("\u00A0" +
                                                "\n        ");
                                        output.WriteEndElement();
                                    }
                                    else {
                                        // A value without any colon is written whole, and a
                                        // missing attribute still gives a Kontakt row, with empty
                                        // text between the two spaces.
                                        output.WriteStartElementLocalName("div");
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("b");
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Kontakt:");
                                        output.WriteEndElementUnchecked("b");
                                        output.WriteStringUnchecked("\u00A0");
                                        root12 = SyncToNavigator(root12, n);
                                        output.WriteStringUnchecked((root12.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? root12.Value : ""));
                                        output.WriteStringUnchecked("\u00A0" +
                                                "\n        ");
                                        output.WriteEndElement();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the h1 heading text, then lets arj add to the heading from the child elements of
        /// n named by atomized names 86 and 9. It then closes the heading and only afterwards calls
        /// bah with n, so whatever bah writes follows the h1 instead of landing inside it.
        /// </summary>
        private static void avq(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h1");
            output.StartElementContentUnchecked();
            // The fixed heading text ends with non-breaking spaces around a dash, a newline and
            // tabs, and arj's output follows it inside the same h1.
            output.WriteStringUnchecked("Utlevering\u00A0\u00A0-\u00A0" +
                    "\n\t\t\t");
            System.Xml.Xsl.Runtime.XmlQueryRuntime _m0 = m;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _iAxisEnd0 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // The sequence starts out as default, so CreateOrReuse gives a new, empty sequence
            // here.
            _iAxisEnd0 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_iAxisEnd0);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _lastInSeq0;
            _lastInSeq0 = _iAxisEnd0;
            System.Xml.Xsl.Runtime.ElementContentIterator fds0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Iterates only the direct child elements of n that match both the local name and the
            // namespace atomized names.
            fds0.Create(n, m.GetAtomizedName(86), m.GetAtomizedName(9));
            while (fds0.MoveNext()) {
                // Each match is added as a clone, because the iterator's Current navigator moves
                // on with the next MoveNext. _lastInSeq0 is reset to the same sequence on every
                // pass, so all matches collect in one list, in document order.
                _lastInSeq0.AddClone(fds0.Current);
                _lastInSeq0 = _iAxisEnd0;
            }
            // arj gets the sequence even when no child matched, in which case the sequence is
            // empty.
            arj(_m0, _iAxisEnd0);
            // Closes the h1 before bah runs.
            output.WriteEndElement();
            bah(m, n);
        }
        
        /// <summary>
        /// Writes the Intervensjon h2, opens table and tbody, then looks for a child element of n
        /// named by atomized names 87 and 9, falling back to 88 and 9.
        /// </summary>
        private static void avr(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.XPath.XPathNavigator root1 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator value = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator value1 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator value5 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator fds9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fda0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator value6 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator fda1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator fda2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator value7 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Intervensjon");
            output.WriteEndElement();
            // tbody is opened inside table, and neither element is closed within this method.
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            fds0.Create(n, m.GetAtomizedName(87), m.GetAtomizedName(9));
            // found is true when n has at least one child of the first name. The second name is
            // tried only when the first found nothing, so a node with children of both names
            // counts as a match on the first.
            bool found = fds0.MoveNext();
            if (!found) {
                fds1.Create(n, m.GetAtomizedName(88), m.GetAtomizedName(9));
                found = fds1.MoveNext();
            }
            if (found) {
            }
            bah_unused:;
        }
    }
}

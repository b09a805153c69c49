/*
 * Renders one labelled contact row as HTML for node n. It tests one attribute of n (atomized name
 * 19) against an ordered chain of cases, and the first case that matches writes a div holding a
 * bold label, a non-breaking space and the attribute's value. The prefixes tel:, callto:, fax:,
 * mailto: and http: get fixed labels. Otherwise the label comes from an earlier element sibling's
 * attribute (atomized name 21), or from qp applied to the earlier siblings, or it falls back to
 * Kontakt. All markup goes to the single m.Output writer, and every element opened in a branch is
 * closed in that same branch.
 */
namespace __XslGeneratedCode {
    
    
    public static partial class m62htmlv25 {
        
        /// <summary>
        /// A missing attribute reads as "", so it fails every prefix test and falls through to the
        /// sibling cases or the Kontakt fallback. Exactly one div is written per call, whichever
        /// branch is taken.
        /// </summary>
        private static void sy(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            // Each attribute read has its own navigator because MoveToAttribute leaves a navigator
            // on the attribute rather than the element, so a navigator that was already used
            // cannot test n again.
            System.Xml.XPath.XPathNavigator phoneNav = null, calltoNav = null, phoneValueNav = null, faxNav = null, faxValueNav = null, mailNav = null, mailValueNav = null, webNav = null, webValueNav = null;
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator classSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator classSiblingNav = null;
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator linkSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator linkSiblingNav = null, contactNav = null, contactValueNav = null, rawContactNav = null;
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator linkValueNav = null;
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator classLabelSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
            System.Xml.XPath.XPathNavigator classLabelNav = null, classLinkNav = null;
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            phoneNav = SyncToNavigator(phoneNav, n);
            // StartsWith on the attribute value, for example "tel:+4712345678" matches, while
            // "TEL:..." does not, because the test is case-sensitive.
            bool isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((phoneNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? phoneNav.Value : "")), "tel:");
            if (!isPhone) {
                calltoNav = SyncToNavigator(calltoNav, n);
                // Checked only when tel: failed; a callto: value is shown under the same Telefon
                // label.
                isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((calltoNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? calltoNav.Value : "")), "callto:");
            }
            if (isPhone) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Telefon:");
                output.WriteEndElementUnchecked("b");
                // The non-breaking space separates the bold label from the value so the two cannot
                // wrap apart.
                output.WriteStringUnchecked("\u00A0");
                System.Xml.Xsl.Runtime.XmlQueryOutput phoneOutput = output;
                phoneValueNav = SyncToNavigator(phoneValueNav, n);
                // SubstringAfter cuts at the first colon only, so "tel:+47 123" prints "+47 123"
                // and "callto:a:b" prints "a:b".
                phoneOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(((phoneValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? phoneValueNav.Value : "")), ":"));
                // The trailing non-breaking space and the newline with indentation are written as
                // real text content of the div.
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            } else {
                faxNav = SyncToNavigator(faxNav, n);
                // Reached only when neither phone prefix matched; "fax:22 33" prints "22 33" under
                // the Fax label.
                if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((faxNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? faxNav.Value : "")), "fax:")) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Fax:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput faxOutput = output;
                    faxValueNav = SyncToNavigator(faxValueNav, n);
                    faxOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(((faxValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? faxValueNav.Value : "")), ":"));
                    output.WriteStringUnchecked("\u00A0\n        ");
                    output.WriteEndElement();
                } else {
                    mailNav = SyncToNavigator(mailNav, n);
                    // Only the mailto: prefix is removed, and any text after the first colon is
                    // kept as written.
                    if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((mailNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? mailNav.Value : "")), "mailto:")) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("e-post:");
                        output.WriteEndElementUnchecked("b");
                        output.WriteStringUnchecked("\u00A0");
                        System.Xml.Xsl.Runtime.XmlQueryOutput mailOutput = output;
                        mailValueNav = SyncToNavigator(mailValueNav, n);
                        mailOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(((mailValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? mailValueNav.Value : "")), ":"));
                        output.WriteStringUnchecked("\u00A0\n        ");
                        output.WriteEndElement();
                    } else {
                        webNav = SyncToNavigator(webNav, n);
                        // The test is literal, so a value starting "https:" fails here (its fifth
                        // character is s) and drops to the sibling cases.
                        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((webNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? webNav.Value : "")), "http:")) {
                            output.WriteStartElementLocalName("div");
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("b");
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Web:");
                            output.WriteEndElementUnchecked("b");
                            output.WriteStringUnchecked("\u00A0");
                            System.Xml.Xsl.Runtime.XmlQueryOutput webOutput = output;
                            webValueNav = SyncToNavigator(webValueNav, n);
                            // Unlike the other fixed-label rows, the web row writes the whole
                            // value with its scheme, so "http:x" prints "http:x".
                            webOutput.WriteStringUnchecked(((webValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? webValueNav.Value : "")));
                            output.WriteStringUnchecked("\u00A0\n        ");
                            output.WriteEndElement();
                        } else {
                            bool hasClassedSibling = false;
                            // Iterates n's preceding element siblings in document order. The break
                            // therefore stops at the earliest sibling that carries attribute 21,
                            // not the nearest one.
                            classSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                            while (classSiblings.MoveNext()) {
                                classSiblingNav = SyncToNavigator(classSiblingNav, classSiblings.Current);
                                if (classSiblingNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                    hasClassedSibling = true;
                                    break;
                                }
                            }
                            if (hasClassedSibling) {
                                output.WriteStartElementLocalName("div");
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("b");
                                output.StartElementContentUnchecked();
                                System.Xml.Xsl.Runtime.XmlQueryOutput classLabelOutput = output;
                                string classLabel = "";
                                // Repeats the search from the test above to fetch the value. Both
                                // loops must keep the same filter and attribute, or the label
                                // could come from a different sibling than the one that made the
                                // test true.
                                classLabelSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                while (classLabelSiblings.MoveNext()) {
                                    classLabelNav = SyncToNavigator(classLabelNav, classLabelSiblings.Current);
                                    if (classLabelNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                        classLabel = classLabelNav.Value;
                                        break;
                                    }
                                }
                                classLabelOutput.WriteStringUnchecked(classLabel);
                                // The colon and the line break are written inside the b element,
                                // after the label text taken from the sibling.
                                output.WriteStringUnchecked(":\n          ");
                                output.WriteEndElementUnchecked("b");
                                output.WriteStringUnchecked("\u00A0");
                                System.Xml.Xsl.Runtime.XmlQueryOutput classLinkOutput = output;
                                classLinkNav = SyncToNavigator(classLinkNav, n);
                                // The value is written unstripped, and this row has no trailing
                                // non-breaking space.
                                classLinkOutput.WriteStringUnchecked(((classLinkNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? classLinkNav.Value : "")));
                                output.WriteEndElement();
                            } else {
                                bool hasLinkedSibling = false;
                                // Reached only when no earlier element sibling has attribute 21,
                                // and this time the siblings are tested for attribute 19.
                                linkSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                while (linkSiblings.MoveNext()) {
                                    linkSiblingNav = SyncToNavigator(linkSiblingNav, linkSiblings.Current);
                                    if (linkSiblingNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                        hasLinkedSibling = true;
                                        break;
                                    }
                                }
                                if (hasLinkedSibling) {
                                    // These start calls are the checked variants with no
                                    // StartElementContentUnchecked, so the writer tracks element
                                    // state itself while qp's output goes inside the b element.
                                    output.WriteStartElementLocalName("div");
                                    output.WriteStartElementLocalName("b");
                                    labelSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                    // The loop runs over every preceding element sibling, not just
                                    // those with attribute 19. With three earlier siblings, qp
                                    // runs three times, and each call is followed by a
                                    // colon-and-newline separator.
                                    while (labelSiblings.MoveNext()) {
                                        qp(m, labelSiblings.Current);
                                        output.WriteString(":\n            ");
                                    }
                                    // This first WriteEndElement closes the b element; the one
                                    // after the value closes the div.
                                    output.WriteEndElement();
                                    output.WriteStringUnchecked("\u00A0\n          ");
                                    System.Xml.Xsl.Runtime.XmlQueryOutput linkOutput = output;
                                    linkValueNav = SyncToNavigator(linkValueNav, n);
                                    // The sibling-labelled value is written in full, with no
                                    // prefix stripped.
                                    linkOutput.WriteStringUnchecked(((linkValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? linkValueNav.Value : "")));
                                    output.WriteEndElement();
                                } else {
                                    contactNav = SyncToNavigator(contactNav, n);
                                    // Contains looks for a colon anywhere in the value. "ftp:host"
                                    // prints "host", and "a:b:c" prints "b:c", because the cut is
                                    // at the first colon.
                                    if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(((contactNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? contactNav.Value : "")), ":")) {
                                        output.WriteStartElementLocalName("div");
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("b");
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Kontakt:");
                                        output.WriteEndElementUnchecked("b");
                                        output.WriteStringUnchecked("\u00A0");
                                        System.Xml.Xsl.Runtime.XmlQueryOutput contactOutput = output;
                                        contactValueNav = SyncToNavigator(contactValueNav, n);
                                        contactOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(((contactValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? contactValueNav.Value : "")), ":"));
                                        output.WriteStringUnchecked("\u00A0\n        ");
                                        output.WriteEndElement();
                                    } else {
                                        // Fallback for a value with no colon: "12345" prints as
                                        // is. An absent attribute still produces a Kontakt row
                                        // with an empty value.
                                        output.WriteStartElementLocalName("div");
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("b");
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Kontakt:");
                                        output.WriteEndElementUnchecked("b");
                                        output.WriteStringUnchecked("\u00A0");
                                        System.Xml.Xsl.Runtime.XmlQueryOutput rawContactOutput = output;
                                        rawContactNav = SyncToNavigator(rawContactNav, n);
                                        rawContactOutput.WriteStringUnchecked(((rawContactNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? rawContactNav.Value : "")));
                                        output.WriteStringUnchecked("\u00A0\n        ");
                                        output.WriteEndElement();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

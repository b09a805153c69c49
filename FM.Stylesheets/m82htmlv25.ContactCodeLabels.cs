public static partial class m82htmlv25 {

    /// <summary>
    /// Writes one labelled contact line as a div for the context element. The label depends on the
    /// attribute whose local name and namespace come from atomized-name slots 34 and 1, called the
    /// contact attribute below. Its value is tested against "tel:" or "callto:", then "fax:",
    /// "mailto:" and "http:", in that order, and the first match wins. Only when none match does
    /// the label come from preceding element siblings or fall back to "Kontakt:". A missing
    /// attribute reads as "", which fails every prefix test and so goes to the sibling logic.
    /// </summary>
    private static void yt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        // Each test uses its own navigator, which starts null and is synced to the context just
        // before use. A successful MoveToAttribute leaves a navigator on the attribute rather than
        // the element, and MoveToAttribute from an attribute node fails. Reusing one navigator
        // across tests without re-syncing would therefore make every later lookup fail.
        System.Xml.XPath.XPathNavigator telNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator calltoNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator phoneValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator faxNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator faxValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator mailNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator mailValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator webNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator webValue = default(System.Xml.XPath.XPathNavigator);
        // Each sibling scan below has its own iterator, set up by Create. Every scan therefore
        // walks the context's preceding element siblings from the start in document order, and no
        // scan can see another's position.
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator namedSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator namedSibling = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator valuedSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator valuedSibling = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contactNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contactAfterColon = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contactValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator labelledValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator nameSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator nameSibling = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator namedValue = default(System.Xml.XPath.XPathNavigator);
        // All writes go to the runtime's single output. The Unchecked writer calls used below
        // expect the caller to keep start and end calls paired and in nesting order.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        telNavigator = SyncToNavigator(telNavigator, context);
        // "tel:" and "callto:" both lead to the "Telefon:" label. The XPath starts-with comparison
        // is case-sensitive, so "Tel:123" fails both tests.
        bool isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!telNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : telNavigator.Value, "tel:");
        // The callto test runs only when "tel:" did not match, so the attribute is read at most
        // twice before the phone decision is made.
        if (!isPhone) {
            calltoNavigator = SyncToNavigator(calltoNavigator, context);
            isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!calltoNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : calltoNavigator.Value, "callto:");
        }
        // Every prefix branch builds the same shape: a div holding a bold label, a non-breaking
        // space, the value, then a non-breaking space, a newline and indentation as trailing text.
        if (isPhone) {
            output.WriteStartElementLocalName("div");
            // StartElementContentUnchecked ends the div's start tag with no attributes. It must
            // come before any child element or text is written into the div.
            output.StartElementContentUnchecked();
            // The name passed to WriteEndElementUnchecked below must match this "b", because the
            // Unchecked pair relies on the caller for correct nesting.
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Telefon:");
            output.WriteEndElementUnchecked("b");
            // The non-breaking space stops a line break between the label and the value in
            // rendered HTML.
            output.WriteStringUnchecked("\u00A0");
            phoneValue = SyncToNavigator(phoneValue, context);
            // substring-after drops everything up to and including the first colon. "tel:12345678"
            // and "callto:12345678" both print "12345678", and "tel:12:34" prints "12:34".
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!phoneValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : phoneValue.Value, ":"));
            // This trailing text lands inside the div after the value, so the div's text ends in a
            // non-breaking space followed by whitespace.
            output.WriteStringUnchecked("\u00A0\n        ");
            // Closes the div. The bold child was already closed by name, so this end call matches
            // the div.
            output.WriteEndElement();
        } else {
            faxNavigator = SyncToNavigator(faxNavigator, context);
            // Reached only when neither phone prefix matched. A fresh navigator re-reads the
            // contact attribute for the "fax:" test.
            if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!faxNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : faxNavigator.Value, "fax:")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fax:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                faxValue = SyncToNavigator(faxValue, context);
                // Colons are stripped the same way as in the phone branch: "fax:22334455" prints
                // "22334455".
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!faxValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : faxValue.Value, ":"));
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            } else {
                mailNavigator = SyncToNavigator(mailNavigator, context);
                // Tested only after both the phone and fax tests fail. Values starting with
                // "mailto:" get the "e-post:" label.
                if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!mailNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : mailNavigator.Value, "mailto:")) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("e-post:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    mailValue = SyncToNavigator(mailValue, context);
                    // "mailto:x" prints "x". Only the text up to the first colon is removed.
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!mailValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : mailValue.Value, ":"));
                    output.WriteStringUnchecked("\u00A0\n        ");
                    output.WriteEndElement();
                } else {
                    webNavigator = SyncToNavigator(webNavigator, context);
                    // The prefix must be exactly "http:". A value starting with "https:" differs
                    // at the fifth character, fails here and falls through to the sibling-based
                    // labelling.
                    if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!webNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : webNavigator.Value, "http:")) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        // The "Web:" label is followed by the complete attribute value, not a
                        // stripped one.
                        output.WriteStringUnchecked("Web:");
                        output.WriteEndElementUnchecked("b");
                        output.WriteStringUnchecked("\u00A0");
                        webValue = SyncToNavigator(webValue, context);
                        output.WriteStringUnchecked(!webValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : webValue.Value);
                        output.WriteStringUnchecked("\u00A0\n        ");
                        output.WriteEndElement();
                    } else {
                        // From here on, the contact attribute matched no known prefix or was
                        // missing. The label is sought among preceding element siblings: first any
                        // sibling with the attribute from slots 36 and 1, then any sibling with
                        // the contact attribute itself.
                        bool hasNamedSibling = false;
                        // Create points the iterator at the context's preceding siblings, filtered
                        // to element nodes only. Text and comment siblings are never examined.
                        namedSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                        while (namedSiblings.MoveNext()) {
                            // The sibling navigator is re-synced on each step, because a hit on
                            // the previous step would have left it on an attribute.
                            namedSibling = SyncToNavigator(namedSibling, namedSiblings.Current);
                            // The first hit ends the scan because only existence matters here. The
                            // attribute's value is read later, by a second scan in the
                            // else-branch.
                            if (namedSibling.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                                hasNamedSibling = true;
                                break;
                            }
                        }
                        // The sibling tests are nested so that a sibling with the slot-36
                        // attribute takes priority. The scan for the contact attribute runs only
                        // when no such sibling exists.
                        if (!hasNamedSibling) {
                            // This scan asks whether any preceding element sibling has the contact
                            // attribute. Only MoveToAttribute success is tested, so an empty
                            // attribute value still counts.
                            bool hasValuedSibling = false;
                            valuedSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                            // When no preceding element sibling remains, the loop ends with
                            // hasValuedSibling still false.
                            while (valuedSiblings.MoveNext()) {
                                valuedSibling = SyncToNavigator(valuedSibling, valuedSiblings.Current);
                                if (valuedSibling.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                    hasValuedSibling = true;
                                    break;
                                }
                            }
                            // When neither kind of sibling exists, the element is shown under the
                            // generic "Kontakt:" label.
                            if (!hasValuedSibling) {
                                contactNavigator = SyncToNavigator(contactNavigator, context);
                                // Contains checks for a colon anywhere in the value. A missing
                                // attribute yields "", takes the else-branch and writes "Kontakt:"
                                // followed by an empty value.
                                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!contactNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : contactNavigator.Value, ":")) {
                                    output.WriteStartElementLocalName("div");
                                    output.StartElementContentUnchecked();
                                    output.WriteStartElementUnchecked("b");
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Kontakt:");
                                    output.WriteEndElementUnchecked("b");
                                    output.WriteStringUnchecked("\u00A0");
                                    contactAfterColon = SyncToNavigator(contactAfterColon, context);
                                    // Values with unknown schemes are stripped like the known
                                    // ones: "sms:123" prints "123" and "urn:a:b" prints "a:b".
                                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!contactAfterColon.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : contactAfterColon.Value, ":"));
                                    output.WriteStringUnchecked("\u00A0\n        ");
                                    output.WriteEndElement();
                                } else {
                                    // Values with no colon, such as "12345", are printed whole
                                    // under the same "Kontakt:" label.
                                    output.WriteStartElementLocalName("div");
                                    output.StartElementContentUnchecked();
                                    output.WriteStartElementUnchecked("b");
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Kontakt:");
                                    output.WriteEndElementUnchecked("b");
                                    output.WriteStringUnchecked("\u00A0");
                                    contactValue = SyncToNavigator(contactValue, context);
                                    // A missing attribute prints "" here, so the div holds only
                                    // the label and the spacing.
                                    output.WriteStringUnchecked(!contactValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : contactValue.Value);
                                    output.WriteStringUnchecked("\u00A0\n        ");
                                    output.WriteEndElement();
                                }
                            } else {
                                // This path is taken when preceding siblings have the contact
                                // attribute but none has the slot-36 attribute. The div and bold
                                // element are opened with the checked writer calls and without
                                // StartElementContentUnchecked, and the bold content comes from
                                // the yx calls in the loop below.
                                output.WriteStartElementLocalName("div");
                                output.WriteStartElementLocalName("b");
                                // The loop visits every preceding element sibling in document
                                // order, not only those that have the contact attribute.
                                labelSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                                while (labelSiblings.MoveNext()) {
                                    // Each sibling is passed to yx and followed by a colon, a
                                    // newline and indentation. Two preceding element siblings
                                    // therefore put two colon-terminated pieces inside the bold
                                    // element.
                                    yx(runtime, labelSiblings.Current);
                                    output.WriteString(":\n            ");
                                }
                                // This WriteEndElement closes the bold element, not the div. The
                                // div stays open until the value has been written.
                                output.WriteEndElement();
                                // Here the non-breaking space comes after the closing bold tag
                                // together with a newline and indentation. The value that follows
                                // gets no trailing non-breaking space, unlike the prefix branches.
                                output.WriteStringUnchecked("\u00A0\n          ");
                                labelledValue = SyncToNavigator(labelledValue, context);
                                // The contact attribute is written in full with no colon
                                // stripping, so "sms:1" prints as "sms:1".
                                output.WriteStringUnchecked(!labelledValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : labelledValue.Value);
                                // Closes the div opened at the start of this branch.
                                output.WriteEndElement();
                            }
                        } else {
                            // Reached when some preceding element sibling has the slot-36
                            // attribute. That attribute's value becomes the bold label.
                            output.WriteStartElementLocalName("div");
                            output.StartElementContentUnchecked();
                            output.WriteStartElementUnchecked("b");
                            output.StartElementContentUnchecked();
                            // The label starts empty, so a failed scan would leave only the colon.
                            // On this path the earlier existence scan over the same siblings
                            // guarantees a hit.
                            string siblingName = "";
                            nameSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                            // Re-scans the same preceding element siblings as the existence check.
                            // The break keeps the first match in document order, so when two
                            // siblings are named, the earlier one supplies the label.
                            while (nameSiblings.MoveNext()) {
                                nameSibling = SyncToNavigator(nameSibling, nameSiblings.Current);
                                if (nameSibling.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                                    // Only the first match is kept; later siblings with the same
                                    // attribute are never read.
                                    siblingName = nameSibling.Value;
                                    break;
                                }
                            }
                            // The sibling's attribute text goes inside the bold element, so a
                            // sibling value "Mobil" produces the label "Mobil:".
                            output.WriteStringUnchecked(siblingName);
                            // The colon, newline and indentation stay inside the bold element. The
                            // non-breaking space is written only after the bold element closes.
                            output.WriteStringUnchecked(":\n          ");
                            output.WriteEndElementUnchecked("b");
                            output.WriteStringUnchecked("\u00A0");
                            namedValue = SyncToNavigator(namedValue, context);
                            // The value is written whole, without colon stripping, so a value such
                            // as "sms:1" prints as "sms:1".
                            output.WriteStringUnchecked(!namedValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? "" : namedValue.Value);
                            // Closes the div. No trailing non-breaking space is written on this
                            // path.
                            output.WriteEndElement();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the text label for the address code held in the context's contact attribute. The text
    /// goes straight into whatever element the caller has open. Codes are compared in a fixed order
    /// by exact, ordinal string equality: "PST" gives "Postadresse", while "pst", " PST" or an
    /// unknown code write nothing. A missing attribute also writes nothing, because the &amp;&amp;
    /// stops before Value is read.
    /// </summary>
    private static void yu(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        // There is one navigator per code test, each synced to the context just before its
        // comparison. A successful move leaves a navigator on the attribute, so each test needs a
        // navigator positioned on the element.
        System.Xml.XPath.XPathNavigator codeH = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeHP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeHV = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeINV = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codePST = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeRES = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeTMP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeWP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeBAD = default(System.Xml.XPath.XPathNavigator);
        // This method opens no elements of its own and only writes text with the checked
        // WriteString.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        codeH = SyncToNavigator(codeH, context);
        // The comparison is exact equality, not a prefix test, so "H" does not match the longer
        // code "HP". Codes that share a prefix cannot shadow one another.
        if (codeH.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeH.Value, "H")) {
            output.WriteString("Bostedsadresse");
        } else {
            codeHP = SyncToNavigator(codeHP, context);
            // A value of "HP" reaches this test only because it failed the "H" test above.
            if (codeHP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeHP.Value, "HP")) {
                output.WriteString("Folkeregisteradresse");
            } else {
                codeHV = SyncToNavigator(codeHV, context);
                if (codeHV.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeHV.Value, "HV")) {
                    output.WriteString("Ferieadresse");
                } else {
                    codeINV = SyncToNavigator(codeINV, context);
                    if (codeINV.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeINV.Value, "INV")) {
                        output.WriteString("Faktureringsadresse");
                    } else {
                        codePST = SyncToNavigator(codePST, context);
                        if (codePST.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codePST.Value, "PST")) {
                            output.WriteString("Postadresse");
                        } else {
                            codeRES = SyncToNavigator(codeRES, context);
                            if (codeRES.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeRES.Value, "RES")) {
                                // "RES" gives "Besøksadresse". The non-ASCII letter is passed to
                                // the output as-is.
                                output.WriteString("Besøksadresse");
                            } else {
                                codeTMP = SyncToNavigator(codeTMP, context);
                                if (codeTMP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeTMP.Value, "TMP")) {
                                    // This two-word label uses an ordinary space, so it can wrap
                                    // between its words.
                                    output.WriteString("Midlertidig adresse");
                                } else {
                                    codeWP = SyncToNavigator(codeWP, context);
                                    if (codeWP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeWP.Value, "WP")) {
                                        output.WriteString("Arbeidsadresse");
                                    } else {
                                        codeBAD = SyncToNavigator(codeBAD, context);
                                        // This is the last test. Any other value falls off the end
                                        // of the chain, and the method writes no text at all.
                                        if (codeBAD.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeBAD.Value, "BAD")) {
                                            // The two words are joined by a non-breaking space, so
                                            // they stay together on one rendered line.
                                            output.WriteString("Ubrukelig\u00A0adresse");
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

    /// <summary>
    /// Maps the role number in the context's contact attribute to a role title, testing "1" through
    /// "14" in order and writing the first match. The comparison is ordinal string equality, not
    /// numeric, so "01", "1.0" or " 1" match nothing and write nothing. Titles join their words
    /// with non-breaking spaces, so each title wraps as a unit in rendered HTML.
    /// </summary>
    private static void yv(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator role1 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role3 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role4 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role5 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role6 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role7 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role8 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role9 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role10 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role11 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role12 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role13 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator role14 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        role1 = SyncToNavigator(role1, context);
        // Each test re-syncs its own navigator before looking up the attribute, so a failed test
        // leaves nothing behind for the next one.
        if (role1.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role1.Value, "1")) {
            output.WriteString("Pasientansvarlig\u00A0lege");
        } else {
            role2 = SyncToNavigator(role2, context);
            if (role2.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role2.Value, "2")) {
                output.WriteString("Pasientansvarlig\u00A0psykolog");
            } else {
                role3 = SyncToNavigator(role3, context);
                if (role3.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role3.Value, "3")) {
                    output.WriteString("Behandlingsansvarlig\u00A0lege");
                } else {
                    role4 = SyncToNavigator(role4, context);
                    if (role4.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role4.Value, "4")) {
                        // Single-word titles such as this one need no non-breaking space.
                        output.WriteString("Journalansvarlig");
                    } else {
                        role5 = SyncToNavigator(role5, context);
                        if (role5.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role5.Value, "5")) {
                            output.WriteString("Informasjonsansvarlig");
                        } else {
                            role6 = SyncToNavigator(role6, context);
                            if (role6.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role6.Value, "6")) {
                                output.WriteString("Fastlege");
                            } else {
                                role7 = SyncToNavigator(role7, context);
                                if (role7.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role7.Value, "7")) {
                                    // The longest title joins all seven of its words with
                                    // non-breaking spaces, so the whole title stays on one line.
                                    output.WriteString("Faglig\u00A0ansvarlig\u00A0for\u00A0vedtak\u00A0i\u00A0psykisk\u00A0helsevern");
                                } else {
                                    role8 = SyncToNavigator(role8, context);
                                    if (role8.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role8.Value, "8")) {
                                        output.WriteString("Koordinator\u00A0Individuel\u00A0plan");
                                    } else {
                                        role9 = SyncToNavigator(role9, context);
                                        if (role9.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role9.Value, "9")) {
                                            output.WriteString("Primærkontakt");
                                        } else {
                                            role10 = SyncToNavigator(role10, context);
                                            // "10" is reached only after "1" through "9" fail.
                                            // Exact equality means the earlier "1" test does not
                                            // catch it.
                                            if (role10.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role10.Value, "10")) {
                                                output.WriteString("Utskrivende\u00A0lege");
                                            } else {
                                                role11 = SyncToNavigator(role11, context);
                                                if (role11.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role11.Value, "11")) {
                                                    output.WriteString("Utskrivende\u00A0sykepleier");
                                                } else {
                                                    role12 = SyncToNavigator(role12, context);
                                                    if (role12.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role12.Value, "12")) {
                                                        output.WriteString("Instituerende\u00A0lege");
                                                    } else {
                                                        role13 = SyncToNavigator(role13, context);
                                                        if (role13.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role13.Value, "13")) {
                                                            output.WriteString("Innleggende\u00A0lege");
                                                        } else {
                                                            role14 = SyncToNavigator(role14, context);
                                                            // Last test. Any other value, including numbers
                                                            // above 14, writes nothing.
                                                            if (role14.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(role14.Value, "14")) {
                                                                output.WriteString("Ansvarlig\u00A0jordmor");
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
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps a two- or three-character profession code in the context's contact attribute to a
    /// profession name. It tests 29 codes in alphabetical order and writes the first exact match.
    /// Unmatched values and a missing attribute write nothing. The code tables are independent:
    /// "HP" here writes "Hjelpepleier", while yu maps the same code to "Folkeregisteradresse".
    /// </summary>
    private static void yw(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator codeAA = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeAT = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeAU = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeBI = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeET = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeFA1 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeFA2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeFO = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeFT = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeHE = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeHF = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeHP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeJO = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeKE = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeKI = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeLE = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeOA = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeOI = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeOP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeOR = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codePE = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codePS = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeRA = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeSP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeTH = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeTL = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeTP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeTT = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codeVP = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        codeAA = SyncToNavigator(codeAA, context);
        // Each test costs a fresh sync and attribute lookup. A code at the end, such as "VP",
        // therefore takes 29 lookups before it matches.
        if (codeAA.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeAA.Value, "AA")) {
            output.WriteString("Ambulansearbeider");
        } else {
            codeAT = SyncToNavigator(codeAT, context);
            if (codeAT.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeAT.Value, "AT")) {
                output.WriteString("Apotektekniker");
            } else {
                codeAU = SyncToNavigator(codeAU, context);
                if (codeAU.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeAU.Value, "AU")) {
                    output.WriteString("Audiograf");
                } else {
                    codeBI = SyncToNavigator(codeBI, context);
                    if (codeBI.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeBI.Value, "BI")) {
                        output.WriteString("Bioingeniør");
                    } else {
                        codeET = SyncToNavigator(codeET, context);
                        if (codeET.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeET.Value, "ET")) {
                            output.WriteString("Ergoterapeut");
                        } else {
                            codeFA1 = SyncToNavigator(codeFA1, context);
                            // "FA1" and "FA2" are separate exact values; a plain "FA" matches
                            // neither and writes nothing.
                            if (codeFA1.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeFA1.Value, "FA1")) {
                                output.WriteString("Provisorfarmasøyt");
                            } else {
                                codeFA2 = SyncToNavigator(codeFA2, context);
                                if (codeFA2.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeFA2.Value, "FA2")) {
                                    output.WriteString("Reseptarfarmasøyt");
                                } else {
                                    codeFO = SyncToNavigator(codeFO, context);
                                    if (codeFO.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeFO.Value, "FO")) {
                                        output.WriteString("Fotterapeut");
                                    } else {
                                        codeFT = SyncToNavigator(codeFT, context);
                                        if (codeFT.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeFT.Value, "FT")) {
                                            output.WriteString("Fysioterapeut");
                                        } else {
                                            codeHE = SyncToNavigator(codeHE, context);
                                            if (codeHE.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeHE.Value, "HE")) {
                                                output.WriteString("Helsesekretær");
                                            } else {
                                                codeHF = SyncToNavigator(codeHF, context);
                                                if (codeHF.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeHF.Value, "HF")) {
                                                    output.WriteString("Helsefagarbeider");
                                                } else {
                                                    codeHP = SyncToNavigator(codeHP, context);
                                                    // Only an exact "HP" matches here; "hp" or "HP "
                                                    // fall through the remaining tests and write
                                                    // nothing.
                                                    if (codeHP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeHP.Value, "HP")) {
                                                        output.WriteString("Hjelpepleier");
                                                    } else {
                                                        codeJO = SyncToNavigator(codeJO, context);
                                                        if (codeJO.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeJO.Value, "JO")) {
                                                            output.WriteString("Jordmor");
                                                        } else {
                                                            codeKE = SyncToNavigator(codeKE, context);
                                                            if (codeKE.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeKE.Value, "KE")) {
                                                                // Unlike the titles in yv, this two-word name uses
                                                                // an ordinary space, so it can wrap between its
                                                                // words.
                                                                output.WriteString("Klinisk ernæringsfysiolog");
                                                            } else {
                                                                codeKI = SyncToNavigator(codeKI, context);
                                                                if (codeKI.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeKI.Value, "KI")) {
                                                                    output.WriteString("Kiropraktor");
                                                                } else {
                                                                    codeLE = SyncToNavigator(codeLE, context);
                                                                    if (codeLE.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeLE.Value, "LE")) {
                                                                        // "LE" is matched exactly, so a longer value such as
                                                                        // "LEG" does not produce "Lege".
                                                                        output.WriteString("Lege");
                                                                    } else {
                                                                        codeOA = SyncToNavigator(codeOA, context);
                                                                        if (codeOA.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeOA.Value, "OA")) {
                                                                            output.WriteString("Omsorgsarbeider");
                                                                        } else {
                                                                            codeOI = SyncToNavigator(codeOI, context);
                                                                            if (codeOI.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeOI.Value, "OI")) {
                                                                                output.WriteString("Ortopedingeniør");
                                                                            } else {
                                                                                codeOP = SyncToNavigator(codeOP, context);
                                                                                if (codeOP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeOP.Value, "OP")) {
                                                                                    output.WriteString("Optiker");
                                                                                } else {
                                                                                    codeOR = SyncToNavigator(codeOR, context);
                                                                                    if (codeOR.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeOR.Value, "OR")) {
                                                                                        output.WriteString("Ortoptist");
                                                                                    } else {
                                                                                        codePE = SyncToNavigator(codePE, context);
                                                                                        if (codePE.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codePE.Value, "PE")) {
                                                                                            output.WriteString("Perfusjonist");
                                                                                        } else {
                                                                                            codePS = SyncToNavigator(codePS, context);
                                                                                            if (codePS.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codePS.Value, "PS")) {
                                                                                                output.WriteString("Psykolog");
                                                                                            } else {
                                                                                                codeRA = SyncToNavigator(codeRA, context);
                                                                                                if (codeRA.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeRA.Value, "RA")) {
                                                                                                    output.WriteString("Radiograf");
                                                                                                } else {
                                                                                                    codeSP = SyncToNavigator(codeSP, context);
                                                                                                    if (codeSP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeSP.Value, "SP")) {
                                                                                                        output.WriteString("Sykepleier");
                                                                                                    } else {
                                                                                                        codeTH = SyncToNavigator(codeTH, context);
                                                                                                        if (codeTH.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeTH.Value, "TH")) {
                                                                                                            output.WriteString("Tannhelsesekretær");
                                                                                                        } else {
                                                                                                            codeTL = SyncToNavigator(codeTL, context);
                                                                                                            if (codeTL.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeTL.Value, "TL")) {
                                                                                                                output.WriteString("Tannlege");
                                                                                                            } else {
                                                                                                                codeTP = SyncToNavigator(codeTP, context);
                                                                                                                if (codeTP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeTP.Value, "TP")) {
                                                                                                                    output.WriteString("Tannpleier");
                                                                                                                } else {
                                                                                                                    codeTT = SyncToNavigator(codeTT, context);
                                                                                                                    if (codeTT.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeTT.Value, "TT")) {
                                                                                                                        output.WriteString("Tanntekniker");
                                                                                                                    } else {
                                                                                                                        codeVP = SyncToNavigator(codeVP, context);
                                                                                                                        // Last test in the chain. When nothing matched, this
                                                                                                                        // call adds no text to the caller's output.
                                                                                                                        if (codeVP.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && string.Equals(codeVP.Value, "VP")) {
                                                                                                                            output.WriteString("Vernepleier");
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

}

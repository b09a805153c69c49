/*
 * Renders contact details and coded roles as HTML text, working on the node passed in as n and
 * writing through m.Output. atg looks at the attribute with atomized name index 34 on n and writes
 * one div holding a bold label and a value. The label comes from the value's scheme prefix, from a
 * preceding sibling element, or from a fixed fallback. ath, ati and atj each compare that same
 * attribute against a fixed table of codes and write the matching Norwegian label, or write
 * nothing. No state is shared between calls apart from the runtime m. atg hands each preceding
 * sibling element to atk, whose code is not shown here.
 */
using System;

public static partial class m812htmlv25 {
    
    /// <summary>
    /// Writes exactly one div for n. It takes the first case that matches, in this order:
    /// tel/callto, fax, mailto, http, a preceding sibling carrying the index-36 attribute, a
    /// preceding sibling carrying the index-34 attribute, a value containing a colon, and anything
    /// else.
    /// </summary>
    private static void atg(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        // Each navigator starts null and is set by SyncToNavigator only in the branch that reads
        // it. Every attribute read therefore begins from a navigator for n, not from one that an
        // earlier MoveToAttribute left sitting on an attribute.
        System.Xml.XPath.XPathNavigator telNav = null;
        System.Xml.XPath.XPathNavigator calltoNav = null;
        System.Xml.XPath.XPathNavigator phoneNav = null;
        System.Xml.XPath.XPathNavigator faxCheckNav = null;
        System.Xml.XPath.XPathNavigator faxNav = null;
        System.Xml.XPath.XPathNavigator mailCheckNav = null;
        System.Xml.XPath.XPathNavigator mailNav = null;
        System.Xml.XPath.XPathNavigator webCheckNav = null;
        System.Xml.XPath.XPathNavigator webNav = null;
        // These four iterators are allocated on every call, but each is only initialised by Create
        // inside the branch that walks siblings.
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSearch = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
        System.Xml.XPath.XPathNavigator labelSearchNav = null;
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator typeSearch = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
        System.Xml.XPath.XPathNavigator typeSearchNav = null;
        System.Xml.XPath.XPathNavigator contactCheckNav = null;
        System.Xml.XPath.XPathNavigator contactNav = null;
        System.Xml.XPath.XPathNavigator plainContactNav = null;
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator typeSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
        System.Xml.XPath.XPathNavigator typedValueNav = null;
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
        System.Xml.XPath.XPathNavigator labelNav = null;
        System.Xml.XPath.XPathNavigator labeledValueNav = null;
        // The writer is fetched once, and every branch writes its div through this same object.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        telNav = SyncToNavigator(telNav, n);
        // If the attribute is absent, the ternary yields "", so StartsWith is false and the tel
        // test fails. Example: a value of "tel:12345678" makes isPhone true.
        bool isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!telNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": telNav.Value, "tel:");
        if (!isPhone) {
            // The callto prefix is tested only when the tel test failed. Both prefixes then share
            // the single phone branch below.
            calltoNav = SyncToNavigator(calltoNav, n);
            isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!calltoNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": calltoNav.Value, "callto:");
        }
        if (isPhone) {
            // The unchecked writer calls assume the writer is already in a valid state.
            // StartElementContentUnchecked closes the attribute part of each element before child
            // content is written.
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Telefon:");
            output.WriteEndElementUnchecked("b");
            // The no-break space between the bold label and the value keeps them together when the
            // HTML wraps.
            output.WriteStringUnchecked("\u00A0");
            phoneNav = SyncToNavigator(phoneNav, n);
            // SubstringAfter cuts at the first colon only. "tel:12345678" gives "12345678", and
            // "callto:a:b" gives "a:b". A missing attribute yields "", which yields "" again.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!phoneNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": phoneNav.Value, ":"));
            // Trailing no-break space plus newline and indentation text, written into the div
            // before it closes.
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            // Returns at once. All later branches sit in an else chain, so they would be skipped
            // either way.
            return;
        }
        faxCheckNav = SyncToNavigator(faxCheckNav, n);
        // Reached only when neither phone prefix matched. A missing attribute again reads as ""
        // and fails the test.
        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!faxCheckNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": faxCheckNav.Value, "fax:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fax:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            faxNav = SyncToNavigator(faxNav, n);
            // The "fax:" prefix is stripped the same way as for phone numbers, keeping everything
            // after the first colon.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!faxNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": faxNav.Value, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        }
        else {
            mailCheckNav = SyncToNavigator(mailCheckNav, n);
            // Tested only after the fax check failed. The prefix match is case-sensitive, so
            // "MAILTO:" does not land here.
            if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!mailCheckNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": mailCheckNav.Value, "mailto:")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("e-post:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                mailNav = SyncToNavigator(mailNav, n);
                // Writes the text after the first colon, so "mailto:x" is written as "x".
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!mailNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": mailNav.Value, ":"));
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            else {
                webCheckNav = SyncToNavigator(webCheckNav, n);
                // The match is case-sensitive and exact on the five characters. A value starting
                // "https:" or "HTTP:" does not match and moves on to the sibling-based branches or
                // the "Kontakt:" branches below.
                if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!webCheckNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": webCheckNav.Value, "http:")) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Web:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    webNav = SyncToNavigator(webNav, n);
                    // Unlike the other scheme branches, the value is written whole, with its
                    // "http:" prefix kept.
                    output.WriteStringUnchecked(!webNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": webNav.Value);
                    output.WriteStringUnchecked("\u00A0\n        ");
                    output.WriteEndElement();
                }
                else {
                    // From here the label is not taken from the value's prefix. The code first
                    // checks whether any preceding sibling element has the attribute with atomized
                    // name index 36.
                    bool hasLabeledSibling = false;
                    // The iterator visits only element siblings that come before n, in document
                    // order from the parent's first child. The first hit is therefore the earliest
                    // such sibling, not the nearest one.
                    labelSearch.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                    while (labelSearch.MoveNext()) {
                        labelSearchNav = SyncToNavigator(labelSearchNav, labelSearch.Current);
                        if (labelSearchNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            hasLabeledSibling = true;
                            break;
                        }
                    }
                    // The sibling-label branch writes that sibling's attribute value as the bold
                    // label, followed by n's value unchanged.
                    if (hasLabeledSibling) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        // The label stays "" only if no sibling matches. The earlier search
                        // already guarantees a match, so this second walk stops on the same
                        // earliest sibling.
                        string label = "";
                        labelSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                        while (labelSiblings.MoveNext()) {
                            labelNav = SyncToNavigator(labelNav, labelSiblings.Current);
                            if (labelNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                label = labelNav.Value;
                                break;
                            }
                        }
                        // The label is followed by a colon, a newline and indentation inside the
                        // bold element. Unlike the scheme branches, no trailing no-break space
                        // follows the value.
                        output.WriteStringUnchecked(label);
                        output.WriteStringUnchecked(":\n          ");
                        output.WriteEndElementUnchecked("b");
                        output.WriteStringUnchecked("\u00A0");
                        labeledValueNav = SyncToNavigator(labeledValueNav, n);
                        // The value is written whole here, with no prefix stripped, even if it
                        // contains a colon.
                        output.WriteStringUnchecked(!labeledValueNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": labeledValueNav.Value);
                        output.WriteEndElement();
                    }
                    else {
                        // Reached when no preceding sibling has the index-36 attribute. This
                        // search looks instead for a preceding sibling that has the same index-34
                        // attribute that n is read from.
                        bool hasTypedSibling = false;
                        typeSearch.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                        while (typeSearch.MoveNext()) {
                            typeSearchNav = SyncToNavigator(typeSearchNav, typeSearch.Current);
                            if (typeSearchNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                hasTypedSibling = true;
                                break;
                            }
                        }
                        if (hasTypedSibling) {
                            // No StartElementContentUnchecked call and no unchecked writes are
                            // used here. The checked calls let the writer track its own state,
                            // because atk writes into the bold element between them.
                            output.WriteStartElementLocalName("div");
                            output.WriteStartElementLocalName("b");
                            typeSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                            // The loop covers every preceding element sibling, not just the one
                            // found with the attribute. With two preceding siblings, atk runs
                            // twice and each run is followed by a colon and a newline.
                            while (typeSiblings.MoveNext()) {
                                atk(m, typeSiblings.Current);
                                output.WriteString(":\n            ");
                            }
                            // Closes the innermost open element, which is the bold element. The
                            // div stays open for the value.
                            output.WriteEndElement();
                            // The no-break space and indentation are written after the bold label
                            // has closed.
                            output.WriteStringUnchecked("\u00A0\n          ");
                            typedValueNav = SyncToNavigator(typedValueNav, n);
                            // As in the sibling-label branch, n's attribute value is written
                            // whole.
                            output.WriteStringUnchecked(!typedValueNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": typedValueNav.Value);
                            output.WriteEndElement();
                        }
                        else {
                            // The last two branches both label the value "Kontakt:". A colon
                            // anywhere in the value, not only in a known scheme, selects the
                            // stripping variant.
                            contactCheckNav = SyncToNavigator(contactCheckNav, n);
                            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!contactCheckNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": contactCheckNav.Value, ":")) {
                                output.WriteStartElementLocalName("div");
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("b");
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Kontakt:");
                                output.WriteEndElementUnchecked("b");
                                output.WriteStringUnchecked("\u00A0");
                                contactNav = SyncToNavigator(contactNav, n);
                                // The text before the first colon is dropped, so "x:y" becomes "y"
                                // and "a:b:c" becomes "b:c".
                                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!contactNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": contactNav.Value, ":"));
                                output.WriteStringUnchecked("\u00A0\n        ");
                                output.WriteEndElement();
                            }
                            else {
                                // The value has no colon, or the attribute is missing, so the
                                // whole value is written. A missing attribute produces a div with
                                // the "Kontakt:" label and an empty value.
                                output.WriteStartElementLocalName("div");
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("b");
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked("Kontakt:");
                                output.WriteEndElementUnchecked("b");
                                output.WriteStringUnchecked("\u00A0");
                                plainContactNav = SyncToNavigator(plainContactNav, n);
                                output.WriteStringUnchecked(!plainContactNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))? "": plainContactNav.Value);
                                output.WriteStringUnchecked("\u00A0\n        ");
                                output.WriteEndElement();
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Writes an address-type label for the index-34 attribute on n. Only exact, case-sensitive
    /// matches count, and with no match or no attribute nothing is written.
    /// </summary>
    private static void ath(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.XPath.XPathNavigator homeNav = null;
        System.Xml.XPath.XPathNavigator registeredNav = null;
        System.Xml.XPath.XPathNavigator holidayNav = null;
        System.Xml.XPath.XPathNavigator invoiceNav = null;
        System.Xml.XPath.XPathNavigator postalNav = null;
        System.Xml.XPath.XPathNavigator visitNav = null;
        System.Xml.XPath.XPathNavigator temporaryNav = null;
        System.Xml.XPath.XPathNavigator workNav = null;
        System.Xml.XPath.XPathNavigator badNav = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // Each test gets its own navigator synced to n before MoveToAttribute. The && keeps Value
        // from being read when the attribute is missing. Example: value "H" writes
        // "Bostedsadresse", while "h" matches nothing.
        if ((homeNav = SyncToNavigator(homeNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(homeNav.Value, "H")) {
            output.WriteString("Bostedsadresse");
        }
        else if ((registeredNav = SyncToNavigator(registeredNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(registeredNav.Value, "HP")) {
            output.WriteString("Folkeregisteradresse");
        }
        else if ((holidayNav = SyncToNavigator(holidayNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(holidayNav.Value, "HV")) {
            output.WriteString("Ferieadresse");
        }
        else if ((invoiceNav = SyncToNavigator(invoiceNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(invoiceNav.Value, "INV")) {
            output.WriteString("Faktureringsadresse");
        }
        else if ((postalNav = SyncToNavigator(postalNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(postalNav.Value, "PST")) {
            output.WriteString("Postadresse");
        }
        else if ((visitNav = SyncToNavigator(visitNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(visitNav.Value, "RES")) {
            output.WriteString("Besøksadresse");
        }
        else if ((temporaryNav = SyncToNavigator(temporaryNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(temporaryNav.Value, "TMP")) {
            output.WriteString("Midlertidig adresse");
        }
        else if ((workNav = SyncToNavigator(workNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(workNav.Value, "WP")) {
            output.WriteString("Arbeidsadresse");
        }
        else if ((badNav = SyncToNavigator(badNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(badNav.Value, "BAD")) {
            // A no-break space joins the two words of this label. If none of the nine codes
            // matched, control falls out and the output is left untouched.
            output.WriteString("Ubrukelig\u00A0adresse");
        }
    }
    
    /// <summary>
    /// Writes a role label for the index-34 attribute on n. The codes "1" through "14" are compared
    /// as strings, with no numeric conversion.
    /// </summary>
    private static void ati(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.XPath.XPathNavigator codeNav1 = null;
        System.Xml.XPath.XPathNavigator codeNav2 = null;
        System.Xml.XPath.XPathNavigator codeNav3 = null;
        System.Xml.XPath.XPathNavigator codeNav4 = null;
        System.Xml.XPath.XPathNavigator codeNav5 = null;
        System.Xml.XPath.XPathNavigator codeNav6 = null;
        System.Xml.XPath.XPathNavigator codeNav7 = null;
        System.Xml.XPath.XPathNavigator codeNav8 = null;
        System.Xml.XPath.XPathNavigator codeNav9 = null;
        System.Xml.XPath.XPathNavigator codeNav10 = null;
        System.Xml.XPath.XPathNavigator codeNav11 = null;
        System.Xml.XPath.XPathNavigator codeNav12 = null;
        System.Xml.XPath.XPathNavigator codeNav13 = null;
        System.Xml.XPath.XPathNavigator codeNav14 = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // String.Equals is ordinal, so "01", " 1" or "1.0" match none of the fourteen codes, and
        // nothing is written for them.
        if ((codeNav1 = SyncToNavigator(codeNav1, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav1.Value, "1")) {
            output.WriteString("Pasientansvarlig\u00A0lege");
        }
        else if ((codeNav2 = SyncToNavigator(codeNav2, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav2.Value, "2")) {
            output.WriteString("Pasientansvarlig\u00A0psykolog");
        }
        else if ((codeNav3 = SyncToNavigator(codeNav3, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav3.Value, "3")) {
            output.WriteString("Behandlingsansvarlig\u00A0lege");
        }
        else if ((codeNav4 = SyncToNavigator(codeNav4, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav4.Value, "4")) {
            output.WriteString("Journalansvarlig");
        }
        else if ((codeNav5 = SyncToNavigator(codeNav5, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav5.Value, "5")) {
            output.WriteString("Informasjonsansvarlig");
        }
        else if ((codeNav6 = SyncToNavigator(codeNav6, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav6.Value, "6")) {
            output.WriteString("Fastlege");
        }
        else if ((codeNav7 = SyncToNavigator(codeNav7, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav7.Value, "7")) {
            // Every space in this label is a no-break space, so the browser keeps the whole phrase
            // on one line.
            output.WriteString("Faglig\u00A0ansvarlig\u00A0for\u00A0vedtak\u00A0i\u00A0psykisk\u00A0helsevern");
        }
        else if ((codeNav8 = SyncToNavigator(codeNav8, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav8.Value, "8")) {
            output.WriteString("Koordinator\u00A0Individuel\u00A0plan");
        }
        else if ((codeNav9 = SyncToNavigator(codeNav9, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav9.Value, "9")) {
            output.WriteString("Primærkontakt");
        }
        else if ((codeNav10 = SyncToNavigator(codeNav10, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav10.Value, "10")) {
            output.WriteString("Utskrivende\u00A0lege");
        }
        else if ((codeNav11 = SyncToNavigator(codeNav11, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav11.Value, "11")) {
            output.WriteString("Utskrivende\u00A0sykepleier");
        }
        else if ((codeNav12 = SyncToNavigator(codeNav12, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav12.Value, "12")) {
            output.WriteString("Instituerende\u00A0lege");
        }
        else if ((codeNav13 = SyncToNavigator(codeNav13, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav13.Value, "13")) {
            output.WriteString("Innleggende\u00A0lege");
        }
        else if ((codeNav14 = SyncToNavigator(codeNav14, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(codeNav14.Value, "14")) {
            // The last entry in the table. With no match or no attribute, the method writes
            // nothing.
            output.WriteString("Ansvarlig\u00A0jordmor");
        }
    }
    
    /// <summary>
    /// Writes a profession label for the index-34 attribute on n, using a table of twenty-nine two-
    /// or three-character codes. Each is matched by exact, case-sensitive string equality.
    /// </summary>
    private static void atj(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.XPath.XPathNavigator aaNav = null;
        System.Xml.XPath.XPathNavigator atNav = null;
        System.Xml.XPath.XPathNavigator auNav = null;
        System.Xml.XPath.XPathNavigator biNav = null;
        System.Xml.XPath.XPathNavigator etNav = null;
        System.Xml.XPath.XPathNavigator fa1Nav = null;
        System.Xml.XPath.XPathNavigator fa2Nav = null;
        System.Xml.XPath.XPathNavigator foNav = null;
        System.Xml.XPath.XPathNavigator ftNav = null;
        System.Xml.XPath.XPathNavigator heNav = null;
        System.Xml.XPath.XPathNavigator hfNav = null;
        System.Xml.XPath.XPathNavigator hpNav = null;
        System.Xml.XPath.XPathNavigator joNav = null;
        System.Xml.XPath.XPathNavigator keNav = null;
        System.Xml.XPath.XPathNavigator kiNav = null;
        System.Xml.XPath.XPathNavigator leNav = null;
        System.Xml.XPath.XPathNavigator oaNav = null;
        System.Xml.XPath.XPathNavigator oiNav = null;
        System.Xml.XPath.XPathNavigator opNav = null;
        System.Xml.XPath.XPathNavigator orNav = null;
        System.Xml.XPath.XPathNavigator peNav = null;
        System.Xml.XPath.XPathNavigator psNav = null;
        System.Xml.XPath.XPathNavigator raNav = null;
        System.Xml.XPath.XPathNavigator spNav = null;
        System.Xml.XPath.XPathNavigator thNav = null;
        System.Xml.XPath.XPathNavigator tlNav = null;
        System.Xml.XPath.XPathNavigator tpNav = null;
        System.Xml.XPath.XPathNavigator ttNav = null;
        System.Xml.XPath.XPathNavigator vpNav = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // This uses the same pattern as ath and ati: a fresh navigator for n, a MoveToAttribute
        // guard, then an ordinal comparison. Example: "AA" writes "Ambulansearbeider".
        if ((aaNav = SyncToNavigator(aaNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(aaNav.Value, "AA")) {
            output.WriteString("Ambulansearbeider");
        }
        else if ((atNav = SyncToNavigator(atNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(atNav.Value, "AT")) {
            output.WriteString("Apotektekniker");
        }
        else if ((auNav = SyncToNavigator(auNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(auNav.Value, "AU")) {
            output.WriteString("Audiograf");
        }
        else if ((biNav = SyncToNavigator(biNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(biNav.Value, "BI")) {
            output.WriteString("Bioingeniør");
        }
        else if ((etNav = SyncToNavigator(etNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(etNav.Value, "ET")) {
            output.WriteString("Ergoterapeut");
        }
        else if ((fa1Nav = SyncToNavigator(fa1Nav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(fa1Nav.Value, "FA1")) {
            output.WriteString("Provisorfarmasøyt");
        }
        else if ((fa2Nav = SyncToNavigator(fa2Nav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(fa2Nav.Value, "FA2")) {
            output.WriteString("Reseptarfarmasøyt");
        }
        else if ((foNav = SyncToNavigator(foNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(foNav.Value, "FO")) {
            output.WriteString("Fotterapeut");
        }
        else if ((ftNav = SyncToNavigator(ftNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(ftNav.Value, "FT")) {
            output.WriteString("Fysioterapeut");
        }
        else if ((heNav = SyncToNavigator(heNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(heNav.Value, "HE")) {
            output.WriteString("Helsesekretær");
        }
        else if ((hfNav = SyncToNavigator(hfNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(hfNav.Value, "HF")) {
            output.WriteString("Helsefagarbeider");
        }
        else if ((hpNav = SyncToNavigator(hpNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(hpNav.Value, "HP")) {
            // This table maps "HP" to a different label than ath does. Each method keeps its own
            // code list, so the same value reads differently depending on which method is called.
            output.WriteString("Hjelpepleier");
        }
        else if ((joNav = SyncToNavigator(joNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(joNav.Value, "JO")) {
            output.WriteString("Jordmor");
        }
        else if ((keNav = SyncToNavigator(keNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(keNav.Value, "KE")) {
            output.WriteString("Klinisk ernæringsfysiolog");
        }
        else if ((kiNav = SyncToNavigator(kiNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(kiNav.Value, "KI")) {
            output.WriteString("Kiropraktor");
        }
        else if ((leNav = SyncToNavigator(leNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(leNav.Value, "LE")) {
            output.WriteString("Lege");
        }
        else if ((oaNav = SyncToNavigator(oaNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(oaNav.Value, "OA")) {
            output.WriteString("Omsorgsarbeider");
        }
        else if ((oiNav = SyncToNavigator(oiNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(oiNav.Value, "OI")) {
            output.WriteString("Ortopedingeniør");
        }
        else if ((opNav = SyncToNavigator(opNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(opNav.Value, "OP")) {
            output.WriteString("Optiker");
        }
        else if ((orNav = SyncToNavigator(orNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(orNav.Value, "OR")) {
            output.WriteString("Ortoptist");
        }
        else if ((peNav = SyncToNavigator(peNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(peNav.Value, "PE")) {
            output.WriteString("Perfusjonist");
        }
        else if ((psNav = SyncToNavigator(psNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(psNav.Value, "PS")) {
            output.WriteString("Psykolog");
        }
        else if ((raNav = SyncToNavigator(raNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(raNav.Value, "RA")) {
            output.WriteString("Radiograf");
        }
        else if ((spNav = SyncToNavigator(spNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(spNav.Value, "SP")) {
            output.WriteString("Sykepleier");
        }
        else if ((thNav = SyncToNavigator(thNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(thNav.Value, "TH")) {
            output.WriteString("Tannhelsesekretær");
        }
        else if ((tlNav = SyncToNavigator(tlNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(tlNav.Value, "TL")) {
            output.WriteString("Tannlege");
        }
        else if ((tpNav = SyncToNavigator(tpNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(tpNav.Value, "TP")) {
            output.WriteString("Tannpleier");
        }
        else if ((ttNav = SyncToNavigator(ttNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(ttNav.Value, "TT")) {
            output.WriteString("Tanntekniker");
        }
        else if ((vpNav = SyncToNavigator(vpNav, n)).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(vpNav.Value, "VP")) {
            // The last code in the list. Any other value, including lower-case forms of the codes
            // above, leaves the output unchanged.
            output.WriteString("Vernepleier");
        }
    }
}

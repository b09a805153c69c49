/*
 * Renders parts of a contact record as HTML through the XSLT runtime's XmlQueryOutput. Each method
 * reads the child elements of the node it is given and writes div and b elements with
 * non-breaking-space and indentation text. abw writes a person's type, role and names in one div,
 * then passes each TeleCom child to ys. abx writes a bold address label followed by street, postal
 * code with city, county and country divs. aby passes each TeleAddress child to yt, and abz labels
 * one tele address by its prefix or by its preceding siblings. Each lookup calls Create again, so
 * it is a fresh scan from the first child, and the order of the scans decides the order of the
 * output.
 */
#pragma warning disable 1591

namespace VALMEBEX.Stylesheets {
    
    
    public static partial class m82htmlv25 {
        
        /// <summary>
        /// Writes one div whose text follows a fixed order: professional type, role, given name,
        /// middle name, family name, each followed by a non-breaking space and indentation. TeleCom
        /// children are handled after the div is closed, so their output lands beside the div, not
        /// inside it. A missing element just leaves its part out: with only GivenName X and
        /// FamilyName Y the div holds X, the separator, Y, the separator.
        /// </summary>
        private static void abw(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator children = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
            System.Xml.XPath.XPathNavigator attribute = null;
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("div");

            // This first scan only tests for presence and stops at the first match, so the scans
            // below run only when at least one TypeHealthcareProfessional exists.
            bool hasProfessional = false;
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "TypeHealthcareProfessional")) {
                    hasProfessional = true;
                    break;
                }
            }
            if (hasProfessional) {
                string professionalType = null;
                // Takes the attribute value from the first TypeHealthcareProfessional that carries
                // it; elements without the attribute are skipped rather than read as empty.
                children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.LocalName, "TypeHealthcareProfessional")) {
                        attribute = SyncToNavigator(attribute, children.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            professionalType = attribute.Value;
                            break;
                        }
                    }
                }
                if (professionalType != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(professionalType);
                }
                else {
                    // Fallback when no matching element has the attribute: every
                    // TypeHealthcareProfessional child, not just the first, is passed to yw in
                    // document order.
                    children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (children.MoveNext()) {
                        if (string.Equals(children.Current.LocalName, "TypeHealthcareProfessional")) {
                            yw(m, children.Current);
                        }
                    }
                }
                output.WriteString("\u00A0\n      ");
            }

            bool hasRole = false;
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "RoleToPatient")) {
                    hasRole = true;
                    break;
                }
            }
            // The joining text is written only when both a type and a role are present, so a lone
            // type or a lone role never has it beside them.
            if (hasProfessional && hasRole) {
                output.WriteString("\n        og\u00A0\n      ");
            }
            // Uses the same first-attribute-wins lookup and fallback as the professional type,
            // with each RoleToPatient passed to yv when none carries the attribute.
            if (hasRole) {
                string role = null;
                children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.LocalName, "RoleToPatient")) {
                        attribute = SyncToNavigator(attribute, children.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            role = attribute.Value;
                            break;
                        }
                    }
                }
                if (role != null) {
                    output.WriteString(role);
                }
                else {
                    children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (children.MoveNext()) {
                        if (string.Equals(children.Current.LocalName, "RoleToPatient")) {
                            yv(m, children.Current);
                        }
                    }
                }
                output.WriteString("\u00A0\n      ");
            }

            // Name parts use the element's text value, not an attribute, and only the first
            // GivenName counts; an empty element still writes its separator, because only null
            // skips the output.
            string givenName = null;
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "GivenName")) {
                    givenName = children.Current.Value;
                    break;
                }
            }
            if (givenName != null) {
                output.WriteString(givenName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }

            // MiddleName follows the same first-match rule, so when it is absent nothing is
            // written, not even the separator.
            string middleName = null;
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "MiddleName")) {
                    middleName = children.Current.Value;
                    break;
                }
            }
            if (middleName != null) {
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }

            string familyName = null;
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "FamilyName")) {
                    familyName = children.Current.Value;
                    break;
                }
            }
            if (familyName != null) {
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }

            // Closing the div here places the TeleCom output after it, with each TeleCom child
            // passed to ys in document order.
            output.WriteEndElement();
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "TeleCom")) {
                    ys(m, children.Current);
                }
            }
        }
        
        /// <summary>
        /// Writes an address as a NoPrint div holding a bold label, then separate divs for street,
        /// postal code with city, county and country. A comma separator goes in its own NoPrint
        /// div, written only before a part that follows another part.
        /// </summary>
        private static void abx(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator children = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
            System.Xml.XPath.XPathNavigator attribute = null;
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\n      \u00A0\n      ");
            output.WriteStartElementLocalName("b");

            // With no Type child the label is the fixed text Adresse: plus a non-breaking space.
            // Otherwise it comes from the first Type carrying the attribute, or from yu for every
            // Type, and is followed by a colon.
            bool hasType = false;
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                if (string.Equals(children.Current.LocalName, "Type")) {
                    hasType = true;
                    break;
                }
            }
            if (!hasType) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Adresse:\u00A0");
            }
            else {
                string addressType = null;
                children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.LocalName, "Type")) {
                        attribute = SyncToNavigator(attribute, children.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            addressType = attribute.Value;
                            break;
                        }
                    }
                }
                if (addressType != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(addressType);
                }
                else {
                    children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (children.MoveNext()) {
                        if (string.Equals(children.Current.LocalName, "Type")) {
                            yu(m, children.Current);
                        }
                    }
                }
                output.WriteString(":\u00A0\n          ");
            }
            // The first WriteEndElement closes the b element and the second closes the NoPrint
            // div, so the address parts below sit outside the label div.
            output.WriteEndElement();
            output.WriteEndElement();

            string street = null;
            string postalCode = null;
            string city = null;
            bool hasCounty = false;
            bool hasCountry = false;
            // One pass collects the text of the first StreetAdr, PostalCode and City. The null
            // checks send later duplicates on to the County and Country tests, which they do not
            // match, so duplicates are ignored. County and Country only set flags here, because
            // their shown value comes from an attribute read later.
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (children.MoveNext()) {
                string name = children.Current.LocalName;
                if (street == null && string.Equals(name, "StreetAdr")) {
                    street = children.Current.Value;
                }
                else if (postalCode == null && string.Equals(name, "PostalCode")) {
                    postalCode = children.Current.Value;
                }
                else if (city == null && string.Equals(name, "City")) {
                    city = children.Current.Value;
                }
                else if (string.Equals(name, "County")) {
                    hasCounty = true;
                }
                else if (string.Equals(name, "Country")) {
                    hasCountry = true;
                }
            }

            if (street != null) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(street);
                output.WriteEndElement();
            }

            // Postal code and city share one div, and a missing one is written as an empty string,
            // so with only City C the div still holds the space and indentation before C.
            if (postalCode != null || city != null) {
                // The comma separator appears only when a street div came before it.
                if (street != null) {
                    output.WriteStartElementLocalName("div");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("NoPrint");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(",\u00A0");
                    output.WriteEndElement();
                }
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(postalCode ?? "");
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteStringUnchecked(city ?? "");
                // A trailing non-breaking space is written only when this div is the last address
                // part. Example: PostalCode 1234, City C and a Country with no County give 1234,
                // space, C with no trailing space, then the comma div and the country div.
                if (!hasCounty && !hasCountry) {
                    output.WriteStringUnchecked("\u00A0");
                }
                output.WriteEndElement();
            }

            // County's value is the attribute of the first County child that has it, or empty when
            // none does, so a County without the attribute still gives the separator and an empty
            // div.
            if (hasCounty) {
                output.WriteStartElementLocalName("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(",\u00A0");
                output.WriteEndElement();
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string county = "";
                children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.LocalName, "County")) {
                        attribute = SyncToNavigator(attribute, children.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            county = attribute.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(county);
                // Same last-part rule: the trailing space is written only when no Country div
                // follows.
                if (!hasCountry) {
                    output.WriteStringUnchecked("\u00A0");
                }
                output.WriteEndElement();
            }

            // Country is always the last part this method writes, so its div ends with the space
            // and indentation unconditionally.
            if (hasCountry) {
                output.WriteStartElementLocalName("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(",\u00A0");
                output.WriteEndElement();
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string country = "";
                children.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.LocalName, "Country")) {
                        attribute = SyncToNavigator(attribute, children.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            country = attribute.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(country);
                output.WriteStringUnchecked("\u00A0\n      ");
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Passes each TeleAddress child element of n to yt in document order; other children are
        /// skipped, and nothing is written when there are none.
        /// </summary>
        private static void aby(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator children = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
            children.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (true) {
                if (!children.MoveNext()) {
                    break;
                }
                if (string.Equals(children.Current.LocalName, "TeleAddress")) {
                    yt(m, children.Current);
                }
            }
        }
        
        /// <summary>
        /// Writes one div for a tele address read from an attribute of n. The bold label is chosen
        /// from the address prefix, tested in the order tel: or callto:, fax:, mailto:, http:, and
        /// otherwise from the preceding siblings. The prefix tests are case-sensitive, and an
        /// address starting https: matches none of them, so it reaches the sibling-based branches.
        /// </summary>
        private static void abz(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            System.Xml.XPath.XPathNavigator attribute = null;
            attribute = SyncToNavigator(attribute, n);
            // A missing attribute gives the empty string, which matches no prefix and has no
            // colon. It therefore ends in the Kontakt: branch with an empty value, unless a
            // preceding sibling supplies a label.
            string address = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : "";
            if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "tel:") || System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "callto:")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Telefon:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                // SubstringAfter cuts at the first colon, so tel:+1 555 shows +1 555 and
                // callto:a:b shows a:b.
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "fax:")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fax:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "mailto:")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("e-post:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "http:")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Web:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0");
                // Unlike the other schemes, the whole address is shown here, http: included.
                output.WriteStringUnchecked(address);
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            else {
                // For an unrecognised prefix the label comes from the preceding sibling elements
                // of n. The iterator yields them in document order, so the earliest sibling
                // carrying the attribute wins, not the nearest one.
                System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator siblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
                System.Xml.XPath.XPathNavigator siblingAttribute = null;
                string siblingType = null;
                siblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                while (siblings.MoveNext()) {
                    siblingAttribute = SyncToNavigator(siblingAttribute, siblings.Current);
                    if (siblingAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        siblingType = siblingAttribute.Value;
                        break;
                    }
                }
                if (siblingType != null) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(siblingType);
                    output.WriteStringUnchecked(":\n          ");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    output.WriteStringUnchecked(address);
                    output.WriteEndElement();
                }
                else {
                    // Second choice: if any preceding sibling carries the same attribute that
                    // holds the address on n, the label is built by calling yx on every preceding
                    // sibling, each followed by a colon and indentation.
                    bool siblingHasAddress = false;
                    siblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                    while (siblings.MoveNext()) {
                        siblingAttribute = SyncToNavigator(siblingAttribute, siblings.Current);
                        if (siblingAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            siblingHasAddress = true;
                            break;
                        }
                    }
                    if (siblingHasAddress) {
                        output.WriteStartElementLocalName("div");
                        output.WriteStartElementLocalName("b");
                        siblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                        while (siblings.MoveNext()) {
                            yx(m, siblings.Current);
                            output.WriteString(":\n            ");
                        }
                        output.WriteEndElement();
                        output.WriteStringUnchecked("\u00A0\n          ");
                        output.WriteStringUnchecked(address);
                        output.WriteEndElement();
                    }
                    else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(address, ":")) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kontakt:");
                        output.WriteEndElementUnchecked("b");
                        output.WriteStringUnchecked("\u00A0");
                        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
                        output.WriteStringUnchecked("\u00A0\n        ");
                        output.WriteEndElement();
                    }
                    else {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kontakt:");
                        output.WriteEndElementUnchecked("b");
                        output.WriteStringUnchecked("\u00A0");
                        output.WriteStringUnchecked(address);
                        output.WriteStringUnchecked("\u00A0\n        ");
                        output.WriteEndElement();
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591

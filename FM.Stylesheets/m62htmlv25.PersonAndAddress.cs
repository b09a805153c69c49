/*
 * Renders person, healthcare-professional and address elements of an XML document as HTML
 * fragments through the XSLT query runtime. Each method takes the runtime m and a navigator n on
 * the element to render, and writes to m.Output. Most methods find child elements by local name,
 * using a fresh NodeKindContentIterator pass for each lookup: often one pass to test that a child
 * exists and a second to read the first match. st and sv build a name line inside one div and hand
 * the TeleCom children to qk after that div is closed. sw writes an address as a row of sibling
 * divs, su passes n to qg, and sx passes each TeleAddress child to ql. The methods share no state
 * beyond the output writer, whose elements must be opened and closed in strict nesting order.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;


public static partial class m62htmlv25 {
    private static void st(XmlQueryRuntime m, XPathNavigator n) {
        // Each iterator serves a single child scan. Names that are both tested and read get two
        // iterators, and each one starts its own walk over n's children when Create is called.
        NodeKindContentIterator givenNameTest = default(NodeKindContentIterator);
        NodeKindContentIterator givenNameValue = default(NodeKindContentIterator);
        NodeKindContentIterator middleNameTest = default(NodeKindContentIterator);
        NodeKindContentIterator middleNameValue = default(NodeKindContentIterator);
        NodeKindContentIterator familyNameTest = default(NodeKindContentIterator);
        NodeKindContentIterator familyNameValue = default(NodeKindContentIterator);
        NodeKindContentIterator idents = default(NodeKindContentIterator);
        NodeKindContentIterator typeIdTest = default(NodeKindContentIterator);
        XPathNavigator typeIdTestNav = default(XPathNavigator);
        NodeKindContentIterator typeIdValue = default(NodeKindContentIterator);
        XPathNavigator typeIdValueNav = default(XPathNavigator);
        NodeKindContentIterator idPrefixValue = default(NodeKindContentIterator);
        NodeKindContentIterator idSuffixValue = default(NodeKindContentIterator);
        ElementContentIterator namedChildren = default(ElementContentIterator);
        NodeKindContentIterator teleComs = default(NodeKindContentIterator);
        // All writes go through this one writer. The div opened next stays open through the names
        // and identifiers and is closed just before the child renderers run.
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");

        bool hasGivenName = false;
        // This first pass only records whether any child element is named GivenName, stopping at
        // the first one. The value is read in a separate second pass.
        givenNameTest.Create(n, XPathNodeType.Element);
        while (givenNameTest.MoveNext()) {
            if (string.Equals(givenNameTest.Current.LocalName, "GivenName")) {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName) {
            // The div's start tag is finished here so the given-name text becomes its content.
            // This call is made only when a GivenName child exists.
            output.StartElementContentUnchecked();
            string givenName = "";
            givenNameValue.Create(n, XPathNodeType.Element);
            while (givenNameValue.MoveNext()) {
                if (string.Equals(givenNameValue.Current.LocalName, "GivenName")) {
                    // Value is the element's string value, which joins all of its descendant text.
                    // The break means only the first GivenName is used and any later ones are
                    // ignored.
                    givenName = givenNameValue.Current.Value;
                    break;
                }
            }
            // If the element is present but empty, an empty string is written and the no-break
            // space separator still follows it.
            output.WriteStringUnchecked(givenName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasMiddleName = false;
        middleNameTest.Create(n, XPathNodeType.Element);
        while (middleNameTest.MoveNext()) {
            if (string.Equals(middleNameTest.Current.LocalName, "MiddleName")) {
                hasMiddleName = true;
                break;
            }
        }
        // Unlike the given-name branch, this one makes no StartElementContentUnchecked call and
        // writes the name with the checked WriteString. The writer is left to finish the div's
        // start tag when GivenName was absent.
        if (hasMiddleName) {
            string middleName = "";
            middleNameValue.Create(n, XPathNodeType.Element);
            while (middleNameValue.MoveNext()) {
                if (string.Equals(middleNameValue.Current.LocalName, "MiddleName")) {
                    middleName = middleNameValue.Current.Value;
                    break;
                }
            }
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasFamilyName = false;
        familyNameTest.Create(n, XPathNodeType.Element);
        while (familyNameTest.MoveNext()) {
            if (string.Equals(familyNameTest.Current.LocalName, "FamilyName")) {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName) {
            string familyName = "";
            familyNameValue.Create(n, XPathNodeType.Element);
            while (familyNameValue.MoveNext()) {
                if (string.Equals(familyNameValue.Current.LocalName, "FamilyName")) {
                    familyName = familyNameValue.Current.Value;
                    break;
                }
            }
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        // Every child element named Ident is visited in document order. Each one is either skipped
        // or yields a bold type label followed by its Id, written in two parts.
        idents.Create(n, XPathNodeType.Element);
        while (idents.MoveNext()) {
            if (!string.Equals(idents.Current.LocalName, "Ident")) {
                continue;
            }
            // Identifiers whose type is the placeholder "XXX" are not shown.
            bool isPlaceholder = false;
            // Scans all TypeId children of this Ident, not just the first. It stops at the first
            // TypeId whose attribute, named by atomized names 19 and 1, exists and equals "XXX". A
            // TypeId without that attribute does not mark the Ident.
            typeIdTest.Create(idents.Current, XPathNodeType.Element);
            while (typeIdTest.MoveNext()) {
                if (string.Equals(typeIdTest.Current.LocalName, "TypeId")) {
                    // The attribute lookup moves the navigator returned by SyncToNavigator, rather
                    // than the iterator's Current. That navigator is kept in typeIdTestNav and
                    // passed back in on each later match.
                    typeIdTestNav = SyncToNavigator(typeIdTestNav, typeIdTest.Current);
                    if (typeIdTestNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(typeIdTestNav.Value, "XXX")) {
                        isPlaceholder = true;
                        break;
                    }
                }
            }
            if (isPlaceholder) {
                continue;
            }
            // The bold label opens inside the still-open div, so it becomes a child of that div.
            output.WriteStartElementLocalName("b");
            output.StartElementContentUnchecked();
            string typeId = "";
            // The label text comes from the first TypeId that carries the attribute. If none does,
            // the label is empty, but the colon and no-break space are still written.
            typeIdValue.Create(idents.Current, XPathNodeType.Element);
            while (typeIdValue.MoveNext()) {
                if (string.Equals(typeIdValue.Current.LocalName, "TypeId")) {
                    typeIdValueNav = SyncToNavigator(typeIdValueNav, typeIdValue.Current);
                    if (typeIdValueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        typeId = typeIdValueNav.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(typeId);
            output.WriteStringUnchecked(":\u00A0\n          ");
            output.WriteEndElement();

            string idPrefix = "";
            // Id is read in two separate passes, one for each half. Both take the first Id child's
            // string value, or the empty string when there is no Id child.
            idPrefixValue.Create(idents.Current, XPathNodeType.Element);
            while (idPrefixValue.MoveNext()) {
                if (string.Equals(idPrefixValue.Current.LocalName, "Id")) {
                    idPrefix = idPrefixValue.Current.Value;
                    break;
                }
            }
            // XPath substring is 1-based, so this keeps characters 1 to 6. For example, an Id of
            // "ABCDEFGHIJ" writes "ABCDEF" here and "GHIJ" from the second call. An Id of six
            // characters or fewer is written whole here and leaves nothing for the second half.
            output.WriteStringUnchecked(XsltFunctions.Substring(idPrefix, 1.0, 6.0));
            output.WriteStringUnchecked("\u00A0\n          ");

            string idSuffix = "";
            idSuffixValue.Create(idents.Current, XPathNodeType.Element);
            while (idSuffixValue.MoveNext()) {
                if (string.Equals(idSuffixValue.Current.LocalName, "Id")) {
                    idSuffix = idSuffixValue.Current.Value;
                    break;
                }
            }
            // With only a start position, substring returns everything from the seventh character
            // on. The two halves together therefore cover the whole Id, with a no-break space and
            // indentation between them.
            output.WriteStringUnchecked(XsltFunctions.Substring(idSuffix, 7.0));
            output.WriteStringUnchecked("\u00A0\n        ");
        }
        // Closes the div opened at the top. Everything written after this point is a sibling of
        // the div, not part of it.
        output.WriteEndElement();

        // This iterator walks only the child elements whose local name and namespace match
        // atomized names 20 and 4. Each match is passed to wf in document order.
        namedChildren.Create(n, m.GetAtomizedName(20), m.GetAtomizedName(4));
        while (namedChildren.MoveNext()) {
            m62htmlv25.wf(m, namedChildren.Current);
        }
        // Every TeleCom child goes to qk, not just the first, and all of this comes after the wf
        // output.
        teleComs.Create(n, XPathNodeType.Element);
        while (teleComs.MoveNext()) {
            if (string.Equals(teleComs.Current.LocalName, "TeleCom")) {
                m62htmlv25.qk(m, teleComs.Current);
            }
        }
    }

    /// <summary>
    /// Passes n unchanged to qg and writes nothing of its own.
    /// </summary>
    private static void su(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        m62htmlv25.qg(m, n);
    }

    private static void sv(XmlQueryRuntime m, XPathNavigator n) {
        NodeKindContentIterator professionalTest = default(NodeKindContentIterator);
        NodeKindContentIterator professionalNameTest = default(NodeKindContentIterator);
        XPathNavigator professionalNameTestNav = default(XPathNavigator);
        NodeKindContentIterator professionals = default(NodeKindContentIterator);
        NodeKindContentIterator professionalNameValue = default(NodeKindContentIterator);
        XPathNavigator professionalNameValueNav = default(XPathNavigator);
        NodeKindContentIterator conjunctionProfessional = default(NodeKindContentIterator);
        NodeKindContentIterator conjunctionRole = default(NodeKindContentIterator);
        NodeKindContentIterator roleTest = default(NodeKindContentIterator);
        NodeKindContentIterator roleNameTest = default(NodeKindContentIterator);
        XPathNavigator roleNameTestNav = default(XPathNavigator);
        NodeKindContentIterator roles = default(NodeKindContentIterator);
        NodeKindContentIterator roleNameValue = default(NodeKindContentIterator);
        XPathNavigator roleNameValueNav = default(XPathNavigator);
        NodeKindContentIterator givenNameTest = default(NodeKindContentIterator);
        NodeKindContentIterator givenNameValue = default(NodeKindContentIterator);
        NodeKindContentIterator middleNameTest = default(NodeKindContentIterator);
        NodeKindContentIterator middleNameValue = default(NodeKindContentIterator);
        NodeKindContentIterator familyNameTest = default(NodeKindContentIterator);
        NodeKindContentIterator familyNameValue = default(NodeKindContentIterator);
        NodeKindContentIterator teleComs = default(NodeKindContentIterator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");

        bool hasProfessionalType = false;
        professionalTest.Create(n, XPathNodeType.Element);
        while (professionalTest.MoveNext()) {
            if (string.Equals(professionalTest.Current.LocalName, "TypeHealthcareProfessional")) {
                hasProfessionalType = true;
                break;
            }
        }
        if (hasProfessionalType) {
            bool hasProfessionalName = false;
            // Looks through all TypeHealthcareProfessional children for one that carries the
            // attribute. A child lacking the attribute does not end the search.
            professionalNameTest.Create(n, XPathNodeType.Element);
            while (professionalNameTest.MoveNext()) {
                if (string.Equals(professionalNameTest.Current.LocalName, "TypeHealthcareProfessional")) {
                    professionalNameTestNav = SyncToNavigator(professionalNameTestNav, professionalNameTest.Current);
                    if (professionalNameTestNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasProfessionalName = true;
                        break;
                    }
                }
            }
            // No child carries the attribute, so each TypeHealthcareProfessional child is passed
            // to qo in document order instead of writing attribute text.
            if (!hasProfessionalName) {
                professionals.Create(n, XPathNodeType.Element);
                while (professionals.MoveNext()) {
                    if (string.Equals(professionals.Current.LocalName, "TypeHealthcareProfessional")) {
                        m62htmlv25.qo(m, professionals.Current);
                    }
                }
            } else {
                // Only this branch calls StartElementContentUnchecked before writing the attribute
                // text.
                output.StartElementContentUnchecked();
                string professionalName = "";
                professionalNameValue.Create(n, XPathNodeType.Element);
                while (professionalNameValue.MoveNext()) {
                    if (string.Equals(professionalNameValue.Current.LocalName, "TypeHealthcareProfessional")) {
                        professionalNameValueNav = SyncToNavigator(professionalNameValueNav, professionalNameValue.Current);
                        if (professionalNameValueNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            professionalName = professionalNameValueNav.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(professionalName);
            }
            // The separator is written after either branch, so it appears once even when several
            // children went to qo.
            output.WriteString("\u00A0\n      ");
        }

        bool hasConjunctionProfessional = false;
        conjunctionProfessional.Create(n, XPathNodeType.Element);
        while (conjunctionProfessional.MoveNext()) {
            if (string.Equals(conjunctionProfessional.Current.LocalName, "TypeHealthcareProfessional")) {
                hasConjunctionProfessional = true;
                break;
            }
        }
        // The text "og" is written only when both a TypeHealthcareProfessional child and a
        // RoleToPatient child exist. It is written once, however many RoleToPatient children there
        // are.
        if (hasConjunctionProfessional) {
            conjunctionRole.Create(n, XPathNodeType.Element);
            while (conjunctionRole.MoveNext()) {
                if (string.Equals(conjunctionRole.Current.LocalName, "RoleToPatient")) {
                    output.WriteString("\n        og\u00A0\n      ");
                    break;
                }
            }
        }

        bool hasRole = false;
        roleTest.Create(n, XPathNodeType.Element);
        while (roleTest.MoveNext()) {
            if (string.Equals(roleTest.Current.LocalName, "RoleToPatient")) {
                hasRole = true;
                break;
            }
        }
        if (hasRole) {
            // This is the same two-way choice as for the professional type. The role text is
            // either the attribute value of the first RoleToPatient that has it, or, when none has
            // it, every RoleToPatient is passed to qn.
            bool hasRoleName = false;
            roleNameTest.Create(n, XPathNodeType.Element);
            while (roleNameTest.MoveNext()) {
                if (string.Equals(roleNameTest.Current.LocalName, "RoleToPatient")) {
                    roleNameTestNav = SyncToNavigator(roleNameTestNav, roleNameTest.Current);
                    if (roleNameTestNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasRoleName = true;
                        break;
                    }
                }
            }
            if (!hasRoleName) {
                roles.Create(n, XPathNodeType.Element);
                while (roles.MoveNext()) {
                    if (string.Equals(roles.Current.LocalName, "RoleToPatient")) {
                        m62htmlv25.qn(m, roles.Current);
                    }
                }
            } else {
                string roleName = "";
                // The scan passes over RoleToPatient children that lack the attribute and reads
                // the first one that has it. The test above guarantees at least one such child
                // exists here.
                roleNameValue.Create(n, XPathNodeType.Element);
                while (roleNameValue.MoveNext()) {
                    if (string.Equals(roleNameValue.Current.LocalName, "RoleToPatient")) {
                        roleNameValueNav = SyncToNavigator(roleNameValueNav, roleNameValue.Current);
                        if (roleNameValueNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            roleName = roleNameValueNav.Value;
                            break;
                        }
                    }
                }
                output.WriteString(roleName);
            }
            output.WriteString("\u00A0\n      ");
        }

        // The name parts follow the same first-match rule as in st. Here they come after the type
        // and role, and all three are written with the checked WriteString.
        bool hasGivenName = false;
        givenNameTest.Create(n, XPathNodeType.Element);
        while (givenNameTest.MoveNext()) {
            if (string.Equals(givenNameTest.Current.LocalName, "GivenName")) {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName) {
            string givenName = "";
            givenNameValue.Create(n, XPathNodeType.Element);
            while (givenNameValue.MoveNext()) {
                if (string.Equals(givenNameValue.Current.LocalName, "GivenName")) {
                    givenName = givenNameValue.Current.Value;
                    break;
                }
            }
            output.WriteString(givenName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasMiddleName = false;
        middleNameTest.Create(n, XPathNodeType.Element);
        while (middleNameTest.MoveNext()) {
            if (string.Equals(middleNameTest.Current.LocalName, "MiddleName")) {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName) {
            string middleName = "";
            middleNameValue.Create(n, XPathNodeType.Element);
            while (middleNameValue.MoveNext()) {
                if (string.Equals(middleNameValue.Current.LocalName, "MiddleName")) {
                    middleName = middleNameValue.Current.Value;
                    break;
                }
            }
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasFamilyName = false;
        familyNameTest.Create(n, XPathNodeType.Element);
        while (familyNameTest.MoveNext()) {
            if (string.Equals(familyNameTest.Current.LocalName, "FamilyName")) {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName) {
            string familyName = "";
            familyNameValue.Create(n, XPathNodeType.Element);
            while (familyNameValue.MoveNext()) {
                if (string.Equals(familyNameValue.Current.LocalName, "FamilyName")) {
                    familyName = familyNameValue.Current.Value;
                    break;
                }
            }
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        // Closes the div before the TeleCom output, so the contact details sit beside the div
        // rather than inside it.
        output.WriteEndElement();

        teleComs.Create(n, XPathNodeType.Element);
        while (teleComs.MoveNext()) {
            if (string.Equals(teleComs.Current.LocalName, "TeleCom")) {
                m62htmlv25.qk(m, teleComs.Current);
            }
        }
    }

    /// <summary>
    /// Writes an address as a run of sibling divs. A NoPrint div holds a bold label, followed by
    /// divs for the street, the postal code and city, the county and the country. Each part is
    /// written only when its child element exists. Street, postal code and city use element string
    /// values. County and country use the attribute named by atomized names 21 and 1. County and
    /// country are each preceded by a NoPrint div holding ", " and a no-break space, and the postal
    /// line is too when a StreetAdr exists.
    /// </summary>
    private static void sw(XmlQueryRuntime m, XPathNavigator n) {
        NodeKindContentIterator typeTest = default(NodeKindContentIterator);
        NodeKindContentIterator typeNameTest = default(NodeKindContentIterator);
        XPathNavigator typeNameTestNav = default(XPathNavigator);
        NodeKindContentIterator types = default(NodeKindContentIterator);
        NodeKindContentIterator typeNameValue = default(NodeKindContentIterator);
        XPathNavigator typeNameValueNav = default(XPathNavigator);
        NodeKindContentIterator streetTest = default(NodeKindContentIterator);
        NodeKindContentIterator streetValue = default(NodeKindContentIterator);
        NodeKindContentIterator postalCodeTest = default(NodeKindContentIterator);
        NodeKindContentIterator cityTest = default(NodeKindContentIterator);
        NodeKindContentIterator streetSeparatorTest = default(NodeKindContentIterator);
        NodeKindContentIterator postalCodeValue = default(NodeKindContentIterator);
        NodeKindContentIterator cityValue = default(NodeKindContentIterator);
        NodeKindContentIterator regionTest = default(NodeKindContentIterator);
        NodeKindContentIterator countyTest = default(NodeKindContentIterator);
        NodeKindContentIterator countyValue = default(NodeKindContentIterator);
        XPathNavigator countyValueNav = default(XPathNavigator);
        NodeKindContentIterator countryAfterCountyTest = default(NodeKindContentIterator);
        NodeKindContentIterator countryTest = default(NodeKindContentIterator);
        NodeKindContentIterator countryValue = default(NodeKindContentIterator);
        XPathNavigator countryValueNav = default(XPathNavigator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked(@"NoPrint");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The label div's content starts with indentation and a no-break space, before the bold
        // element opened next.
        output.WriteStringUnchecked("\n      \u00A0\n      ");
        output.WriteStartElementLocalName("b");

        bool hasType = false;
        typeTest.Create(n, XPathNodeType.Element);
        while (typeTest.MoveNext()) {
            if (string.Equals(typeTest.Current.LocalName, "Type")) {
                hasType = true;
                break;
            }
        }
        // Without a Type child, the fixed label "Adresse:" and a no-break space are written. With
        // a Type child, the label comes from Type and is followed by a colon written after either
        // branch.
        if (!hasType) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Adresse:\u00A0");
        } else {
            bool hasTypeName = false;
            typeNameTest.Create(n, XPathNodeType.Element);
            while (typeNameTest.MoveNext()) {
                if (string.Equals(typeNameTest.Current.LocalName, "Type")) {
                    typeNameTestNav = SyncToNavigator(typeNameTestNav, typeNameTest.Current);
                    if (typeNameTestNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasTypeName = true;
                        break;
                    }
                }
            }
            // No Type has the attribute, so every Type child goes to qm. Otherwise, the first
            // attribute value found is written as the label.
            if (!hasTypeName) {
                types.Create(n, XPathNodeType.Element);
                while (types.MoveNext()) {
                    if (string.Equals(types.Current.LocalName, "Type")) {
                        m62htmlv25.qm(m, types.Current);
                    }
                }
            } else {
                output.StartElementContentUnchecked();
                string typeName = "";
                typeNameValue.Create(n, XPathNodeType.Element);
                while (typeNameValue.MoveNext()) {
                    if (string.Equals(typeNameValue.Current.LocalName, "Type")) {
                        typeNameValueNav = SyncToNavigator(typeNameValueNav, typeNameValue.Current);
                        if (typeNameValueNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            typeName = typeNameValueNav.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(typeName);
            }
            output.WriteString(":\u00A0\n          ");
        }
        // The first close ends the bold element and the second ends the NoPrint div. The label div
        // therefore contains only the label, and every address part below is its sibling.
        output.WriteEndElement();
        output.WriteEndElement();

        bool hasStreet = false;
        streetTest.Create(n, XPathNodeType.Element);
        while (streetTest.MoveNext()) {
            if (string.Equals(streetTest.Current.LocalName, "StreetAdr")) {
                hasStreet = true;
                break;
            }
        }
        if (hasStreet) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            string street = "";
            streetValue.Create(n, XPathNodeType.Element);
            while (streetValue.MoveNext()) {
                if (string.Equals(streetValue.Current.LocalName, "StreetAdr")) {
                    street = streetValue.Current.Value;
                    break;
                }
            }
            // Writes the first StreetAdr's string value in a plain div, with no trailing
            // separator.
            output.WriteStringUnchecked(street);
            output.WriteEndElement();
        }

        // The postal line appears when either PostalCode or City exists. City is searched only if
        // PostalCode is missing, since one match is enough.
        bool hasPostalCodeOrCity = false;
        postalCodeTest.Create(n, XPathNodeType.Element);
        while (postalCodeTest.MoveNext()) {
            if (string.Equals(postalCodeTest.Current.LocalName, "PostalCode")) {
                hasPostalCodeOrCity = true;
                break;
            }
        }
        if (!hasPostalCodeOrCity) {
            cityTest.Create(n, XPathNodeType.Element);
            while (cityTest.MoveNext()) {
                if (string.Equals(cityTest.Current.LocalName, "City")) {
                    hasPostalCodeOrCity = true;
                    break;
                }
            }
        }
        if (hasPostalCodeOrCity) {
            // The ", " separator div before the postal line is written only when a StreetAdr child
            // exists. An address with no street starts directly with the postal code.
            bool needsSeparator = false;
            streetSeparatorTest.Create(n, XPathNodeType.Element);
            while (streetSeparatorTest.MoveNext()) {
                if (string.Equals(streetSeparatorTest.Current.LocalName, "StreetAdr")) {
                    needsSeparator = true;
                    break;
                }
            }
            if (needsSeparator) {
                output.WriteStartElementLocalName("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked(@"NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(",\u00A0");
                output.WriteEndElement();
            }
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            // A missing PostalCode gives the empty string. With only City "C", the div reads a
            // no-break space, indentation and then "C".
            string postalCode = "";
            postalCodeValue.Create(n, XPathNodeType.Element);
            while (postalCodeValue.MoveNext()) {
                if (string.Equals(postalCodeValue.Current.LocalName, "PostalCode")) {
                    postalCode = postalCodeValue.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(postalCode);
            output.WriteStringUnchecked("\u00A0\n        ");
            string city = "";
            cityValue.Create(n, XPathNodeType.Element);
            while (cityValue.MoveNext()) {
                if (string.Equals(cityValue.Current.LocalName, "City")) {
                    city = cityValue.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(city);
            bool hasRegion = false;
            regionTest.Create(n, XPathNodeType.Element);
            while (regionTest.MoveNext()) {
                if (string.Equals(regionTest.Current.LocalName, "County") || string.Equals(regionTest.Current.LocalName, "Country")) {
                    hasRegion = true;
                    break;
                }
            }
            if (!hasRegion) {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }

        bool hasCounty = false;
        countyTest.Create(n, XPathNodeType.Element);
        while (countyTest.MoveNext()) {
            if (string.Equals(countyTest.Current.LocalName, "County")) {
                hasCounty = true;
                break;
            }
        }
        // The county text is the attribute value, not the element's text. It is empty when no
        // County element carries the attribute.
        if (hasCounty) {
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked(@"NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(",\u00A0");
            output.WriteEndElement();
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            string county = "";
            countyValue.Create(n, XPathNodeType.Element);
            while (countyValue.MoveNext()) {
                if (string.Equals(countyValue.Current.LocalName, "County")) {
                    countyValueNav = SyncToNavigator(countyValueNav, countyValue.Current);
                    if (countyValueNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        county = countyValueNav.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(county);
            // As on the postal line, the trailing no-break space is written only when no Country
            // element follows.
            bool hasCountryAfterCounty = false;
            countryAfterCountyTest.Create(n, XPathNodeType.Element);
            while (countryAfterCountyTest.MoveNext()) {
                if (string.Equals(countryAfterCountyTest.Current.LocalName, "Country")) {
                    hasCountryAfterCounty = true;
                    break;
                }
            }
            if (!hasCountryAfterCounty) {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }

        bool hasCountry = false;
        countryTest.Create(n, XPathNodeType.Element);
        while (countryTest.MoveNext()) {
            if (string.Equals(countryTest.Current.LocalName, "Country")) {
                hasCountry = true;
                break;
            }
        }
        // The country div always ends with a no-break space and indentation, since this method
        // writes nothing after it.
        if (hasCountry) {
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked(@"NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(",\u00A0");
            output.WriteEndElement();
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            string country = "";
            countryValue.Create(n, XPathNodeType.Element);
            while (countryValue.MoveNext()) {
                if (string.Equals(countryValue.Current.LocalName, "Country")) {
                    countryValueNav = SyncToNavigator(countryValueNav, countryValue.Current);
                    if (countryValueNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        country = countryValueNav.Value;
                        break;
                    }
                }
            }
            // If no Country element carries the attribute, an empty string is written and the
            // separator div before it still appears.
            output.WriteStringUnchecked(country);
            output.WriteStringUnchecked("\u00A0\n      ");
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Passes every child element of n named TeleAddress to ql, in document order. Nothing is
    /// written when there is no TeleAddress child.
    /// </summary>
    private static void sx(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        NodeKindContentIterator iter1 = default(NodeKindContentIterator);
        iter1.Create(n, XPathNodeType.Element);
        while (true) {
            if (!(iter1.MoveNext())) {
                break;
            }
            if (string.Equals(iter1.Current.LocalName, "TeleAddress")) {
                m62htmlv25.ql(m, iter1.Current);
            }
        }
    }
}

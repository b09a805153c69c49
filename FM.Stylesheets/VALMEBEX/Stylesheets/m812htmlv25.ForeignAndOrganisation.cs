/*
 * Writes HTML straight into the output of the XSLT query runtime m, reading the context navigator
 * n. awv builds a captioned table whose header and value rows appear only when certain children or
 * attributes exist. awz and axa render an organisation block and a person block: they find
 * children by local name and hand addresses, tele data and nested items to other helpers. aww,
 * awx, awy and axb only pass selected children, or the context node, on to bdl or atb. The methods
 * share no state except m.Output, and each one closes every element it opens before returning.
 */
namespace VALMEBEX.Stylesheets
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class m812htmlv25
    {
        
        /// <summary>
        /// Writes the "Utlending" caption and a table. A header row and a value row are added only
        /// if hasRows is set: either a child with atomized name 70 exists, or a name-71 child or a
        /// name-73 grandchild under a name-72 child carries attribute name 36. axn is then called
        /// inside the same tbody.
        /// </summary>
        private static void awv(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utlending");
            output.WriteEndElement();
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            // All name pairs here pass namespace entry 14. Every search loop tests hasRows first,
            // so scanning stops at the first hit.
            bool hasRows = false;
            ElementContentIterator employeeIt = default(ElementContentIterator);
            employeeIt.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
            // One name-70 child settles hasRows on its own, so both attribute scans in the else
            // branch are skipped.
            if (employeeIt.MoveNext()) {
                hasRows = true;
            }
            else {
                XPathNavigator countryNav = null;
                ElementContentIterator countryIt = default(ElementContentIterator);
                countryIt.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                while (!hasRows && countryIt.MoveNext()) {
                    // On success MoveToAttribute moves countryNav itself onto the attribute, so
                    // the navigator is synced again from the iterator's current node on each pass.
                    countryNav = SyncToNavigator(countryNav, countryIt.Current);
                    hasRows = countryNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                }
                XPathNavigator codedNav = null;
                ElementContentIterator documentIt = default(ElementContentIterator);
                documentIt.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                // Runs only when no name-71 child had attribute 36. It searches the name-73
                // children of each name-72 child in turn.
                while (!hasRows && documentIt.MoveNext()) {
                    ElementContentIterator codedIt = default(ElementContentIterator);
                    codedIt.Create(documentIt.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                    while (!hasRows && codedIt.MoveNext()) {
                        codedNav = SyncToNavigator(codedNav, codedIt.Current);
                        hasRows = codedNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                    }
                }
            }
            // Example: there is no name-70 child, a name-71 child lacks attribute 36, and a
            // name-72 child holds a name-73 child that has it. hasRows becomes true in the last
            // loop, and the rows are written.
            if (hasRows) {
                output.WriteStartElementLocalName("tr");
                ElementContentIterator headIt = default(ElementContentIterator);
                headIt.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
                // This first cell is written right after the tr start tag, so it uses the
                // unchecked content and element calls. The later cells use the checked
                // WriteStartElementLocalName, because whether an earlier cell exists varies.
                if (headIt.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("ArbeidstakerNorge");
                    output.WriteEndElementUnchecked("th");
                }
                // Create resets headIt to a new name. Each header cell depends only on its own
                // test, so a row can hold one, two or three columns.
                headIt.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                if (headIt.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Konvensjonsland");
                    output.WriteEndElement();
                }
                // This test is looser than the hasRows scan. It asks only whether some name-72
                // child has a name-73 child, with or without attribute 36. So the EEADok column
                // can appear while its cell text comes out empty.
                bool hasCoded = false;
                ElementContentIterator eeaIt = default(ElementContentIterator);
                eeaIt.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                while (!hasCoded && eeaIt.MoveNext()) {
                    ElementContentIterator eeaCodedIt = default(ElementContentIterator);
                    eeaCodedIt.Create(eeaIt.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                    hasCoded = eeaCodedIt.MoveNext();
                }
                if (hasCoded) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("EEADok");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                ElementContentIterator cellIt = default(ElementContentIterator);
                cellIt.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
                if (cellIt.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Only the string value of the first name-70 child is shown; its later
                    // siblings are ignored.
                    output.WriteStringUnchecked(cellIt.Current.Value);
                    output.WriteEndElementUnchecked("td");
                }
                cellIt.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                if (cellIt.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Attribute 36 is tried across all name-71 children first, then attribute 34;
                    // if neither is found the cell is empty. Example: the first child has only
                    // attribute 34 and the second has attribute 36, so the second child's value
                    // wins.
                    string countryText = null;
                    XPathNavigator attributeNav = null;
                    ElementContentIterator attributeIt = default(ElementContentIterator);
                    attributeIt.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                    while (countryText == null && attributeIt.MoveNext()) {
                        attributeNav = SyncToNavigator(attributeNav, attributeIt.Current);
                        if (attributeNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            countryText = attributeNav.Value;
                        }
                    }
                    if (countryText == null) {
                        attributeIt.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                        while (countryText == null && attributeIt.MoveNext()) {
                            attributeNav = SyncToNavigator(attributeNav, attributeIt.Current);
                            if (attributeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                countryText = attributeNav.Value;
                            }
                        }
                    }
                    output.WriteStringUnchecked(countryText ?? "");
                    output.WriteEndElement();
                }
                if (hasCoded) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // Uses the same two-pass lookup as the country cell: attribute 36 on any
                    // name-73 grandchild first, then attribute 34.
                    string codeText = null;
                    XPathNavigator codeNav = null;
                    ElementContentIterator codeDocumentIt = default(ElementContentIterator);
                    codeDocumentIt.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                    while (codeText == null && codeDocumentIt.MoveNext()) {
                        ElementContentIterator codeIt = default(ElementContentIterator);
                        codeIt.Create(codeDocumentIt.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                        while (codeText == null && codeIt.MoveNext()) {
                            codeNav = SyncToNavigator(codeNav, codeIt.Current);
                            if (codeNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                codeText = codeNav.Value;
                            }
                        }
                    }
                    // Content starts after the width attribute, since the optional bold label and
                    // the text below are content of the td.
                    output.StartElementContentUnchecked();
                    // The bold "Kodet: " label is written only in the fallback. It comes out even
                    // when no attribute 34 is found either, followed by an empty string.
                    if (codeText == null) {
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kodet: ");
                        output.WriteEndElementUnchecked("b");
                        // Create restarts codeDocumentIt at the first name-72 child, because the
                        // first pass left it exhausted or part-way through.
                        codeDocumentIt.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                        while (codeText == null && codeDocumentIt.MoveNext()) {
                            ElementContentIterator codedValueIt = default(ElementContentIterator);
                            codedValueIt.Create(codeDocumentIt.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                            while (codeText == null && codedValueIt.MoveNext()) {
                                codeNav = SyncToNavigator(codeNav, codedValueIt.Current);
                                if (codeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    codeText = codeNav.Value;
                                }
                            }
                        }
                    }
                    output.WriteStringUnchecked(codeText ?? "");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            // axn is called whether or not hasRows was true, so the table and tbody are always
            // written, even if the two generated rows are absent.
            axn(m, n);
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Sends each child matching name 31 in namespace entry 4 to bdl, in document order.
        /// </summary>
        private static void aww(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            ElementContentIterator A_1 = default(ElementContentIterator);
            A_1.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (A_1.MoveNext()) {
                bdl(m, A_1.Current);
            }
        }
        
        /// <summary>
        /// Same body as aww: each name-31 child goes to bdl in document order.
        /// </summary>
        private static void awx(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            ElementContentIterator A_1 = default(ElementContentIterator);
            A_1.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (A_1.MoveNext()) {
                bdl(m, A_1.Current);
            }
        }
        
        /// <summary>
        /// Makes four passes over the children, for names 31, 25, 32 and 33, so output is grouped
        /// by name rather than by document order. Example: children 25, 31, 25 are sent as the 31
        /// child first, then both 25 children.
        /// </summary>
        private static void awy(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            ElementContentIterator A_1 = default(ElementContentIterator);
            A_1.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (A_1.MoveNext()) {
                bdl(m, A_1.Current);
            }
            ElementContentIterator A_2 = default(ElementContentIterator);
            A_2.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
            while (A_2.MoveNext()) {
                bdl(m, A_2.Current);
            }
            ElementContentIterator A_3 = default(ElementContentIterator);
            A_3.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
            while (A_3.MoveNext()) {
                bdl(m, A_3.Current);
            }
            ElementContentIterator A_4 = default(ElementContentIterator);
            A_4.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
            while (A_4.MoveNext()) {
                bdl(m, A_4.Current);
            }
        }
        
        /// <summary>
        /// Renders an organisation name as a div, then its addresses, tele data and nested
        /// Organisation children in that order. The div's form depends on whether n's parent is
        /// named Organisation.
        /// </summary>
        private static void awz(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            // This becomes true when any name-31 child has a descendant passing name filter 12.
            // The false argument excludes that child itself from the descendant search.
            bool hasNamedDescendant = false;
            ElementContentIterator childIt = default(ElementContentIterator);
            childIt.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (!hasNamedDescendant && childIt.MoveNext()) {
                DescendantIterator namedIt = default(DescendantIterator);
                namedIt.Create(childIt.Current, m.GetNameFilter(12), false);
                hasNamedDescendant = namedIt.MoveNext();
            }
            // Name-33 children are sent to bdl only when no such descendant was found.
            if (!hasNamedDescendant) {
                ElementContentIterator applyIt = default(ElementContentIterator);
                applyIt.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
                while (applyIt.MoveNext()) {
                    bdl(m, applyIt.Current);
                }
            }
            // parentName stays empty when n has no parent, which leads to the plain div branch
            // below.
            string parentName = "";
            XPathNavigator parentNav = n.Clone();
            if (parentNav.MoveToParent()) {
                parentName = parentNav.LocalName;
            }
            string organisationName = "";
            // The match is on local name only, in any namespace; the first OrganisationName child
            // wins, and the name is empty if there is none.
            NodeKindContentIterator nameIt = default(NodeKindContentIterator);
            nameIt.Create(n, XPathNodeType.Element);
            while (nameIt.MoveNext()) {
                if (string.Equals(nameIt.Current.LocalName, "OrganisationName")) {
                    organisationName = nameIt.Current.Value;
                    break;
                }
            }
            // Example: if the parent is Organisation, the div holds a NoPrint div with a dash
            // between non-breaking spaces, then the name, then a non-breaking space, newline and
            // indent. Otherwise the div holds the name alone.
            if (!string.Equals(parentName, "Organisation")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(organisationName);
                output.WriteEndElement();
            }
            else {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("\u00A0-\u00A0");
                output.WriteEndElementUnchecked("div");
                output.WriteStringUnchecked(organisationName);
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            // This is set when an Address element sits at any depth under some Organisation child.
            // n's own Address children go to ate only when none does.
            bool hasOrganisationAddress = false;
            NodeKindContentIterator organisationIt = default(NodeKindContentIterator);
            organisationIt.Create(n, XPathNodeType.Element);
            while (!hasOrganisationAddress && organisationIt.MoveNext()) {
                if (!string.Equals(organisationIt.Current.LocalName, "Organisation")) {
                    continue;
                }
                DescendantIterator descendantIt = default(DescendantIterator);
                descendantIt.Create(organisationIt.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                while (descendantIt.MoveNext()) {
                    if (string.Equals(descendantIt.Current.LocalName, "Address")) {
                        hasOrganisationAddress = true;
                        break;
                    }
                }
            }
            if (!hasOrganisationAddress) {
                NodeKindContentIterator addressIt = default(NodeKindContentIterator);
                addressIt.Create(n, XPathNodeType.Element);
                while (addressIt.MoveNext()) {
                    if (string.Equals(addressIt.Current.LocalName, "Address")) {
                        ate(m, addressIt.Current);
                    }
                }
            }
            // Same test for TeleAddress. The fallback, though, reaches TeleAddress elements only
            // as grandchildren through TeleCom children.
            bool hasOrganisationTeleAddress = false;
            // Create restarts organisationIt, which the address check above may have stopped
            // part-way.
            organisationIt.Create(n, XPathNodeType.Element);
            while (!hasOrganisationTeleAddress && organisationIt.MoveNext()) {
                if (!string.Equals(organisationIt.Current.LocalName, "Organisation")) {
                    continue;
                }
                DescendantIterator teleDescendantIt = default(DescendantIterator);
                teleDescendantIt.Create(organisationIt.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                while (teleDescendantIt.MoveNext()) {
                    if (string.Equals(teleDescendantIt.Current.LocalName, "TeleAddress")) {
                        hasOrganisationTeleAddress = true;
                        break;
                    }
                }
            }
            if (!hasOrganisationTeleAddress) {
                NodeKindContentIterator teleComIt = default(NodeKindContentIterator);
                teleComIt.Create(n, XPathNodeType.Element);
                while (teleComIt.MoveNext()) {
                    if (!string.Equals(teleComIt.Current.LocalName, "TeleCom")) {
                        continue;
                    }
                    NodeKindContentIterator teleAddressIt = default(NodeKindContentIterator);
                    teleAddressIt.Create(teleComIt.Current, XPathNodeType.Element);
                    while (teleAddressIt.MoveNext()) {
                        if (string.Equals(teleAddressIt.Current.LocalName, "TeleAddress")) {
                            atg(m, teleAddressIt.Current);
                        }
                    }
                }
            }
            // Organisation children go to ata last, so anything they render follows this
            // organisation's own name, addresses and tele data.
            organisationIt.Create(n, XPathNodeType.Element);
            while (organisationIt.MoveNext()) {
                if (string.Equals(organisationIt.Current.LocalName, "Organisation")) {
                    ata(m, organisationIt.Current);
                }
            }
        }
        
        /// <summary>
        /// Writes a person's names and identifiers in one div. Name-35 children then go to bdl and
        /// TeleCom children to atf, both outside that div.
        /// </summary>
        private static void axa(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            // The div opens before the lookups. Its content is started explicitly only when
            // GivenName exists, and the middle and family names use the checked WriteString, which
            // can follow in either case.
            output.WriteStartElementLocalName("div");
            string givenName = null;
            NodeKindContentIterator givenIt = default(NodeKindContentIterator);
            givenIt.Create(n, XPathNodeType.Element);
            // Takes the first GivenName child. The middle and family names below follow the same
            // rule, and each value is followed by a non-breaking space, a newline and an indent.
            while (givenName == null && givenIt.MoveNext()) {
                if (string.Equals(givenIt.Current.LocalName, "GivenName")) {
                    givenName = givenIt.Current.Value;
                }
            }
            if (givenName != null) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(givenName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            string middleName = null;
            NodeKindContentIterator middleIt = default(NodeKindContentIterator);
            middleIt.Create(n, XPathNodeType.Element);
            while (middleName == null && middleIt.MoveNext()) {
                if (string.Equals(middleIt.Current.LocalName, "MiddleName")) {
                    middleName = middleIt.Current.Value;
                }
            }
            if (middleName != null) {
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            string familyName = null;
            NodeKindContentIterator familyIt = default(NodeKindContentIterator);
            familyIt.Create(n, XPathNodeType.Element);
            while (familyName == null && familyIt.MoveNext()) {
                if (string.Equals(familyIt.Current.LocalName, "FamilyName")) {
                    familyName = familyIt.Current.Value;
                }
            }
            if (familyName != null) {
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            NodeKindContentIterator identIt = default(NodeKindContentIterator);
            identIt.Create(n, XPathNodeType.Element);
            while (identIt.MoveNext()) {
                if (!string.Equals(identIt.Current.LocalName, "Ident")) {
                    continue;
                }
                // typeText keeps the first TypeId attribute-34 value found, and isHidden turns
                // true once any TypeId's attribute 34 equals "XXX". When it does, the whole Ident
                // is skipped.
                bool isHidden = false;
                string typeText = null;
                XPathNavigator typeNav = null;
                NodeKindContentIterator typeIt = default(NodeKindContentIterator);
                typeIt.Create(identIt.Current, XPathNodeType.Element);
                while (!isHidden && typeIt.MoveNext()) {
                    if (string.Equals(typeIt.Current.LocalName, "TypeId")) {
                        typeNav = SyncToNavigator(typeNav, typeIt.Current);
                        if (typeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            if (typeText == null) {
                                typeText = typeNav.Value;
                            }
                            isHidden = string.Equals(typeNav.Value, "XXX");
                        }
                    }
                }
                if (isHidden) {
                    continue;
                }
                // The bold label shows typeText, or nothing when no TypeId carried attribute 34.
                output.WriteStartElementLocalName("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(typeText ?? "");
                output.WriteStringUnchecked(":\u00A0\n          ");
                output.WriteEndElement();
                // The first Id child's value is used; id is empty when there is none, and both
                // parts below then come out empty.
                string id = "";
                NodeKindContentIterator idIt = default(NodeKindContentIterator);
                idIt.Create(identIt.Current, XPathNodeType.Element);
                while (idIt.MoveNext()) {
                    if (string.Equals(idIt.Current.LocalName, "Id")) {
                        id = idIt.Current.Value;
                        break;
                    }
                }
                // XPath substring counts from 1. Example: "12345678901" is written as "123456" and
                // then "78901". An id of six characters or fewer leaves the second part empty.
                output.WriteStringUnchecked(XsltFunctions.Substring(id, 1d, 6d));
                output.WriteStringUnchecked("\u00A0\n          ");
                output.WriteStringUnchecked(XsltFunctions.Substring(id, 7d));
                output.WriteStringUnchecked("\u00A0\n        ");
            }
            // The div closes here, so what bdl and atf write comes after it, not inside.
            output.WriteEndElement();
            ElementContentIterator A_7 = default(ElementContentIterator);
            A_7.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(4));
            while (A_7.MoveNext()) {
                bdl(m, A_7.Current);
            }
            NodeKindContentIterator teleComIt = default(NodeKindContentIterator);
            teleComIt.Create(n, XPathNodeType.Element);
            while (teleComIt.MoveNext()) {
                if (string.Equals(teleComIt.Current.LocalName, "TeleCom")) {
                    atf(m, teleComIt.Current);
                }
            }
        }
        
        /// <summary>
        /// Passes the context node unchanged to atb.
        /// </summary>
        private static void axb(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            atb(m, n);
        }
    }
}

/*
 * Renders parts of a message as HTML through an XmlQueryOutput: a document-information block,
 * organisation blocks, person blocks and health-professional blocks, plus helpers that pass
 * selected child elements on to aqo. Every method takes the shared XmlQueryRuntime and writes to
 * its one Output stream in call order, so start and end calls must stay balanced across the
 * helpers they call (akp, aqo, amm, amo, amn, aki, akh). Most lookups scan direct child elements
 * and compare LocalName, so namespaces are ignored there; the rest use the runtime's numbered name
 * filters and atomized names. WriteOrganisation recurses into nested Organisation elements, and
 * WriteTimeZone recurses into the text after a T.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;

public static partial class utlevering_body_wrapper {
    /// <summary>
    /// Writes the time-zone suffix of a date or date-time string. A Z anywhere wins. With a T, the
    /// text after the first T is handled by a recursive call. Otherwise character 3 (XPath counts
    /// from 1) decides. A colon means a time such as "10:00:00+01:00", so the sign and the text
    /// after it give "+01:00", and with neither sign nothing is written. Any other text is treated
    /// as a date: for "2020-01-01+01:00" the text after the first hyphen is "01-01+01:00", and from
    /// its sixth character on it is "+01:00".
    /// </summary>
    private static void WriteTimeZone(XmlQueryRuntime runtime, String current) {
        XmlQueryOutput output = runtime.Output;
        if (XsltFunctions.Contains(current, "Z")) {
            output.WriteString("Z");
        }
        else {
            if (XsltFunctions.Contains(current, "T")) {
                // The return keeps the date checks below from running on the whole string. The
                // recursive call sees only the time, e.g. "10:00:00-05:00" from
                // "2020-01-01T10:00:00-05:00", which yields "-05:00".
                WriteTimeZone(runtime, XsltFunctions.SubstringAfter(current, "T"));
                return;
            }
            if (string.Equals(XsltFunctions.Substring(current, 3.0, 1.0), ":")) {
                // "+" is tested before "-", so a time that holds both signs is written with "+"
                // and the text after it.
                if (XsltFunctions.Contains(current, "+")) {
                    output.WriteString("+");
                    output.WriteString(XsltFunctions.SubstringAfter(current, "+"));
                }
                else {
                    if (XsltFunctions.Contains(current, "-")) {
                        output.WriteString("-");
                        output.WriteString(XsltFunctions.SubstringAfter(current, "-"));
                    }
                }
            }
            else {
                output.WriteString(XsltFunctions.Substring(XsltFunctions.SubstringAfter(current, "-"), 6.0));
            }
        }
    }
    
    /// <summary>
    /// Writes a div whose CSS class comes from stil, a fixed heading and a one-row table of two
    /// header/value pairs. Both values are searched from the document root, so the result depends
    /// only on which document current belongs to, not on its position in it.
    /// </summary>
    private static void WriteDocumentInformation(XmlQueryRuntime runtime, XPathNavigator current, string stil) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked(stil);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Dokumentinformasjon");
        output.WriteEndElementUnchecked("h2");
        output.WriteStartElementUnchecked("table");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("tbody");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Melding\u00A0opprettet");
        output.WriteEndElementUnchecked("th");
        // This td is opened with the checked call and closed with WriteEndElement, because akp
        // writes its content without that content having been started here.
        output.WriteStartElementLocalName("td");
        XmlQueryNodeSequence createdNodes = default(XmlQueryNodeSequence);
        // Every descendant matching name filter 26 is collected in document order and the whole
        // sequence goes to akp. Several matches are therefore passed together rather than only the
        // first.
        createdNodes = XmlQueryNodeSequence.CreateOrReuse(createdNodes);
        DescendantIterator createdIterator = default(DescendantIterator);
        XPathNavigator createdRoot = default(XPathNavigator);
        createdRoot = SyncToNavigator(createdRoot, current);
        createdRoot.MoveToRoot();
        createdIterator.Create(createdRoot, runtime.GetNameFilter(26), false);
        while (createdIterator.MoveNext()) {
            createdNodes.AddClone(createdIterator.Current);
        }
        akp(runtime, createdNodes);
        output.WriteEndElement();
        output.WriteStartElementUnchecked("th");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Meldingsid");
        output.WriteEndElementUnchecked("th");
        output.WriteStartElementUnchecked("td");
        output.StartElementContentUnchecked();
        DescendantIterator idIterator = default(DescendantIterator);
        XPathNavigator idRoot = default(XPathNavigator);
        idRoot = SyncToNavigator(idRoot, current);
        idRoot.MoveToRoot();
        idIterator.Create(idRoot, runtime.GetNameFilter(13), false);
        // Only the first descendant matching name filter 13 is used; with none, the cell is
        // written empty.
        output.WriteStringUnchecked((!idIterator.MoveNext()) ? "" : idIterator.Current.Value);
        output.WriteEndElementUnchecked("td");
        output.WriteEndElementUnchecked("tr");
        output.WriteEndElementUnchecked("tbody");
        output.WriteEndElementUnchecked("table");
        // Closes the outer div that was opened with the checked call at the top.
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Passes each child element with atomized name 74 in namespace 21 to aqo, in document order.
    /// ApplyTemplatesToContent has the same body.
    /// </summary>
    private static void ApplyTemplatesToMainContent(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(21));
        while (children.MoveNext()) {
            aqo(runtime, children.Current);
        }
    }
    
    private static void ApplyTemplatesToContent(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(21));
        while (children.MoveNext()) {
            aqo(runtime, children.Current);
        }
    }
    
    /// <summary>
    /// Makes four passes over the children, by atomized names 74, 69, 75 and 76 in namespace 21.
    /// Output is therefore grouped by name in that order rather than following document order,
    /// though document order holds within each group.
    /// </summary>
    private static void ApplyTemplatesToSections(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator first = default(ElementContentIterator);
        first.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(21));
        while (first.MoveNext()) {
            aqo(runtime, first.Current);
        }
        ElementContentIterator second = default(ElementContentIterator);
        second.Create(current, runtime.GetAtomizedName(69), runtime.GetAtomizedName(21));
        while (second.MoveNext()) {
            aqo(runtime, second.Current);
        }
        ElementContentIterator third = default(ElementContentIterator);
        third.Create(current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(21));
        while (third.MoveNext()) {
            aqo(runtime, third.Current);
        }
        ElementContentIterator fourth = default(ElementContentIterator);
        fourth.Create(current, runtime.GetAtomizedName(76), runtime.GetAtomizedName(21));
        while (fourth.MoveNext()) {
            aqo(runtime, fourth.Current);
        }
    }
    
    /// <summary>
    /// Writes one organisation and then, recursively, each child Organisation element after it. The
    /// LocalName lookups below see direct children only.
    /// </summary>
    private static void WriteOrganisation(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        // When no child with atomized name 74 has a descendant matching name filter 27, the
        // children with atomized name 76 go to aqo instead. The search stops at the first match
        // found.
        ElementContentIterator contentChildren = default(ElementContentIterator);
        contentChildren.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(21));
        DescendantIterator contentDescendants = default(DescendantIterator);
        bool contentFound = false;
        while (contentChildren.MoveNext()) {
            contentDescendants.Create(contentChildren.Current, runtime.GetNameFilter(27), false);
            if (contentDescendants.MoveNext()) {
                contentFound = true;
                break;
            }
        }
        if (!contentFound) {
            ElementContentIterator otherChildren = default(ElementContentIterator);
            otherChildren.Create(current, runtime.GetAtomizedName(76), runtime.GetAtomizedName(21));
            while (otherChildren.MoveNext()) {
                aqo(runtime, otherChildren.Current);
            }
        }
        
        StringConcat parentName = default(StringConcat);
        parentName.Clear();
        XPathNavigator parent = default(XPathNavigator);
        parent = SyncToNavigator(parent, current);
        // At the root the parent name stays empty, so the node is written as a top-level
        // organisation.
        if (parent.MoveToParent()) {
            parentName.Concat(parent.LocalName);
        }
        
        // Only the first OrganisationName child is used; without one, an empty string is written.
        string organisationName = "";
        NodeKindContentIterator nameElements = default(NodeKindContentIterator);
        nameElements.Create(current, XPathNodeType.Element);
        while (nameElements.MoveNext()) {
            if (string.Equals(nameElements.Current.LocalName, "OrganisationName")) {
                organisationName = nameElements.Current.Value;
                break;
            }
        }
        // A top-level organisation's name is written alone in a div. A nested one, whose parent is
        // named Organisation, is prefixed with a hyphen between non-breaking spaces inside a div
        // of class NoPrint.
        if (!string.Equals(parentName.GetResult(), "Organisation")) {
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
        
        // This organisation's own Address children go to amm only when no child Organisation has
        // an Address element anywhere below it. Because the search covers all descendants, an
        // address nested several levels down suppresses this level's addresses.
        bool organisationHasAddress = false;
        NodeKindContentIterator addressOwners = default(NodeKindContentIterator);
        addressOwners.Create(current, XPathNodeType.Element);
        DescendantIterator addressSearch = default(DescendantIterator);
        while (!organisationHasAddress && addressOwners.MoveNext()) {
            if (!string.Equals(addressOwners.Current.LocalName, "Organisation")) {
                continue;
            }
            addressSearch.Create(addressOwners.Current, runtime.GetTypeFilter(XPathNodeType.Element), false);
            while (addressSearch.MoveNext()) {
                if (string.Equals(addressSearch.Current.LocalName, "Address")) {
                    organisationHasAddress = true;
                    break;
                }
            }
        }
        if (!organisationHasAddress) {
            NodeKindContentIterator addresses = default(NodeKindContentIterator);
            addresses.Create(current, XPathNodeType.Element);
            while (addresses.MoveNext()) {
                if (string.Equals(addresses.Current.LocalName, "Address")) {
                    amm(runtime, addresses.Current);
                }
            }
        }
        
        // The same rule applies to telephone data. TeleAddress elements under this organisation's
        // TeleCom children go to amo only if no child Organisation contains a TeleAddress at any
        // depth.
        bool organisationHasTeleAddress = false;
        NodeKindContentIterator teleOwners = default(NodeKindContentIterator);
        teleOwners.Create(current, XPathNodeType.Element);
        DescendantIterator teleSearch = default(DescendantIterator);
        while (!organisationHasTeleAddress && teleOwners.MoveNext()) {
            if (!string.Equals(teleOwners.Current.LocalName, "Organisation")) {
                continue;
            }
            teleSearch.Create(teleOwners.Current, runtime.GetTypeFilter(XPathNodeType.Element), false);
            while (teleSearch.MoveNext()) {
                if (string.Equals(teleSearch.Current.LocalName, "TeleAddress")) {
                    organisationHasTeleAddress = true;
                    break;
                }
            }
        }
        if (!organisationHasTeleAddress) {
            NodeKindContentIterator teleComs = default(NodeKindContentIterator);
            teleComs.Create(current, XPathNodeType.Element);
            NodeKindContentIterator teleAddresses = default(NodeKindContentIterator);
            while (teleComs.MoveNext()) {
                if (!string.Equals(teleComs.Current.LocalName, "TeleCom")) {
                    continue;
                }
                teleAddresses.Create(teleComs.Current, XPathNodeType.Element);
                while (teleAddresses.MoveNext()) {
                    if (string.Equals(teleAddresses.Current.LocalName, "TeleAddress")) {
                        amo(runtime, teleAddresses.Current);
                    }
                }
            }
        }
        
        // The recursion runs once per child Organisation, after this level's name, address and
        // tele output, so its depth equals the nesting depth of Organisation elements.
        NodeKindContentIterator subOrganisations = default(NodeKindContentIterator);
        subOrganisations.Create(current, XPathNodeType.Element);
        while (subOrganisations.MoveNext()) {
            if (string.Equals(subOrganisations.Current.LocalName, "Organisation")) {
                WriteOrganisation(runtime, subOrganisations.Current);
            }
        }
    }
    
    /// <summary>
    /// Writes the person's names and identifiers in one div. After the div closes, children with
    /// atomized name 77 go to aqo and each TeleCom child goes to amn.
    /// </summary>
    private static void WritePerson(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        
        // Only the first GivenName child is used. The div's content is started with the unchecked
        // call only on this path. The later writes use the checked WriteString, which still works
        // when no given name has opened the content.
        bool hasGivenName = false;
        string givenName = "";
        NodeKindContentIterator givenNames = default(NodeKindContentIterator);
        givenNames.Create(current, XPathNodeType.Element);
        while (givenNames.MoveNext()) {
            if (string.Equals(givenNames.Current.LocalName, "GivenName")) {
                hasGivenName = true;
                givenName = givenNames.Current.Value;
                break;
            }
        }
        if (hasGivenName) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(givenName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        bool hasMiddleName = false;
        string middleName = "";
        NodeKindContentIterator middleNames = default(NodeKindContentIterator);
        middleNames.Create(current, XPathNodeType.Element);
        while (middleNames.MoveNext()) {
            if (string.Equals(middleNames.Current.LocalName, "MiddleName")) {
                hasMiddleName = true;
                middleName = middleNames.Current.Value;
                break;
            }
        }
        if (hasMiddleName) {
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        bool hasFamilyName = false;
        string familyName = "";
        NodeKindContentIterator familyNames = default(NodeKindContentIterator);
        familyNames.Create(current, XPathNodeType.Element);
        while (familyNames.MoveNext()) {
            if (string.Equals(familyNames.Current.LocalName, "FamilyName")) {
                hasFamilyName = true;
                familyName = familyNames.Current.Value;
                break;
            }
        }
        if (hasFamilyName) {
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        NodeKindContentIterator idents = default(NodeKindContentIterator);
        idents.Create(current, XPathNodeType.Element);
        NodeKindContentIterator typeIds = default(NodeKindContentIterator);
        XPathNavigator typeAttribute = default(XPathNavigator);
        NodeKindContentIterator ids = default(NodeKindContentIterator);
        // Each Ident child is written unless one of its TypeId children has the attribute with
        // atomized name 10 in namespace 1 equal to "XXX". The exclusion loop stops at the first
        // such TypeId.
        while (idents.MoveNext()) {
            if (!string.Equals(idents.Current.LocalName, "Ident")) {
                continue;
            }
            bool excluded = false;
            typeIds.Create(idents.Current, XPathNodeType.Element);
            while (typeIds.MoveNext()) {
                if (string.Equals(typeIds.Current.LocalName, "TypeId")) {
                    typeAttribute = SyncToNavigator(typeAttribute, typeIds.Current);
                    if (typeAttribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(typeAttribute.Value, "XXX")) {
                        excluded = true;
                        break;
                    }
                }
            }
            if (excluded) {
                continue;
            }
            
            output.WriteStartElementLocalName("b");
            output.StartElementContentUnchecked();
            string typeName = "";
            // The label is the same attribute taken from the first TypeId that has it, which need
            // not be the one checked above. With none, the label is empty and only the colon is
            // written.
            typeIds.Create(idents.Current, XPathNodeType.Element);
            while (typeIds.MoveNext()) {
                if (string.Equals(typeIds.Current.LocalName, "TypeId")) {
                    typeAttribute = SyncToNavigator(typeAttribute, typeIds.Current);
                    if (typeAttribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                        typeName = typeAttribute.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(typeName);
            output.WriteStringUnchecked(":\u00A0\n          ");
            output.WriteEndElement();
            
            // The first Id child is split at a fixed point. XPath substring counts from 1, so for
            // "12345678901" characters 1 to 6 give "123456" and position 7 onward gives "78901". A
            // shorter Id gives an empty second part, and a missing Id writes both parts empty.
            string id = "";
            ids.Create(idents.Current, XPathNodeType.Element);
            while (ids.MoveNext()) {
                if (string.Equals(ids.Current.LocalName, "Id")) {
                    id = ids.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(XsltFunctions.Substring(id, 1.0, 6.0));
            output.WriteStringUnchecked("\u00A0\n          ");
            output.WriteStringUnchecked(XsltFunctions.Substring(id, 7.0));
            output.WriteStringUnchecked("\u00A0\n        ");
        }
        // Closes the div opened at the top; all names and identifiers written above belong to it.
        output.WriteEndElement();
        
        ElementContentIterator contentChildren = default(ElementContentIterator);
        contentChildren.Create(current, runtime.GetAtomizedName(77), runtime.GetAtomizedName(21));
        while (contentChildren.MoveNext()) {
            aqo(runtime, contentChildren.Current);
        }
        NodeKindContentIterator teleComs = default(NodeKindContentIterator);
        teleComs.Create(current, XPathNodeType.Element);
        while (teleComs.MoveNext()) {
            if (string.Equals(teleComs.Current.LocalName, "TeleCom")) {
                amn(runtime, teleComs.Current);
            }
        }
    }
    
    /// <summary>
    /// Writes exactly what WritePerson writes for the same node.
    /// </summary>
    private static void WritePersonDetails(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        WritePerson(runtime, current);
    }
    
    /// <summary>
    /// Writes profession, role and names in one div, joined by "og" when both a profession and a
    /// role are present. After the div closes, each TeleCom child is passed to amn.
    /// </summary>
    private static void WriteHealthcareProfessional(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        
        bool hasProfession = false;
        NodeKindContentIterator professions = default(NodeKindContentIterator);
        professions.Create(current, XPathNodeType.Element);
        while (professions.MoveNext()) {
            if (string.Equals(professions.Current.LocalName, "TypeHealthcareProfessional")) {
                hasProfession = true;
                break;
            }
        }
        // The text comes from the attribute with atomized name 9 in namespace 1 on the first
        // TypeHealthcareProfessional child that has it, even if an earlier one lacks it. Only when
        // none has it does each such child go to aki instead.
        if (hasProfession) {
            bool professionHasAttribute = false;
            string profession = "";
            XPathNavigator professionAttribute = default(XPathNavigator);
            professions.Create(current, XPathNodeType.Element);
            while (professions.MoveNext()) {
                if (string.Equals(professions.Current.LocalName, "TypeHealthcareProfessional")) {
                    professionAttribute = SyncToNavigator(professionAttribute, professions.Current);
                    if (professionAttribute.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                        professionHasAttribute = true;
                        profession = professionAttribute.Value;
                        break;
                    }
                }
            }
            if (professionHasAttribute) {
                // Content is started unchecked only on this path. The later checked writes cope
                // when aki started it, or when nothing did.
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(profession);
            }
            else {
                professions.Create(current, XPathNodeType.Element);
                while (professions.MoveNext()) {
                    if (string.Equals(professions.Current.LocalName, "TypeHealthcareProfessional")) {
                        aki(runtime, professions.Current);
                    }
                }
            }
            output.WriteString("\u00A0\n      ");
        }
        
        bool hasRole = false;
        NodeKindContentIterator roles = default(NodeKindContentIterator);
        roles.Create(current, XPathNodeType.Element);
        while (roles.MoveNext()) {
            if (string.Equals(roles.Current.LocalName, "RoleToPatient")) {
                hasRole = true;
                break;
            }
        }
        // Both flags are needed, so a profession alone or a role alone gets no connector.
        if (hasProfession && hasRole) {
            output.WriteString("\n        og\u00A0\n      ");
        }
        
        // The role follows the same rule as the profession, with akh as the fallback for every
        // RoleToPatient child.
        if (hasRole) {
            bool roleHasAttribute = false;
            string role = "";
            XPathNavigator roleAttribute = default(XPathNavigator);
            roles.Create(current, XPathNodeType.Element);
            while (roles.MoveNext()) {
                if (string.Equals(roles.Current.LocalName, "RoleToPatient")) {
                    roleAttribute = SyncToNavigator(roleAttribute, roles.Current);
                    if (roleAttribute.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                        roleHasAttribute = true;
                        role = roleAttribute.Value;
                        break;
                    }
                }
            }
            if (roleHasAttribute) {
                output.WriteString(role);
            }
            else {
                roles.Create(current, XPathNodeType.Element);
                while (roles.MoveNext()) {
                    if (string.Equals(roles.Current.LocalName, "RoleToPatient")) {
                        akh(runtime, roles.Current);
                    }
                }
            }
            output.WriteString("\u00A0\n      ");
        }
        
        // Names come from the first GivenName, MiddleName and FamilyName children, each followed
        // by a non-breaking space and whitespace. A missing name is skipped with no extra gap.
        bool hasGivenName = false;
        string givenName = "";
        NodeKindContentIterator givenNames = default(NodeKindContentIterator);
        givenNames.Create(current, XPathNodeType.Element);
        while (givenNames.MoveNext()) {
            if (string.Equals(givenNames.Current.LocalName, "GivenName")) {
                hasGivenName = true;
                givenName = givenNames.Current.Value;
                break;
            }
        }
        if (hasGivenName) {
            output.WriteString(givenName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        bool hasMiddleName = false;
        string middleName = "";
        NodeKindContentIterator middleNames = default(NodeKindContentIterator);
        middleNames.Create(current, XPathNodeType.Element);
        while (middleNames.MoveNext()) {
            if (string.Equals(middleNames.Current.LocalName, "MiddleName")) {
                hasMiddleName = true;
                middleName = middleNames.Current.Value;
                break;
            }
        }
        if (hasMiddleName) {
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        bool hasFamilyName = false;
        string familyName = "";
        NodeKindContentIterator familyNames = default(NodeKindContentIterator);
        familyNames.Create(current, XPathNodeType.Element);
        while (familyNames.MoveNext()) {
            if (string.Equals(familyNames.Current.LocalName, "FamilyName")) {
                hasFamilyName = true;
                familyName = familyNames.Current.Value;
                break;
            }
        }
        if (hasFamilyName) {
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        output.WriteEndElement();
        
        // The TeleCom output comes after the div has closed, so it is not part of the name block.
        NodeKindContentIterator teleComs = default(NodeKindContentIterator);
        teleComs.Create(current, XPathNodeType.Element);
        while (teleComs.MoveNext()) {
            if (string.Equals(teleComs.Current.LocalName, "TeleCom")) {
                amn(runtime, teleComs.Current);
            }
        }
    }
}

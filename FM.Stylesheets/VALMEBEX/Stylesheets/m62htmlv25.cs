#pragma warning disable 1591

namespace VALMEBEX.Stylesheets {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m62htmlv25 {
        
        private static void pz(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (XsltFunctions.Contains(value, "Z")) {
                output.WriteString("Z");
            }
            else {
                if (XsltFunctions.Contains(value, "T")) {
                    pz(runtime, XsltFunctions.SubstringAfter(value, "T"));
                }
                else {
                    if (string.Equals(XsltFunctions.Substring(value, 3, 1), ":")) {
                        if (XsltFunctions.Contains(value, "+")) {
                            output.WriteString("+");
                            output.WriteString(XsltFunctions.SubstringAfter(value, "+"));
                        }
                        else {
                            if (XsltFunctions.Contains(value, "-")) {
                                output.WriteString("-");
                                output.WriteString(XsltFunctions.SubstringAfter(value, "-"));
                            }
                        }
                    }
                    else {
                        output.WriteString(XsltFunctions.Substring(XsltFunctions.SubstringAfter(value, "-"), 6));
                    }
                }
            }
        }
        
        private static void qb(XmlQueryRuntime runtime, XPathNavigator context, string stil) {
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
            output.WriteStartElementLocalName("td");
            XmlQueryNodeSequence createdNodes = default(XmlQueryNodeSequence);
            createdNodes = XmlQueryNodeSequence.CreateOrReuse(createdNodes);
            DescendantIterator createdIterator = default(DescendantIterator);
            XPathNavigator createdRoot = default(XPathNavigator);
            createdRoot = SyncToNavigator(createdRoot, context);
            createdRoot.MoveToRoot();
            createdIterator.Create(createdRoot, runtime.GetNameFilter(6), false);
            while (createdIterator.MoveNext()) {
                createdNodes.AddClone(createdIterator.Current);
            }
            ol(runtime, createdNodes);
            output.WriteEndElement();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Meldingsid");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("td");
            output.StartElementContentUnchecked();
            DescendantIterator idIterator = default(DescendantIterator);
            XPathNavigator idRoot = default(XPathNavigator);
            idRoot = SyncToNavigator(idRoot, context);
            idRoot.MoveToRoot();
            idIterator.Create(idRoot, runtime.GetNameFilter(7), false);
            output.WriteStringUnchecked(!idIterator.MoveNext() ? "" : idIterator.Current.Value);
            output.WriteEndElementUnchecked("td");
            output.WriteEndElementUnchecked("tr");
            output.WriteEndElementUnchecked("tbody");
            output.WriteEndElementUnchecked("table");
            output.WriteEndElement();
        }
        
        private static void qc(XmlQueryRuntime runtime, XPathNavigator context) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
            while (children.MoveNext()) {
                wf(runtime, children.Current);
            }
        }
        
        private static void qd(XmlQueryRuntime runtime, XPathNavigator context) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
            while (children.MoveNext()) {
                wf(runtime, children.Current);
            }
        }
        
        private static void qe(XmlQueryRuntime runtime, XPathNavigator context) {
            ElementContentIterator firstChildren = default(ElementContentIterator);
            firstChildren.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
            while (firstChildren.MoveNext()) {
                wf(runtime, firstChildren.Current);
            }
            ElementContentIterator secondChildren = default(ElementContentIterator);
            secondChildren.Create(context, runtime.GetAtomizedName(10), runtime.GetAtomizedName(4));
            while (secondChildren.MoveNext()) {
                wf(runtime, secondChildren.Current);
            }
            ElementContentIterator thirdChildren = default(ElementContentIterator);
            thirdChildren.Create(context, runtime.GetAtomizedName(17), runtime.GetAtomizedName(4));
            while (thirdChildren.MoveNext()) {
                wf(runtime, thirdChildren.Current);
            }
            ElementContentIterator fourthChildren = default(ElementContentIterator);
            fourthChildren.Create(context, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
            while (fourthChildren.MoveNext()) {
                wf(runtime, fourthChildren.Current);
            }
        }
        
        private static void qf(XmlQueryRuntime runtime, XPathNavigator context) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator children = default(ElementContentIterator);
            DescendantIterator namedDescendants = default(DescendantIterator);
            bool hasNamedDescendant = false;
            children.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
            while (children.MoveNext()) {
                namedDescendants.Create(children.Current, runtime.GetNameFilter(8), false);
                if (namedDescendants.MoveNext()) {
                    hasNamedDescendant = true;
                    break;
                }
            }
            if (!hasNamedDescendant) {
                ElementContentIterator fallbackChildren = default(ElementContentIterator);
                fallbackChildren.Create(context, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
                while (fallbackChildren.MoveNext()) {
                    wf(runtime, fallbackChildren.Current);
                }
            }
            StringConcat parentName = default(StringConcat);
            parentName.Clear();
            XPathNavigator parentNavigator = default(XPathNavigator);
            parentNavigator = SyncToNavigator(parentNavigator, context);
            if (parentNavigator.MoveToParent()) {
                parentName.Concat(parentNavigator.LocalName);
            }
            NodeKindContentIterator nameIterator = default(NodeKindContentIterator);
            if (!string.Equals(parentName.GetResult(), "Organisation")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string organisationName = "";
                nameIterator.Create(context, XPathNodeType.Element);
                while (nameIterator.MoveNext()) {
                    if (string.Equals(nameIterator.Current.LocalName, "OrganisationName")) {
                        organisationName = nameIterator.Current.Value;
                        break;
                    }
                }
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
                string organisationName = "";
                nameIterator.Create(context, XPathNodeType.Element);
                while (nameIterator.MoveNext()) {
                    if (string.Equals(nameIterator.Current.LocalName, "OrganisationName")) {
                        organisationName = nameIterator.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(organisationName);
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            NodeKindContentIterator organisationIterator = default(NodeKindContentIterator);
            DescendantIterator organisationDescendants = default(DescendantIterator);
            bool organisationHasAddress = false;
            organisationIterator.Create(context, XPathNodeType.Element);
            while (!organisationHasAddress && organisationIterator.MoveNext()) {
                if (string.Equals(organisationIterator.Current.LocalName, "Organisation")) {
                    organisationDescendants.Create(organisationIterator.Current, runtime.GetTypeFilter(XPathNodeType.Element), false);
                    while (organisationDescendants.MoveNext()) {
                        if (string.Equals(organisationDescendants.Current.LocalName, "Address")) {
                            organisationHasAddress = true;
                            break;
                        }
                    }
                }
            }
            if (!organisationHasAddress) {
                NodeKindContentIterator addressIterator = default(NodeKindContentIterator);
                addressIterator.Create(context, XPathNodeType.Element);
                while (addressIterator.MoveNext()) {
                    if (string.Equals(addressIterator.Current.LocalName, "Address")) {
                        qj(runtime, addressIterator.Current);
                    }
                }
            }
            bool organisationHasTeleAddress = false;
            organisationIterator.Create(context, XPathNodeType.Element);
            while (!organisationHasTeleAddress && organisationIterator.MoveNext()) {
                if (string.Equals(organisationIterator.Current.LocalName, "Organisation")) {
                    organisationDescendants.Create(organisationIterator.Current, runtime.GetTypeFilter(XPathNodeType.Element), false);
                    while (organisationDescendants.MoveNext()) {
                        if (string.Equals(organisationDescendants.Current.LocalName, "TeleAddress")) {
                            organisationHasTeleAddress = true;
                            break;
                        }
                    }
                }
            }
            if (!organisationHasTeleAddress) {
                NodeKindContentIterator teleComIterator = default(NodeKindContentIterator);
                NodeKindContentIterator teleAddressIterator = default(NodeKindContentIterator);
                teleComIterator.Create(context, XPathNodeType.Element);
                while (teleComIterator.MoveNext()) {
                    if (!string.Equals(teleComIterator.Current.LocalName, "TeleCom")) {
                        continue;
                    }
                    teleAddressIterator.Create(teleComIterator.Current, XPathNodeType.Element);
                    while (teleAddressIterator.MoveNext()) {
                        if (string.Equals(teleAddressIterator.Current.LocalName, "TeleAddress")) {
                            ql(runtime, teleAddressIterator.Current);
                        }
                    }
                }
            }
            NodeKindContentIterator subOrganisationIterator = default(NodeKindContentIterator);
            subOrganisationIterator.Create(context, XPathNodeType.Element);
            while (subOrganisationIterator.MoveNext()) {
                if (string.Equals(subOrganisationIterator.Current.LocalName, "Organisation")) {
                    qf(runtime, subOrganisationIterator.Current);
                }
            }
        }
        
        private static void qg(XmlQueryRuntime runtime, XPathNavigator context) {
            NodeKindContentIterator childIterator = default(NodeKindContentIterator);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("div");
            bool hasGivenName = false;
            string givenName = "";
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    givenName = childIterator.Current.Value;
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
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    middleName = childIterator.Current.Value;
                    break;
                }
            }
            if (hasMiddleName) {
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasFamilyName = false;
            string familyName = "";
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    familyName = childIterator.Current.Value;
                    break;
                }
            }
            if (hasFamilyName) {
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            NodeKindContentIterator identIterator = default(NodeKindContentIterator);
            NodeKindContentIterator typeIdIterator = default(NodeKindContentIterator);
            XPathNavigator typeIdNavigator = default(XPathNavigator);
            NodeKindContentIterator idIterator = default(NodeKindContentIterator);
            identIterator.Create(context, XPathNodeType.Element);
            while (identIterator.MoveNext()) {
                if (!string.Equals(identIterator.Current.LocalName, "Ident")) {
                    continue;
                }
                bool isExcluded = false;
                typeIdIterator.Create(identIterator.Current, XPathNodeType.Element);
                while (typeIdIterator.MoveNext()) {
                    if (string.Equals(typeIdIterator.Current.LocalName, "TypeId")) {
                        typeIdNavigator = SyncToNavigator(typeIdNavigator, typeIdIterator.Current);
                        if (typeIdNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)) && string.Equals(typeIdNavigator.Value, "XXX")) {
                            isExcluded = true;
                            break;
                        }
                    }
                }
                if (isExcluded) {
                    continue;
                }
                output.WriteStartElementLocalName("b");
                output.StartElementContentUnchecked();
                string typeName = "";
                typeIdIterator.Create(identIterator.Current, XPathNodeType.Element);
                while (typeIdIterator.MoveNext()) {
                    if (string.Equals(typeIdIterator.Current.LocalName, "TypeId")) {
                        typeIdNavigator = SyncToNavigator(typeIdNavigator, typeIdIterator.Current);
                        if (typeIdNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            typeName = typeIdNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(typeName);
                output.WriteStringUnchecked(":\u00A0\n          ");
                output.WriteEndElement();
                string idValue = "";
                idIterator.Create(identIterator.Current, XPathNodeType.Element);
                while (idIterator.MoveNext()) {
                    if (string.Equals(idIterator.Current.LocalName, "Id")) {
                        idValue = idIterator.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(XsltFunctions.Substring(idValue, 1, 6));
                output.WriteStringUnchecked("\u00A0\n          ");
                output.WriteStringUnchecked(XsltFunctions.Substring(idValue, 7));
                output.WriteStringUnchecked("\u00A0\n        ");
            }
            output.WriteEndElement();
            ElementContentIterator namedChildren = default(ElementContentIterator);
            namedChildren.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(4));
            while (namedChildren.MoveNext()) {
                wf(runtime, namedChildren.Current);
            }
            NodeKindContentIterator teleComIterator = default(NodeKindContentIterator);
            teleComIterator.Create(context, XPathNodeType.Element);
            while (teleComIterator.MoveNext()) {
                if (string.Equals(teleComIterator.Current.LocalName, "TeleCom")) {
                    qk(runtime, teleComIterator.Current);
                }
            }
        }
        
        private static void qh(XmlQueryRuntime runtime, XPathNavigator context) {
            qg(runtime, context);
        }
        
        private static void qi(XmlQueryRuntime runtime, XPathNavigator context) {
            NodeKindContentIterator childIterator = default(NodeKindContentIterator);
            XPathNavigator attributeNavigator = default(XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("div");
            bool hasProfessionalType = false;
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional")) {
                    hasProfessionalType = true;
                    break;
                }
            }
            if (hasProfessionalType) {
                bool hasTypeAttribute = false;
                childIterator.Create(context, XPathNodeType.Element);
                while (childIterator.MoveNext()) {
                    if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional")) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
                            hasTypeAttribute = true;
                            break;
                        }
                    }
                }
                if (hasTypeAttribute) {
                    output.StartElementContentUnchecked();
                    string typeValue = "";
                    childIterator.Create(context, XPathNodeType.Element);
                    while (childIterator.MoveNext()) {
                        if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional")) {
                            attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
                                typeValue = attributeNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(typeValue);
                }
                else {
                    childIterator.Create(context, XPathNodeType.Element);
                    while (childIterator.MoveNext()) {
                        if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional")) {
                            qo(runtime, childIterator.Current);
                        }
                    }
                }
                output.WriteString("\u00A0\n      ");
            }
            bool hasRole = false;
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "RoleToPatient")) {
                    hasRole = true;
                    break;
                }
            }
            if (hasProfessionalType && hasRole) {
                output.WriteString("\n        og\u00A0\n      ");
            }
            if (hasRole) {
                bool hasRoleAttribute = false;
                childIterator.Create(context, XPathNodeType.Element);
                while (childIterator.MoveNext()) {
                    if (string.Equals(childIterator.Current.LocalName, "RoleToPatient")) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
                            hasRoleAttribute = true;
                            break;
                        }
                    }
                }
                if (hasRoleAttribute) {
                    string roleValue = "";
                    childIterator.Create(context, XPathNodeType.Element);
                    while (childIterator.MoveNext()) {
                        if (string.Equals(childIterator.Current.LocalName, "RoleToPatient")) {
                            attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
                                roleValue = attributeNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteString(roleValue);
                }
                else {
                    childIterator.Create(context, XPathNodeType.Element);
                    while (childIterator.MoveNext()) {
                        if (string.Equals(childIterator.Current.LocalName, "RoleToPatient")) {
                            qn(runtime, childIterator.Current);
                        }
                    }
                }
                output.WriteString("\u00A0\n      ");
            }
            bool hasGivenName = false;
            string givenName = "";
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    givenName = childIterator.Current.Value;
                    break;
                }
            }
            if (hasGivenName) {
                output.WriteString(givenName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasMiddleName = false;
            string middleName = "";
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    middleName = childIterator.Current.Value;
                    break;
                }
            }
            if (hasMiddleName) {
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasFamilyName = false;
            string familyName = "";
            childIterator.Create(context, XPathNodeType.Element);
            while (childIterator.MoveNext()) {
                if (string.Equals(childIterator.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    familyName = childIterator.Current.Value;
                    break;
                }
            }
            if (hasFamilyName) {
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            output.WriteEndElement();
            NodeKindContentIterator teleComIterator = default(NodeKindContentIterator);
            teleComIterator.Create(context, XPathNodeType.Element);
            while (teleComIterator.MoveNext()) {
                if (string.Equals(teleComIterator.Current.LocalName, "TeleCom")) {
                    qk(runtime, teleComIterator.Current);
                }
            }
        }
    }
}

#pragma warning restore 1591

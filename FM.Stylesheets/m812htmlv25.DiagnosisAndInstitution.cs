[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m812htmlv25 {
    
    private static void bad(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator anyItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator anyRoot = null;
        System.Xml.Xsl.Runtime.DescendantIterator items = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator itemsRoot = null;
        System.Xml.XPath.XPathNavigator attribute = null;
        System.Xml.Xsl.Runtime.DescendantIterator fallbackItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator fallbackRoot = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        anyRoot = SyncToNavigator(anyRoot, n);
        anyRoot.MoveToRoot();
        anyItems.Create(anyRoot, m.GetNameFilter(93), false);
        if (anyItems.MoveNext()) {
            output.WriteStartElementLocalName("div");
            itemsRoot = SyncToNavigator(itemsRoot, n);
            itemsRoot.MoveToRoot();
            items.Create(itemsRoot, m.GetNameFilter(93), false);
            while (items.MoveNext()) {
                attribute = SyncToNavigator(attribute, items.Current);
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!attribute.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : attribute.Value, "7170")) {
                    attribute = SyncToNavigator(attribute, items.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                        output.WriteStringUnchecked("\u00A0(ICPC-2)");
                    }
                    attribute = SyncToNavigator(attribute, items.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    attribute = SyncToNavigator(attribute, items.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(attribute.Value);
                    }
                }
                else {
                    attribute = SyncToNavigator(attribute, items.Current);
                    if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!attribute.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : attribute.Value, "7110")) {
                        attribute = SyncToNavigator(attribute, items.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            output.WriteString(attribute.Value);
                            output.WriteStringUnchecked("\u00A0(ICD-10)");
                        }
                        attribute = SyncToNavigator(attribute, items.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            output.WriteString(attribute.Value);
                            output.WriteStringUnchecked("\u00A0");
                        }
                        attribute = SyncToNavigator(attribute, items.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                            output.WriteStartElementLocalName("b");
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Fritekst:\u00A0");
                            output.WriteEndElement();
                            output.WriteStringUnchecked(attribute.Value);
                        }
                    }
                    else {
                        attribute = SyncToNavigator(attribute, items.Current);
                        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!attribute.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : attribute.Value, "7434")) {
                            attribute = SyncToNavigator(attribute, items.Current);
                            if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                output.WriteString(attribute.Value);
                            }
                            else {
                                attribute = SyncToNavigator(attribute, items.Current);
                                if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                                    output.WriteStartElementLocalName("span");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("strong");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Fritekst:\u00A0");
                                    output.WriteEndElement();
                                    output.WriteStringUnchecked(attribute.Value);
                                }
                                else {
                                    fallbackRoot = SyncToNavigator(fallbackRoot, items.Current);
                                    fallbackRoot.MoveToRoot();
                                    fallbackItems.Create(fallbackRoot, m.GetNameFilter(94), false);
                                    while (fallbackItems.MoveNext()) {
                                        aui(m, fallbackItems.Current);
                                    }
                                }
                            }
                        }
                        else {
                            attribute = SyncToNavigator(attribute, items.Current);
                            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!attribute.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : attribute.Value, "7435")) {
                                attribute = SyncToNavigator(attribute, items.Current);
                                if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                    output.WriteString(attribute.Value);
                                }
                                else {
                                    attribute = SyncToNavigator(attribute, items.Current);
                                    if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                                        output.WriteStartElementLocalName("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("strong");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Fritekst:\u00A0");
                                        output.WriteEndElement();
                                        output.WriteStringUnchecked(attribute.Value);
                                    }
                                    else {
                                        fallbackRoot = SyncToNavigator(fallbackRoot, items.Current);
                                        fallbackRoot.MoveToRoot();
                                        fallbackItems.Create(fallbackRoot, m.GetNameFilter(94), false);
                                        while (fallbackItems.MoveNext()) {
                                            auj(m, fallbackItems.Current);
                                        }
                                    }
                                }
                            }
                            else {
                                attribute = SyncToNavigator(attribute, items.Current);
                                if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                    output.WriteString(attribute.Value);
                                }
                                else {
                                    attribute = SyncToNavigator(attribute, items.Current);
                                    if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                                        output.WriteStartElementLocalName("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("strong");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Fritekst:\u00A0");
                                        output.WriteEndElement();
                                        output.WriteStringUnchecked(attribute.Value);
                                    }
                                    else {
                                        attribute = SyncToNavigator(attribute, items.Current);
                                        output.WriteString(!attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : attribute.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            output.WriteEndElement();
        }
        bae(m, n);
    }
    
    private static void bae(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator anyItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator anyRoot = null;
        System.Xml.Xsl.Runtime.DescendantIterator items = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator itemsRoot = null;
        System.Xml.XPath.XPathNavigator attribute = null;
        System.Xml.Xsl.Runtime.DescendantIterator fallbackItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator fallbackRoot = null;
        System.Xml.Xsl.Runtime.DescendantIterator nameItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nameRoot = null;
        System.Xml.XPath.XPathNavigator nameAttribute = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        anyRoot = SyncToNavigator(anyRoot, n);
        anyRoot.MoveToRoot();
        anyItems.Create(anyRoot, m.GetNameFilter(94), false);
        if (!anyItems.MoveNext()) {
            return;
        }
        output.WriteStartElementLocalName("div");
        itemsRoot = SyncToNavigator(itemsRoot, n);
        itemsRoot.MoveToRoot();
        items.Create(itemsRoot, m.GetNameFilter(94), false);
        bool hasName = false;
        while (items.MoveNext()) {
            attribute = SyncToNavigator(attribute, items.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                hasName = true;
                break;
            }
        }
        if (hasName) {
            output.StartElementContentUnchecked();
            nameRoot = SyncToNavigator(nameRoot, n);
            nameRoot.MoveToRoot();
            nameItems.Create(nameRoot, m.GetNameFilter(94), false);
            string name = "";
            while (nameItems.MoveNext()) {
                nameAttribute = SyncToNavigator(nameAttribute, nameItems.Current);
                if (nameAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    name = nameAttribute.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(name);
        }
        else {
            fallbackRoot = SyncToNavigator(fallbackRoot, n);
            fallbackRoot.MoveToRoot();
            fallbackItems.Create(fallbackRoot, m.GetNameFilter(94), false);
            while (fallbackItems.MoveNext()) {
                auh(m, fallbackItems.Current);
            }
        }
        output.WriteEndElement();
    }
    
    private static void baf(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator check = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator values = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator attribute = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        check.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(9));
        bool hasAny = check.MoveNext();
        if (!hasAny) {
            check.Create(n, m.GetAtomizedName(65), m.GetAtomizedName(9));
            hasAny = check.MoveNext();
        }
        if (!hasAny) {
            check.Create(n, m.GetAtomizedName(156), m.GetAtomizedName(9));
            hasAny = check.MoveNext();
        }
        if (!hasAny) {
            check.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
            hasAny = check.MoveNext();
        }
        if (!hasAny) {
            return;
        }
        output.WriteStartElementLocalName("tr");
        check.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Institusjon");
            output.WriteEndElementUnchecked("th");
        }
        check.Create(n, m.GetAtomizedName(65), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Avdeling");
            output.WriteEndElement();
        }
        check.Create(n, m.GetAtomizedName(156), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Nordisk/eøs");
            output.WriteEndElement();
        }
        check.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("InstitusjonsID");
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        check.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(9));
            output.WriteStringUnchecked(!values.MoveNext() ? "" : values.Current.Value);
            output.WriteEndElementUnchecked("td");
        }
        check.Create(n, m.GetAtomizedName(65), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(65), m.GetAtomizedName(9));
            output.WriteStringUnchecked(!values.MoveNext() ? "" : values.Current.Value);
            output.WriteEndElement();
        }
        check.Create(n, m.GetAtomizedName(156), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(156), m.GetAtomizedName(9));
            string nordic = "Nei";
            while (values.MoveNext()) {
                if (string.Equals(values.Current.Value, "true")) {
                    nordic = "Ja";
                    break;
                }
            }
            output.WriteStringUnchecked(nordic);
            output.WriteEndElement();
        }
        check.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
            string institutionId = "";
            bool hasFreeText = false;
            while (values.MoveNext()) {
                attribute = SyncToNavigator(attribute, values.Current);
                if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                    hasFreeText = true;
                    break;
                }
            }
            if (hasFreeText) {
                institutionId = attribute.Value;
            }
            else {
                values.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
                while (values.MoveNext()) {
                    attribute = SyncToNavigator(attribute, values.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        institutionId = attribute.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(institutionId);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }
    
    private static void bag(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator check = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator values = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator attribute = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        check.Create(n, m.GetAtomizedName(158), m.GetAtomizedName(9));
        bool hasAny = check.MoveNext();
        if (!hasAny) {
            check.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
            hasAny = check.MoveNext();
        }
        if (!hasAny) {
            check.Create(n, m.GetAtomizedName(118), m.GetAtomizedName(9));
            hasAny = check.MoveNext();
        }
        if (!hasAny) {
            return;
        }
        output.WriteStartElementLocalName("tr");
        check.Create(n, m.GetAtomizedName(158), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Konferert med kunde");
            output.WriteEndElementUnchecked("th");
        }
        check.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Legens Id (");
            values.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
            string doctorId = "";
            bool found = false;
            while (!found && values.MoveNext()) {
                children.Create(values.Current, m.GetAtomizedName(89), m.GetAtomizedName(68));
                while (children.MoveNext()) {
                    attribute = SyncToNavigator(attribute, children.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        doctorId = attribute.Value;
                        found = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(doctorId);
            output.WriteStringUnchecked(")");
            output.WriteEndElement();
        }
        check.Create(n, m.GetAtomizedName(118), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Begrunnelse");
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        check.Create(n, m.GetAtomizedName(158), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(158), m.GetAtomizedName(9));
            string conferred = "Nei";
            while (values.MoveNext()) {
                if (string.Equals(values.Current.Value, "true")) {
                    conferred = "Ja";
                    break;
                }
            }
            output.WriteStringUnchecked(conferred);
            output.WriteEndElementUnchecked("td");
        }
        check.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
            string doctorName = "";
            while (values.MoveNext()) {
                children.Create(values.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                if (children.MoveNext()) {
                    doctorName = children.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(doctorName);
            output.WriteEndElement();
        }
        check.Create(n, m.GetAtomizedName(118), m.GetAtomizedName(9));
        if (check.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            values.Create(n, m.GetAtomizedName(118), m.GetAtomizedName(9));
            output.WriteStringUnchecked(!values.MoveNext() ? "" : values.Current.Value);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }
}

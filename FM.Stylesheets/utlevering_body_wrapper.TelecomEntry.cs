public static partial class utlevering_body_wrapper {
    
    /// <summary>
    /// Renders one contact entry for the context node as a div with a bold label and a value. The
    /// first rule that matches picks the output: scheme prefixes first, then labels from preceding
    /// siblings, then a colon test. Every branch except the final if/else returns right after
    /// closing its div, so the order of the tests below decides which rule wins.
    /// </summary>
    private static void anj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator phoneNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator calltoNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator phoneValueNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator faxNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator faxValueNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator mailNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator mailValueNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator webNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator webValueNav = default(System.Xml.XPath.XPathNavigator);
        // These sibling iterators are value-type runtime iterators, and each is set up with Create
        // before its loop. Each yields the context's preceding element siblings in document order,
        // so a break at the first match picks the earliest such sibling, not the nearest one.
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator groupSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator groupSiblingNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator valueSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator valueSiblingNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contactNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contactSchemeValueNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contactValueNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator labeledValueNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator groupLabelSiblings = default(System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator);
        System.Xml.XPath.XPathNavigator groupLabelNav = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator groupedValueNav = default(System.Xml.XPath.XPathNavigator);
        // All writes go through the runtime's shared output, so this method appends into whatever
        // element the caller has open.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Each test works on its own navigator synced from the context. When the attribute is
        // absent, the empty string is tested instead, so a missing attribute fails every prefix
        // check.
        phoneNav = SyncToNavigator(phoneNav, context);
        bool isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(phoneNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? phoneNav.Value : "", "tel:");
        // The callto: prefix is tested only when tel: did not match, and both prefixes lead to the
        // same Telefon output.
        if (!isPhone) {
            calltoNav = SyncToNavigator(calltoNav, context);
            isPhone = System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(calltoNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? calltoNav.Value : "", "callto:");
        }
        if (isPhone) {
            // Each scheme branch writes the same shape: a div holding a bold label, a non-breaking
            // space, the value, then another non-breaking space and an indent.
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Telefon:");
            output.WriteEndElementUnchecked("b");
            // The non-breaking space keeps the label and the value together when the text wraps.
            output.WriteStringUnchecked("\u00A0");
            phoneValueNav = SyncToNavigator(phoneValueNav, context);
            // SubstringAfter cuts at the first colon, so a value of "tel:+47 22 00" is written as
            // "+47 22 00".
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(phoneValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? phoneValueNav.Value : "", ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }
        faxNav = SyncToNavigator(faxNav, context);
        // Reached only when the value is neither tel: nor callto:, so a value like "fax:123"
        // prints "123".
        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(faxNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? faxNav.Value : "", "fax:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fax:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            faxValueNav = SyncToNavigator(faxValueNav, context);
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(faxValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? faxValueNav.Value : "", ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }
        mailNav = SyncToNavigator(mailNav, context);
        // As with fax, only the text after the first colon is kept, so "mailto:x@y" prints "x@y".
        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(mailNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? mailNav.Value : "", "mailto:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("e-post:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            mailValueNav = SyncToNavigator(mailValueNav, context);
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(mailValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? mailValueNav.Value : "", ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }
        webNav = SyncToNavigator(webNav, context);
        // Only the exact prefix "http:" matches here, so a value starting "https:" falls through
        // to the sibling and colon checks below.
        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(webNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? webNav.Value : "", "http:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Web:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            webValueNav = SyncToNavigator(webValueNav, context);
            output.WriteStringUnchecked(webValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? webValueNav.Value : "");
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }
        // Reached only when no scheme prefix matched. This loop only checks whether any preceding
        // element sibling carries the attribute under atomized names 9 and 1; its value is read in
        // a second scan below.
        bool hasGroupSibling = false;
        groupSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
        while (groupSiblings.MoveNext()) {
            groupSiblingNav = SyncToNavigator(groupSiblingNav, groupSiblings.Current);
            if (groupSiblingNav.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                hasGroupSibling = true;
                break;
            }
        }
        if (hasGroupSibling) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            string groupLabel = "";
            // The second scan repeats the first and stops at the same earliest sibling, taking its
            // attribute value as the bold label. The enclosing test guarantees a match, so
            // groupLabel is filled here.
            groupLabelSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
            while (groupLabelSiblings.MoveNext()) {
                groupLabelNav = SyncToNavigator(groupLabelNav, groupLabelSiblings.Current);
                if (groupLabelNav.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                    groupLabel = groupLabelNav.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(groupLabel);
            // A colon and an indent close the label inside the bold element. After it come a
            // non-breaking space and the context's own value, with no trailing space, unlike the
            // scheme branches.
            output.WriteStringUnchecked(":\n          ");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            groupedValueNav = SyncToNavigator(groupedValueNav, context);
            output.WriteStringUnchecked(groupedValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? groupedValueNav.Value : "");
            output.WriteEndElement();
            return;
        }
        // Reached only when no preceding sibling has the label attribute. This scan asks instead
        // whether any preceding element sibling has the same attribute whose value the context is
        // tested on.
        bool hasValueSibling = false;
        valueSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
        while (valueSiblings.MoveNext()) {
            valueSiblingNav = SyncToNavigator(valueSiblingNav, valueSiblings.Current);
            if (valueSiblingNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                hasValueSibling = true;
                break;
            }
        }
        if (hasValueSibling) {
            output.WriteStartElementLocalName("div");
            // The bold element is opened with the checked writer call here, matching the checked
            // WriteString calls made around akj in the loop.
            output.WriteStartElementLocalName("b");
            labelSiblings.Create(context, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
            // Every preceding element sibling is passed to akj, not only the one found above, and
            // each is followed by a colon and an indent. Two preceding siblings therefore yield
            // two colon-terminated parts inside the bold element.
            while (labelSiblings.MoveNext()) {
                akj(runtime, labelSiblings.Current);
                output.WriteString(":\n            ");
            }
            // Closes the bold element while the div stays open for the space and value written
            // next.
            output.WriteEndElement();
            output.WriteStringUnchecked("\u00A0\n          ");
            labeledValueNav = SyncToNavigator(labeledValueNav, context);
            // The context's value is written whole here, with no prefix stripped and no trailing
            // space.
            output.WriteStringUnchecked(labeledValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? labeledValueNav.Value : "");
            output.WriteEndElement();
            return;
        }
        contactNav = SyncToNavigator(contactNav, context);
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(contactNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? contactNav.Value : "", ":")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kontakt:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            contactSchemeValueNav = SyncToNavigator(contactSchemeValueNav, context);
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(contactSchemeValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? contactSchemeValueNav.Value : "", ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        } else {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kontakt:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            contactValueNav = SyncToNavigator(contactValueNav, context);
            output.WriteStringUnchecked(contactValueNav.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? contactValueNav.Value : "");
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        }
    }
}

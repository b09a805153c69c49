public static partial class m82htmlv25 {
    
    /// <summary>
    /// Writes an HTML table header row and a first data row for the current context, but only when
    /// at least one of four kinds of node is found. It then always calls adu, even when nothing was
    /// written here. Two name filters (54 and 57) are looked up as descendants anywhere in the
    /// document. Two element names (55 and 132, both in namespace 14) are looked up only as direct
    /// children of the context node.
    /// </summary>
    private static void adt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.DescendantIterator d = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator i = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator d2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n3 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator i2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator d3 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n4 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator i3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator n5 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator i4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator d5 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.DescendantIterator d6 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n6 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n7 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n8 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator i5 = default(System.Xml.Xsl.Runtime.ElementContentIterator), i6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator d9 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n9 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d10 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n10 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput xmlQueryOutput = runtime.Output;
        // The navigator is moved to the document root before the descendant search. Filter 54 is
        // therefore matched across the whole document, not just below the context node, and every
        // later SyncToNavigator plus MoveToRoot pair follows the same pattern.
        n6 = SyncToNavigator(n6, context);
        n6.MoveToRoot();
        d6.Create(n6, runtime.GetNameFilter(54), false);
        // hasRows becomes true at the first test that finds a node, and each following test runs
        // only while it is still false. For example, if filter 54 has no match but a child element
        // 55 exists, the descendant search for 57 and the child test for 132 are skipped.
        bool hasRows = d6.MoveNext();
        if (!hasRows) {
            // ElementContentIterator looks only at child elements of the context node whose local
            // name and namespace match the two atomized names.
            i.Create(context, runtime.GetAtomizedName(55), runtime.GetAtomizedName(14));
            hasRows = i.MoveNext();
        }
        if (!hasRows) {
            n2 = SyncToNavigator(n2, context);
            n2.MoveToRoot();
            d.Create(n2, runtime.GetNameFilter(57), false);
            hasRows = d.MoveNext();
        }
        if (!hasRows) {
            i2.Create(context, runtime.GetAtomizedName(132), runtime.GetAtomizedName(14));
            hasRows = i2.MoveNext();
        }
        // When none of the four tests matched, no row is written at all and control falls through
        // to the adu call.
        if (hasRows) {
            // The header row is opened with the checked writer, so the output tracks whether the
            // tr start tag still needs closing.
            xmlQueryOutput.WriteStartElementLocalName("tr");
            n3 = SyncToNavigator(n3, context);
            n3.MoveToRoot();
            d2.Create(n3, runtime.GetNameFilter(54), false);
            // Only this first cell starts the tr content explicitly and uses unchecked writes.
            // Every later cell uses checked calls, which work whether or not this cell was
            // written. Changing those later calls to unchecked forms would break output when
            // filter 54 has no match.
            if (d2.MoveNext()) {
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStartElementUnchecked("th");
                xmlQueryOutput.WriteStartAttributeUnchecked("width");
                xmlQueryOutput.WriteStringUnchecked("25%");
                xmlQueryOutput.WriteEndAttributeUnchecked();
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStringUnchecked("Varenummer");
                xmlQueryOutput.WriteEndElementUnchecked("th");
            }
            // At most one quantity-style header cell is written; this flag records whether an
            // earlier step of the cascade already wrote it.
            bool quantityHeaderWritten = false;
            // First step of the cascade: a child element 55 combined with a filter-57 descendant
            // anywhere in the document gives the header "Antall/Pakningsinfo".
            i3.Create(context, runtime.GetAtomizedName(55), runtime.GetAtomizedName(14));
            if (i3.MoveNext()) {
                n4 = SyncToNavigator(n4, context);
                n4.MoveToRoot();
                d3.Create(n4, runtime.GetNameFilter(57), false);
                if (d3.MoveNext()) {
                    xmlQueryOutput.WriteStartElementLocalName("th");
                    xmlQueryOutput.WriteStartAttributeUnchecked("width");
                    xmlQueryOutput.WriteStringUnchecked("25%");
                    xmlQueryOutput.WriteEndAttributeUnchecked();
                    xmlQueryOutput.StartElementContentUnchecked();
                    xmlQueryOutput.WriteStringUnchecked("Antall/Pakningsinfo");
                    xmlQueryOutput.WriteEndElement();
                    quantityHeaderWritten = true;
                }
            }
            if (!quantityHeaderWritten) {
                // Second step, reached only if the first wrote nothing: a child element 55
                // combined with a filter-58 descendant gives "Antall/PakningsinfoResept".
                i5.Create(context, runtime.GetAtomizedName(55), runtime.GetAtomizedName(14));
                if (i5.MoveNext()) {
                    n7 = SyncToNavigator(n7, context);
                    n7.MoveToRoot();
                    d7.Create(n7, runtime.GetNameFilter(58), false);
                    if (d7.MoveNext()) {
                        xmlQueryOutput.WriteStartElementLocalName("th");
                        xmlQueryOutput.WriteStartAttributeUnchecked("width");
                        xmlQueryOutput.WriteStringUnchecked("25%");
                        xmlQueryOutput.WriteEndAttributeUnchecked();
                        xmlQueryOutput.StartElementContentUnchecked();
                        xmlQueryOutput.WriteStringUnchecked("Antall/PakningsinfoResept");
                        xmlQueryOutput.WriteEndElement();
                        quantityHeaderWritten = true;
                    }
                }
            }
            // Fallback steps, tried in this order: a filter-58 descendant gives
            // "PakningsinfoResept", otherwise a filter-57 descendant gives "Pakningsinfo",
            // otherwise a child element 55 alone gives "Antall". For example, with no child 55 and
            // both 57 and 58 present, the result is "PakningsinfoResept". With only a child 55
            // present, the first two steps fail and the result is "Antall". If none of these is
            // present, no cell is written.
            if (!quantityHeaderWritten) {
                n8 = SyncToNavigator(n8, context);
                n8.MoveToRoot();
                d8.Create(n8, runtime.GetNameFilter(58), false);
                if (d8.MoveNext()) {
                    xmlQueryOutput.WriteStartElementLocalName("th");
                    xmlQueryOutput.WriteStartAttributeUnchecked("width");
                    xmlQueryOutput.WriteStringUnchecked("25%");
                    xmlQueryOutput.WriteEndAttributeUnchecked();
                    xmlQueryOutput.StartElementContentUnchecked();
                    xmlQueryOutput.WriteStringUnchecked("PakningsinfoResept");
                    xmlQueryOutput.WriteEndElement();
                }
                else {
                    n9 = SyncToNavigator(n9, context);
                    n9.MoveToRoot();
                    d9.Create(n9, runtime.GetNameFilter(57), false);
                    if (d9.MoveNext()) {
                        xmlQueryOutput.WriteStartElementLocalName("th");
                        xmlQueryOutput.WriteStartAttributeUnchecked("width");
                        xmlQueryOutput.WriteStringUnchecked("25%");
                        xmlQueryOutput.WriteEndAttributeUnchecked();
                        xmlQueryOutput.StartElementContentUnchecked();
                        xmlQueryOutput.WriteStringUnchecked("Pakningsinfo");
                        xmlQueryOutput.WriteEndElement();
                    }
                    else {
                        i6.Create(context, runtime.GetAtomizedName(55), runtime.GetAtomizedName(14));
                        if (i6.MoveNext()) {
                            xmlQueryOutput.WriteStartElementLocalName("th");
                            xmlQueryOutput.WriteStartAttributeUnchecked("width");
                            xmlQueryOutput.WriteStringUnchecked("25%");
                            xmlQueryOutput.WriteEndAttributeUnchecked();
                            xmlQueryOutput.StartElementContentUnchecked();
                            xmlQueryOutput.WriteStringUnchecked("Antall");
                            xmlQueryOutput.WriteEndElement();
                        }
                    }
                }
            }
            // A separate "Reit" header cell is written whenever the context has a child element
            // 132, independent of the cascade above.
            i4.Create(context, runtime.GetAtomizedName(132), runtime.GetAtomizedName(14));
            if (i4.MoveNext()) {
                xmlQueryOutput.WriteStartElementLocalName("th");
                xmlQueryOutput.WriteStartAttributeUnchecked("width");
                xmlQueryOutput.WriteStringUnchecked("25%");
                xmlQueryOutput.WriteEndAttributeUnchecked();
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStringUnchecked("Reit");
                xmlQueryOutput.WriteEndElement();
            }
            // Closes the header row; the data row below is opened as a separate tr.
            xmlQueryOutput.WriteEndElement();
            xmlQueryOutput.WriteStartElementLocalName("tr");
            n10 = SyncToNavigator(n10, context);
            n10.MoveToRoot();
            d10.Create(n10, runtime.GetNameFilter(54), false);
            // The first data cell appears only when filter 54 matches, which mirrors the condition
            // for the "Varenummer" header cell.
            if (d10.MoveNext()) {
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStartElementUnchecked("td");
                xmlQueryOutput.WriteStartAttributeUnchecked("width");
                xmlQueryOutput.WriteStringUnchecked("25%");
                xmlQueryOutput.WriteEndAttributeUnchecked();
                xmlQueryOutput.StartElementContentUnchecked();
                n5 = SyncToNavigator(n5, context);
                n5.MoveToRoot();
                // A fresh descendant search is created to read the value, because d10 was used
                // only for the existence test.
                d5.Create(n5, runtime.GetNameFilter(54), false);
                // The cell holds the string value of the first filter-54 match in document order.
                // The empty-string branch covers an iterator that finds nothing.
                xmlQueryOutput.WriteStringUnchecked((!d5.MoveNext()) ? "" : d5.Current.Value);
                xmlQueryOutput.WriteEndElementUnchecked("td");
            }
            // adw writes into the still-open data row, so it must run before the WriteEndElement
            // that closes that row.
            adw(runtime, context);
            xmlQueryOutput.WriteEndElement();
        }
        // This call sits outside the hasRows block, so adu runs for every context node, including
        // ones that produced no rows here.
        adu(runtime, context);
    }
    
    /// <summary>
    /// Writes a second header row and then, through adv, the matching data row. It does this only
    /// if at least one descendant of the document root matches one of filters 59, 60, 61 or 62.
    /// </summary>
    private static void adu(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.DescendantIterator d = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n3 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d3 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n4 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d5 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n5 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d6 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n6 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n7 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n8 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d11 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n11 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput xmlQueryOutput = runtime.Output;
        n11 = SyncToNavigator(n11, context);
        n11.MoveToRoot();
        d11.Create(n11, runtime.GetNameFilter(59), false);
        // The four existence tests short-circuit the same way as in adt: each runs only while no
        // earlier filter has matched.
        bool hasRows = d11.MoveNext();
        if (!hasRows) {
            n2 = SyncToNavigator(n2, context);
            n2.MoveToRoot();
            d.Create(n2, runtime.GetNameFilter(60), false);
            hasRows = d.MoveNext();
        }
        if (!hasRows) {
            n3 = SyncToNavigator(n3, context);
            n3.MoveToRoot();
            d2.Create(n3, runtime.GetNameFilter(61), false);
            hasRows = d2.MoveNext();
        }
        if (!hasRows) {
            n4 = SyncToNavigator(n4, context);
            n4.MoveToRoot();
            d3.Create(n4, runtime.GetNameFilter(62), false);
            hasRows = d3.MoveNext();
        }
        // With no match for any of the four filters, neither the header row nor adv's data row is
        // written.
        if (!hasRows) {
            return;
        }
        // Each header cell is tested independently against its own filter, so the row holds
        // between one and four cells.
        xmlQueryOutput.WriteStartElementLocalName("tr");
        n5 = SyncToNavigator(n5, context);
        n5.MoveToRoot();
        d5.Create(n5, runtime.GetNameFilter(59), false);
        if (d5.MoveNext()) {
            // As in adt, only the first cell starts the row content explicitly. The later cells
            // rely on the checked WriteStartElementLocalName to close the tr start tag when this
            // cell is absent.
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStartElementUnchecked("th");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStringUnchecked("Doseringsveiledning");
            xmlQueryOutput.WriteEndElementUnchecked("th");
        }
        n6 = SyncToNavigator(n6, context);
        n6.MoveToRoot();
        d6.Create(n6, runtime.GetNameFilter(60), false);
        if (d6.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("th");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStringUnchecked("Bruksområde");
            xmlQueryOutput.WriteEndElement();
        }
        n7 = SyncToNavigator(n7, context);
        n7.MoveToRoot();
        d7.Create(n7, runtime.GetNameFilter(61), false);
        if (d7.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("th");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStringUnchecked("Bruk");
            xmlQueryOutput.WriteEndElement();
        }
        n8 = SyncToNavigator(n8, context);
        n8.MoveToRoot();
        d8.Create(n8, runtime.GetNameFilter(62), false);
        if (d8.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("th");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStringUnchecked("Kombinasjon");
            xmlQueryOutput.WriteEndElement();
        }
        // The header row must be closed before adv opens its own tr; otherwise the data row would
        // nest inside the header row.
        xmlQueryOutput.WriteEndElement();
        // adv is reached only after the header row was written, so its cells line up with headers
        // produced from the same four filter tests.
        adv(runtime, context);
    }
    
    /// <summary>
    /// Writes one data row whose cells correspond to filters 59 to 62. Each cell is written only
    /// when its filter matches somewhere in the document. The first three cells take text from the
    /// first matching element or its attributes. The fourth cell turns a true or false value into
    /// one of two fixed sentences.
    /// </summary>
    private static void adv(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.DescendantIterator d = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n3 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d3 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n4 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d4 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n5 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d5 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n6 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator n7 = default(System.Xml.XPath.XPathNavigator), n8 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d6 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n9 = default(System.Xml.XPath.XPathNavigator), n10 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n11 = default(System.Xml.XPath.XPathNavigator), n12 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n13 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d9 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n14 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d10 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput xmlQueryOutput = runtime.Output;
        // The tr is opened without a check. When called from adu, at least one filter has already
        // matched, so at least one cell follows.
        xmlQueryOutput.WriteStartElementLocalName("tr");
        n2 = SyncToNavigator(n2, context);
        n2.MoveToRoot();
        d.Create(n2, runtime.GetNameFilter(59), false);
        if (d.MoveNext()) {
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStartElementUnchecked("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            n3 = SyncToNavigator(n3, context);
            n3.MoveToRoot();
            d2.Create(n3, runtime.GetNameFilter(59), false);
            // Writes the string value of the first filter-59 element in document order, or an
            // empty string if the second search finds nothing.
            xmlQueryOutput.WriteStringUnchecked((!d2.MoveNext()) ? "" : d2.Current.Value);
            xmlQueryOutput.WriteEndElementUnchecked("td");
        }
        n4 = SyncToNavigator(n4, context);
        n4.MoveToRoot();
        d3.Create(n4, runtime.GetNameFilter(60), false);
        if (d3.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            n5 = SyncToNavigator(n5, context);
            n5.MoveToRoot();
            d4.Create(n5, runtime.GetNameFilter(60), false);
            // Same pattern for filter 60: the first match's string value is written, and the cell
            // closes through the checked WriteEndElement.
            xmlQueryOutput.WriteStringUnchecked((!d4.MoveNext()) ? "" : d4.Current.Value);
            xmlQueryOutput.WriteEndElement();
        }
        n6 = SyncToNavigator(n6, context);
        n6.MoveToRoot();
        d5.Create(n6, runtime.GetNameFilter(61), false);
        // The filter-61 cell prefers a text attribute (name 36, namespace 1). Only when no
        // filter-61 element carries that attribute does it fall back to a bold "Kodet: " label
        // followed by attribute 34.
        if (d5.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            n7 = SyncToNavigator(n7, context);
            n7.MoveToRoot();
            d6.Create(n7, runtime.GetNameFilter(61), false);
            // The first loop only tests whether any filter-61 element has attribute 36. It stops
            // at the first element that does.
            bool hasText = false;
            while (d6.MoveNext()) {
                // A separate navigator is synced to the current node and moved onto the attribute,
                // so the iterator's own position is not changed by MoveToAttribute.
                n8 = SyncToNavigator(n8, d6.Current);
                if (n8.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                    hasText = true;
                    break;
                }
            }
            // Both branches call StartElementContentUnchecked themselves, because the width
            // attribute was written just before and the td content has not been started yet.
            if (hasText) {
                xmlQueryOutput.StartElementContentUnchecked();
                n11 = SyncToNavigator(n11, context);
                n11.MoveToRoot();
                d8.Create(n11, runtime.GetNameFilter(61), false);
                string text = "";
                // This second loop stops on the same element the first loop found, so the written
                // text is attribute 36 of the first filter-61 element in document order that has
                // it. For example, if the first such element lacks the attribute and the second
                // has it, the second element's value is used.
                while (d8.MoveNext()) {
                    n12 = SyncToNavigator(n12, d8.Current);
                    if (n12.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                        text = n12.Value;
                        break;
                    }
                }
                xmlQueryOutput.WriteStringUnchecked(text);
            }
            else {
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStartElementUnchecked("b");
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStringUnchecked("Kodet: ");
                xmlQueryOutput.WriteEndElementUnchecked("b");
                n9 = SyncToNavigator(n9, context);
                n9.MoveToRoot();
                d7.Create(n9, runtime.GetNameFilter(61), false);
                // The value stays empty when no filter-61 element carries attribute 34; in that
                // case only the bold label is written.
                string value = "";
                while (d7.MoveNext()) {
                    n10 = SyncToNavigator(n10, d7.Current);
                    if (n10.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                        value = n10.Value;
                        break;
                    }
                }
                xmlQueryOutput.WriteStringUnchecked(value);
            }
            xmlQueryOutput.WriteEndElement();
        }
        n13 = SyncToNavigator(n13, context);
        n13.MoveToRoot();
        d9.Create(n13, runtime.GetNameFilter(62), false);
        // The combination cell is written only when filter 62 has at least one match. Unlike the
        // other cells in this row, its td has no width attribute.
        if (d9.MoveNext()) {
            n14 = SyncToNavigator(n14, context);
            n14.MoveToRoot();
            d10.Create(n14, runtime.GetNameFilter(62), false);
            bool notCombinable = false;
            // Only an exact, case-sensitive string value of "true" counts. For example, values
            // "false" and "true" on two matches select the first sentence, while a single value
            // "True" selects the second.
            while (d10.MoveNext()) {
                if (string.Equals(d10.Current.Value, "true")) {
                    notCombinable = true;
                    break;
                }
            }
            if (notCombinable) {
                xmlQueryOutput.WriteStartElementLocalName("td");
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                xmlQueryOutput.WriteEndElement();
            }
            else {
                xmlQueryOutput.WriteStartElementLocalName("td");
                xmlQueryOutput.StartElementContentUnchecked();
                xmlQueryOutput.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                xmlQueryOutput.WriteEndElement();
            }
        }
        // Closes the tr opened at the start of this method.
        xmlQueryOutput.WriteEndElement();
    }
    
    /// <summary>
    /// Writes one table cell holding the string value of the context's first child element 132 in
    /// namespace 14. Nothing is written when no such child exists.
    /// </summary>
    private static void adx(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.ElementContentIterator i = default(System.Xml.Xsl.Runtime.ElementContentIterator), i2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput xmlQueryOutput = runtime.Output;
        i.Create(context, runtime.GetAtomizedName(132), runtime.GetAtomizedName(14));
        if (i.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            i2.Create(context, runtime.GetAtomizedName(132), runtime.GetAtomizedName(14));
            // The second iterator repeats the child lookup to read the value; the empty-string
            // branch applies only if that lookup comes back empty.
            xmlQueryOutput.WriteStringUnchecked((!i2.MoveNext()) ? "" : i2.Current.Value);
            xmlQueryOutput.WriteEndElement();
        }
    }
    
    /// <summary>
    /// Writes one table row for the context node. Each cell appears only when its source exists.
    /// Two cells come from single child elements 49 and 53 in namespace 41. Three more list every
    /// descendant matching filters 16, 17 and 20, one per line. aea then adds a final list cell
    /// before the row closes.
    /// </summary>
    private static void adz(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.ElementContentIterator i = default(System.Xml.Xsl.Runtime.ElementContentIterator), i2 = default(System.Xml.Xsl.Runtime.ElementContentIterator), i3 = default(System.Xml.Xsl.Runtime.ElementContentIterator), i4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator d = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence list = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator d2 = default(System.Xml.Xsl.Runtime.DescendantIterator), d3 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence list2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator d4 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n2 = default(System.Xml.XPath.XPathNavigator), n3 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator d5 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n4 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence list3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator d6 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n5 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput xmlQueryOutput = runtime.Output;
        xmlQueryOutput.WriteStartElementLocalName("tr");
        // Only direct children of the context named 49 in namespace 41 are considered, and the
        // cell shows the first one's string value.
        i.Create(context, runtime.GetAtomizedName(49), runtime.GetAtomizedName(41));
        if (i.MoveNext()) {
            // As elsewhere, only the first cell starts the row content unchecked. The following
            // cells use checked starts because this cell may be missing.
            xmlQueryOutput.StartElementContentUnchecked();
            xmlQueryOutput.WriteStartElementUnchecked("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            i2.Create(context, runtime.GetAtomizedName(49), runtime.GetAtomizedName(41));
            xmlQueryOutput.WriteStringUnchecked((!i2.MoveNext()) ? "" : i2.Current.Value);
            xmlQueryOutput.WriteEndElementUnchecked("td");
        }
        i3.Create(context, runtime.GetAtomizedName(53), runtime.GetAtomizedName(41));
        if (i3.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            xmlQueryOutput.StartElementContentUnchecked();
            i4.Create(context, runtime.GetAtomizedName(53), runtime.GetAtomizedName(41));
            xmlQueryOutput.WriteStringUnchecked((!i4.MoveNext()) ? "" : i4.Current.Value);
            xmlQueryOutput.WriteEndElement();
        }
        // These descendant searches start at the context node itself, not the document root, so
        // only matches below the current row's node are listed.
        d.Create(context, runtime.GetNameFilter(16), false);
        if (d.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            // The matches are materialized into a reusable node sequence so that the total count
            // is known before output starts. AddClone stores a copy of each position, because the
            // iterator's Current moves on.
            list = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(list);
            d2.Create(context, runtime.GetNameFilter(16), false);
            while (d2.MoveNext()) {
                list.AddClone(d2.Current);
            }
            // position is a 1-based counter kept in step with index, and it is used only for the
            // last-item test below.
            int position = 0;
            for (int index = 0; index < list.Count; index++) {
                System.Xml.XPath.XPathNavigator item = list[index];
                position++;
                // The checked WriteString is needed here because the td content was never started
                // after the width attribute. The first write of each list item closes the td start
                // tag when needed.
                xmlQueryOutput.WriteString(item.Value);
                // Each item is followed by a non-breaking space, a newline and indentation
                // whitespace.
                xmlQueryOutput.WriteStringUnchecked("\u00a0\n                  ");
                // A br is written after every item except the last. For example, three matches
                // produce text, br, text, br, text. A single match produces no br at all. The
                // values are compared as doubles, which gives the same result as comparing the
                // integers.
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(list.Count)) {
                    xmlQueryOutput.WriteStartElementUnchecked("br");
                    xmlQueryOutput.StartElementContentUnchecked();
                    xmlQueryOutput.WriteEndElementUnchecked("br");
                }
            }
            xmlQueryOutput.WriteEndElement();
        }
        d3.Create(context, runtime.GetNameFilter(17), false);
        if (d3.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            list2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(list2);
            d4.Create(context, runtime.GetNameFilter(17), false);
            while (d4.MoveNext()) {
                list2.AddClone(d4.Current);
            }
            int position = 0;
            for (int index = 0; index < list2.Count; index++) {
                System.Xml.XPath.XPathNavigator item = list2[index];
                position++;
                n2 = SyncToNavigator(n2, item);
                // The text of attribute 34 and attribute 58 are written back to back with no
                // separator between them; a missing attribute contributes an empty string.
                xmlQueryOutput.WriteString((!n2.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) ? "" : n2.Value);
                n3 = SyncToNavigator(n3, item);
                xmlQueryOutput.WriteStringUnchecked((!n3.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) ? "" : n3.Value);
                xmlQueryOutput.WriteStringUnchecked("\u00a0\n                  ");
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(list2.Count)) {
                    xmlQueryOutput.WriteStartElementUnchecked("br");
                    xmlQueryOutput.StartElementContentUnchecked();
                    xmlQueryOutput.WriteEndElementUnchecked("br");
                }
            }
            xmlQueryOutput.WriteEndElement();
        }
        d5.Create(context, runtime.GetNameFilter(20), false);
        bool hasValue = false;
        // The filter-20 cell is written only if at least one matching descendant carries attribute
        // 34. The search stops at the first element that has it.
        while (d5.MoveNext()) {
            n4 = SyncToNavigator(n4, d5.Current);
            if (n4.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                hasValue = true;
                break;
            }
        }
        if (hasValue) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            list3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(list3);
            // Once the cell exists, every filter-20 match is listed, including ones without
            // attribute 34. Those produce an empty line that still counts toward the br
            // separators. For example, two matches where only the second has the attribute give
            // empty text, br, value.
            d6.Create(context, runtime.GetNameFilter(20), false);
            while (d6.MoveNext()) {
                list3.AddClone(d6.Current);
            }
            int position = 0;
            for (int index = 0; index < list3.Count; index++) {
                System.Xml.XPath.XPathNavigator item = list3[index];
                position++;
                n5 = SyncToNavigator(n5, item);
                xmlQueryOutput.WriteString((!n5.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) ? "" : n5.Value);
                xmlQueryOutput.WriteStringUnchecked("\u00a0\n                  ");
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(list3.Count)) {
                    xmlQueryOutput.WriteStartElementUnchecked("br");
                    xmlQueryOutput.StartElementContentUnchecked();
                    xmlQueryOutput.WriteEndElementUnchecked("br");
                }
            }
            xmlQueryOutput.WriteEndElement();
        }
        // aea adds its cell inside the open row, so it must run before the row's closing
        // WriteEndElement.
        aea(runtime, context);
        xmlQueryOutput.WriteEndElement();
    }
    
    /// <summary>
    /// Writes one list cell from every descendant of the context matching filter 21. It shows each
    /// match's attribute 34 value on its own line, and writes no cell when there are no matches.
    /// </summary>
    private static void aea(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.DescendantIterator d = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence list = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator d2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator n2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput xmlQueryOutput = runtime.Output;
        // The first search only decides whether the td is written; the second search fills the
        // node sequence used for the listing.
        d.Create(context, runtime.GetNameFilter(21), false);
        if (d.MoveNext()) {
            xmlQueryOutput.WriteStartElementLocalName("td");
            xmlQueryOutput.WriteStartAttributeUnchecked("width");
            xmlQueryOutput.WriteStringUnchecked("25%");
            xmlQueryOutput.WriteEndAttributeUnchecked();
            list = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(list);
            d2.Create(context, runtime.GetNameFilter(21), false);
            while (d2.MoveNext()) {
                list.AddClone(d2.Current);
            }
            int position = 0;
            for (int index = 0; index < list.Count; index++) {
                System.Xml.XPath.XPathNavigator item = list[index];
                position++;
                n2 = SyncToNavigator(n2, item);
                // A match without attribute 34 still produces a line, with empty text followed by
                // the non-breaking space.
                xmlQueryOutput.WriteString((!n2.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) ? "" : n2.Value);
                xmlQueryOutput.WriteStringUnchecked("\u00a0\n                  ");
                // As in adz, the br is skipped only after the last item. For example, with two
                // matches exactly one br is written between them.
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(list.Count)) {
                    xmlQueryOutput.WriteStartElementUnchecked("br");
                    xmlQueryOutput.StartElementContentUnchecked();
                    xmlQueryOutput.WriteEndElementUnchecked("br");
                }
            }
            xmlQueryOutput.WriteEndElement();
        }
    }
}

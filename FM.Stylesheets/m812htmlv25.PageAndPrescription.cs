/*
 * Renders parts of a prescription document as HTML through the XSLT runtime's output writer. It
 * covers a full html page with inline stylesheets, a section per prescription with its table and
 * dosage heading, a product table header row, and a labelled contact line read from one attribute.
 * Each method reads from the XPathNavigator it is given and writes straight to runtime.Output,
 * closing every element it opens before it returns, so calls can nest inside one another. Several
 * decisions search the whole document from its root rather than below the given node. Child
 * content is passed to separately named methods such as bdl, and names are matched through
 * atomized names and filters fetched from the runtime by index.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {

    /// <summary>
    /// Writes one div with a bold label and a value read from the attribute with atomized name 34
    /// of the current node, and the first case that matches returns. Cases are tested in this
    /// order: the prefixes tel:, callto:, fax:, mailto: and http:, then a label from a preceding
    /// sibling, then any preceding sibling with the value attribute, and finally a generic
    /// "Kontakt:" line. A missing attribute is read as the empty string, so it matches no prefix.
    /// </summary>
    private static void WriteTelecomLine(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;

        // MoveToAttribute moves the navigator it is called on, so each read goes through the
        // navigator returned by SyncToNavigator rather than the parameter itself.
        XPathNavigator phoneNavigator = SyncToNavigator(null, navigator);
        // Prefix tests are case-sensitive: "TEL:123" matches none of them and, unless a sibling
        // branch applies, ends in the colon fallback as "Kontakt:" followed by 123.
        bool isPhone = XsltFunctions.StartsWith(!phoneNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : phoneNavigator.Value, "tel:");
        if (!isPhone) {
            XPathNavigator calltoNavigator = SyncToNavigator(null, navigator);
            isPhone = XsltFunctions.StartsWith(!calltoNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : calltoNavigator.Value, "callto:");
        }
        // tel: and callto: share this branch and both print "Telefon:". SubstringAfter cuts at the
        // first colon, so "tel:12345678" prints 12345678.
        if (isPhone) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Telefon:");
            output.WriteEndElementUnchecked("b");
            // Non-breaking spaces pad the value on both sides, and the newline and indent that
            // follow are literal text in the output.
            output.WriteStringUnchecked("\u00A0");
            XPathNavigator phoneValueNavigator = SyncToNavigator(null, navigator);
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(!phoneValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : phoneValueNavigator.Value, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }

        XPathNavigator faxNavigator = SyncToNavigator(null, navigator);
        // Same layout as the phone branch: "fax:+4712345678" prints +4712345678 after a bold
        // "Fax:".
        if (XsltFunctions.StartsWith(!faxNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : faxNavigator.Value, "fax:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fax:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            XPathNavigator faxValueNavigator = SyncToNavigator(null, navigator);
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(!faxValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : faxValueNavigator.Value, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }

        XPathNavigator mailNavigator = SyncToNavigator(null, navigator);
        // mailto: values lose only the scheme, so "mailto:x" prints x after a bold "e-post:".
        if (XsltFunctions.StartsWith(!mailNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : mailNavigator.Value, "mailto:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("e-post:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            XPathNavigator mailValueNavigator = SyncToNavigator(null, navigator);
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(!mailValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : mailValueNavigator.Value, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }

        XPathNavigator webNavigator = SyncToNavigator(null, navigator);
        // Only the exact prefix "http:" matches. A value starting with "https:" does not, and
        // falls through to the sibling rules or the colon rule below.
        if (XsltFunctions.StartsWith(!webNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : webNavigator.Value, "http:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Web:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            XPathNavigator webValueNavigator = SyncToNavigator(null, navigator);
            // Unlike the other prefixed cases, the value is written whole with its scheme, because
            // cutting at the first colon would leave only the part starting with "//".
            output.WriteStringUnchecked(!webValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : webValueNavigator.Value);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
            return;
        }

        // Scans the preceding siblings in document order for one that carries the label attribute
        // (atomized name 36). The type filter lets only element nodes through, and the loop stops
        // at the first hit.
        PrecedingSiblingDocOrderIterator labelSiblings = default(PrecedingSiblingDocOrderIterator);
        labelSiblings.Create(navigator, runtime.GetTypeFilter(XPathNodeType.Element));
        XPathNavigator labelSiblingNavigator = null;
        bool siblingHasLabel = false;
        while (labelSiblings.MoveNext()) {
            labelSiblingNavigator = SyncToNavigator(labelSiblingNavigator, labelSiblings.Current);
            if (labelSiblingNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                siblingHasLabel = true;
                break;
            }
        }

        if (siblingHasLabel) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            // The label is fetched by a second scan identical to the test above. It is therefore
            // the attribute value of the first such sibling in document order, which is the
            // farthest back, not the nearest.
            PrecedingSiblingDocOrderIterator labelValueSiblings = default(PrecedingSiblingDocOrderIterator);
            labelValueSiblings.Create(navigator, runtime.GetTypeFilter(XPathNodeType.Element));
            XPathNavigator labelValueNavigator = null;
            string label = string.Empty;
            while (labelValueSiblings.MoveNext()) {
                labelValueNavigator = SyncToNavigator(labelValueNavigator, labelValueSiblings.Current);
                if (labelValueNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                    label = labelValueNavigator.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(label);
            // The colon follows the label inside the bold element, with a newline and indent
            // before the closing tag.
            output.WriteStringUnchecked(":\n          ");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            XPathNavigator labeledValueNavigator = SyncToNavigator(null, navigator);
            // In this branch the value is written whole, with no prefix stripped and no trailing
            // padding.
            output.WriteStringUnchecked(!labeledValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : labeledValueNavigator.Value);
            output.WriteEndElement();
            return;
        }

        // Reached only when no preceding sibling has a label. Any preceding element sibling that
        // has the value attribute now selects the next branch.
        PrecedingSiblingDocOrderIterator valueSiblings = default(PrecedingSiblingDocOrderIterator);
        valueSiblings.Create(navigator, runtime.GetTypeFilter(XPathNodeType.Element));
        XPathNavigator valueSiblingNavigator = null;
        bool siblingHasValue = false;
        while (valueSiblings.MoveNext()) {
            valueSiblingNavigator = SyncToNavigator(valueSiblingNavigator, valueSiblings.Current);
            if (valueSiblingNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                siblingHasValue = true;
                break;
            }
        }

        // Here the bold heading is built by calling atk on every preceding element sibling, not
        // only the one found, and each call is followed by a colon and an indent, all inside one
        // bold element.
        if (siblingHasValue) {
            output.WriteStartElementLocalName("div");
            output.WriteStartElementLocalName("b");
            PrecedingSiblingDocOrderIterator siblingLabels = default(PrecedingSiblingDocOrderIterator);
            siblingLabels.Create(navigator, runtime.GetTypeFilter(XPathNodeType.Element));
            while (siblingLabels.MoveNext()) {
                atk(runtime, siblingLabels.Current);
                output.WriteString(":\n            ");
            }
            output.WriteEndElement();
            // The non-breaking space and indent sit outside the bold element, before the value,
            // which again is written whole.
            output.WriteStringUnchecked("\u00A0\n          ");
            XPathNavigator siblingValueNavigator = SyncToNavigator(null, navigator);
            output.WriteStringUnchecked(!siblingValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : siblingValueNavigator.Value);
            output.WriteEndElement();
            return;
        }

        // Final fallback: any colon in the value selects the stripped form, so "sms:123" prints
        // 123 and "a:b:c" prints b:c after "Kontakt:". A value with no colon, including an absent
        // attribute, is printed as it is.
        XPathNavigator contactNavigator = SyncToNavigator(null, navigator);
        if (XsltFunctions.Contains(!contactNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : contactNavigator.Value, ":")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kontakt:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            XPathNavigator contactValueNavigator = SyncToNavigator(null, navigator);
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(!contactValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : contactValueNavigator.Value, ":"));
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
            XPathNavigator plainContactNavigator = SyncToNavigator(null, navigator);
            output.WriteStringUnchecked(!plainContactNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? string.Empty : plainContactNavigator.Value);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes the complete html page: a head with the fixed title, a UTF-8 content-type meta tag
    /// and two inline style blocks, then a body. Its content comes from bdl, applied to each child
    /// element of the given node that matches the atomized name pair 3 and 4.
    /// </summary>
    private static void WriteHtmlDocument(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("html");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("M1 Resept");
        output.WriteEndElementUnchecked("title");
        // The meta element gets both its attributes before StartElementContentUnchecked and is
        // then closed with no content.
        output.WriteStartElementUnchecked("meta");
        output.WriteStartAttributeUnchecked("http-equiv");
        output.WriteStringUnchecked("content-type");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("content");
        output.WriteStringUnchecked("text/html; charset=utf-8");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("meta");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The stylesheet text comes from an external data source resolved against a base URI and
        // is written raw, so CSS characters such as > are not escaped. When the call returns null,
        // the style element is left empty.
        XPathNavigator baseStyles = runtime.ExternalContext.GetDataSource(
                    "KITH-visning.css",
                    "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
        output.WriteRawUnchecked(baseStyles == null ? string.Empty : baseStyles.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // A second stylesheet follows in its own style element. Its rules come later in the head,
        // so where specificity is equal they override the first block's.
        XPathNavigator smoothStyles = runtime.ExternalContext.GetDataSource(
                    "smooth-visning.css",
                    "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
        output.WriteRawUnchecked(smoothStyles == null ? string.Empty : smoothStyles.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        output.WriteStartElementLocalName("body");
        // Children are visited in document order and each is passed to bdl. Nothing else is
        // written into the body here.
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(navigator, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
        while (children.MoveNext()) {
            bdl(runtime, children.Current);
        }
        // Closes body first, then html.
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// Calls asu, aqw and then asv with the class string "One-line-doc", all on the same node. Any
    /// output they write appears in this call order.
    /// </summary>
    private static void WriteOneLineDocument(XmlQueryRuntime runtime, XPathNavigator navigator) {
        asu(runtime, navigator);
        aqw(runtime, navigator);
        asv(runtime, navigator, "One-line-doc");
    }

    /// <summary>
    /// Writes a div of class One-line-doc with one section for every element in the whole document
    /// that matches name filter 4, whatever node was passed in. Each section holds an h2 heading, a
    /// table built from selected child elements, an optional dosage heading, and further child
    /// groups rendered through bdl.
    /// </summary>
    private static void WritePrescription(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        // MoveToRoot makes the descendant search cover the whole document. The passed node only
        // decides which document is searched.
        XPathNavigator rootNavigator = SyncToNavigator(null, navigator);
        rootNavigator.MoveToRoot();
        DescendantIterator prescriptions = default(DescendantIterator);
        prescriptions.Create(rootNavigator, runtime.GetNameFilter(4), false);
        // These are declared outside the loop and reused for every prescription: the node sequence
        // through CreateOrReuse, and the navigators by passing them back into SyncToNavigator.
        XmlQueryNodeSequence updateSequence = null;
        XPathNavigator dosageRoot = null;
        XPathNavigator extraCheckRoot = null;
        XPathNavigator extraRoot = null;
        while (prescriptions.MoveNext()) {
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept\n          ");
            ElementContentIterator updateCheck = default(ElementContentIterator);
            // This is an existence test: one MoveNext shows whether any child matches names 37 and
            // 15. The iterator is then used up, so a fresh one collects the children.
            updateCheck.Create(prescriptions.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(15));
            if (updateCheck.MoveNext()) {
                output.WriteStartElementLocalName("font");
                output.WriteStartAttributeUnchecked("size");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                // All matching children are gathered into one sequence and passed to arh in a
                // single call. CreateOrReuse lets the same sequence object serve each prescription
                // in turn.
                updateSequence = XmlQueryNodeSequence.CreateOrReuse(updateSequence);
                ElementContentIterator updates = default(ElementContentIterator);
                updates.Create(prescriptions.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(15));
                while (updates.MoveNext()) {
                    updateSequence.AddClone(updates.Current);
                }
                arh(runtime, updateSequence);
                output.WriteEndElement();
            }
            output.WriteEndElement();
            // table is opened before tbody, and after bbq they are closed in reverse order.
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            // Child groups are emitted in a fixed order whatever their order in the source: names
            // 38, then 39, then whatever bbq writes. Each group uses a check-then-iterate pattern,
            // where the first iterator only tests for a match and a second one starts again from
            // the beginning to visit every match.
            ElementContentIterator firstCheck = default(ElementContentIterator);
            firstCheck.Create(prescriptions.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(15));
            if (firstCheck.MoveNext()) {
                ElementContentIterator firstItems = default(ElementContentIterator);
                firstItems.Create(prescriptions.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(15));
                while (firstItems.MoveNext()) {
                    bdl(runtime, firstItems.Current);
                }
            }
            ElementContentIterator secondCheck = default(ElementContentIterator);
            secondCheck.Create(prescriptions.Current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(15));
            if (secondCheck.MoveNext()) {
                ElementContentIterator secondItems = default(ElementContentIterator);
                secondItems.Create(prescriptions.Current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(15));
                while (secondItems.MoveNext()) {
                    bdl(runtime, secondItems.Current);
                }
            }
            bbq(runtime, prescriptions.Current);
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            // The dosage and extra checks start from the root again, so they look at the whole
            // document. With two prescriptions, a document that contains a filter-32 element gets
            // the dosage heading under both, each call getting its own prescription node.
            dosageRoot = SyncToNavigator(dosageRoot, prescriptions.Current);
            dosageRoot.MoveToRoot();
            DescendantIterator dosageCheck = default(DescendantIterator);
            dosageCheck.Create(dosageRoot, runtime.GetNameFilter(32), false);
            if (dosageCheck.MoveNext()) {
                WriteDosageHeading(runtime, prescriptions.Current);
            }
            extraCheckRoot = SyncToNavigator(extraCheckRoot, prescriptions.Current);
            extraCheckRoot.MoveToRoot();
            DescendantIterator extraCheck = default(DescendantIterator);
            // When filter 33 matches anywhere, every such element in the document goes to bdl
            // inside each prescription section, after the table and the dosage heading.
            extraCheck.Create(extraCheckRoot, runtime.GetNameFilter(33), false);
            if (extraCheck.MoveNext()) {
                extraRoot = SyncToNavigator(extraRoot, prescriptions.Current);
                extraRoot.MoveToRoot();
                DescendantIterator extraItems = default(DescendantIterator);
                extraItems.Create(extraRoot, runtime.GetNameFilter(33), false);
                while (extraItems.MoveNext()) {
                    bdl(runtime, extraItems.Current);
                }
            }
            // The remaining child groups, names 43, 44 and 45, follow in that order and render
            // only children of the current prescription.
            ElementContentIterator thirdCheck = default(ElementContentIterator);
            thirdCheck.Create(prescriptions.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(15));
            if (thirdCheck.MoveNext()) {
                ElementContentIterator thirdItems = default(ElementContentIterator);
                thirdItems.Create(prescriptions.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(15));
                while (thirdItems.MoveNext()) {
                    bdl(runtime, thirdItems.Current);
                }
            }
            ElementContentIterator fourthCheck = default(ElementContentIterator);
            fourthCheck.Create(prescriptions.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(15));
            if (fourthCheck.MoveNext()) {
                ElementContentIterator fourthItems = default(ElementContentIterator);
                fourthItems.Create(prescriptions.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(15));
                while (fourthItems.MoveNext()) {
                    bdl(runtime, fourthItems.Current);
                }
            }
            ElementContentIterator fifthCheck = default(ElementContentIterator);
            fifthCheck.Create(prescriptions.Current, runtime.GetAtomizedName(45), runtime.GetAtomizedName(15));
            if (fifthCheck.MoveNext()) {
                ElementContentIterator fifthItems = default(ElementContentIterator);
                fifthItems.Create(prescriptions.Current, runtime.GetAtomizedName(45), runtime.GetAtomizedName(15));
                while (fifthItems.MoveNext()) {
                    bdl(runtime, fifthItems.Current);
                }
            }
        }
        // Closes the outer div. If no element matches filter 4, the div is written empty.
        output.WriteEndElement();
    }

    /// <summary>
    /// Decides whether a table header row is needed and, if so, writes it with up to four th cells,
    /// each 25% wide. bbg is called only when the row was written, and bbf is called every time.
    /// The row exists when any of five checks succeeds, tested in order and stopping at the first
    /// success: a child with names 54 and 15, a match for filter 37 anywhere, a child with names 55
    /// and 15, a match for filter 41 anywhere, or a match for filter 39 anywhere.
    /// </summary>
    private static void WriteProductHeaderRow(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator groupCheck = default(ElementContentIterator);
        groupCheck.Create(navigator, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
        bool hasColumns = groupCheck.MoveNext();
        if (!hasColumns) {
            XPathNavigator nameCheckRoot = SyncToNavigator(null, navigator);
            nameCheckRoot.MoveToRoot();
            DescendantIterator nameCheck = default(DescendantIterator);
            nameCheck.Create(nameCheckRoot, runtime.GetNameFilter(37), false);
            hasColumns = nameCheck.MoveNext();
        }
        if (!hasColumns) {
            ElementContentIterator countCheck = default(ElementContentIterator);
            countCheck.Create(navigator, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
            hasColumns = countCheck.MoveNext();
        }
        if (!hasColumns) {
            XPathNavigator otherCheckRoot = SyncToNavigator(null, navigator);
            otherCheckRoot.MoveToRoot();
            DescendantIterator otherCheck = default(DescendantIterator);
            otherCheck.Create(otherCheckRoot, runtime.GetNameFilter(41), false);
            hasColumns = otherCheck.MoveNext();
        }
        if (!hasColumns) {
            XPathNavigator atcCheckRoot = SyncToNavigator(null, navigator);
            atcCheckRoot.MoveToRoot();
            DescendantIterator atcCheck = default(DescendantIterator);
            atcCheck.Create(atcCheckRoot, runtime.GetNameFilter(39), false);
            hasColumns = atcCheck.MoveNext();
        }
        // Cells follow in this order: group and name, count, Atc. A match for filter 41 alone
        // opens the row and triggers bbg but adds no cell.
        if (hasColumns) {
            output.WriteStartElementLocalName("tr");
            ElementContentIterator groups = default(ElementContentIterator);
            groups.Create(navigator, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
            bool hasGroupAndName = false;
            // When both the group child and a filter-37 element exist, one combined
            // "Produktgruppe/Navn" cell replaces the two separate ones.
            if (groups.MoveNext()) {
                XPathNavigator groupNameRoot = SyncToNavigator(null, navigator);
                groupNameRoot.MoveToRoot();
                DescendantIterator groupNames = default(DescendantIterator);
                groupNames.Create(groupNameRoot, runtime.GetNameFilter(37), false);
                hasGroupAndName = groupNames.MoveNext();
            }
            if (hasGroupAndName) {
                // StartElementContentUnchecked ends the tr start tag before its first cell. Later
                // cells use the checked writer calls, because whether the tr content has already
                // started depends on which branch ran.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Produktgruppe/Navn");
                output.WriteEndElementUnchecked("th");
            }
            else {
                // Separate cells: "Produktgruppe" when the current node has the group child, and
                // "Navn" when filter 37 matches anywhere in the document. For example, if only a
                // filter-37 element is present, the row gets just the Navn cell.
                ElementContentIterator groupColumn = default(ElementContentIterator);
                groupColumn.Create(navigator, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
                if (groupColumn.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                XPathNavigator nameRoot = SyncToNavigator(null, navigator);
                nameRoot.MoveToRoot();
                DescendantIterator names = default(DescendantIterator);
                names.Create(nameRoot, runtime.GetNameFilter(37), false);
                if (names.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElement();
                }
            }
            ElementContentIterator counts = default(ElementContentIterator);
            counts.Create(navigator, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
            if (counts.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall");
                output.WriteEndElement();
            }
            // The Atc cell depends on a search of the whole document for filter 39, not on the
            // current node.
            XPathNavigator atcRoot = SyncToNavigator(null, navigator);
            atcRoot.MoveToRoot();
            DescendantIterator atcCodes = default(DescendantIterator);
            atcCodes.Create(atcRoot, runtime.GetNameFilter(39), false);
            if (atcCodes.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Atc");
                output.WriteEndElement();
            }
            output.WriteEndElement();
            // bbg runs on the same node only after the header row is closed, and only when the row
            // was written.
            bbg(runtime, navigator);
        }
        // bbf runs in every case, with or without a header row.
        bbf(runtime, navigator);
    }

    /// <summary>
    /// Writes an h2 "Dosering" heading whose extra text depends on searches of the whole document,
    /// then calls bav on the same node once the heading is closed. A match for filter 42 anywhere
    /// appends "ved behov" joined by non-breaking spaces. A match for filter 36 adds a smaller font
    /// part that shows the dosage unit.
    /// </summary>
    private static void WriteDosageHeading(XmlQueryRuntime runtime, XPathNavigator navigator) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Dosering");
        XPathNavigator asNeededRoot = SyncToNavigator(null, navigator);
        asNeededRoot.MoveToRoot();
        DescendantIterator asNeeded = default(DescendantIterator);
        asNeeded.Create(asNeededRoot, runtime.GetNameFilter(42), false);
        if (asNeeded.MoveNext()) {
            output.WriteStringUnchecked("\u00A0ved\u00A0behov");
        }
        XPathNavigator unitCheckRoot = SyncToNavigator(null, navigator);
        unitCheckRoot.MoveToRoot();
        DescendantIterator unitCheck = default(DescendantIterator);
        unitCheck.Create(unitCheckRoot, runtime.GetNameFilter(36), false);
        if (unitCheck.MoveNext()) {
            output.WriteStartElementLocalName("font");
            output.WriteStartAttributeUnchecked("size");
            output.WriteStringUnchecked("2");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            XPathNavigator unitRoot = SyncToNavigator(null, navigator);
            unitRoot.MoveToRoot();
            DescendantIterator units = default(DescendantIterator);
            units.Create(unitRoot, runtime.GetNameFilter(36), false);
            // The value comes from the first filter-36 element in document order that carries the
            // attribute with atomized name 58. Elements without it are skipped, and if none has it
            // the value stays empty.
            XPathNavigator unitNavigator = null;
            string unitValue = string.Empty;
            while (units.MoveNext()) {
                unitNavigator = SyncToNavigator(unitNavigator, units.Current);
                if (unitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                    unitValue = unitNavigator.Value;
                    break;
                }
            }
            // The value is classed as numeric by converting it to an XPath number and back to a
            // string. "3" gives 3, not NaN, so the coded branch runs. "tablett" or an empty value
            // gives NaN, so the text is written as it is.
            if (!string.Equals(XsltConvert.ToString(XsltConvert.ToDouble(unitValue)), "NaN")) {
                XPathNavigator codedUnitRoot = SyncToNavigator(null, navigator);
                codedUnitRoot.MoveToRoot();
                DescendantIterator codedUnits = default(DescendantIterator);
                codedUnits.Create(codedUnitRoot, runtime.GetNameFilter(36), false);
                XPathNavigator codedUnitNavigator = null;
                // In the numeric case auk is called for every filter-36 element that has the
                // attribute, not only the first one whose value was tested, each time with the
                // navigator positioned on that attribute.
                while (codedUnits.MoveNext()) {
                    codedUnitNavigator = SyncToNavigator(codedUnitNavigator, codedUnits.Current);
                    if (codedUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                        auk(runtime, codedUnitNavigator);
                    }
                }
            }
            else {
                XPathNavigator textUnitRoot = SyncToNavigator(null, navigator);
                textUnitRoot.MoveToRoot();
                DescendantIterator textUnits = default(DescendantIterator);
                textUnits.Create(textUnitRoot, runtime.GetNameFilter(36), false);
                XPathNavigator textUnitNavigator = null;
                string textUnit = string.Empty;
                // The text case repeats the search above and writes the same first value it found.
                while (textUnits.MoveNext()) {
                    textUnitNavigator = SyncToNavigator(textUnitNavigator, textUnits.Current);
                    if (textUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                        textUnit = textUnitNavigator.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(textUnit);
            }
            // Closes the font element. The h2 closes next, so the unit text stays inside the
            // heading.
            output.WriteEndElement();
        }
        output.WriteEndElement();
        // bav runs after the h2 is closed, so its output follows the heading.
        bav(runtime, navigator);
    }
}

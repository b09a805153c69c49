/*
 * Builds parts of an HTML table by walking XML with the XSLT runtime's iterators and writing
 * through the output writer held by the runtime m. tu collects values from the children of n into
 * result tree fragments. Some fragments are built by calling oi. Others are plain text that falls
 * back to "0" when nothing is found. tu then hands all of them, together with position and size,
 * to re. tv and tw write table rows straight to the current output. tv writes header and value
 * rows for group and number columns found anywhere in n's document, plus a usage row; tw writes
 * one product row and calls tx before closing it.
 */
#pragma warning disable 1591

namespace FM.Stylesheets {
    
    
    public static partial class m62htmlv25 {
        
        /// <summary>
        /// Builds six fragments from n and passes them to re. Each StartRtfConstruction swaps
        /// writer for a writer into a new fragment. The matching EndRtfConstruction returns a
        /// navigator over what was written and restores the previous writer. Every Start must
        /// therefore be closed by its End before the next fragment begins, or output would land in
        /// the wrong fragment. Three fragments come from TextRtfConstruction, which takes a
        /// finished string and does not touch writer. The lookups all search the children of n with
        /// the namespace name at atomized index 81.
        /// </summary>
        private static void tu(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n, double position, double size, global::System.Xml.XPath.XPathNavigator unionUnikKlokke, global::System.Xml.XPath.XPathNavigator unionKlokke, global::System.Xml.XPath.XPathNavigator unionUnikOmrade, global::System.Xml.XPath.XPathNavigator unionOmrade, global::System.Xml.XPath.XPathNavigator previousTimeDose, global::System.Xml.XPath.XPathNavigator currentTimeDose, global::System.Xml.XPath.XPathNavigator doseringOK) {
            // Every iterator and navigator is declared up front with its default value. Each is
            // set up by Create, CreateOrReuse or SyncToNavigator before it is read, so none of
            // these defaults is ever used as is.
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstSequence = default(global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            global::System.Xml.Xsl.Runtime.ElementContentIterator firstChildren = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator firstChild = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondSequence = default(global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            global::System.Xml.Xsl.Runtime.ElementContentIterator secondChildren = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator secondChild = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator codeItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator codeEntries = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator codeEntry = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator dayItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator dayEntries = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator dayEntry = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator codeValueItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator codeValueEntries = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator codeValueEntry = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator termItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator termGroups = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator terms = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator termValueItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator termValueGroups = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator termValues = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator textItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator textGroups = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator texts = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator textValueItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator textValueGroups = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator textValues = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator guideItems = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator guideGroups = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator guides = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.DescendantIterator codedNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator codedNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence countSequence = default(global::System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            // writer starts as the runtime's main output. It is handed to each RTF construction as
            // an out argument, so after each Start/End pair it again refers to the writer that was
            // current before.
            global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5." +
                    "xsl", out writer);
            // CreateOrReuse hands back an empty sequence. Because the variable still holds its
            // default here, a new one is made rather than an old one cleared.
            firstSequence = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence);
            // Iterates only the direct element children of n whose local name and namespace are
            // the atomized names at indexes 70 and 81.
            firstChildren.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(81));
            while (firstChildren.MoveNext()) {
                firstChild = SyncToNavigator(firstChild, firstChildren.Current);
                // When the attribute exists, MoveToAttribute leaves the navigator on it, so
                // AddClone stores the attribute node, not its element. Children without the
                // attribute are skipped. SyncToNavigator re-points the same navigator for the next
                // child.
                if (firstChild.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                    firstSequence.AddClone(firstChild);
                }
            }
            // oi runs while the fragment writer is active, so whatever it writes becomes
            // firstFragment. oi is still called, with an empty sequence, when no child qualifies.
            oi(m, firstSequence, 0d);
            // Closes the first fragment and restores writer before the second fragment is opened.
            global::System.Xml.XPath.XPathNavigator firstFragment = m.EndRtfConstruction(out writer);
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5." +
                    "xsl", out writer);
            // Same steps as the first fragment, but over children named by atomized index 111,
            // producing secondFragment from the attributes they carry.
            secondSequence = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence);
            secondChildren.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(81));
            while (secondChildren.MoveNext()) {
                secondChild = SyncToNavigator(secondChild, secondChildren.Current);
                if (secondChild.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                    secondSequence.AddClone(secondChild);
                }
            }
            oi(m, secondSequence, 0d);
            global::System.Xml.XPath.XPathNavigator secondFragment = m.EndRtfConstruction(out writer);
            
            // hasCode becomes true as soon as any child 74 of n has a child 85 that carries
            // attribute 19. Both loop conditions test the flag, so the search stops at the first
            // hit.
            bool hasCode = false;
            codeItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!hasCode && codeItems.MoveNext()) {
                codeEntries.Create(codeItems.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
                while (!hasCode && codeEntries.MoveNext()) {
                    codeEntry = SyncToNavigator(codeEntry, codeEntries.Current);
                    hasCode = codeEntry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1));
                }
            }
            // codeText stays "0" when no such attribute exists, and also when one exists but no
            // entry is marked with "Døgn". For example, an attribute 19 value "X" with no "Døgn"
            // entry still gives "0".
            string codeText = "0";
            if (hasCode) {
                // Scans the same 74/85 entries for one whose attribute 57 equals the literal
                // "Døgn".
                bool isDaily = false;
                dayItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
                while (!isDaily && dayItems.MoveNext()) {
                    dayEntries.Create(dayItems.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
                    while (!isDaily && dayEntries.MoveNext()) {
                        dayEntry = SyncToNavigator(dayEntry, dayEntries.Current);
                        // The && short-circuits, so Value is read only after the move to attribute
                        // 57 succeeded. string.Equals is ordinal and case-sensitive. The matching
                        // entry need not be the one that carries attribute 19.
                        isDaily = dayEntry.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1)) && string.Equals(dayEntry.Value, "Døgn");
                    }
                }
                if (isDaily) {
                    // Reset to "" and then replaced by the first attribute 19 value found. hasCode
                    // already proved that one exists, so codeText ends as "" only if that value is
                    // itself empty.
                    codeText = "";
                    bool codeFound = false;
                    codeValueItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
                    while (!codeFound && codeValueItems.MoveNext()) {
                        codeValueEntries.Create(codeValueItems.Current, m.GetAtomizedName(85), m.GetAtomizedName(81));
                        while (!codeFound && codeValueEntries.MoveNext()) {
                            codeValueEntry = SyncToNavigator(codeValueEntry, codeValueEntries.Current);
                            if (codeValueEntry.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                codeText = codeValueEntry.Value;
                                codeFound = true;
                            }
                        }
                    }
                }
            }
            // Wraps codeText as a text-only fragment. For example, a code "X" on a daily entry
            // gives a fragment with text "X"; no code gives "0".
            global::System.Xml.XPath.XPathNavigator codeFragment = m.TextRtfConstruction(codeText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2." +
                    "5.xsl");
            
            // hasTerm is true when some child 74 of n has a child 86 with at least one child 87.
            bool hasTerm = false;
            termItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!hasTerm && termItems.MoveNext()) {
                termGroups.Create(termItems.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!hasTerm && termGroups.MoveNext()) {
                    terms.Create(termGroups.Current, m.GetAtomizedName(87), m.GetAtomizedName(81));
                    // A freshly created iterator that can advance once proves that at least one
                    // matching element exists. The outer loops stop as soon as that happens.
                    hasTerm = terms.MoveNext();
                }
            }
            // The "0" default is kept only when no such element exists anywhere under the 74/86
            // children.
            string termText = "0";
            if (hasTerm) {
                termText = "";
                bool termFound = false;
                termValueItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
                while (!termFound && termValueItems.MoveNext()) {
                    termValueGroups.Create(termValueItems.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                    while (!termFound && termValueGroups.MoveNext()) {
                        termValues.Create(termValueGroups.Current, m.GetAtomizedName(87), m.GetAtomizedName(81));
                        if (termValues.MoveNext()) {
                            // Value on an element navigator is the concatenated text of all its
                            // descendants. Only the first 87 element in document order is used.
                            termText = termValues.Current.Value;
                            termFound = true;
                        }
                    }
                }
            }
            // termFragment holds either that first term's text or "0", as plain text.
            global::System.Xml.XPath.XPathNavigator termFragment = m.TextRtfConstruction(termText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2." +
                    "5.xsl");
            
            // Same two-step search as the term, for elements 88 under the same 74/86 children,
            // giving freeText or "0".
            bool hasText = false;
            textItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!hasText && textItems.MoveNext()) {
                textGroups.Create(textItems.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!hasText && textGroups.MoveNext()) {
                    texts.Create(textGroups.Current, m.GetAtomizedName(88), m.GetAtomizedName(81));
                    hasText = texts.MoveNext();
                }
            }
            string freeText = "0";
            if (hasText) {
                freeText = "";
                bool textFound = false;
                textValueItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
                while (!textFound && textValueItems.MoveNext()) {
                    textValueGroups.Create(textValueItems.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                    while (!textFound && textValueGroups.MoveNext()) {
                        textValues.Create(textValueGroups.Current, m.GetAtomizedName(88), m.GetAtomizedName(81));
                        if (textValues.MoveNext()) {
                            // The first 88 element's full text content is taken, and the search
                            // stops there.
                            freeText = textValues.Current.Value;
                            textFound = true;
                        }
                    }
                }
            }
            global::System.Xml.XPath.XPathNavigator textFragment = m.TextRtfConstruction(freeText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2." +
                    "5.xsl");
            
            // This fragment is written through writer rather than built from one string, because
            // it may concatenate values from many nodes.
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5." +
                    "xsl", out writer);
            // The existence check looks for an element 83 under any 74/86 child of n. It only
            // decides whether the fallback text or the descendant values are written.
            bool hasGuide = false;
            guideItems.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(81));
            while (!hasGuide && guideItems.MoveNext()) {
                guideGroups.Create(guideItems.Current, m.GetAtomizedName(86), m.GetAtomizedName(81));
                while (!hasGuide && guideGroups.MoveNext()) {
                    guides.Create(guideGroups.Current, m.GetAtomizedName(83), m.GetAtomizedName(81));
                    hasGuide = guides.MoveNext();
                }
            }
            if (!hasGuide) {
                // Nothing else is written in this branch, so guideFragment is the single text "0".
                writer.WriteStringUnchecked("0");
            }
            else {
                // The false argument keeps n itself out of the walk. Every descendant of n
                // matching name filter 41 is visited in document order, not only the first.
                codedNodes.Create(n, m.GetNameFilter(41), false);
                while (codedNodes.MoveNext()) {
                    codedNode = SyncToNavigator(codedNode, codedNodes.Current);
                    // Each match adds its attribute 19 value, or nothing when it has none. For
                    // example, three matches with values "A", none and "C" give "AC", with no
                    // separator.
                    writer.WriteStringUnchecked(!codedNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? "" : codedNode.Value);
                }
            }
            global::System.Xml.XPath.XPathNavigator guideFragment = m.EndRtfConstruction(out writer);
            // A one-item sequence holding the number 1, converted to an atomic value using type
            // index 2 of the runtime.
            countSequence = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(countSequence, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, m));
            // re receives position and size unchanged, the six fragments in the order first,
            // second, code, term, text, guide, the constant 1 in two places, and countSequence.
            re(m, n, position, size, firstFragment, secondFragment, 1d, codeFragment, 1d, termFragment, textFragment, guideFragment, countSequence);
        }
        
        /// <summary>
        /// Writes up to four table rows to the current output. The group and number rows depend on
        /// filter-38 and filter-56 nodes anywhere in n's document. The usage rows depend on a
        /// direct child of n. The two parts are independent, so either, both or neither may appear.
        /// </summary>
        private static void tv(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
            global::System.Xml.Xsl.Runtime.DescendantIterator groupNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator groupRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator numberNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator numberRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator groupHeaderNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator groupHeaderRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator numberHeaderNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator numberHeaderRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator groupCellNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator groupCellRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator groupNameNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator groupNameRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.XPath.XPathNavigator groupNameNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator groupCodeNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator groupCodeRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.XPath.XPathNavigator groupCodeNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator groupValueNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator groupValueRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.XPath.XPathNavigator groupValueNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator numberCellNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator numberCellRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator numberValueNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator numberValueRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator usageNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator usageValueNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
            // Each search copies n into its own navigator and moves that copy to the root. This
            // leaves n in place and makes the filter-38 and filter-56 searches cover the whole
            // document, not just n's subtree.
            groupRoot = SyncToNavigator(groupRoot, n);
            groupRoot.MoveToRoot();
            groupNodes.Create(groupRoot, m.GetNameFilter(38), false);
            // hasRows is true if the document has a filter-38 node, or failing that a filter-56
            // node. For example, a document with only a filter-56 node still gets both rows, each
            // with a single number column.
            bool hasRows = groupNodes.MoveNext();
            if (!hasRows) {
                numberRoot = SyncToNavigator(numberRoot, n);
                numberRoot.MoveToRoot();
                numberNodes.Create(numberRoot, m.GetNameFilter(56), false);
                hasRows = numberNodes.MoveNext();
            }
            if (hasRows) {
                // The checked call opens the row. Its content has not started yet, which is why
                // each branch calls StartElementContentUnchecked before writing a child.
                writer.WriteStartElementLocalName("tr");
                groupHeaderRoot = SyncToNavigator(groupHeaderRoot, n);
                groupHeaderRoot.MoveToRoot();
                groupHeaderNodes.Create(groupHeaderRoot, m.GetNameFilter(38), false);
                // The "Reseptgruppe" header cell appears only when a filter-38 node exists. The
                // column layout therefore matches the value row written below, which applies the
                // same test.
                if (groupHeaderNodes.MoveNext()) {
                    writer.StartElementContentUnchecked();
                    writer.WriteStartElementUnchecked("th");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    writer.StartElementContentUnchecked();
                    writer.WriteStringUnchecked("Reseptgruppe");
                    writer.WriteEndElementUnchecked("th");
                }
                numberHeaderRoot = SyncToNavigator(numberHeaderRoot, n);
                numberHeaderRoot.MoveToRoot();
                numberHeaderNodes.Create(numberHeaderRoot, m.GetNameFilter(56), false);
                if (numberHeaderNodes.MoveNext()) {
                    // Whether the row's content has already been started depends on the branch
                    // above. This uses the checked WriteStartElementLocalName, not the Unchecked
                    // form.
                    writer.WriteStartElementLocalName("th");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    writer.StartElementContentUnchecked();
                    writer.WriteStringUnchecked("Varenummer");
                    writer.WriteEndElement();
                }
                // Closes the header row; the next call opens the value row, whose cells follow the
                // same two conditions in the same order.
                writer.WriteEndElement();
                writer.WriteStartElementLocalName("tr");
                groupCellRoot = SyncToNavigator(groupCellRoot, n);
                groupCellRoot.MoveToRoot();
                groupCellNodes.Create(groupCellRoot, m.GetNameFilter(38), false);
                if (groupCellNodes.MoveNext()) {
                    writer.StartElementContentUnchecked();
                    writer.WriteStartElementUnchecked("td");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    groupNameRoot = SyncToNavigator(groupNameRoot, n);
                    groupNameRoot.MoveToRoot();
                    groupNameNodes.Create(groupNameRoot, m.GetNameFilter(38), false);
                    // The first loop only decides which of the two cell contents is written: a
                    // name from attribute 21, or a "Kodet: " label with attribute 19.
                    bool hasGroupName = false;
                    while (!hasGroupName && groupNameNodes.MoveNext()) {
                        groupNameNode = SyncToNavigator(groupNameNode, groupNameNodes.Current);
                        hasGroupName = groupNameNode.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1));
                    }
                    if (hasGroupName) {
                        writer.StartElementContentUnchecked();
                        groupValueRoot = SyncToNavigator(groupValueRoot, n);
                        groupValueRoot.MoveToRoot();
                        groupValueNodes.Create(groupValueRoot, m.GetNameFilter(38), false);
                        string groupValue = "";
                        // Breaks at the first filter-38 node that has attribute 21. hasGroupName
                        // proved one exists, so this reaches the same node the check loop found.
                        while (groupValueNodes.MoveNext()) {
                            groupValueNode = SyncToNavigator(groupValueNode, groupValueNodes.Current);
                            if (groupValueNode.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                groupValue = groupValueNode.Value;
                                break;
                            }
                        }
                        writer.WriteStringUnchecked(groupValue);
                    }
                    else {
                        // Fallback when no filter-38 node has attribute 21: a bold "Kodet: " label
                        // followed by the first attribute 19 value found.
                        writer.StartElementContentUnchecked();
                        writer.WriteStartElementUnchecked("b");
                        writer.StartElementContentUnchecked();
                        writer.WriteStringUnchecked("Kodet: ");
                        writer.WriteEndElementUnchecked("b");
                        groupCodeRoot = SyncToNavigator(groupCodeRoot, n);
                        groupCodeRoot.MoveToRoot();
                        groupCodeNodes.Create(groupCodeRoot, m.GetNameFilter(38), false);
                        // groupCode stays "" when no filter-38 node has attribute 19, so the cell
                        // then shows only the label.
                        string groupCode = "";
                        while (groupCodeNodes.MoveNext()) {
                            groupCodeNode = SyncToNavigator(groupCodeNode, groupCodeNodes.Current);
                            if (groupCodeNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                groupCode = groupCodeNode.Value;
                                break;
                            }
                        }
                        writer.WriteStringUnchecked(groupCode);
                    }
                    writer.WriteEndElementUnchecked("td");
                }
                numberCellRoot = SyncToNavigator(numberCellRoot, n);
                numberCellRoot.MoveToRoot();
                numberCellNodes.Create(numberCellRoot, m.GetNameFilter(56), false);
                // The number cell mirrors the header condition above, so a "Varenummer" header
                // always has a matching value cell.
                if (numberCellNodes.MoveNext()) {
                    writer.WriteStartElementLocalName("td");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    writer.StartElementContentUnchecked();
                    numberValueRoot = SyncToNavigator(numberValueRoot, n);
                    numberValueRoot.MoveToRoot();
                    numberValueNodes.Create(numberValueRoot, m.GetNameFilter(56), false);
                    // Writes the string value of the first filter-56 node in document order.
                    writer.WriteStringUnchecked(!(numberValueNodes.MoveNext()) ? "" : numberValueNodes.Current.Value);
                    writer.WriteEndElement();
                }
                // Closes the value row; both rows are finished before the usage check runs.
                writer.WriteEndElement();
            }
            // Usage rows do not depend on hasRows. They look only at direct children of n named by
            // index 117, with the namespace at index 80 rather than the 81 used in tu.
            usageNodes.Create(n, m.GetAtomizedName(117), m.GetAtomizedName(80));
            if (usageNodes.MoveNext()) {
                writer.WriteStartElementLocalName("tr");
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("th");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                // Header row with a single "Bruksveiledning" cell, followed by a row holding the
                // value.
                writer.WriteStringUnchecked("Bruksveiledning");
                writer.WriteEndElementUnchecked("th");
                writer.WriteEndElement();
                writer.WriteStartElementLocalName("tr");
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("td");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                usageValueNodes.Create(n, m.GetAtomizedName(117), m.GetAtomizedName(80));
                // Only the first such child's full text content is written.
                writer.WriteStringUnchecked(!(usageValueNodes.MoveNext()) ? "" : usageValueNodes.Current.Value);
                writer.WriteEndElementUnchecked("td");
                writer.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes one table row for n. It holds at most one product/item cell, followed by whatever
        /// tx adds. The cell's label follows a fixed order: attribute 21, then attribute 25 under a
        /// "Fritekst:" label, then attribute 19 under a "Kodet:" label.
        /// </summary>
        private static void tw(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
            global::System.Xml.Xsl.Runtime.ElementContentIterator productNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.DescendantIterator itemCheckNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator itemCheckRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator nameCheckNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator nameCheckNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator freeTextCheckNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator freeTextCheckNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator codeNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator codeNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator freeTextNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator freeTextNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator nameNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator nameNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator itemNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator itemRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator productRowNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator rowNameCheckNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator rowNameCheckNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator rowFreeTextCheckNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator rowFreeTextCheckNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator rowCodeNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator rowCodeNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator rowFreeTextNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator rowFreeTextNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.ElementContentIterator rowNameNodes = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
            global::System.Xml.XPath.XPathNavigator rowNameNode = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator itemCellNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator itemCellRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.DescendantIterator itemValueNodes = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
            global::System.Xml.XPath.XPathNavigator itemValueRoot = default(global::System.Xml.XPath.XPathNavigator);
            global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
            // The row is opened before any check, so a tr element is always written, even when no
            // cell follows.
            writer.WriteStartElementLocalName("tr");
            productNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
            bool hasProductAndItem = false;
            // hasProductAndItem needs both a direct child 53 of n (namespace index 80) and a
            // filter-35 node anywhere in n's document. The second search starts from a root-moved
            // copy of n.
            if (productNodes.MoveNext()) {
                itemCheckRoot = SyncToNavigator(itemCheckRoot, n);
                itemCheckRoot.MoveToRoot();
                itemCheckNodes.Create(itemCheckRoot, m.GetNameFilter(35), false);
                hasProductAndItem = itemCheckNodes.MoveNext();
            }
            // Both pieces go into one combined cell.
            if (hasProductAndItem) {
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("td");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                // The check loop only picks the branch. The later loop walks the same 53 children
                // again to read the chosen attribute.
                bool hasName = false;
                nameCheckNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                while (!hasName && nameCheckNodes.MoveNext()) {
                    nameCheckNode = SyncToNavigator(nameCheckNode, nameCheckNodes.Current);
                    hasName = nameCheckNode.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1));
                }
                if (hasName) {
                    writer.StartElementContentUnchecked();
                    string name = "";
                    nameNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                    while (nameNodes.MoveNext()) {
                        nameNode = SyncToNavigator(nameNode, nameNodes.Current);
                        if (nameNode.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            name = nameNode.Value;
                            break;
                        }
                    }
                    writer.WriteStringUnchecked(name);
                }
                else {
                    // Reached only when no 53 child has attribute 21. A 53 child with attribute 25
                    // then wins over the code in attribute 19.
                    bool hasFreeText = false;
                    freeTextCheckNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                    while (!hasFreeText && freeTextCheckNodes.MoveNext()) {
                        freeTextCheckNode = SyncToNavigator(freeTextCheckNode, freeTextCheckNodes.Current);
                        hasFreeText = freeTextCheckNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1));
                    }
                    if (hasFreeText) {
                        writer.StartElementContentUnchecked();
                        writer.WriteStartElementUnchecked("span");
                        writer.WriteStartAttributeUnchecked("class");
                        writer.WriteStringUnchecked("strong");
                        writer.WriteEndAttributeUnchecked();
                        writer.StartElementContentUnchecked();
                        writer.WriteStringUnchecked("Fritekst:\u00A0");
                        writer.WriteEndElementUnchecked("span");
                        string freeText = "";
                        freeTextNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                        while (freeTextNodes.MoveNext()) {
                            freeTextNode = SyncToNavigator(freeTextNode, freeTextNodes.Current);
                            if (freeTextNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                freeText = freeTextNode.Value;
                                break;
                            }
                        }
                        writer.WriteStringUnchecked(freeText);
                    }
                    else {
                        writer.StartElementContentUnchecked();
                        writer.WriteStartElementUnchecked("span");
                        writer.WriteStartAttributeUnchecked("class");
                        writer.WriteStringUnchecked("strong");
                        writer.WriteEndAttributeUnchecked();
                        writer.StartElementContentUnchecked();
                        writer.WriteStringUnchecked("Kodet:\u00A0");
                        writer.WriteEndElementUnchecked("span");
                        // code stays "" when no 53 child has attribute 19, leaving just the
                        // "Kodet:" label.
                        string code = "";
                        codeNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                        while (codeNodes.MoveNext()) {
                            codeNode = SyncToNavigator(codeNode, codeNodes.Current);
                            if (codeNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                code = codeNode.Value;
                                break;
                            }
                        }
                        writer.WriteStringUnchecked(code);
                    }
                }
                // A literal newline and indentation come before the slash. For example, a name "X"
                // and an item value "123" are written as "X", that whitespace, then "/123".
                writer.WriteStringUnchecked("\n              /");
                itemRoot = SyncToNavigator(itemRoot, n);
                itemRoot.MoveToRoot();
                itemNodes.Create(itemRoot, m.GetNameFilter(35), false);
                // Writes the string value of the first filter-35 node in document order.
                writer.WriteStringUnchecked(!(itemNodes.MoveNext()) ? "" : itemNodes.Current.Value);
                writer.WriteEndElementUnchecked("td");
            }
            else {
                // Here product and item are never both present. At most one of the two cells below
                // is written: a product cell when there is a 53 child but no filter-35 node, or an
                // item cell in the reverse case.
                productRowNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                if (productRowNodes.MoveNext()) {
                    writer.StartElementContentUnchecked();
                    writer.WriteStartElementUnchecked("td");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    // Same label order as the combined cell: attribute 21, then attribute 25 under
                    // "Fritekst:", then attribute 19 under "Kodet:".
                    bool rowHasName = false;
                    rowNameCheckNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                    while (!rowHasName && rowNameCheckNodes.MoveNext()) {
                        rowNameCheckNode = SyncToNavigator(rowNameCheckNode, rowNameCheckNodes.Current);
                        rowHasName = rowNameCheckNode.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1));
                    }
                    if (rowHasName) {
                        writer.StartElementContentUnchecked();
                        string rowName = "";
                        rowNameNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                        while (rowNameNodes.MoveNext()) {
                            rowNameNode = SyncToNavigator(rowNameNode, rowNameNodes.Current);
                            if (rowNameNode.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                                rowName = rowNameNode.Value;
                                break;
                            }
                        }
                        writer.WriteStringUnchecked(rowName);
                    }
                    else {
                        bool rowHasFreeText = false;
                        rowFreeTextCheckNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                        while (!rowHasFreeText && rowFreeTextCheckNodes.MoveNext()) {
                            rowFreeTextCheckNode = SyncToNavigator(rowFreeTextCheckNode, rowFreeTextCheckNodes.Current);
                            rowHasFreeText = rowFreeTextCheckNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1));
                        }
                        if (rowHasFreeText) {
                            writer.StartElementContentUnchecked();
                            writer.WriteStartElementUnchecked("span");
                            writer.WriteStartAttributeUnchecked("class");
                            writer.WriteStringUnchecked("strong");
                            writer.WriteEndAttributeUnchecked();
                            writer.StartElementContentUnchecked();
                            writer.WriteStringUnchecked("Fritekst:\u00A0");
                            writer.WriteEndElementUnchecked("span");
                            string rowFreeText = "";
                            rowFreeTextNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                            while (rowFreeTextNodes.MoveNext()) {
                                rowFreeTextNode = SyncToNavigator(rowFreeTextNode, rowFreeTextNodes.Current);
                                if (rowFreeTextNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                    rowFreeText = rowFreeTextNode.Value;
                                    break;
                                }
                            }
                            writer.WriteStringUnchecked(rowFreeText);
                        }
                        else {
                            writer.StartElementContentUnchecked();
                            writer.WriteStartElementUnchecked("span");
                            writer.WriteStartAttributeUnchecked("class");
                            writer.WriteStringUnchecked("strong");
                            writer.WriteEndAttributeUnchecked();
                            writer.StartElementContentUnchecked();
                            writer.WriteStringUnchecked("Kodet:\u00A0");
                            writer.WriteEndElementUnchecked("span");
                            string rowCode = "";
                            rowCodeNodes.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(80));
                            while (rowCodeNodes.MoveNext()) {
                                rowCodeNode = SyncToNavigator(rowCodeNode, rowCodeNodes.Current);
                                if (rowCodeNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                    rowCode = rowCodeNode.Value;
                                    break;
                                }
                            }
                            writer.WriteStringUnchecked(rowCode);
                        }
                    }
                    writer.WriteEndElementUnchecked("td");
                }
                // This cell is written only when a filter-35 node exists, which in this branch
                // means n has no 53 child.
                itemCellRoot = SyncToNavigator(itemCellRoot, n);
                itemCellRoot.MoveToRoot();
                itemCellNodes.Create(itemCellRoot, m.GetNameFilter(35), false);
                if (itemCellNodes.MoveNext()) {
                    // No content-start call precedes this in this path, so the checked form opens
                    // the cell.
                    writer.WriteStartElementLocalName("td");
                    writer.WriteStartAttributeUnchecked("width");
                    writer.WriteStringUnchecked("25%");
                    writer.WriteEndAttributeUnchecked();
                    writer.StartElementContentUnchecked();
                    itemValueRoot = SyncToNavigator(itemValueRoot, n);
                    itemValueRoot.MoveToRoot();
                    itemValueNodes.Create(itemValueRoot, m.GetNameFilter(35), false);
                    writer.WriteStringUnchecked(!(itemValueNodes.MoveNext()) ? "" : itemValueNodes.Current.Value);
                    writer.WriteEndElement();
                }
            }
            // tx is called while this row is still open, before the closing call below.
            tx(m, n);
            // Closes the tr opened at the start of the method.
            writer.WriteEndElement();
        }
    }
}

#pragma warning restore 1591

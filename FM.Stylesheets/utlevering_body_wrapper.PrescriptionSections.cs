public static partial class utlevering_body_wrapper {
    
    /// <summary>
    /// Builds the header row of a product table when at least one of five tests finds a node, then
    /// hands over to aoh for the rows and to aog in every case. Two tests look for child elements
    /// of n (names 40 and 41, namespace 78). The other three search descendants of the whole
    /// document from its root with name filters 34, 38 and 36. The tests use separate iterators, so
    /// each header test below starts its own fresh search.
    /// </summary>
    private static void amt(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator groupTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator nameTest = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nameTestRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator countTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator otherTest = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator otherTestRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator atcTest = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator atcTestRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator groupHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator groupNameHeader = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator groupNameRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator groupOnlyHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator nameHeader = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nameHeaderRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator countHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator atcHeader = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator atcHeaderRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // The tests run in order, and each runs only while showHeader is still false, so the first
        // match skips the later searches. Example: if n has no child 40 but the document holds a
        // node matching filter 34, the search stops there and the filter 38 and 36 descendants are
        // never scanned.
        groupTest.Create(n, m.GetAtomizedName(40), m.GetAtomizedName(78));
        bool showHeader = groupTest.MoveNext();
        if (!showHeader) {
            // The navigator is positioned at n and then moved to the root, so the filter 34 search
            // covers every descendant of the document, not just those under n.
            nameTestRoot = SyncToNavigator(nameTestRoot, n);
            nameTestRoot.MoveToRoot();
            nameTest.Create(nameTestRoot, m.GetNameFilter(34), false);
            showHeader = nameTest.MoveNext();
        }
        if (!showHeader) {
            countTest.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(78));
            showHeader = countTest.MoveNext();
        }
        if (!showHeader) {
            otherTestRoot = SyncToNavigator(otherTestRoot, n);
            otherTestRoot.MoveToRoot();
            // Filter 38 only helps decide whether a header row is written; no column below is
            // keyed to it. A document whose only match is filter 38 therefore gets an empty tr
            // followed by the aoh output.
            otherTest.Create(otherTestRoot, m.GetNameFilter(38), false);
            showHeader = otherTest.MoveNext();
        }
        if (!showHeader) {
            atcTestRoot = SyncToNavigator(atcTestRoot, n);
            atcTestRoot.MoveToRoot();
            atcTest.Create(atcTestRoot, m.GetNameFilter(36), false);
            showHeader = atcTest.MoveNext();
        }
        // Each column is decided separately from the test that turned showHeader on. All columns
        // share the fixed width 25%, so with every column present the row adds up to 100%.
        if (showHeader) {
            output.WriteStartElementLocalName("tr");
            // combinedWritten is set when both the child 40 and a document-wide filter 34 match
            // exist; the two are then merged into one "Produktgruppe/Navn" column instead of two.
            bool combinedWritten = false;
            groupHeader.Create(n, m.GetAtomizedName(40), m.GetAtomizedName(78));
            if (groupHeader.MoveNext()) {
                groupNameRoot = SyncToNavigator(groupNameRoot, n);
                groupNameRoot.MoveToRoot();
                groupNameHeader.Create(groupNameRoot, m.GetNameFilter(34), false);
                if (groupNameHeader.MoveNext()) {
                    // The Unchecked writer calls here follow the open tr from the checked
                    // WriteStartElementLocalName above. The checked writers are used again in the
                    // later branches, where it is not known which cells came before.
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe/Navn");
                    output.WriteEndElementUnchecked("th");
                    combinedWritten = true;
                }
            }
            // Fallback when the two could not be merged. Example: child 40 present but no filter
            // 34 match gives only "Produktgruppe". No child 40 but a filter 34 match gives only
            // "Navn". Neither gives no name column at all.
            if (!combinedWritten) {
                groupOnlyHeader.Create(n, m.GetAtomizedName(40), m.GetAtomizedName(78));
                if (groupOnlyHeader.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                nameHeaderRoot = SyncToNavigator(nameHeaderRoot, n);
                nameHeaderRoot.MoveToRoot();
                nameHeader.Create(nameHeaderRoot, m.GetNameFilter(34), false);
                if (nameHeader.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElement();
                }
            }
            // "Antall" depends only on a child 41 of n, so it can appear even when no product
            // group or name column was written.
            countHeader.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(78));
            if (countHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall");
                output.WriteEndElement();
            }
            // The "Atc" column repeats the document-wide filter 36 search from scratch rather than
            // reusing the atcTest result. This is needed because atcTest only ran if every earlier
            // test had failed.
            atcHeaderRoot = SyncToNavigator(atcHeaderRoot, n);
            atcHeaderRoot.MoveToRoot();
            atcHeader.Create(atcHeaderRoot, m.GetNameFilter(36), false);
            if (atcHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Atc");
                output.WriteEndElement();
            }
            // The header row is closed before aoh is called, so whatever aoh writes follows the tr
            // as a sibling. The caller's enclosing element is the parent of both.
            output.WriteEndElement();
            aoh(m, n);
        }
        // aog runs whether or not a header row was produced, so its output never depends on the
        // five tests above.
        aog(m, n);
    }
    
    /// <summary>
    /// Writes the "Dosering" h2 heading and then calls anw after closing it. All lookups in this
    /// method search the whole document from the root with filters 39 and 33, so the result does
    /// not depend on where n sits below the root.
    /// </summary>
    private static void amu(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator asNeededIter = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator asNeededRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator unitTest = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator unitTestRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator unitIter = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator unitRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator unitAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator codedIter = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator codedRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator codedAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator textIter = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator textRoot = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator textAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Dosering");
        asNeededRoot = SyncToNavigator(asNeededRoot, n);
        asNeededRoot.MoveToRoot();
        // Any descendant matching filter 39 adds the suffix "ved behov" to the heading, joined
        // with non-breaking spaces so it stays on the same line as "Dosering".
        asNeededIter.Create(asNeededRoot, m.GetNameFilter(39), false);
        if (asNeededIter.MoveNext()) {
            output.WriteStringUnchecked("\u00A0ved\u00A0behov");
        }
        unitTestRoot = SyncToNavigator(unitTestRoot, n);
        unitTestRoot.MoveToRoot();
        unitTest.Create(unitTestRoot, m.GetNameFilter(33), false);
        // The dosing-unit part is written inside a font element of size 2 within the h2, and only
        // if some filter 33 descendant exists.
        if (unitTest.MoveNext()) {
            output.WriteStartElementLocalName("font");
            output.WriteStartAttributeUnchecked("size");
            output.WriteStringUnchecked("2");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            unitRoot = SyncToNavigator(unitRoot, n);
            unitRoot.MoveToRoot();
            unitIter.Create(unitRoot, m.GetNameFilter(33), false);
            // unitValue is the attribute (names 44 and 1) of the first filter 33 descendant that
            // has one. If none has it, unitValue stays "".
            string unitValue = "";
            while (unitIter.MoveNext()) {
                unitAttr = SyncToNavigator(unitAttr, unitIter.Current);
                if (unitAttr.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                    unitValue = unitAttr.Value;
                    break;
                }
            }
            // Uses the XPath number rules to choose between the coded and the textual form. The
            // value is converted to a double and back to a string. Only input that is not a number
            // yields the string "NaN". Example: "3" becomes 3 and then "3", so the coded branch
            // runs. "tablett" or "" becomes NaN, so the text branch runs.
            if (!System.String.Equals(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(unitValue)), "NaN")) {
                codedRoot = SyncToNavigator(codedRoot, n);
                codedRoot.MoveToRoot();
                codedIter.Create(codedRoot, m.GetNameFilter(33), false);
                // In the numeric case, akg is called once for each filter 33 descendant that
                // carries the attribute, not just the first one. akg receives the navigator on
                // that attribute, not the element.
                while (codedIter.MoveNext()) {
                    codedAttr = SyncToNavigator(codedAttr, codedIter.Current);
                    if (codedAttr.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                        akg(m, codedAttr);
                    }
                }
            }
            else {
                // The text branch looks up the same first attribute again and writes its raw
                // value. When no descendant carries the attribute, an empty string is written, so
                // the font element is then left with only its label.
                textRoot = SyncToNavigator(textRoot, n);
                textRoot.MoveToRoot();
                textIter.Create(textRoot, m.GetNameFilter(33), false);
                string text = "";
                while (textIter.MoveNext()) {
                    textAttr = SyncToNavigator(textAttr, textIter.Current);
                    if (textAttr.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                        text = textAttr.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(text);
            }
            output.WriteEndElement();
        }
        // The h2 is closed here, after the font element, so the unit information sits inside the
        // heading. anw is called afterwards, outside it.
        output.WriteEndElement();
        anw(m, n);
    }
    
    /// <summary>
    /// Writes an "Instituert av" heading followed by a table. The table gets a header row and a
    /// value row only when n has at least one child 50 (namespace 78). Optional Inst and Dept
    /// columns depend on whether any such child has a child 51 or 52. Extra rows come from anu,
    /// which writes inside tbody before the table is closed.
    /// </summary>
    private static void amw(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator issuerTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator instHeaderIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator instHeaderChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator deptHeaderIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator deptHeaderChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator herIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator identIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator idIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator instCellIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator instCellChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator instValueIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator instValueChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator deptCellIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator deptCellChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator deptValueIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator deptValueChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Instituert av");
        output.WriteEndElement();
        output.WriteStartElementLocalName("table");
        output.WriteStartElementLocalName("tbody");
        // If n has no child 50, both rows are skipped. The table and tbody are still emitted and
        // anu is still called, so the table may end up empty.
        issuerTest.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
        if (issuerTest.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The "HER-id" column header is written unconditionally inside this branch. Its data
            // cell is written just as unconditionally, even when no identifier is found.
            output.WriteStringUnchecked("HER-id");
            output.WriteEndElementUnchecked("th");
            // The loop stops at the first child 50 that has a child 51. So the "Inst" header
            // appears once, even if several children 50 qualify.
            instHeaderIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
            while (instHeaderIter.MoveNext()) {
                instHeaderChild.Create(instHeaderIter.Current, m.GetAtomizedName(51), m.GetAtomizedName(78));
                if (instHeaderChild.MoveNext()) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Inst");
                    output.WriteEndElementUnchecked("th");
                    break;
                }
            }
            deptHeaderIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
            while (deptHeaderIter.MoveNext()) {
                deptHeaderChild.Create(deptHeaderIter.Current, m.GetAtomizedName(52), m.GetAtomizedName(78));
                if (deptHeaderChild.MoveNext()) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Dept");
                    output.WriteEndElementUnchecked("th");
                    break;
                }
            }
            output.WriteEndElementUnchecked("tr");
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The identifier is the string value of the first child 15 (namespace 14) found under
            // a child 11 of a child 50, scanning children 50 in document order. herFound ends the
            // outer loop as well as the inner one, so later children 50 are never inspected once a
            // match is found.
            herIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
            string herId = "";
            bool herFound = false;
            while (!herFound && herIter.MoveNext()) {
                identIter.Create(herIter.Current, m.GetAtomizedName(11), m.GetAtomizedName(78));
                while (identIter.MoveNext()) {
                    idIter.Create(identIter.Current, m.GetAtomizedName(15), m.GetAtomizedName(14));
                    if (idIter.MoveNext()) {
                        herId = idIter.Current.Value;
                        herFound = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(herId);
            output.WriteEndElementUnchecked("td");
            // The Inst cell is written under the same condition as the Inst header, which keeps
            // the two rows column-aligned. Example: with one child 50 that has a child 51 but no
            // child 52, both rows get exactly two cells, HER-id and Inst.
            instCellIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
            while (instCellIter.MoveNext()) {
                instCellChild.Create(instCellIter.Current, m.GetAtomizedName(51), m.GetAtomizedName(78));
                if (instCellChild.MoveNext()) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The value scan restarts from the first child 50 instead of reusing
                    // instCellChild. It picks the same first child 51, so the loop finds the same
                    // node that opened this cell.
                    instValueIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
                    string inst = "";
                    while (instValueIter.MoveNext()) {
                        instValueChild.Create(instValueIter.Current, m.GetAtomizedName(51), m.GetAtomizedName(78));
                        if (instValueChild.MoveNext()) {
                            inst = instValueChild.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(inst);
                    output.WriteEndElementUnchecked("td");
                    // This break ends the outer loop once the cell is written, so the Inst cell
                    // appears at most once per row.
                    break;
                }
            }
            // The Dept cell mirrors the Inst logic with child 52: the same condition as its
            // header, the value from the first match, and at most one cell.
            deptCellIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
            while (deptCellIter.MoveNext()) {
                deptCellChild.Create(deptCellIter.Current, m.GetAtomizedName(52), m.GetAtomizedName(78));
                if (deptCellChild.MoveNext()) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    deptValueIter.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(78));
                    string dept = "";
                    while (deptValueIter.MoveNext()) {
                        deptValueChild.Create(deptValueIter.Current, m.GetAtomizedName(52), m.GetAtomizedName(78));
                        if (deptValueChild.MoveNext()) {
                            dept = deptValueChild.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(dept);
                    output.WriteEndElementUnchecked("td");
                    break;
                }
            }
            output.WriteEndElementUnchecked("tr");
        }
        // anu runs after the two rows but before tbody and table are closed, so anything it writes
        // lands inside this table's body.
        anu(m, n);
        output.WriteEndElement();
        output.WriteEndElement();
        // Each issuer section ends with an empty p element after the table, as does the section
        // written by amy.
        output.WriteStartElementLocalName("p");
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes a single h2 that starts with "Ekspederingsanmodning - " and ends with a description
    /// taken from the child elements 53 of n. The text attribute is preferred; the coded value is
    /// used only when no such child has one. ans is called after the heading is closed.
    /// </summary>
    private static void amx(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator methodTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator methodTestAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator codeIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator codeAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator textIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator textAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
        // hasText becomes true if any child 53 carries attribute 9 (namespace 1). Only the first
        // such child's value is used afterwards.
        methodTest.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(78));
        bool hasText = false;
        while (methodTest.MoveNext()) {
            methodTestAttr = SyncToNavigator(methodTestAttr, methodTest.Current);
            if (methodTestAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                hasText = true;
                break;
            }
        }
        if (hasText) {
            textIter.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(78));
            string text = "";
            while (textIter.MoveNext()) {
                textAttr = SyncToNavigator(textAttr, textIter.Current);
                if (textAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                    text = textAttr.Value;
                    break;
                }
            }
            // An empty attribute value still counts as present and is written as an empty string.
            // The coded fallback is used only when the attribute is missing on every child 53.
            output.WriteStringUnchecked(text);
        }
        else {
            // When no text attribute exists, the heading gets a bold "Metode - Kodet: " label
            // followed by attribute 10 of the first child 53 that has it. If n has no child 53 at
            // all, this branch is taken and only the label appears after the dash.
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Metode - Kodet: ");
            output.WriteEndElementUnchecked("b");
            codeIter.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(78));
            string code = "";
            while (codeIter.MoveNext()) {
                codeAttr = SyncToNavigator(codeAttr, codeIter.Current);
                if (codeAttr.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                    code = codeAttr.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(code);
        }
        output.WriteEndElement();
        ans(m, n);
    }
    
    /// <summary>
    /// Writes a "Utlending" heading and a table whose header and value rows appear only if one of
    /// three tests passes. Each column is decided on its own and uses the same test in both rows so
    /// the cells line up. anr writes further content inside tbody, and an empty p follows the
    /// table.
    /// </summary>
    private static void amy(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator workerTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator countryTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator countryTestAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaTestChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator eeaTestAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator workerHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator countryHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaHeaderChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator workerCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator workerValue = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator countryCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator countryTextTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator countryTextTestAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator countryCodeIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator countryCodeAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator countryTextIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator countryTextAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaCellChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaTextTest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaTextTestChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator eeaTextTestAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaCodeIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaCodeChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator eeaCodeAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaTextIter = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator eeaTextChild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator eeaTextAttr = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Utlending");
        output.WriteEndElement();
        output.WriteStartElementLocalName("table");
        output.WriteStartElementLocalName("tbody");
        // showRows is set by the first passing test. The tests are: a child 54 exists; a child 55
        // has attribute 9; or some child 56 has a child 80 with attribute 9. A child 55 with only
        // attribute 10 does not by itself turn the rows on.
        workerTest.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(78));
        bool showRows = workerTest.MoveNext();
        if (!showRows) {
            countryTest.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(78));
            while (countryTest.MoveNext()) {
                countryTestAttr = SyncToNavigator(countryTestAttr, countryTest.Current);
                if (countryTestAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                    showRows = true;
                    break;
                }
            }
        }
        if (!showRows) {
            eeaTest.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(78));
            // The !showRows guard in the outer condition exits both loops once the inner loop
            // finds the attribute. A plain break would leave only the inner loop.
            while (!showRows && eeaTest.MoveNext()) {
                eeaTestChild.Create(eeaTest.Current, m.GetAtomizedName(80), m.GetAtomizedName(78));
                while (eeaTestChild.MoveNext()) {
                    eeaTestAttr = SyncToNavigator(eeaTestAttr, eeaTestChild.Current);
                    if (eeaTestAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                        showRows = true;
                        break;
                    }
                }
            }
        }
        if (showRows) {
            output.WriteStartElementLocalName("tr");
            workerHeader.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(78));
            if (workerHeader.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("ArbeidstakerNorge");
                output.WriteEndElementUnchecked("th");
            }
            // The column header needs only a child 55 to exist. So when rows are shown because of
            // another test, a child 55 carrying neither attribute still gets a "Konvensjonsland"
            // column, whose cell holds an empty string.
            countryHeader.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(78));
            if (countryHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Konvensjonsland");
                output.WriteEndElement();
            }
            // "EEADok" appears once if any child 56 has a child 80, whether or not that child
            // carries attribute 9.
            eeaHeader.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(78));
            while (eeaHeader.MoveNext()) {
                eeaHeaderChild.Create(eeaHeader.Current, m.GetAtomizedName(80), m.GetAtomizedName(78));
                if (eeaHeaderChild.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("EEADok");
                    output.WriteEndElement();
                    break;
                }
            }
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            workerCell.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(78));
            if (workerCell.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                workerValue.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(78));
                // The worker cell holds the string value of the first child 54, with "" when the
                // iterator yields nothing. The lookup was just confirmed to match, though, so in
                // practice the first child's text is written.
                output.WriteStringUnchecked(workerValue.MoveNext() ? workerValue.Current.Value : "");
                output.WriteEndElementUnchecked("td");
            }
            countryCell.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(78));
            if (countryCell.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // Country value rule: if any child 55 has attribute 9, the first such value is
                // used. Otherwise attribute 10 of the first child 55 that has it is used. Example:
                // one child 55 with only attribute 10 = "X" writes "X" in the cell.
                countryTextTest.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(78));
                bool countryHasText = false;
                while (countryTextTest.MoveNext()) {
                    countryTextTestAttr = SyncToNavigator(countryTextTestAttr, countryTextTest.Current);
                    if (countryTextTestAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                        countryHasText = true;
                        break;
                    }
                }
                string country = "";
                if (countryHasText) {
                    countryTextIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(78));
                    while (countryTextIter.MoveNext()) {
                        countryTextAttr = SyncToNavigator(countryTextAttr, countryTextIter.Current);
                        if (countryTextAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                            country = countryTextAttr.Value;
                            break;
                        }
                    }
                }
                else {
                    countryCodeIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(78));
                    while (countryCodeIter.MoveNext()) {
                        countryCodeAttr = SyncToNavigator(countryCodeAttr, countryCodeIter.Current);
                        if (countryCodeAttr.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            country = countryCodeAttr.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(country);
                output.WriteEndElement();
            }
            // hasEeaDocument repeats the header test, so the EEA cell appears exactly when the
            // "EEADok" header does.
            eeaCell.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(78));
            bool hasEeaDocument = false;
            while (eeaCell.MoveNext()) {
                eeaCellChild.Create(eeaCell.Current, m.GetAtomizedName(80), m.GetAtomizedName(78));
                if (eeaCellChild.MoveNext()) {
                    hasEeaDocument = true;
                    break;
                }
            }
            if (hasEeaDocument) {
                // Content is started separately in each branch below, because one branch writes a
                // bold child element before the value and the other writes only text.
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                eeaTextTest.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(78));
                bool eeaHasText = false;
                // Scans every child 80 under every child 56 for attribute 9. The flag stops the
                // outer loop at the first hit, so grandchildren after it are not visited.
                while (!eeaHasText && eeaTextTest.MoveNext()) {
                    eeaTextTestChild.Create(eeaTextTest.Current, m.GetAtomizedName(80), m.GetAtomizedName(78));
                    while (eeaTextTestChild.MoveNext()) {
                        eeaTextTestAttr = SyncToNavigator(eeaTextTestAttr, eeaTextTestChild.Current);
                        if (eeaTextTestAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                            eeaHasText = true;
                            break;
                        }
                    }
                }
                if (eeaHasText) {
                    output.StartElementContentUnchecked();
                    eeaTextIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(78));
                    string eeaText = "";
                    bool eeaTextFound = false;
                    // Takes the attribute 9 value from the same first grandchild that the test
                    // above found, using the same nested loop and early exit.
                    while (!eeaTextFound && eeaTextIter.MoveNext()) {
                        eeaTextChild.Create(eeaTextIter.Current, m.GetAtomizedName(80), m.GetAtomizedName(78));
                        while (eeaTextChild.MoveNext()) {
                            eeaTextAttr = SyncToNavigator(eeaTextAttr, eeaTextChild.Current);
                            if (eeaTextAttr.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                                eeaText = eeaTextAttr.Value;
                                eeaTextFound = true;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(eeaText);
                }
                else {
                    output.StartElementContentUnchecked();
                    // Without any text attribute, the cell shows a bold "Kodet: " label followed
                    // by attribute 10 of the first child 80 that has it. The value is empty when
                    // no grandchild has that attribute either.
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kodet: ");
                    output.WriteEndElementUnchecked("b");
                    eeaCodeIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(78));
                    string eeaCode = "";
                    bool eeaCodeFound = false;
                    while (!eeaCodeFound && eeaCodeIter.MoveNext()) {
                        eeaCodeChild.Create(eeaCodeIter.Current, m.GetAtomizedName(80), m.GetAtomizedName(78));
                        while (eeaCodeChild.MoveNext()) {
                            eeaCodeAttr = SyncToNavigator(eeaCodeAttr, eeaCodeChild.Current);
                            if (eeaCodeAttr.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                                eeaCode = eeaCodeAttr.Value;
                                eeaCodeFound = true;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(eeaCode);
                }
                output.WriteEndElement();
            }
            // This closes the value row; its matching open tag comes from the second
            // WriteStartElementLocalName("tr") in this branch.
            output.WriteEndElement();
        }
        // anr writes into the still-open tbody whether or not the rows above were shown. The two
        // end-element calls after it close tbody and then table, in that order.
        anr(m, n);
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteStartElementLocalName("p");
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Applies aqo to each child element of n named 74 (namespace 21), in document order. Nothing
    /// else is written, and n with no such child produces no output.
    /// </summary>
    private static void amz(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(21));
        while (children.MoveNext()) {
            aqo(m, children.Current);
        }
    }
    
    /// <summary>
    /// Same traversal as amz: aqo is called on every child element 74 (namespace 21) of n in
    /// document order.
    /// </summary>
    private static void ana(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(21));
        while (children.MoveNext()) {
            aqo(m, children.Current);
        }
    }
    
    /// <summary>
    /// Applies aqo to n's child elements in four passes grouped by name: 74, then 69, then 75, then
    /// 76, each in namespace 21. Output is ordered by name group, not by document order. Example:
    /// children A(69), B(74), C(69) are handled as B, A, C. Children with any other name are
    /// skipped.
    /// </summary>
    private static void anb(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator first = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        first.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(21));
        while (first.MoveNext()) {
            aqo(m, first.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator second = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        second.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(21));
        while (second.MoveNext()) {
            aqo(m, second.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator third = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        third.Create(n, m.GetAtomizedName(75), m.GetAtomizedName(21));
        while (third.MoveNext()) {
            aqo(m, third.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator fourth = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        fourth.Create(n, m.GetAtomizedName(76), m.GetAtomizedName(21));
        while (fourth.MoveNext()) {
            aqo(m, fourth.Current);
        }
    }
}

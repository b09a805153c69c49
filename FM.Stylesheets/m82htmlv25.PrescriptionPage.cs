public static partial class m82htmlv25 {
    /// <summary>
    /// Writes a complete HTML page. The head holds a fixed title, a meta content-type tag and two
    /// embedded style blocks. The body content comes from handing each matching child element of n
    /// to aiz, in document order. The two WriteEndElement calls at the end close body and then
    /// html, so every element opened here is closed before returning.
    /// </summary>
    private static void aca(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("html");
        // StartElementContentUnchecked ends the attribute list of html. No attribute can be added
        // to it after this point.
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("M1 Resept");
        output.WriteEndElementUnchecked("title");
        output.WriteStartElementUnchecked("meta");
        output.WriteStartAttributeUnchecked("http-equiv");
        output.WriteStringUnchecked("content-type");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("content");
        output.WriteStringUnchecked("text/html; charset=utf-8");
        output.WriteEndAttributeUnchecked();
        // meta gets both of its attributes before its content starts. Attributes must be written
        // between the start tag and StartElementContentUnchecked, or they would land out of order
        // in the output.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("meta");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        System.Xml.Xsl.Runtime.XmlQueryOutput kithStyleOutput = output;
        // The data source is looked up by name, relative to the given base URI. When it resolves
        // to nothing, the navigator is null.
        System.Xml.XPath.XPathNavigator kithStyleSheet = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        // The stylesheet text is written raw, so CSS characters such as > are not escaped. A null
        // source gives an empty style element instead of an exception.
        kithStyleOutput.WriteRawUnchecked(kithStyleSheet == null ? "" : kithStyleSheet.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        System.Xml.Xsl.Runtime.XmlQueryOutput smoothStyleOutput = output;
        // Uses the same lookup and null fallback as the first stylesheet, in a second style block
        // placed after it. Where selectors tie, its rules therefore follow and win in the CSS
        // cascade.
        System.Xml.XPath.XPathNavigator smoothStyleSheet = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        smoothStyleOutput.WriteRawUnchecked(smoothStyleSheet == null ? "" : smoothStyleSheet.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        output.WriteStartElementLocalName("body");
        System.Xml.Xsl.Runtime.ElementContentIterator bodyChildIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        // Only direct child elements of n with this local name and namespace are visited. If none
        // match, the body stays empty.
        bodyChildIter.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4));
        while (bodyChildIter.MoveNext()) {
            aiz(m, bodyChildIter.Current);
        }
        // Closes body and then html. The order matters because open elements form a stack and must
        // close innermost first.
        output.WriteEndElement();
        output.WriteEndElement();
    }
    /// <summary>
    /// Emits three sections in a fixed order by calling yh, wj and yi on the same node. yi also
    /// gets the class string "One-line-doc", the same string acc uses as its div class. The local
    /// output variable is not used.
    /// </summary>
    private static void acb(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        yh(m, n);
        wj(m, n);
        yi(m, n, "One-line-doc");
    }
    /// <summary>
    /// Writes a div with class One-line-doc. For every matching element found by descending from
    /// the document root, the div gets an h2 heading, a table of child groups and several further
    /// sections. The search starts at the root, so n only picks the document: every match in the
    /// document is rendered, not just those below n. With no match the div stays empty.
    /// </summary>
    private static void acc(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator reseptIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator reseptRootNav = null;
        System.Xml.Xsl.Runtime.ElementContentIterator festTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence festSeq = null;
        // Each iterator is created once per call and reinitialised by Create on every outer
        // iteration, so no iterator carries state from an earlier match.
        System.Xml.Xsl.Runtime.ElementContentIterator festIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name38TestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name38Iter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name39TestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name39Iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator filter14TestIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator filter14TestNav = null;
        System.Xml.Xsl.Runtime.DescendantIterator filter13Iter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator filter13Nav = null;
        System.Xml.Xsl.Runtime.DescendantIterator filter14Iter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator filter14Nav = null;
        System.Xml.Xsl.Runtime.ElementContentIterator name43TestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name43Iter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name44TestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name44Iter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name45TestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), name45Iter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        // The navigator is moved to the root. DescendantIterator with false leaves out the root
        // itself and visits every matching element below it in document order.
        reseptRootNav = SyncToNavigator(reseptRootNav, n);
        reseptRootNav.MoveToRoot();
        reseptIter.Create(reseptRootNav, m.GetNameFilter(3), false);
        while (reseptIter.MoveNext()) {
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            // The heading text keeps its trailing newline and indentation exactly as written.
            output.WriteStringUnchecked("Resept\n          ");
            // This iterator only tests whether the current element has at least one matching
            // child. It is not reused for reading, because MoveNext has already used up the first
            // match.
            festTestIter.Create(reseptIter.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
            if (festTestIter.MoveNext()) {
                output.WriteStartElementLocalName("font");
                output.WriteStartAttributeUnchecked("size");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                System.Xml.Xsl.Runtime.XmlQueryRuntime festRuntime = m;
                // CreateOrReuse clears and reuses the same sequence on each outer iteration
                // instead of allocating a new one. festSeq therefore holds only the current
                // element's children when wu reads it.
                festSeq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(festSeq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence festTarget = festSeq;
                festIter.Create(reseptIter.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
                while (festIter.MoveNext()) {
                    // AddClone stores a copy because the iterator's Current navigator moves on
                    // with the next MoveNext. Storing Current itself would leave every entry
                    // pointing at the last position.
                    festTarget.AddClone(festIter.Current);
                    festTarget = festSeq;
                }
                // wu gets all matching children at once as one sequence. It runs inside the font
                // element, so its output follows the label text within the heading.
                wu(festRuntime, festSeq);
                // Closes font. The next close ends h2, so the table below sits outside the
                // heading.
                output.WriteEndElement();
            }
            output.WriteEndElement();
            // table and tbody wrap the output of the two child groups and of aeb. They close in
            // reverse order after aeb.
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            // Each group is tested first and then read with a separate fresh iterator. All
            // elements of the first name are rendered before any of the second, however they are
            // interleaved. Example: children B, A, B, where A is the first name, render as A, B,
            // B.
            name38TestIter.Create(reseptIter.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
            if (name38TestIter.MoveNext()) {
                name38Iter.Create(reseptIter.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
                while (name38Iter.MoveNext()) {
                    aiz(m, name38Iter.Current);
                }
            }
            name39TestIter.Create(reseptIter.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
            if (name39TestIter.MoveNext()) {
                name39Iter.Create(reseptIter.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
                while (name39Iter.MoveNext()) {
                    aiz(m, name39Iter.Current);
                }
            }
            // aeb runs after both groups, still inside tbody, whether or not either group matched.
            aeb(m, reseptIter.Current);
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            // These searches start from the document root, not from the current element. With two
            // matching top elements, both iterations therefore find the same nodes, and the
            // filter-14 nodes are passed to aiz once per heading.
            filter13Nav = SyncToNavigator(filter13Nav, reseptIter.Current);
            filter13Nav.MoveToRoot();
            filter13Iter.Create(filter13Nav, m.GetNameFilter(13), false);
            // zd gets the current element, not the node that was found. The search only decides
            // whether zd runs.
            if (filter13Iter.MoveNext()) {
                zd(m, reseptIter.Current);
            }
            filter14TestNav = SyncToNavigator(filter14TestNav, reseptIter.Current);
            filter14TestNav.MoveToRoot();
            filter14TestIter.Create(filter14TestNav, m.GetNameFilter(14), false);
            // Same test-then-iterate pattern as the child groups. Here the second pass also
            // restarts from the root and visits every match in the document.
            if (filter14TestIter.MoveNext()) {
                filter14Nav = SyncToNavigator(filter14Nav, reseptIter.Current);
                filter14Nav.MoveToRoot();
                filter14Iter.Create(filter14Nav, m.GetNameFilter(14), false);
                while (filter14Iter.MoveNext()) {
                    aiz(m, filter14Iter.Current);
                }
            }
            // The last three groups use the same test-then-iterate pattern. They come after the
            // table rather than inside it, in the fixed order shown.
            name43TestIter.Create(reseptIter.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
            if (name43TestIter.MoveNext()) {
                name43Iter.Create(reseptIter.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
                while (name43Iter.MoveNext()) {
                    aiz(m, name43Iter.Current);
                }
            }
            name44TestIter.Create(reseptIter.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
            if (name44TestIter.MoveNext()) {
                name44Iter.Create(reseptIter.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
                while (name44Iter.MoveNext()) {
                    aiz(m, name44Iter.Current);
                }
            }
            name45TestIter.Create(reseptIter.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
            if (name45TestIter.MoveNext()) {
                name45Iter.Create(reseptIter.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
                while (name45Iter.MoveNext()) {
                    aiz(m, name45Iter.Current);
                }
            }
        }
        // Closes the div opened at the start, after all matches have been rendered.
        output.WriteEndElement();
    }
    /// <summary>
    /// Writes a header row whose columns depend on which data is present, then calls adr for what
    /// follows that header, and always calls adq at the end. Five tests decide whether a header row
    /// is written at all. Three of them search descendants from the document root, and two look
    /// only at direct children of n.
    /// </summary>
    private static void ace(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator groupTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator nameTestIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator nameTestNav = null;
        System.Xml.Xsl.Runtime.ElementContentIterator amountTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator filter22TestIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator filter22TestNav = null;
        System.Xml.Xsl.Runtime.DescendantIterator atcTestIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator atcTestNav = null;
        System.Xml.Xsl.Runtime.ElementContentIterator groupCombinedIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator nameCombinedIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator nameCombinedNav = null;
        System.Xml.Xsl.Runtime.ElementContentIterator groupIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator nameIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator nameNav = null;
        System.Xml.Xsl.Runtime.ElementContentIterator amountIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator atcIter = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator atcNav = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        groupTestIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
        // The tests short-circuit: each later test runs only while no earlier one has matched.
        bool hasHeader = groupTestIter.MoveNext();
        if (!hasHeader) {
            nameTestNav = SyncToNavigator(nameTestNav, n);
            nameTestNav.MoveToRoot();
            nameTestIter.Create(nameTestNav, m.GetNameFilter(18), false);
            hasHeader = nameTestIter.MoveNext();
        }
        if (!hasHeader) {
            amountTestIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            hasHeader = amountTestIter.MoveNext();
        }
        // A match on filter 22 alone makes hasHeader true. No column below depends on that filter,
        // so in that case the row is opened with no th cells at all.
        if (!hasHeader) {
            filter22TestNav = SyncToNavigator(filter22TestNav, n);
            filter22TestNav.MoveToRoot();
            filter22TestIter.Create(filter22TestNav, m.GetNameFilter(22), false);
            hasHeader = filter22TestIter.MoveNext();
        }
        if (!hasHeader) {
            atcTestNav = SyncToNavigator(atcTestNav, n);
            atcTestNav.MoveToRoot();
            atcTestIter.Create(atcTestNav, m.GetNameFilter(20), false);
            hasHeader = atcTestIter.MoveNext();
        }
        if (hasHeader) {
            output.WriteStartElementLocalName("tr");
            // combinedHeader records whether one merged column replaced the separate group and
            // name columns.
            bool combinedHeader = false;
            groupCombinedIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
            // When both a group child and a name-filter match exist, a single 25% column labelled
            // Produktgruppe/Navn is written. Example: a node with group, name, amount and ATC data
            // gets three header cells, not four.
            if (groupCombinedIter.MoveNext()) {
                nameCombinedNav = SyncToNavigator(nameCombinedNav, n);
                nameCombinedNav.MoveToRoot();
                nameCombinedIter.Create(nameCombinedNav, m.GetNameFilter(18), false);
                if (nameCombinedIter.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe/Navn");
                    output.WriteEndElementUnchecked("th");
                    combinedHeader = true;
                }
            }
            // Reached when the group child is absent or the name search found nothing. A present
            // group then gets its own Produktgruppe cell. The name search is repeated, and it
            // fails again if it failed above.
            if (!combinedHeader) {
                groupIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
                if (groupIter.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                nameNav = SyncToNavigator(nameNav, n);
                nameNav.MoveToRoot();
                nameIter.Create(nameNav, m.GetNameFilter(18), false);
                if (nameIter.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElement();
                }
            }
            // The Antall and Atc columns do not depend on the branches above and are appended in
            // this order, each 25% wide. At most four header cells can appear.
            amountIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            if (amountIter.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall");
                output.WriteEndElement();
            }
            atcNav = SyncToNavigator(atcNav, n);
            atcNav.MoveToRoot();
            atcIter.Create(atcNav, m.GetNameFilter(20), false);
            if (atcIter.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Atc");
                output.WriteEndElement();
            }
            // Closes tr. adr is called only when a header row was written.
            output.WriteEndElement();
            adr(m, n);
        }
        // adq runs whether or not a header row was written.
        adq(m, n);
    }
    /// <summary>
    /// Writes an "Instituert av" heading and a table. If n has at least one child selected by the
    /// first name, a header row and one data row are written. HER-id is always a column; Inst and
    /// Dept appear only when some such child has the matching inner element. ade then adds content
    /// inside the same tbody, and an empty p follows the table.
    /// </summary>
    private static void acg(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator institutionIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionInstTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), instTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionDeptTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), deptTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionIdIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), identIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), idIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionInstCellTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), instCellTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionInstIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), instIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionDeptCellTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), deptCellTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), institutionDeptIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), deptIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Instituert av");
        output.WriteEndElement();
        output.WriteStartElementLocalName("table");
        output.WriteStartElementLocalName("tbody");
        institutionIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
        if (institutionIter.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("HER-id");
            output.WriteEndElementUnchecked("th");
            // The loop stops at the first child that has an Inst element, so one hit among several
            // children is enough to add the column.
            bool hasInstHeader = false;
            institutionInstTestIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasInstHeader && institutionInstTestIter.MoveNext()) {
                instTestIter.Create(institutionInstTestIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                hasInstHeader = instTestIter.MoveNext();
            }
            if (hasInstHeader) {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Inst");
                output.WriteEndElementUnchecked("th");
            }
            bool hasDeptHeader = false;
            institutionDeptTestIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasDeptHeader && institutionDeptTestIter.MoveNext()) {
                deptTestIter.Create(institutionDeptTestIter.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                hasDeptHeader = deptTestIter.MoveNext();
            }
            if (hasDeptHeader) {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Dept");
                output.WriteEndElementUnchecked("th");
            }
            output.WriteEndElementUnchecked("tr");
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The id cell takes its value from the first identifier, across all matching children
            // in document order, that has the inner element. For example, if the first child's
            // identifier lacks it and the second's has it, the second's value is written. With
            // none, the cell is empty.
            System.Xml.Xsl.Runtime.XmlQueryOutput idOutput = output;
            string idValue = "";
            bool idFound = false;
            institutionIdIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!idFound && institutionIdIter.MoveNext()) {
                identIter.Create(institutionIdIter.Current, m.GetAtomizedName(66), m.GetAtomizedName(14));
                // The inner loop also checks idFound, so scanning stops as soon as the first value
                // is captured.
                while (!idFound && identIter.MoveNext()) {
                    idIter.Create(identIter.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                    if (idIter.MoveNext()) {
                        idValue = idIter.Current.Value;
                        idFound = true;
                    }
                }
            }
            idOutput.WriteStringUnchecked(idValue);
            output.WriteEndElementUnchecked("td");
            // The header's existence test is repeated here so that the data cells line up column
            // for column with the header cells written above.
            bool hasInstCell = false;
            institutionInstCellTestIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasInstCell && institutionInstCellTestIter.MoveNext()) {
                instCellTestIter.Create(institutionInstCellTestIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                hasInstCell = instCellTestIter.MoveNext();
            }
            if (hasInstCell) {
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput instOutput = output;
                // The value is the string value of the first Inst element across the children, or
                // empty if there is none. Only the first is shown even when several exist.
                string instValue = "";
                bool instFound = false;
                institutionInstIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
                while (!instFound && institutionInstIter.MoveNext()) {
                    instIter.Create(institutionInstIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                    if (instIter.MoveNext()) {
                        instValue = instIter.Current.Value;
                        instFound = true;
                    }
                }
                instOutput.WriteStringUnchecked(instValue);
                output.WriteEndElementUnchecked("td");
            }
            bool hasDeptCell = false;
            institutionDeptCellTestIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasDeptCell && institutionDeptCellTestIter.MoveNext()) {
                deptCellTestIter.Create(institutionDeptCellTestIter.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                hasDeptCell = deptCellTestIter.MoveNext();
            }
            if (hasDeptCell) {
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput deptOutput = output;
                string deptValue = "";
                bool deptFound = false;
                institutionDeptIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
                while (!deptFound && institutionDeptIter.MoveNext()) {
                    deptIter.Create(institutionDeptIter.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                    if (deptIter.MoveNext()) {
                        deptValue = deptIter.Current.Value;
                        deptFound = true;
                    }
                }
                deptOutput.WriteStringUnchecked(deptValue);
                output.WriteEndElementUnchecked("td");
            }
            output.WriteEndElementUnchecked("tr");
        }
        // ade is called inside tbody whether or not the institution rows were written, so its rows
        // share the same table.
        ade(m, n);
        output.WriteEndElement();
        output.WriteEndElement();
        // An empty p element is written after the table.
        output.WriteStartElementLocalName("p");
        output.WriteEndElement();
    }
    /// <summary>
    /// Writes an h2 that starts with "Ekspederingsanmodning - ". It is followed by the display
    /// attribute of the children selected by the first name, or, when no child has one, a bold
    /// label and the code attribute. adb is called after the heading closes.
    /// </summary>
    private static void ach(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator methodTestIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), methodCodeIter = new System.Xml.Xsl.Runtime.ElementContentIterator(), methodDisplayIter = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator displayTestNav = null, codeNav = null, displayNav = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
        bool hasDisplayName = false;
        methodTestIter.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
        // The search stops at the first child carrying the display attribute. Each child gets its
        // own navigator sync before MoveToAttribute is tried.
        while (!hasDisplayName && methodTestIter.MoveNext()) {
            displayTestNav = SyncToNavigator(displayTestNav, methodTestIter.Current);
            hasDisplayName = displayTestNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
        }
        // Without any display attribute, the code attribute is shown after a bold label. If no
        // child has a code attribute either, the label is followed by an empty string.
        if (!hasDisplayName) {
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Metode - Kodet: ");
            output.WriteEndElementUnchecked("b");
            System.Xml.Xsl.Runtime.XmlQueryOutput codeOutput = output;
            string codeValue = "";
            bool codeFound = false;
            methodCodeIter.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
            // The first child in document order that has the code attribute supplies the value.
            // Children without it are skipped.
            while (!codeFound && methodCodeIter.MoveNext()) {
                codeNav = SyncToNavigator(codeNav, methodCodeIter.Current);
                if (codeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    codeValue = codeNav.Value;
                    codeFound = true;
                }
            }
            codeOutput.WriteStringUnchecked(codeValue);
        }
        else {
            System.Xml.Xsl.Runtime.XmlQueryOutput displayOutput = output;
            string displayValue = "";
            bool displayFound = false;
            // The display value is searched again from the start, because the test loop above only
            // recorded that one exists.
            methodDisplayIter.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
            while (!displayFound && methodDisplayIter.MoveNext()) {
                displayNav = SyncToNavigator(displayNav, methodDisplayIter.Current);
                if (displayNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    displayValue = displayNav.Value;
                    displayFound = true;
                }
            }
            displayOutput.WriteStringUnchecked(displayValue);
        }
        // Closes h2 before calling adb, so adb's output follows the heading rather than appearing
        // inside it.
        output.WriteEndElement();
        adb(m, n);
    }
}

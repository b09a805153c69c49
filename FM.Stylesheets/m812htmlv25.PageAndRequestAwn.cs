public static partial class m812htmlv25 {

    /// <summary>
    /// Writes a complete HTML page for the node n. The head holds a fixed title, a UTF-8
    /// content-type meta tag and two style blocks filled from external data sources. The body
    /// renders each matching child element of n through bdl. Elements are opened and closed in
    /// strict nesting order on the shared m.Output, so every start call here is matched by an end
    /// call further down.
    /// </summary>
    private static void awn(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("html");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("M1 Resept");
        output.WriteEndElementUnchecked("title");
        // The meta element gets only attributes. Starting the content and closing it at once
        // leaves it empty.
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
        // The stylesheet text is written raw, so its CSS characters reach the page without XML
        // escaping. When the data source returns no navigator, an empty string is written and the
        // style element stays empty instead of failing.
        System.Xml.Xsl.Runtime.XmlQueryOutput loc_output = output;
        System.Xml.XPath.XPathNavigator loc_navigator = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        loc_output.WriteRawUnchecked(loc_navigator == null ? string.Empty : loc_navigator.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // This is the same raw-insert pattern as the first style block, applied to a second data
        // source. The blocks appear in this order, so rules in the second come later in the page
        // than rules in the first.
        System.Xml.Xsl.Runtime.XmlQueryOutput loc_output_2 = output;
        System.Xml.XPath.XPathNavigator loc_navigator_2 = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        loc_output_2.WriteRawUnchecked(loc_navigator_2 == null ? string.Empty : loc_navigator_2.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        output.WriteStartElementLocalName("body");
        // The iterator is a struct, so Create must be called before MoveNext. It yields only the
        // element children of n that match both atomized names, in document order, and each one is
        // handed to bdl for rendering inside body.
        System.Xml.Xsl.Runtime.ElementContentIterator children = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4));
        while (children.MoveNext()) {
            bdl(m, children.Current);
        }
        // The first call closes body and the second closes html. head was already closed
        // explicitly above, so these two calls balance the remaining open elements.
        output.WriteEndElement();
        output.WriteEndElement();
    }

    /// <summary>
    /// Renders three sections for the node n in a fixed order, each delegated to a helper. The last
    /// helper receives the literal "One-line-doc", which is the same class value awp puts on its
    /// wrapper div.
    /// </summary>
    private static void awo(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        asu(m, n);
        aqw(m, n);
        asv(m, n, "One-line-doc");
    }

    /// <summary>
    /// Renders a div with class "One-line-doc" that holds one block per element found by a
    /// descendant search from the document root. Each block is an h2 heading, optionally followed
    /// by a small note built from a matching child. Next comes a table whose tbody holds several
    /// child groups and the output of ayn. After the table come sections that depend on matches
    /// found elsewhere in the document, and then three more child groups, each passed to bdl.
    /// </summary>
    private static void awp(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator prescriptions = default (System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator rootNavigator = null;
        System.Xml.Xsl.Runtime.ElementContentIterator festCheck = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        // The node sequence is kept across loop passes, and CreateOrReuse clears and reuses it on
        // each prescription instead of allocating a new one each time.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence festSequence = null;
        System.Xml.Xsl.Runtime.ElementContentIterator festChildren = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator checkIterator = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator descendantCheck = default (System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator checkNavigator = null;
        System.Xml.Xsl.Runtime.DescendantIterator sectionCheck = default (System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator sectionCheckNavigator = null;
        System.Xml.Xsl.Runtime.DescendantIterator sections = default (System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator sectionNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        // The navigator is synced to n and then moved to the root. The descendant search therefore
        // covers the whole document that n belongs to, not just the subtree under n.
        rootNavigator = SyncToNavigator(rootNavigator, n);
        rootNavigator.MoveToRoot();
        prescriptions.Create(rootNavigator, m.GetNameFilter(3), false);
        while (prescriptions.MoveNext()) {
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept\n          ");
            // This is an existence test only. The note inside the heading is written only when the
            // current element has at least one child matching these names.
            festCheck.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
            if (festCheck.MoveNext()) {
                output.WriteStartElementLocalName("font");
                output.WriteStartAttributeUnchecked("size");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                System.Xml.Xsl.Runtime.XmlQueryRuntime runtime = m;
                festSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(festSequence);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence sequenceBuilder = festSequence;
                // The iterator is recreated because the existence test above already consumed the
                // first match. Without a fresh iterator, that first child would be left out of the
                // sequence.
                festChildren.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
                while (festChildren.MoveNext()) {
                    // Each node is added as a clone, so the stored positions stay fixed while the
                    // iterator's Current navigator moves on to later siblings.
                    sequenceBuilder.AddClone(festChildren.Current);
                    sequenceBuilder = festSequence;
                }
                // arh receives every matching child at once as a single sequence, rather than one
                // call per child.
                arh(runtime, festSequence);
                output.WriteEndElement();
            }
            output.WriteEndElement();
            // The heading has been closed by now. The table is opened unchecked, and tbody is
            // opened through the checked call so the writer settles the table's content state
            // itself.
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            // Each group below uses the same two-step pattern. One iterator tests whether a match
            // exists, and a second iterator walks all matches from the start. If there are no
            // matches, nothing is written for that group.
            checkIterator.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
            if (checkIterator.MoveNext()) {
                childIterator.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
                while (childIterator.MoveNext()) {
                    bdl(m, childIterator.Current);
                }
            }
            checkIterator.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
            if (checkIterator.MoveNext()) {
                childIterator.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
                while (childIterator.MoveNext()) {
                    bdl(m, childIterator.Current);
                }
            }
            // ayn writes inside the still-open tbody, after the two child groups, so its rows
            // follow them in the table.
            ayn(m, prescriptions.Current);
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            // This check starts at the document root, not at the current element. It is true
            // whenever a match exists anywhere in the document, and when it is true atq renders
            // the current element.
            checkNavigator = SyncToNavigator(checkNavigator, prescriptions.Current);
            checkNavigator.MoveToRoot();
            descendantCheck.Create(checkNavigator, m.GetNameFilter(13), false);
            if (descendantCheck.MoveNext()) {
                atq(m, prescriptions.Current);
            }
            // The section list is also collected from the whole document. When any match exists,
            // every match is passed to bdl again for each element found by the outer loop. With
            // two outer matches and three sections, for example, bdl runs six times here.
            sectionCheckNavigator = SyncToNavigator(sectionCheckNavigator, prescriptions.Current);
            sectionCheckNavigator.MoveToRoot();
            sectionCheck.Create(sectionCheckNavigator, m.GetNameFilter(14), false);
            if (sectionCheck.MoveNext()) {
                sectionNavigator = SyncToNavigator(sectionNavigator, prescriptions.Current);
                sectionNavigator.MoveToRoot();
                sections.Create(sectionNavigator, m.GetNameFilter(14), false);
                while (sections.MoveNext()) {
                    bdl(m, sections.Current);
                }
            }
            // These three groups are written after the table has been closed, so their output
            // appears below the table and not inside it.
            checkIterator.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
            if (checkIterator.MoveNext()) {
                childIterator.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
                while (childIterator.MoveNext()) {
                    bdl(m, childIterator.Current);
                }
            }
            checkIterator.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
            if (checkIterator.MoveNext()) {
                childIterator.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
                while (childIterator.MoveNext()) {
                    bdl(m, childIterator.Current);
                }
            }
            checkIterator.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
            if (checkIterator.MoveNext()) {
                childIterator.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
                while (childIterator.MoveNext()) {
                    bdl(m, childIterator.Current);
                }
            }
        }
        // This closes the div opened at the start. The div is written even when the descendant
        // search finds nothing, and in that case it is left empty.
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes an optional header row for a table, then lets ayd and ayc write the rows that follow.
    /// The header row appears only if at least one of five conditions holds: two kinds of child
    /// element of n, or three kinds of descendant anywhere in the document. Each column header has
    /// width 25% and appears only when its own condition holds.
    /// </summary>
    private static void awr(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator descendantIterator = default (System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator navigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        childIterator.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
        // The five checks run in sequence, and each one runs only while writeHeader is still
        // false, so the first match stops the rest. Checks that search descendants resync the
        // navigator and move it to the root, which makes them document-wide rather than limited to
        // n.
        bool writeHeader = childIterator.MoveNext();
        if (!writeHeader) {
            navigator = SyncToNavigator(navigator, n);
            navigator.MoveToRoot();
            descendantIterator.Create(navigator, m.GetNameFilter(18), false);
            writeHeader = descendantIterator.MoveNext();
        }
        if (!writeHeader) {
            childIterator.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            writeHeader = childIterator.MoveNext();
        }
        if (!writeHeader) {
            navigator = SyncToNavigator(navigator, n);
            navigator.MoveToRoot();
            descendantIterator.Create(navigator, m.GetNameFilter(22), false);
            writeHeader = descendantIterator.MoveNext();
        }
        if (!writeHeader) {
            navigator = SyncToNavigator(navigator, n);
            navigator.MoveToRoot();
            descendantIterator.Create(navigator, m.GetNameFilter(20), false);
            writeHeader = descendantIterator.MoveNext();
        }
        // Inside the row, the first cell may be opened either unchecked or checked. The unchecked
        // path calls StartElementContentUnchecked itself, while later cells use the checked call
        // because it is not known whether an earlier cell already started the row's content.
        if (writeHeader) {
            output.WriteStartElementLocalName("tr");
            // When both the child match and the descendant match exist, a single combined
            // "Produktgruppe/Navn" column replaces the two separate columns. For example, if only
            // the child exists, the row gets just "Produktgruppe". If only the descendant exists,
            // it gets just "Navn".
            bool combinedHeader = false;
            childIterator.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
            if (childIterator.MoveNext()) {
                navigator = SyncToNavigator(navigator, n);
                navigator.MoveToRoot();
                descendantIterator.Create(navigator, m.GetNameFilter(18), false);
                if (descendantIterator.MoveNext()) {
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
            // The child test is repeated here because the combined-header path may have been
            // skipped either because the child was missing or because the descendant was missing.
            if (!combinedHeader) {
                childIterator.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
                if (childIterator.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                navigator = SyncToNavigator(navigator, n);
                navigator.MoveToRoot();
                descendantIterator.Create(navigator, m.GetNameFilter(18), false);
                if (descendantIterator.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElement();
                }
            }
            // Each remaining column follows the same pattern: it is written only when its own
            // child or descendant exists. It does not depend on the checks that opened the row, so
            // a row can hold from one column up to four.
            childIterator.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            if (childIterator.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall");
                output.WriteEndElement();
            }
            navigator = SyncToNavigator(navigator, n);
            navigator.MoveToRoot();
            descendantIterator.Create(navigator, m.GetNameFilter(20), false);
            if (descendantIterator.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Atc");
                output.WriteEndElement();
            }
            // This closes the tr. ayd runs only when the header row was written, so it always
            // directly follows that row.
            output.WriteEndElement();
            ayd(m, n);
        }
        // ayc runs in every case, whether or not a header row was written.
        ayc(m, n);
    }

    /// <summary>
    /// Writes a heading "Instituert av" followed by a table. When n has at least one matching
    /// child, the table starts with a header row and a value row, and then axq adds its own rows.
    /// The HER-id column is always present in that case. The Inst and Dept columns appear only if
    /// some matching child holds the corresponding element. Each value shown is the first one found
    /// in document order, searched across all the matching children.
    /// </summary>
    private static void awt(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator institutions = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator details = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator idValues = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Instituert av");
        output.WriteEndElement();
        output.WriteStartElementLocalName("table");
        output.WriteStartElementLocalName("tbody");
        institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
        // When there are no matching children, the two rows are skipped entirely. The table and
        // tbody are still written, and axq still runs.
        if (institutions.MoveNext()) {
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
            // This scans every matching child until one of them holds the inst element. For
            // example, if the first child lacks it and the second has it, hasInst becomes true and
            // the column is shown.
            bool hasInst = false;
            institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasInst && institutions.MoveNext()) {
                details.Create(institutions.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                hasInst = details.MoveNext();
            }
            if (hasInst) {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Inst");
                output.WriteEndElementUnchecked("th");
            }
            bool hasDept = false;
            institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasDept && institutions.MoveNext()) {
                details.Create(institutions.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                hasDept = details.MoveNext();
            }
            if (hasDept) {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Dept");
                output.WriteEndElementUnchecked("th");
            }
            output.WriteEndElementUnchecked("tr");
            // The value row must produce the same columns as the header row, so it repeats the
            // same hasInst and hasDept tests before writing each cell.
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput idOutput = output;
            // This nested search goes through each matching child, then each of its detail
            // elements, and stops at the first detail that has a value element. The outer and
            // inner loops both check herId so they end together once a value is found.
            string herId = null;
            institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (herId == null && institutions.MoveNext()) {
                details.Create(institutions.Current, m.GetAtomizedName(66), m.GetAtomizedName(14));
                while (herId == null && details.MoveNext()) {
                    idValues.Create(details.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                    if (idValues.MoveNext()) {
                        herId = idValues.Current.Value;
                    }
                }
            }
            // When no id is found anywhere, the cell is written but left empty.
            idOutput.WriteStringUnchecked(herId == null ? string.Empty : herId);
            output.WriteEndElementUnchecked("td");
            // The flag is reset and recomputed instead of reused, because herId has no connection
            // to it. The same scan from the header row is then repeated.
            hasInst = false;
            institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasInst && institutions.MoveNext()) {
                details.Create(institutions.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                hasInst = details.MoveNext();
            }
            if (hasInst) {
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput instOutput = output;
                // This takes the value of the first inst element found across the matching
                // children. The cell is reached only when hasInst is true, so at least one such
                // element exists at this point.
                string inst = null;
                institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
                while (inst == null && institutions.MoveNext()) {
                    details.Create(institutions.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                    if (details.MoveNext()) {
                        inst = details.Current.Value;
                    }
                }
                instOutput.WriteStringUnchecked(inst == null ? string.Empty : inst);
                output.WriteEndElementUnchecked("td");
            }
            hasDept = false;
            institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasDept && institutions.MoveNext()) {
                details.Create(institutions.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                hasDept = details.MoveNext();
            }
            if (hasDept) {
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput deptOutput = output;
                string dept = null;
                institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
                while (dept == null && institutions.MoveNext()) {
                    details.Create(institutions.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                    if (details.MoveNext()) {
                        dept = details.Current.Value;
                    }
                }
                deptOutput.WriteStringUnchecked(dept == null ? string.Empty : dept);
                output.WriteEndElementUnchecked("td");
            }
            output.WriteEndElementUnchecked("tr");
        }
        // axq writes inside the still-open tbody, after the rows above, if those rows were
        // written.
        axq(m, n);
        // These calls close tbody and then table. The empty paragraph that follows separates this
        // table from the next output.
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteStartElementLocalName("p");
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes an h2 heading that starts with "Ekspederingsanmodning - " and is followed by one
    /// value taken from the matching children of n, and then calls axo. If any child carries the
    /// text attribute, the value of the first such attribute is written as plain text. Otherwise a
    /// bold "Metode - Kodet: " label is written, followed by the first coded attribute value found.
    /// </summary>
    private static void awu(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator requests = default (System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator attributeNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
        // This scans every matching child until one of them has the text attribute. For example,
        // if the first child has only the coded attribute and the second has the text attribute,
        // the text branch is chosen and its value is taken from the second child.
        bool hasText = false;
        requests.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
        while (!hasText && requests.MoveNext()) {
            attributeNavigator = SyncToNavigator(attributeNavigator, requests.Current);
            hasText = attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
        }
        if (!hasText) {
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Metode - Kodet: ");
            output.WriteEndElementUnchecked("b");
            System.Xml.Xsl.Runtime.XmlQueryOutput codeOutput = output;
            string code = null;
            requests.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
            // The coded value is also the first one in document order. When no child has it, the
            // bold label is still written and is followed by an empty string.
            while (code == null && requests.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, requests.Current);
                if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    code = attributeNavigator.Value;
                }
            }
            codeOutput.WriteStringUnchecked(code == null ? string.Empty : code);
        }
        else {
            // The text branch writes no label. hasText is true here, so the search below finds at
            // least one such attribute.
            System.Xml.Xsl.Runtime.XmlQueryOutput textOutput = output;
            string text = null;
            requests.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
            while (text == null && requests.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, requests.Current);
                if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    text = attributeNavigator.Value;
                }
            }
            textOutput.WriteStringUnchecked(text == null ? string.Empty : text);
        }
        // This closes the h2. axo's output follows the heading rather than appearing inside it.
        output.WriteEndElement();
        axo(m, n);
    }
}

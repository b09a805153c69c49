/*
 * Emits HTML table rows into the XmlQueryOutput of an XmlQueryRuntime, reading values from
 * XPathNavigator context nodes through iterator queries keyed by atomized-name and name-filter
 * indices. azc writes a two-column header and value row, plus optional note rows. azd writes a
 * block whose 'HPR-id', 'Navn' and 'Spesialitet' columns depend on what the context holds. azg
 * walks the matching nodes of n's document, builds several result-tree fragments for each one, and
 * compares them with its nearest preceding sibling to decide whether to write a header row; it
 * then calls azi and azh. All text goes to the runtime's current output, which
 * StartRtfConstruction and EndRtfConstruction swap in and out, so the order of those calls decides
 * where text lands.
 */
using System;



using System.Xml.XPath;

using System.Xml.Xsl;

using System.Xml.Xsl.Runtime;


using System.Xml.Schema;



static public partial class m812htmlv25 {

    /// <summary>
    /// Writes a header row with two 25% th cells, 'Utleverer' and 'Orgnr. utlev.', then a data row
    /// holding the text of the first child of n named by atomized indices 111 and 112. If n has no
    /// such child, that cell is empty. When n has a child 113, two more rows follow: a 'Merknad'
    /// header spanning three columns, and one cell holding that child's text. That cell spans 3
    /// columns if n also has a child 102 and 2 otherwise. n is only read.
    /// </summary>
    static private void azc(XmlQueryRuntime m, XPathNavigator n) {

        // ElementContentIterator is a struct, so default gives an unpositioned value; every query
        // below calls Create on it before the first MoveNext.
        ElementContentIterator dispenserIterator = default(ElementContentIterator);

        ElementContentIterator orgNumberIterator = default(ElementContentIterator);

        ElementContentIterator noteIterator = default(ElementContentIterator);

        ElementContentIterator conditionIterator = default(ElementContentIterator);

        ElementContentIterator partialNoteIterator = default(ElementContentIterator);

        ElementContentIterator fullNoteIterator = default(ElementContentIterator);

        // Fetched once; azc starts no result-tree fragment, so every write below goes to this same
        // writer.
        XmlQueryOutput output = m.Output;

        // Only the row start uses the checked call; the Unchecked calls after it skip state
        // checks. The sequence of start element, attributes, StartElementContentUnchecked, text
        // and end element must stay in exactly this order, or the markup comes out malformed.
        output.WriteStartElementLocalName("tr");

        output.StartElementContentUnchecked();

        output.WriteStartElementUnchecked("th");

        output.WriteStartAttributeUnchecked("width");

        output.WriteStringUnchecked("25%");

        output.WriteEndAttributeUnchecked();

        output.StartElementContentUnchecked();

        output.WriteStringUnchecked("Utleverer");

        output.WriteEndElementUnchecked("th");

        output.WriteStartElementUnchecked("th");

        output.WriteStartAttributeUnchecked("width");

        output.WriteStringUnchecked("25%");

        output.WriteEndAttributeUnchecked();

        output.StartElementContentUnchecked();

        output.WriteStringUnchecked("Orgnr. utlev.");

        output.WriteEndElementUnchecked("th");

        // Closes the tr opened with the checked call; the th cells inside it were closed by name
        // with WriteEndElementUnchecked.
        output.WriteEndElement();

        output.WriteStartElementLocalName("tr");

        output.StartElementContentUnchecked();

        output.WriteStartElementUnchecked("td");

        output.WriteStartAttributeUnchecked("width");

        output.WriteStringUnchecked("25%");

        output.WriteEndAttributeUnchecked();

        output.StartElementContentUnchecked();

        // Create selects the element children of n matching this local-name and namespace pair,
        // and only the first match is read. A missing child still produces an empty td, so the
        // data row always has two cells under the two headers.
        dispenserIterator.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(15));

        output.WriteStringUnchecked(dispenserIterator.MoveNext() ? dispenserIterator.Current.Value : "");

        output.WriteEndElementUnchecked("td");

        output.WriteStartElementUnchecked("td");

        output.WriteStartAttributeUnchecked("width");

        output.WriteStringUnchecked("25%");

        output.WriteEndAttributeUnchecked();

        output.StartElementContentUnchecked();

        orgNumberIterator.Create(n, m.GetAtomizedName(112), m.GetAtomizedName(15));

        output.WriteStringUnchecked(orgNumberIterator.MoveNext() ? orgNumberIterator.Current.Value : "");

        output.WriteEndElementUnchecked("td");

        output.WriteEndElement();

        // The existence of child 113 alone decides whether both note rows are written; the same
        // child is queried again inside the branches to read its text.
        noteIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));

        if (noteIterator.MoveNext())

        {

            output.WriteStartElementLocalName("tr");

            output.StartElementContentUnchecked();

            output.WriteStartElementUnchecked("th");

            output.WriteStartAttributeUnchecked("colspan");

            output.WriteStringUnchecked("3");

            output.WriteEndAttributeUnchecked();

            output.StartElementContentUnchecked();

            output.WriteStringUnchecked("Merknad");

            output.WriteEndElementUnchecked("th");

            output.WriteEndElement();

            // The tr start tag is left open here. Each branch calls StartElementContentUnchecked
            // itself before its td, and the WriteEndElement after the branches closes the row.
            output.WriteStartElementLocalName("tr");

            // Child 102 only chooses the width of the note cell: present gives colspan 3, absent
            // gives colspan 2. Its own content is never written.
            conditionIterator.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));

            if (conditionIterator.MoveNext())

            {

                output.StartElementContentUnchecked();

                output.WriteStartElementUnchecked("td");

                output.WriteStartAttributeUnchecked("colspan");

                output.WriteStringUnchecked("3");

                output.WriteEndAttributeUnchecked();

                output.StartElementContentUnchecked();

                // A fresh iterator over the same children 113 supplies the note text, taking the
                // same first match that the gating test found.
                fullNoteIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));

                output.WriteStringUnchecked(fullNoteIterator.MoveNext() ? fullNoteIterator.Current.Value : "");

                output.WriteEndElementUnchecked("td");

            }

            else

            {

                output.StartElementContentUnchecked();

                output.WriteStartElementUnchecked("td");

                output.WriteStartAttributeUnchecked("colspan");

                output.WriteStringUnchecked("2");

                output.WriteEndAttributeUnchecked();

                output.StartElementContentUnchecked();

                partialNoteIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));

                output.WriteStringUnchecked(partialNoteIterator.MoveNext() ? partialNoteIterator.Current.Value : "");

                output.WriteEndElementUnchecked("td");

            }

            output.WriteEndElement();

        }

    }

    /// <summary>
    /// Writes nothing unless n has a child named by atomized index 114; otherwise it writes a
    /// header row and a data row. 'HPR-id' is always a column. 'Navn' is added when any 114 child
    /// has a 91 or 92 child, and 'Spesialitet' when any has a 93 child. Each cell takes the first
    /// matching value in document order across all 114 children, so one row can combine values from
    /// different 114 children. The data row repeats the header row's existence tests, which keeps
    /// the two rows in step.
    /// </summary>
    static private void azd(XmlQueryRuntime m, XPathNavigator n) {

        ElementContentIterator prescriberIterator = default(ElementContentIterator);

        ElementContentIterator outerIterator = default(ElementContentIterator);

        ElementContentIterator innerIterator = default(ElementContentIterator);

        ElementContentIterator valueIterator = default(ElementContentIterator);

        // This one navigator is reused for every attribute read. SyncToNavigator repositions it
        // onto each candidate element where it can, and MoveToAttribute then moves it off that
        // element. That is why it is synced again before every test.
        XPathNavigator attributeNavigator = default(XPathNavigator);

        XmlQueryOutput output = m.Output;

        prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

        if (prescriberIterator.MoveNext())

        {

            output.WriteStartElementLocalName("tr");

            output.StartElementContentUnchecked();

            output.WriteStartElementUnchecked("th");

            output.WriteStartAttributeUnchecked("width");

            output.WriteStringUnchecked("25%");

            output.WriteEndAttributeUnchecked();

            output.StartElementContentUnchecked();

            output.WriteStringUnchecked("HPR-id");

            output.WriteEndElementUnchecked("th");

            // The name test first looks for any 91 child under any 114 child. Only if none is
            // found does it look for a 92 child; either one adds the 'Navn' column.
            bool hasName = false;

            outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

            // hasName is also the loop guard, so the scan stops at the first 114 child that has a
            // match.
            while (!hasName && outerIterator.MoveNext())

            {

                // innerIterator looks at the children of the current 114 element, not at the
                // children of n.
                innerIterator.Create(outerIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));

                hasName = innerIterator.MoveNext();

            }

            if (!hasName)

            {

                outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                while (!hasName && outerIterator.MoveNext())

                {

                    innerIterator.Create(outerIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));

                    hasName = innerIterator.MoveNext();

                }

            }

            if (hasName)

            {

                output.WriteStartElementUnchecked("th");

                output.WriteStartAttributeUnchecked("width");

                output.WriteStringUnchecked("25%");

                output.WriteEndAttributeUnchecked();

                output.StartElementContentUnchecked();

                output.WriteStringUnchecked("Navn");

                output.WriteEndElementUnchecked("th");

            }

            // The same kind of existence scan, over children 93, decides the 'Spesialitet' column.
            bool hasSpecialty = false;

            outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

            while (!hasSpecialty && outerIterator.MoveNext())

            {

                innerIterator.Create(outerIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));

                hasSpecialty = innerIterator.MoveNext();

            }

            if (hasSpecialty)

            {

                output.WriteStartElementUnchecked("th");

                output.WriteStartAttributeUnchecked("width");

                output.WriteStringUnchecked("25%");

                output.WriteEndAttributeUnchecked();

                output.StartElementContentUnchecked();

                output.WriteStringUnchecked("Spesialitet");

                output.WriteEndElementUnchecked("th");

            }

            // Closes the header row, which has one, two or three th cells depending on hasName and
            // hasSpecialty.
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");

            output.StartElementContentUnchecked();

            output.WriteStartElementUnchecked("td");

            output.WriteStartAttributeUnchecked("width");

            output.WriteStringUnchecked("25%");

            output.WriteEndAttributeUnchecked();

            output.StartElementContentUnchecked();

            // The HPR-id cell holds the content of the first 67/68 child of the first 115 child
            // that has one, searched across the 114 children in order. When nothing matches, the
            // cell is still written, empty, so the data row always starts with this column as the
            // header row does.
            string hprId = null;

            outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

            while (hprId == null && outerIterator.MoveNext())

            {

                innerIterator.Create(outerIterator.Current, m.GetAtomizedName(115), m.GetAtomizedName(15));

                while (hprId == null && innerIterator.MoveNext())

                {

                    valueIterator.Create(innerIterator.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));

                    if (valueIterator.MoveNext())

                    {

                        hprId = valueIterator.Current.Value;

                    }

                }

            }

            output.WriteStringUnchecked(hprId ?? "");

            output.WriteEndElementUnchecked("td");

            // The name test is recomputed from scratch over the same unchanged nodes, so the data
            // row gets a name cell exactly when the header row got a 'Navn' column.
            hasName = false;

            outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

            while (!hasName && outerIterator.MoveNext())

            {

                innerIterator.Create(outerIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));

                hasName = innerIterator.MoveNext();

            }

            if (!hasName)

            {

                outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                while (!hasName && outerIterator.MoveNext())

                {

                    innerIterator.Create(outerIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));

                    hasName = innerIterator.MoveNext();

                }

            }

            if (hasName)

            {

                output.WriteStartElementUnchecked("td");

                output.WriteStartAttributeUnchecked("width");

                output.WriteStringUnchecked("25%");

                output.WriteEndAttributeUnchecked();

                output.StartElementContentUnchecked();

                // The cell text is familyName, a non-breaking space, then givenName, each the
                // first 91 or 92 value found. If only one exists, the other side is empty: for
                // example, 91 = 'A' with no 92 gives 'A' followed by a lone non-breaking space.
                string familyName = null;

                outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                while (familyName == null && outerIterator.MoveNext())

                {

                    innerIterator.Create(outerIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));

                    if (innerIterator.MoveNext())

                    {

                        familyName = innerIterator.Current.Value;

                    }

                }

                output.WriteStringUnchecked(familyName ?? "");

                // U+00A0 keeps the two parts from being collapsed by HTML whitespace handling or
                // split across lines.
                output.WriteStringUnchecked("\u00A0");

                string givenName = null;

                outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                while (givenName == null && outerIterator.MoveNext())

                {

                    innerIterator.Create(outerIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));

                    if (innerIterator.MoveNext())

                    {

                        givenName = innerIterator.Current.Value;

                    }

                }

                output.WriteStringUnchecked(givenName ?? "");

                output.WriteEndElementUnchecked("td");

            }

            // Recomputed like the name test so the data row's specialty cell matches the header's
            // 'Spesialitet' column.
            hasSpecialty = false;

            outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

            while (!hasSpecialty && outerIterator.MoveNext())

            {

                innerIterator.Create(outerIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));

                hasSpecialty = innerIterator.MoveNext();

            }

            if (hasSpecialty)

            {

                // The td start tag and its width attribute are written before the branch. Each
                // branch opens the content itself, so no attribute can be added after this point.
                output.WriteStartElementUnchecked("td");

                output.WriteStartAttributeUnchecked("width");

                output.WriteStringUnchecked("25%");

                output.WriteEndAttributeUnchecked();

                // The cell prefers attribute 36 on the first 93 child that carries it. Only when
                // no 93 child under any 114 child has that attribute does it fall back to a bold
                // 'Kodet: ' label followed by attribute 34.
                bool hasDisplayName = false;

                outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                while (!hasDisplayName && outerIterator.MoveNext())

                {

                    innerIterator.Create(outerIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));

                    while (!hasDisplayName && innerIterator.MoveNext())

                    {

                        // The navigator is resynced onto each 93 element because a successful
                        // MoveToAttribute leaves it on the attribute rather than the element.
                        attributeNavigator = XmlQueryRuntime.SyncToNavigator(attributeNavigator, innerIterator.Current);

                        hasDisplayName = attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));

                    }

                }

                // The value search below walks the same nodes in the same order as the test, so it
                // reads the attribute from the element the test found.
                if (hasDisplayName)

                {

                    output.StartElementContentUnchecked();

                    string displayName = null;

                    outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                    while (displayName == null && outerIterator.MoveNext())

                    {

                        innerIterator.Create(outerIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));

                        while (displayName == null && innerIterator.MoveNext())

                        {

                            attributeNavigator = XmlQueryRuntime.SyncToNavigator(attributeNavigator, innerIterator.Current);

                            if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))

                            {

                                displayName = attributeNavigator.Value;

                            }

                        }

                    }

                    output.WriteStringUnchecked(displayName ?? "");

                }

                else

                {

                    output.StartElementContentUnchecked();

                    output.WriteStartElementUnchecked("b");

                    output.StartElementContentUnchecked();

                    output.WriteStringUnchecked("Kodet: ");

                    output.WriteEndElementUnchecked("b");

                    // code stays null, and is written as an empty string, when no 93 child has
                    // attribute 34, leaving only the label in the cell.
                    string code = null;

                    outerIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));

                    while (code == null && outerIterator.MoveNext())

                    {

                        innerIterator.Create(outerIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));

                        while (code == null && innerIterator.MoveNext())

                        {

                            attributeNavigator = XmlQueryRuntime.SyncToNavigator(attributeNavigator, innerIterator.Current);

                            if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))

                            {

                                code = attributeNavigator.Value;

                            }

                        }

                    }

                    output.WriteStringUnchecked(code ?? "");

                }

                output.WriteEndElementUnchecked("td");

            }

            // Closes the data row, which has the same one to three columns as the header row.
            output.WriteEndElement();

        }

    }

    /// <summary>
    /// Visits, in document order, each node in n's document that matches name filter 32. For each
    /// it may write a header row and then calls azi and azh, passing doseringOK through untouched.
    /// Nodes with no child 78 go straight to azh. For the others, five fragments are built from
    /// their 78 children: currentTimeDose and previousTimeDose concatenate area codes and clock
    /// texts for this node and its nearest preceding sibling; unionOmrade and unionKlokke hold the
    /// sorted area codes and the sorted, normalised clock texts; unionUnikOmrade and
    /// unionUnikKlokke are what atx and atz write for those.
    /// </summary>
    static private void azg(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {

        // CreateOrReuse allocates a sequence when it is null and otherwise clears and reuses it;
        // the iterator structs are reset by Create. This lets the same locals serve every pass of
        // the outer loop.
        XmlQueryNodeSequence dosageNodes = default(XmlQueryNodeSequence);

        DescendantIterator descendantIterator = default(DescendantIterator);

        XPathNavigator rootNavigator = default(XPathNavigator);

        ElementContentIterator doseIterator = default(ElementContentIterator);

        ElementContentIterator areaIterator = default(ElementContentIterator);

        XPathNavigator areaNavigator = default(XPathNavigator);

        ElementContentIterator clockIterator = default(ElementContentIterator);

        PrecedingSiblingIterator precedingIterator = default(PrecedingSiblingIterator);

        XmlQueryNodeSequence areaSortedDoses = default(XmlQueryNodeSequence);

        XmlSortKeyAccumulator areaSortKeys = default(XmlSortKeyAccumulator);

        XmlQueryNodeSequence clockSortedDoses = default(XmlQueryNodeSequence);

        XmlSortKeyAccumulator clockSortKeys = default(XmlSortKeyAccumulator);

        XmlQueryNodeSequence omradeArgument = default(XmlQueryNodeSequence);

        XmlQueryNodeSequence clockArgument = default(XmlQueryNodeSequence);

        XmlQueryNodeSequence klokkeArgument = default(XmlQueryNodeSequence);

        ElementContentIterator dateIterator = default(ElementContentIterator);

        DescendantIterator conditionIterator = default(DescendantIterator);

        XmlQueryNodeSequence omradeHeaderArgument = default(XmlQueryNodeSequence);

        XmlQueryNodeSequence klokkeHeaderArgument = default(XmlQueryNodeSequence);

        XmlQueryOutput output = m.Output;

        // Each match is cloned into dosageNodes, which fixes the list and its Count before any
        // output is written for it.
        dosageNodes = XmlQueryNodeSequence.CreateOrReuse(dosageNodes);

        // The search starts at the document root, not at n, so n only chooses which document is
        // scanned.
        rootNavigator = XmlQueryRuntime.SyncToNavigator(rootNavigator, n);

        rootNavigator.MoveToRoot();

        // Passing false leaves the root itself out of the match.
        descendantIterator.Create(rootNavigator, m.GetNameFilter(32), false);

        while (descendantIterator.MoveNext())

        {

            dosageNodes.AddClone(descendantIterator.Current);

        }

        // position numbers every node in the snapshot from 1, including nodes without a child 78.
        // index starts at -1 because it is incremented before use.
        int position = 0;

        int index = -1;

        while (true)

        {

            index = index + 1;

            if (index >= dosageNodes.Count) break;

            XPathNavigator dosage = dosageNodes[index];

            position = position + 1;

            // This first MoveNext only tests for at least one child 78; the iterator is recreated
            // below to walk all of them.
            doseIterator.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(84));

            if (doseIterator.MoveNext())

            {

                // StartRtfConstruction redirects output into a new fragment. EndRtfConstruction
                // returns that fragment and restores the previous writer through its out
                // parameter, so every Start must be matched by an End before the table is written
                // to again.
                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                doseIterator.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(84));

                while (doseIterator.MoveNext())

                {

                    // The area code is attribute 34 on the first 79 child that has it, or empty if
                    // none does. It is followed by the first 80 child's text, with no separator,
                    // so two children with areas 'A' and clocks '08:00' and '12:00' give
                    // 'A08:00A12:00'.
                    string areaCode = "";

                    areaIterator.Create(doseIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));

                    while (areaIterator.MoveNext())

                    {

                        areaNavigator = XmlQueryRuntime.SyncToNavigator(areaNavigator, areaIterator.Current);

                        if (areaNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))

                        {

                            areaCode = areaNavigator.Value;

                            break;

                        }

                    }

                    output.WriteStringUnchecked(areaCode);

                    clockIterator.Create(doseIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));

                    output.WriteStringUnchecked(clockIterator.MoveNext() ? clockIterator.Current.Value : "");

                }

                XPathNavigator currentTimeDose = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                // Only the nearest preceding sibling matching filter 32 contributes: the counter
                // passes 1 for it, and the break fires on the next one. When there is no such
                // sibling, the fragment is empty.
                int siblingPosition = 0;

                precedingIterator.Create(dosage, m.GetNameFilter(32));

                while (precedingIterator.MoveNext())

                {

                    siblingPosition = siblingPosition + 1;

                    if (siblingPosition > 1) break;

                    doseIterator.Create(precedingIterator.Current, m.GetAtomizedName(78), m.GetAtomizedName(84));

                    while (doseIterator.MoveNext())

                    {

                        string areaCode = "";

                        areaIterator.Create(doseIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));

                        while (areaIterator.MoveNext())

                        {

                            areaNavigator = XmlQueryRuntime.SyncToNavigator(areaNavigator, areaIterator.Current);

                            if (areaNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))

                            {

                                areaCode = areaNavigator.Value;

                                break;

                            }

                        }

                        output.WriteStringUnchecked(areaCode);

                        clockIterator.Create(doseIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));

                        output.WriteStringUnchecked(clockIterator.MoveNext() ? clockIterator.Current.Value : "");

                    }

                }

                XPathNavigator previousTimeDose = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                // One sort key is built per child, with AddStringSortKey under collation 0
                // followed by FinishSortKeys. The i-th key therefore belongs to the i-th clone,
                // and SortByKeys reorders the clones by area code.
                areaSortedDoses = XmlQueryNodeSequence.CreateOrReuse(areaSortedDoses);

                areaSortKeys.Create();

                doseIterator.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(84));

                while (doseIterator.MoveNext())

                {

                    areaSortedDoses.AddClone(doseIterator.Current);

                    XmlCollation collation = m.GetCollation(0);

                    string areaCode = "";

                    areaIterator.Create(doseIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));

                    while (areaIterator.MoveNext())

                    {

                        areaNavigator = XmlQueryRuntime.SyncToNavigator(areaNavigator, areaIterator.Current);

                        if (areaNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))

                        {

                            areaCode = areaNavigator.Value;

                            break;

                        }

                    }

                    areaSortKeys.AddStringSortKey(collation, areaCode);

                    areaSortKeys.FinishSortKeys();

                }

                areaSortedDoses.SortByKeys(areaSortKeys.Keys);

                // After sorting, the area code is looked up again for each clone and written with
                // no separator; children with codes 'B' and 'A' give 'AB'.
                for (int sortedIndex = 0; sortedIndex < areaSortedDoses.Count; sortedIndex++)

                {

                    string areaCode = "";

                    areaIterator.Create(areaSortedDoses[sortedIndex], m.GetAtomizedName(79), m.GetAtomizedName(84));

                    while (areaIterator.MoveNext())

                    {

                        areaNavigator = XmlQueryRuntime.SyncToNavigator(areaNavigator, areaIterator.Current);

                        if (areaNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))

                        {

                            areaCode = areaNavigator.Value;

                            break;

                        }

                    }

                    output.WriteStringUnchecked(areaCode);

                }

                XPathNavigator unionOmrade = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                // The concatenated sorted codes are passed to atx as a one-node sequence, and its
                // output is captured as unionUnikOmrade.
                omradeArgument = XmlQueryNodeSequence.CreateOrReuse(omradeArgument, unionOmrade);

                atx(m, omradeArgument);

                XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                clockSortedDoses = XmlQueryNodeSequence.CreateOrReuse(clockSortedDoses);

                clockSortKeys.Create();

                doseIterator.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(84));

                while (doseIterator.MoveNext())

                {

                    clockSortedDoses.AddClone(doseIterator.Current);

                    XmlCollation collation = m.GetCollation(0);

                    clockIterator.Create(doseIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));

                    // The clock sort key is the text of the first 80 child, or an empty string
                    // when there is none.
                    clockSortKeys.AddStringSortKey(collation, clockIterator.MoveNext() ? clockIterator.Current.Value : "");

                    clockSortKeys.FinishSortKeys();

                }

                clockSortedDoses.SortByKeys(clockSortKeys.Keys);

                for (int sortedIndex = 0; sortedIndex < clockSortedDoses.Count; sortedIndex++)

                {

                    // Unlike the area pass, every 80 child of each sorted 78 child is written, not
                    // only the first.
                    clockIterator.Create(clockSortedDoses[sortedIndex], m.GetAtomizedName(80), m.GetAtomizedName(84));

                    while (clockIterator.MoveNext())

                    {

                        // listOutput keeps the writer of the unionKlokke fragment while a nested
                        // fragment captures what ari writes for this 80 child. The nested
                        // fragment's whitespace-normalised string is then appended to that outer
                        // writer, and EndRtfConstruction has already set output back to it.
                        XmlQueryOutput listOutput = output;

                        m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                        clockArgument = XmlQueryNodeSequence.CreateOrReuse(clockArgument, clockIterator.Current);

                        ari(m, clockArgument);

                        listOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out output).Value));

                    }

                }

                XPathNavigator unionKlokke = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

                klokkeArgument = XmlQueryNodeSequence.CreateOrReuse(klokkeArgument, unionKlokke);

                atz(m, klokkeArgument);

                // unionUnikKlokke is what atz writes for the sorted clock list; both the header
                // row (through aua) and azi use it.
                XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out output);

                // A header row is written only when the current concatenation differs from the
                // previous one and is not a prefix of it. Current 'A08:00' with previous
                // 'A08:00B12:00' writes no header. Current 'A08:00' with an empty previous writes
                // one. Two empty strings are equal, so they write none.
                if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value))

                {

                    // This tr goes to the main output restored by the last EndRtfConstruction. It
                    // gets a 'Dato' cell when the node has a 74 child and an 'Infusjonshastighet'
                    // cell when a descendant matches filter 71. aty and aua then add cells when
                    // descendants match 69 and 70.
                    output.WriteStartElementLocalName("tr");

                    dateIterator.Create(dosage, m.GetAtomizedName(74), m.GetAtomizedName(84));

                    // This branch opens the row content itself. The later cells start with the
                    // checked WriteStartElementLocalName, so they work whether or not this branch
                    // ran.
                    if (dateIterator.MoveNext())

                    {

                        output.StartElementContentUnchecked();

                        output.WriteStartElementUnchecked("th");

                        output.StartElementContentUnchecked();

                        output.WriteStringUnchecked("Dato");

                        output.WriteEndElementUnchecked("th");

                    }

                    // This is a descendant search below the current node, with false leaving the
                    // node itself out; only the existence of a match is tested.
                    conditionIterator.Create(dosage, m.GetNameFilter(71), false);

                    if (conditionIterator.MoveNext())

                    {

                        output.WriteStartElementLocalName("th");

                        output.StartElementContentUnchecked();

                        output.WriteStringUnchecked("Infusjonshastighet");

                        output.WriteEndElement();

                    }

                    conditionIterator.Create(dosage, m.GetNameFilter(69), false);

                    if (conditionIterator.MoveNext())

                    {

                        omradeHeaderArgument = XmlQueryNodeSequence.CreateOrReuse(omradeHeaderArgument, unionUnikOmrade);

                        aty(m, omradeHeaderArgument);

                    }

                    conditionIterator.Create(dosage, m.GetNameFilter(70), false);

                    if (conditionIterator.MoveNext())

                    {

                        klokkeHeaderArgument = XmlQueryNodeSequence.CreateOrReuse(klokkeHeaderArgument, unionUnikKlokke);

                        aua(m, klokkeHeaderArgument);

                    }

                    output.WriteEndElement();

                }

                // azi receives the 1-based position, the total number of matches and all five
                // fragments. It is called whether or not the header row was written.
                azi(m, dosage, XsltConvert.ToDouble(position), XsltConvert.ToDouble(dosageNodes.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);

            }

            // azh runs for every matching node, including those without a child 78, and comes
            // after azi when azi runs.
            azh(m, dosage, XsltConvert.ToDouble(position), doseringOK);

        }

    }

    /// <summary>
    /// Passes its arguments unchanged to azj and writes nothing itself.
    /// </summary>
    static private void azh(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator doseringOK) {

        azj(m, n, position, doseringOK);

    }

    /// <summary>
    /// Forwards all eleven arguments unchanged to azo.
    /// </summary>
    static private void azi(XmlQueryRuntime m, XPathNavigator n, double position, double count, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {

        azo(m, n, position, count, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);

    }

}

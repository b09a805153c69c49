public static partial class m82htmlv25
{

    /// <summary>
    /// Builds two HTML table rows, a header row and a value row, from up to three child elements of
    /// n. Each child is looked up by the atomized name pair 152, 153 or 154 with 14. A column
    /// appears only when its child exists, and the same test guards both rows, so each header stays
    /// above its own cell. Every lookup creates a new child iterator, because an
    /// ElementContentIterator only moves forward and each check has to start again from n.
    /// </summary>
    private static void ait(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.ElementContentIterator anyEarliest = default, anyDischarged = default, anyLocked = default, earliestHeader = default, dischargedHeader = default, lockedHeader = default, earliestCell = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence earliestNodes = default;
        System.Xml.Xsl.Runtime.ElementContentIterator earliestValues = default, dischargedCell = default, dischargedTrue = default, dischargedFalse = default, lockedCell = default, lockedTrue = default, lockedFalse = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // Each Create call positions an iterator over the element children of n whose local name
        // and namespace match the two atomized names; MoveNext returning true means at least one
        // such child exists.
        anyEarliest.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
        // The nested checks return before anything is written only when all three children are
        // missing, so no empty tr pair is produced.
        if (!anyEarliest.MoveNext())
        {
            anyDischarged.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
            if (!anyDischarged.MoveNext())
            {
                anyLocked.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
                if (!anyLocked.MoveNext())
                {
                    return;
                }
            }
        }
        // Header row: one th per child that is present, each at a fixed 25% width however many
        // columns end up shown.
        output.WriteStartElementLocalName("tr");
        earliestHeader.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
        if (earliestHeader.MoveNext())
        {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tidligste tillate utlevering");
            output.WriteEndElementUnchecked("th");
        }
        // The header is written with WriteStartElementLocalName and ended with WriteEndElement;
        // the earlier th used the unchecked start and end calls right after
        // StartElementContentUnchecked.
        dischargedHeader.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
        if (dischargedHeader.MoveNext())
        {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utskrevet fra sykehus");
            output.WriteEndElement();
        }
        lockedHeader.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
        if (lockedHeader.MoveNext())
        {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Låst resept");
            output.WriteEndElement();
        }
        // Closes the header row and opens the value row, which repeats the same three presence
        // tests in the same order. Example: if only the 153 and 154 children exist, both rows get
        // two cells, discharged then locked.
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        earliestCell.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
        if (earliestCell.MoveNext())
        {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Collects every matching child, not just the first, into a reusable node sequence so
            // wu receives the whole set in document order.
            earliestNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(earliestNodes);
            earliestValues.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
            while (earliestValues.MoveNext())
            {
                earliestNodes.AddClone(earliestValues.Current);
            }
            wu(m, earliestNodes);
            output.WriteEndElement();
        }
        dischargedCell.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
        if (dischargedCell.MoveNext())
        {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Scans all 153 children and stops at the first whose string value is exactly "true";
            // if one child is "false" and a later one is "true", the cell still shows "Ja".
            bool dischargedIsTrue = false;
            dischargedTrue.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
            while (dischargedTrue.MoveNext())
            {
                if (string.Equals(dischargedTrue.Current.Value, "true"))
                {
                    dischargedIsTrue = true;
                    break;
                }
            }
            if (dischargedIsTrue)
            {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else
            {
                // Reached only when no child equals "true"; a second scan looks for an exact
                // "false". The comparison is ordinal and case-sensitive, so a value such as "True"
                // or " false" matches neither and the td is written with no text.
                bool dischargedIsFalse = false;
                dischargedFalse.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
                while (dischargedFalse.MoveNext())
                {
                    if (string.Equals(dischargedFalse.Current.Value, "false"))
                    {
                        dischargedIsFalse = true;
                        break;
                    }
                }
                if (dischargedIsFalse)
                {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            // The td is closed in every case, so the cell count stays equal to the header count
            // even when the cell is empty.
            output.WriteEndElement();
        }
        lockedCell.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
        if (lockedCell.MoveNext())
        {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Same true-then-false logic as the discharged cell, applied to the 154 children.
            bool lockedIsTrue = false;
            lockedTrue.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
            while (lockedTrue.MoveNext())
            {
                if (string.Equals(lockedTrue.Current.Value, "true"))
                {
                    lockedIsTrue = true;
                    break;
                }
            }
            if (lockedIsTrue)
            {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else
            {
                bool lockedIsFalse = false;
                lockedFalse.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
                while (lockedFalse.MoveNext())
                {
                    if (string.Equals(lockedFalse.Current.Value, "false"))
                    {
                        lockedIsFalse = true;
                        break;
                    }
                }
                if (lockedIsFalse)
                {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Closes the value row opened after the header row; the caller has to supply any
        // surrounding table element.
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes one div holding every element in the whole document that matches name filter 65, then
    /// always goes on to aiv. For each element, the system attribute (atomized name 155) chooses a
    /// layout. The tests run in a fixed order: "7170", "7110", "7434", "7435", then a catch-all.
    /// Output for consecutive diagnoses is written with no separator between them.
    /// </summary>
    private static void aiu(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.DescendantIterator anyDiagnosis = default;
        System.Xml.XPath.XPathNavigator anyDiagnosisRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator diagnoses = default;
        System.Xml.XPath.XPathNavigator diagnosesRoot = default, icpcSystemNav = default, icpcValueCheckNav = default, icpcValueNav = default, icpcNameCheckNav = default, icpcNameNav = default, icpcTextCheckNav = default, icpcTextNav = default, icdSystemNav = default, icdValueCheckNav = default, icdValueNav = default, icdNameCheckNav = default, icdNameNav = default, icdTextCheckNav = default, icdTextNav = default, system7434Nav = default, name7434CheckNav = default, text7434CheckNav = default;
        System.Xml.Xsl.Runtime.DescendantIterator fallback7434 = default;
        System.Xml.XPath.XPathNavigator fallback7434Root = default, text7434Nav = default, name7434Nav = default, system7435Nav = default, name7435CheckNav = default, text7435CheckNav = default;
        System.Xml.Xsl.Runtime.DescendantIterator fallback7435 = default;
        System.Xml.XPath.XPathNavigator fallback7435Root = default, text7435Nav = default, name7435Nav = default, otherNameCheckNav = default, otherTextCheckNav = default, otherValueNav = default, otherTextNav = default, otherNameNav = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // The navigator is moved to the document root before the descendant search, so the search
        // covers the whole document and not only the subtree under n.
        anyDiagnosisRoot = SyncToNavigator(anyDiagnosisRoot, n);
        anyDiagnosisRoot.MoveToRoot();
        anyDiagnosis.Create(anyDiagnosisRoot, m.GetNameFilter(65), false);
        // The div is written only when at least one element matches filter 65; a second iterator
        // then walks them all from the start.
        if (anyDiagnosis.MoveNext())
        {
            output.WriteStartElementLocalName("div");
            diagnosesRoot = SyncToNavigator(diagnosesRoot, n);
            diagnosesRoot.MoveToRoot();
            diagnoses.Create(diagnosesRoot, m.GetNameFilter(65), false);
            while (diagnoses.MoveNext())
            {
                icpcSystemNav = SyncToNavigator(icpcSystemNav, diagnoses.Current);
                // XPath contains() is a substring test: a system value such as "x7170y" also takes
                // this branch. A missing attribute is read as "", which contains none of the codes
                // and falls through to the catch-all branch.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!icpcSystemNav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : icpcSystemNav.Value, "7170"))
                {
                    // Each attribute is checked with one navigator and then read with a freshly
                    // synced one, so the check never moves the navigator that is read. The value
                    // (attribute 34) is followed by a non-breaking space and "(ICPC-2)".
                    icpcValueCheckNav = SyncToNavigator(icpcValueCheckNav, diagnoses.Current);
                    if (icpcValueCheckNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                    {
                        icpcValueNav = SyncToNavigator(icpcValueNav, diagnoses.Current);
                        output.WriteString(!icpcValueNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : icpcValueNav.Value);
                        output.WriteStringUnchecked("\u00A0(ICPC-2)");
                    }
                    // The name (attribute 36) and the free text (attribute 83) are written
                    // independently, so one diagnosis can print value, name and text one after
                    // another.
                    icpcNameCheckNav = SyncToNavigator(icpcNameCheckNav, diagnoses.Current);
                    if (icpcNameCheckNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                    {
                        icpcNameNav = SyncToNavigator(icpcNameNav, diagnoses.Current);
                        output.WriteString(!icpcNameNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? "" : icpcNameNav.Value);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    icpcTextCheckNav = SyncToNavigator(icpcTextCheckNav, diagnoses.Current);
                    // In this branch and the 7110 branch, the "Fritekst:" label goes inside a b
                    // element; the 7434, 7435 and catch-all branches use a span with class
                    // "strong".
                    if (icpcTextCheckNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))
                    {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        icpcTextNav = SyncToNavigator(icpcTextNav, diagnoses.Current);
                        output.WriteStringUnchecked(!icpcTextNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? "" : icpcTextNav.Value);
                    }
                }
                else
                {
                    // Reached only when the system value does not contain "7170"; a value
                    // containing both "7170" and "7110" is therefore shown with the ICPC-2 suffix.
                    icdSystemNav = SyncToNavigator(icdSystemNav, diagnoses.Current);
                    if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!icdSystemNav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : icdSystemNav.Value, "7110"))
                    {
                        icdValueCheckNav = SyncToNavigator(icdValueCheckNav, diagnoses.Current);
                        if (icdValueCheckNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                        {
                            icdValueNav = SyncToNavigator(icdValueNav, diagnoses.Current);
                            output.WriteString(!icdValueNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : icdValueNav.Value);
                            // Same three optional parts as the first branch, with "(ICD-10)" after
                            // the value.
                            output.WriteStringUnchecked("\u00A0(ICD-10)");
                        }
                        icdNameCheckNav = SyncToNavigator(icdNameCheckNav, diagnoses.Current);
                        if (icdNameCheckNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                        {
                            icdNameNav = SyncToNavigator(icdNameNav, diagnoses.Current);
                            output.WriteString(!icdNameNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? "" : icdNameNav.Value);
                            output.WriteStringUnchecked("\u00A0");
                        }
                        icdTextCheckNav = SyncToNavigator(icdTextCheckNav, diagnoses.Current);
                        if (icdTextCheckNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))
                        {
                            output.WriteStartElementLocalName("b");
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Fritekst:\u00A0");
                            output.WriteEndElement();
                            icdTextNav = SyncToNavigator(icdTextNav, diagnoses.Current);
                            output.WriteStringUnchecked(!icdTextNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? "" : icdTextNav.Value);
                        }
                    }
                    else
                    {
                        system7434Nav = SyncToNavigator(system7434Nav, diagnoses.Current);
                        // In this branch and the ones below, output is either/or: the name if
                        // present, otherwise the text, otherwise a fallback, never more than one
                        // of these.
                        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!system7434Nav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : system7434Nav.Value, "7434"))
                        {
                            name7434CheckNav = SyncToNavigator(name7434CheckNav, diagnoses.Current);
                            if (name7434CheckNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                            {
                                name7434Nav = SyncToNavigator(name7434Nav, diagnoses.Current);
                                output.WriteString(!name7434Nav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? "" : name7434Nav.Value);
                            }
                            else
                            {
                                text7434CheckNav = SyncToNavigator(text7434CheckNav, diagnoses.Current);
                                if (text7434CheckNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))
                                {
                                    output.WriteStartElementLocalName("span");
                                    output.WriteStartAttributeUnchecked("class");
                                    output.WriteStringUnchecked("strong");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Fritekst:\u00A0");
                                    output.WriteEndElement();
                                    text7434Nav = SyncToNavigator(text7434Nav, diagnoses.Current);
                                    output.WriteStringUnchecked(!text7434Nav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? "" : text7434Nav.Value);
                                }
                                else
                                {
                                    // The fallback searches filter-66 elements from the document
                                    // root and not under the current diagnosis, so every such
                                    // diagnosis with neither name nor text sends the same full set
                                    // to zv. With two of them, each filter-66 element goes to zv
                                    // twice.
                                    fallback7434Root = SyncToNavigator(fallback7434Root, diagnoses.Current);
                                    fallback7434Root.MoveToRoot();
                                    fallback7434.Create(fallback7434Root, m.GetNameFilter(66), false);
                                    while (fallback7434.MoveNext())
                                    {
                                        zv(m, fallback7434.Current);
                                    }
                                }
                            }
                        }
                        else
                        {
                            system7435Nav = SyncToNavigator(system7435Nav, diagnoses.Current);
                            // Tested only after "7170", "7110" and "7434" have all failed to
                            // match.
                            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!system7435Nav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? "" : system7435Nav.Value, "7435"))
                            {
                                name7435CheckNav = SyncToNavigator(name7435CheckNav, diagnoses.Current);
                                if (name7435CheckNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                                {
                                    name7435Nav = SyncToNavigator(name7435Nav, diagnoses.Current);
                                    output.WriteString(!name7435Nav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? "" : name7435Nav.Value);
                                }
                                else
                                {
                                    text7435CheckNav = SyncToNavigator(text7435CheckNav, diagnoses.Current);
                                    if (text7435CheckNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))
                                    {
                                        output.WriteStartElementLocalName("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("strong");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Fritekst:\u00A0");
                                        output.WriteEndElement();
                                        text7435Nav = SyncToNavigator(text7435Nav, diagnoses.Current);
                                        output.WriteStringUnchecked(!text7435Nav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? "" : text7435Nav.Value);
                                    }
                                    else
                                    {
                                        // Same document-wide fallback as the 7434 branch, but each
                                        // element is handed to zw instead of zv.
                                        fallback7435Root = SyncToNavigator(fallback7435Root, diagnoses.Current);
                                        fallback7435Root.MoveToRoot();
                                        fallback7435.Create(fallback7435Root, m.GetNameFilter(66), false);
                                        while (fallback7435.MoveNext())
                                        {
                                            zw(m, fallback7435.Current);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Catch-all for system values that contain none of the four codes,
                                // including a missing system attribute.
                                otherNameCheckNav = SyncToNavigator(otherNameCheckNav, diagnoses.Current);
                                if (otherNameCheckNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                                {
                                    otherNameNav = SyncToNavigator(otherNameNav, diagnoses.Current);
                                    output.WriteString(!otherNameNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? "" : otherNameNav.Value);
                                }
                                else
                                {
                                    otherTextCheckNav = SyncToNavigator(otherTextCheckNav, diagnoses.Current);
                                    if (otherTextCheckNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))
                                    {
                                        output.WriteStartElementLocalName("span");
                                        output.WriteStartAttributeUnchecked("class");
                                        output.WriteStringUnchecked("strong");
                                        output.WriteEndAttributeUnchecked();
                                        output.StartElementContentUnchecked();
                                        output.WriteStringUnchecked("Fritekst:\u00A0");
                                        output.WriteEndElement();
                                        otherTextNav = SyncToNavigator(otherTextNav, diagnoses.Current);
                                        output.WriteStringUnchecked(!otherTextNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? "" : otherTextNav.Value);
                                    }
                                    else
                                    {
                                        // Last resort: the value attribute (34) is written with no
                                        // suffix; if it is also missing, an empty string is
                                        // written and the diagnosis adds no text.
                                        otherValueNav = SyncToNavigator(otherValueNav, diagnoses.Current);
                                        output.WriteString(!otherValueNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? "" : otherValueNav.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Closes the div that was opened only when filter-65 elements exist.
            output.WriteEndElement();
        }
        // aiv runs whether or not any diagnosis was found, so its own div can appear even when
        // this method wrote nothing.
        aiv(m, n);
    }

    /// <summary>
    /// Writes one div for the elements in the whole document that match name filter 66, and writes
    /// nothing if there are none. When any such element has attribute 36, only the first of those
    /// values in document order is written. Otherwise every matching element is passed to zu in
    /// document order. The document is walked from the root up to three times: once for the
    /// existence check, once to find a name, and once either to read that name or to call zu.
    /// </summary>
    private static void aiv(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.DescendantIterator anyItem = default;
        System.Xml.XPath.XPathNavigator anyItemRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator nameSearch = default;
        System.Xml.XPath.XPathNavigator nameSearchRoot = default, nameSearchNav = default;
        System.Xml.Xsl.Runtime.DescendantIterator fallbackItems = default;
        System.Xml.XPath.XPathNavigator fallbackRoot = default;
        System.Xml.Xsl.Runtime.DescendantIterator nameValues = default;
        System.Xml.XPath.XPathNavigator nameValuesRoot = default, nameValueNav = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        anyItemRoot = SyncToNavigator(anyItemRoot, n);
        anyItemRoot.MoveToRoot();
        anyItem.Create(anyItemRoot, m.GetNameFilter(66), false);
        // Early return before the div starts, so an empty document section leaves no empty div
        // behind.
        if (!anyItem.MoveNext())
        {
            return;
        }
        output.WriteStartElementLocalName("div");
        nameSearchRoot = SyncToNavigator(nameSearchRoot, n);
        nameSearchRoot.MoveToRoot();
        // First pass: stops at the first element carrying attribute 36 and only records that one
        // exists.
        nameSearch.Create(nameSearchRoot, m.GetNameFilter(66), false);
        bool hasName = false;
        while (nameSearch.MoveNext())
        {
            nameSearchNav = SyncToNavigator(nameSearchNav, nameSearch.Current);
            if (nameSearchNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
            {
                hasName = true;
                break;
            }
        }
        // A single name wins over the whole item list. Example: items A (no name), B (name "X")
        // and C (name "Y") produce a div holding just "X"; A and C are not shown.
        if (hasName)
        {
            output.StartElementContentUnchecked();
            nameValuesRoot = SyncToNavigator(nameValuesRoot, n);
            nameValuesRoot.MoveToRoot();
            // Second pass repeats the same search from the root to read the value. Because the
            // first pass succeeded, this loop finds the same element and the "" default is not
            // kept.
            nameValues.Create(nameValuesRoot, m.GetNameFilter(66), false);
            string name = "";
            while (nameValues.MoveNext())
            {
                nameValueNav = SyncToNavigator(nameValueNav, nameValues.Current);
                if (nameValueNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                {
                    name = nameValueNav.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(name);
        }
        else
        {
            // Reached only when no filter-66 element has attribute 36; each element, in document
            // order, is rendered by zu inside the same div.
            fallbackRoot = SyncToNavigator(fallbackRoot, n);
            fallbackRoot.MoveToRoot();
            fallbackItems.Create(fallbackRoot, m.GetNameFilter(66), false);
            while (fallbackItems.MoveNext())
            {
                zu(m, fallbackItems.Current);
            }
        }
        // Closes the div in both branches.
        output.WriteEndElement();
    }
}

/*
 * Writes HTML table rows by calling XmlQueryOutput directly and reading values from child elements
 * of a context node through ElementContentIterator. bas and bat each write a header row and a
 * value row, and add cells or rows only when matching children exist, so that header and value
 * columns line up. baw scans the whole document for elements matching one name filter. For each
 * such element that has matching entry children, it builds several result-tree fragments (entry
 * strings, sorted lists, and the outputs of atx, atz and ari), may write a header row, and then
 * calls bay. bax and bay pass their arguments on to baz and bbe.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;

public static partial class m812htmlv25 {

    /// <summary>
    /// Writes a two-cell header row and a value row for n. Only when n has a child with atomized
    /// name 113 does it add a three-column header row and a row holding that child's text. A
    /// missing child gives an empty cell rather than a missing one, so the first two rows always
    /// have two cells each.
    /// </summary>
    private static void bas(XmlQueryRuntime m, XPathNavigator n) {
        // These iterators are value types that Create reinitialises in place. That lets the same
        // variable be re-created for each lookup below.
        ElementContentIterator dispenserIter = default(ElementContentIterator);
        ElementContentIterator orgNumberIter = default(ElementContentIterator);
        ElementContentIterator remarkIter = default(ElementContentIterator);
        ElementContentIterator wideIter = default(ElementContentIterator);
        ElementContentIterator remarkValueIter = default(ElementContentIterator);
        {
            XmlQueryOutput output = m.Output;
            // The checked WriteStartElementLocalName opens the row. The Unchecked calls that
            // follow must keep XML order: attributes, then StartElementContentUnchecked, then
            // content, then the matching end call.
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
            // WriteEndElement closes the tr opened by the checked call. The th cells inside it
            // were closed by name.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Only the first matching child is read. If there is none, an empty string is written,
            // so the td is still produced and the columns stay aligned.
            dispenserIter.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(15));
            output.WriteStringUnchecked((dispenserIter.MoveNext() ? dispenserIter.Current.Value : ""));
            output.WriteEndElementUnchecked("td");
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            orgNumberIter.Create(n, m.GetAtomizedName(112), m.GetAtomizedName(15));
            output.WriteStringUnchecked((orgNumberIter.MoveNext() ? orgNumberIter.Current.Value : ""));
            output.WriteEndElementUnchecked("td");
            output.WriteEndElement();
            // This iterator only tests whether child 113 exists. Its value is read again later
            // with a separate iterator.
            remarkIter.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));
            if (remarkIter.MoveNext()) {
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
                // The row is opened before the branch, and each branch calls
                // StartElementContentUnchecked itself. Any new branch must do the same before
                // writing its td.
                output.WriteStartElementLocalName("tr");
                // This picks the colspan of the value cell: 3 when n has a child 102, otherwise 2.
                // Example: with children 113 and 102 the cell spans 3; with only 113 it spans 2,
                // while the header above still spans 3.
                wideIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                if (wideIter.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("colspan");
                    output.WriteStringUnchecked("3");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    remarkValueIter.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));
                    output.WriteStringUnchecked((remarkValueIter.MoveNext() ? remarkValueIter.Current.Value : ""));
                    output.WriteEndElementUnchecked("td");
                }
                else {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("colspan");
                    output.WriteStringUnchecked("2");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    remarkValueIter.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));
                    output.WriteStringUnchecked((remarkValueIter.MoveNext() ? remarkValueIter.Current.Value : ""));
                    output.WriteEndElementUnchecked("td");
                }
                // Closes the row opened before the branch, on both paths.
                output.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes nothing unless n has at least one child 114. When it does, it writes a header row and
    /// a value row. The name and specialty columns are added only when some 114 child has the
    /// matching sub-element. Each existence test is repeated for the value row, so the value cells
    /// match the header cells one for one.
    /// </summary>
    private static void bat(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator personIter = default(ElementContentIterator);
        ElementContentIterator outerIter = default(ElementContentIterator);
        ElementContentIterator innerIter = default(ElementContentIterator);
        ElementContentIterator valueIter = default(ElementContentIterator);
        // A single navigator is reused for attribute lookups. A successful MoveToAttribute leaves
        // it on the attribute, so it is synced to the element again before each lookup.
        XPathNavigator attrNav = null;
        {
            XmlQueryOutput output = m.Output;
            personIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
            if (personIter.MoveNext()) {
                output.WriteStartElementLocalName("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("HPR-id");
                output.WriteEndElementUnchecked("th");

                // The name column appears if any 114 child has a child 91, or failing that, a
                // child 92. The second scan runs only when the first found nothing. Example: one
                // 114 child with only a 92 child still gets the header.
                bool hasName = false;
                outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                // The loop condition stops the scan at the first 114 child that has a match.
                while (!hasName && outerIter.MoveNext()) {
                    innerIter.Create(outerIter.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));
                    hasName = innerIter.MoveNext();
                }
                if (!hasName) {
                    outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                    while (!hasName && outerIter.MoveNext()) {
                        innerIter.Create(outerIter.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));
                        hasName = innerIter.MoveNext();
                    }
                }
                if (hasName) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElementUnchecked("th");
                }

                // The third column depends only on whether some 114 child has a child 93.
                bool hasSpecialty = false;
                outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                while (!hasSpecialty && outerIter.MoveNext()) {
                    innerIter.Create(outerIter.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                    hasSpecialty = innerIter.MoveNext();
                }
                if (hasSpecialty) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Spesialitet");
                    output.WriteEndElementUnchecked("th");
                }
                // Closes the header row; the value row below must repeat the same column
                // decisions.
                output.WriteEndElement();

                output.WriteStartElementLocalName("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // Uses the first 114 child whose 115 child has a child 67 in namespace 68, and
                // takes that element's string value. Both loops stop once a value is found. If
                // none is found, the cell is still written empty.
                string hprValue = null;
                outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                while (hprValue == null && outerIter.MoveNext()) {
                    innerIter.Create(outerIter.Current, m.GetAtomizedName(115), m.GetAtomizedName(15));
                    while (hprValue == null && innerIter.MoveNext()) {
                        valueIter.Create(innerIter.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                        if (valueIter.MoveNext()) {
                            hprValue = valueIter.Current.Value;
                        }
                    }
                }
                output.WriteStringUnchecked(hprValue ?? "");
                output.WriteEndElementUnchecked("td");

                // Repeats the header's test, so the value row gets this cell exactly when the
                // header got its name column.
                bool hasNameValue = false;
                outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                while (!hasNameValue && outerIter.MoveNext()) {
                    innerIter.Create(outerIter.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));
                    hasNameValue = innerIter.MoveNext();
                }
                if (!hasNameValue) {
                    outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                    while (!hasNameValue && outerIter.MoveNext()) {
                        innerIter.Create(outerIter.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));
                        hasNameValue = innerIter.MoveNext();
                    }
                }
                if (hasNameValue) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The 91 value and the 92 value are each taken from the first 114 child that
                    // has them. They may therefore come from different 114 children, and a missing
                    // one becomes empty. A non-breaking space always separates them, so with only
                    // 92 present the cell starts with that space.
                    string firstName = "";
                    outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                    while (outerIter.MoveNext()) {
                        innerIter.Create(outerIter.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));
                        if (innerIter.MoveNext()) {
                            firstName = innerIter.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(firstName);
                    output.WriteStringUnchecked("\u00A0");
                    string lastName = "";
                    outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                    while (outerIter.MoveNext()) {
                        innerIter.Create(outerIter.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));
                        if (innerIter.MoveNext()) {
                            lastName = innerIter.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(lastName);
                    output.WriteEndElementUnchecked("td");
                }

                // Repeats the specialty test so the last value cell matches the last header cell.
                bool hasSpecialtyValue = false;
                outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                while (!hasSpecialtyValue && outerIter.MoveNext()) {
                    innerIter.Create(outerIter.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                    hasSpecialtyValue = innerIter.MoveNext();
                }
                if (hasSpecialtyValue) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // Content is not started yet, because each branch below calls
                    // StartElementContentUnchecked itself after the width attribute. Attribute 36
                    // is preferred. If no 93 child carries it, the cell shows a bold label
                    // followed by the first value of attribute 34 instead.
                    bool hasCodeText = false;
                    outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                    while (!hasCodeText && outerIter.MoveNext()) {
                        innerIter.Create(outerIter.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                        while (!hasCodeText && innerIter.MoveNext()) {
                            // Resyncs the navigator to the current 93 element before the attribute
                            // move, for the reason given where attrNav is declared.
                            attrNav = SyncToNavigator(attrNav, innerIter.Current);
                            hasCodeText = attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                        }
                    }
                    if (hasCodeText) {
                        output.StartElementContentUnchecked();
                        // Scans again from the start rather than reusing the existence test. The
                        // first 93 child carrying attribute 36, across all 114 children, supplies
                        // the value.
                        string codeText = null;
                        outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                        while (codeText == null && outerIter.MoveNext()) {
                            innerIter.Create(outerIter.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                            while (codeText == null && innerIter.MoveNext()) {
                                attrNav = SyncToNavigator(attrNav, innerIter.Current);
                                if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                    codeText = attrNav.Value;
                                }
                            }
                        }
                        output.WriteStringUnchecked(codeText ?? "");
                    }
                    else {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kodet: ");
                        output.WriteEndElementUnchecked("b");
                        string codeValue = null;
                        outerIter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                        while (codeValue == null && outerIter.MoveNext()) {
                            innerIter.Create(outerIter.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                            while (codeValue == null && innerIter.MoveNext()) {
                                attrNav = SyncToNavigator(attrNav, innerIter.Current);
                                if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    codeValue = attrNav.Value;
                                }
                            }
                        }
                        // If no 93 child has attribute 34 either, the cell holds only the bold
                        // label.
                        output.WriteStringUnchecked(codeValue ?? "");
                    }
                    output.WriteEndElementUnchecked("td");
                }
                // Closes the value row opened after the header row.
                output.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Handles every element in the whole document that matches name filter 32, not only those
    /// under n. Elements with at least one 78 child get fragments built and go through bay. Every
    /// element, with or without 78 children, then reaches bax with its position.
    /// </summary>
    private static void baw(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        // Base URI given to every result-tree fragment started below.
        const string baseUri = "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl";
        XmlQueryOutput output = m.Output;
        // Collects clones of the matching elements first, so the loop can index them and pass the
        // total count to bay as the context size.
        XmlQueryNodeSequence dosings = XmlQueryNodeSequence.CreateOrReuse(null);
        XmlQueryNodeSequence areaSorted = null;
        XmlQueryNodeSequence clockSorted = null;
        XmlQueryNodeSequence uniqueAreaArgs = null;
        XmlQueryNodeSequence clockArgs = null;
        XmlQueryNodeSequence uniqueClockArgs = null;
        XmlQueryNodeSequence areaHeaderArgs = null;
        XmlQueryNodeSequence clockHeaderArgs = null;
        ElementContentIterator entryIter = default(ElementContentIterator);
        ElementContentIterator areaIter = default(ElementContentIterator);
        ElementContentIterator clockIter = default(ElementContentIterator);
        ElementContentIterator dateIter = default(ElementContentIterator);
        DescendantIterator descIter = default(DescendantIterator);
        PrecedingSiblingIterator precedingIter = default(PrecedingSiblingIterator);
        XPathNavigator attrNav = null;
        XPathNavigator rootNav = null;

        // Works on a copy of n moved to the root, so the descendant scan covers the whole document
        // wherever n sits.
        rootNav = SyncToNavigator(rootNav, n);
        rootNav.MoveToRoot();
        descIter.Create(rootNav, m.GetNameFilter(32), false);
        while (descIter.MoveNext()) {
            dosings.AddClone(descIter.Current);
        }

        // position runs one ahead of index. The first element gets 1 and the last gets
        // dosings.Count, the way XPath numbers positions.
        int position = 0;
        for (int index = 0; index < dosings.Count; index++) {
            XPathNavigator dosing = dosings[index];
            position++;
            entryIter.Create(dosing, m.GetAtomizedName(78), m.GetAtomizedName(84));
            if (entryIter.MoveNext()) {
                // StartRtfConstruction swaps output for a writer into a new fragment, and
                // EndRtfConstruction gives the earlier writer back and returns the fragment. Every
                // start here is paired with an end before output is used for the page again.
                m.StartRtfConstruction(baseUri, out output);
                // For each 78 child, this appends the attribute 34 value of its first 79 child,
                // then its first 80 child's string value, with no separator. Example: entries (X,
                // 1) and (Y, 2) give X1Y2.
                entryIter.Create(dosing, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (entryIter.MoveNext()) {
                    string area = null;
                    areaIter.Create(entryIter.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (area == null && areaIter.MoveNext()) {
                        attrNav = SyncToNavigator(attrNav, areaIter.Current);
                        if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            area = attrNav.Value;
                        }
                    }
                    output.WriteStringUnchecked(area ?? "");
                    clockIter.Create(entryIter.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                    output.WriteStringUnchecked((clockIter.MoveNext() ? clockIter.Current.Value : ""));
                }
                XPathNavigator currentTimeDose = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(baseUri, out output);
                // The counter breaks out on the second sibling, so only the first preceding
                // sibling yielded by the iterator (the nearest one) counts. For the first element
                // the fragment stays empty.
                int precedingPosition = 0;
                precedingIter.Create(dosing, m.GetNameFilter(32));
                while (precedingIter.MoveNext()) {
                    precedingPosition++;
                    if (precedingPosition > 1) {
                        break;
                    }
                    entryIter.Create(precedingIter.Current, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (entryIter.MoveNext()) {
                        string area = null;
                        areaIter.Create(entryIter.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                        while (area == null && areaIter.MoveNext()) {
                            attrNav = SyncToNavigator(attrNav, areaIter.Current);
                            if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                area = attrNav.Value;
                            }
                        }
                        output.WriteStringUnchecked(area ?? "");
                        clockIter.Create(entryIter.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                        output.WriteStringUnchecked((clockIter.MoveNext() ? clockIter.Current.Value : ""));
                    }
                }
                XPathNavigator previousTimeDose = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(baseUri, out output);
                // Each 78 child is cloned and gets exactly one sort key, ended with
                // FinishSortKeys, so that the keys stay in step with areaSorted for SortByKeys.
                // The key is the attribute 34 value of the child's first 79 element, compared with
                // collation 0.
                areaSorted = XmlQueryNodeSequence.CreateOrReuse(areaSorted);
                XmlSortKeyAccumulator areaKeys = default(XmlSortKeyAccumulator);
                areaKeys.Create();
                entryIter.Create(dosing, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (entryIter.MoveNext()) {
                    areaSorted.AddClone(entryIter.Current);
                    XmlCollation collation = m.GetCollation(0);
                    string area = null;
                    areaIter.Create(entryIter.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (area == null && areaIter.MoveNext()) {
                        attrNav = SyncToNavigator(attrNav, areaIter.Current);
                        if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            area = attrNav.Value;
                        }
                    }
                    areaKeys.AddStringSortKey(collation, area ?? "");
                    areaKeys.FinishSortKeys();
                }
                areaSorted.SortByKeys(areaKeys.Keys);
                // Writes the sorted values back to back, with no separator, into the fragment.
                for (int i = 0; i < areaSorted.Count; i++) {
                    string area = null;
                    areaIter.Create(areaSorted[i], m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (area == null && areaIter.MoveNext()) {
                        attrNav = SyncToNavigator(attrNav, areaIter.Current);
                        if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            area = attrNav.Value;
                        }
                    }
                    output.WriteStringUnchecked(area ?? "");
                }
                XPathNavigator unionOmrade = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(baseUri, out output);
                // The sorted fragment is wrapped in a one-item sequence for atx, and whatever atx
                // writes is captured as its own fragment.
                uniqueAreaArgs = XmlQueryNodeSequence.CreateOrReuse(uniqueAreaArgs, unionOmrade);
                atx(m, uniqueAreaArgs);
                XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(baseUri, out output);
                // Same sort as above, but keyed on each 78 child's first 80 value. A missing 80
                // child sorts with an empty key.
                clockSorted = XmlQueryNodeSequence.CreateOrReuse(clockSorted);
                XmlSortKeyAccumulator clockKeys = default(XmlSortKeyAccumulator);
                clockKeys.Create();
                entryIter.Create(dosing, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (entryIter.MoveNext()) {
                    clockSorted.AddClone(entryIter.Current);
                    XmlCollation collation = m.GetCollation(0);
                    clockIter.Create(entryIter.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                    clockKeys.AddStringSortKey(collation, (clockIter.MoveNext() ? clockIter.Current.Value : ""));
                    clockKeys.FinishSortKeys();
                }
                clockSorted.SortByKeys(clockKeys.Keys);
                for (int i = 0; i < clockSorted.Count; i++) {
                    clockIter.Create(clockSorted[i], m.GetAtomizedName(80), m.GetAtomizedName(84));
                    // Every 80 child of each sorted entry is passed to ari, not just the first
                    // one. The outer writer is saved in clockOutput because StartRtfConstruction
                    // replaces output. ari's fragment is space-normalised before it is appended to
                    // the outer fragment.
                    while (clockIter.MoveNext()) {
                        XmlQueryOutput clockOutput = output;
                        m.StartRtfConstruction(baseUri, out output);
                        clockArgs = XmlQueryNodeSequence.CreateOrReuse(clockArgs, clockIter.Current);
                        ari(m, clockArgs);
                        clockOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out output).Value));
                    }
                }
                XPathNavigator unionKlokke = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(baseUri, out output);
                // The combined 80-value fragment goes to atz, and its output becomes a separate
                // fragment that is later used for the header row and by bay.
                uniqueClockArgs = XmlQueryNodeSequence.CreateOrReuse(uniqueClockArgs, unionKlokke);
                atz(m, uniqueClockArgs);
                XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out output);

                // The header row is written only when the current string differs from the previous
                // one and the previous one does not start with it. Example: current X1 with
                // previous X1Y2 gets no header. For the first element the previous string is
                // empty, so a non-empty current string does get a header.
                if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value)) {
                    output.WriteStartElementLocalName("tr");
                    // The Dato cell starts the row's content with the unchecked call. The later
                    // cells use checked or unknown writers that must handle a row which may not
                    // have started content yet.
                    dateIter.Create(dosing, m.GetAtomizedName(74), m.GetAtomizedName(84));
                    if (dateIter.MoveNext()) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Dato");
                        output.WriteEndElementUnchecked("th");
                    }
                    // Each further header cell depends on whether the element has a descendant
                    // matching a filter. Filter 71 adds the fixed text cell, 69 passes the atx
                    // fragment to aty, and 70 passes the atz fragment to aua.
                    descIter.Create(dosing, m.GetNameFilter(71), false);
                    if (descIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                    descIter.Create(dosing, m.GetNameFilter(69), false);
                    if (descIter.MoveNext()) {
                        areaHeaderArgs = XmlQueryNodeSequence.CreateOrReuse(areaHeaderArgs, unionUnikOmrade);
                        aty(m, areaHeaderArgs);
                    }
                    descIter.Create(dosing, m.GetNameFilter(70), false);
                    if (descIter.MoveNext()) {
                        clockHeaderArgs = XmlQueryNodeSequence.CreateOrReuse(clockHeaderArgs, unionUnikKlokke);
                        aua(m, clockHeaderArgs);
                    }
                    output.WriteEndElement();
                }
                // Runs for every element with a 78 child, whether or not the header row was
                // written. Position and count are converted to doubles, which is how XPath numbers
                // are held.
                bay(m, dosing, XsltConvert.ToDouble(position), XsltConvert.ToDouble(dosings.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
            }
            // Runs for every matching element, including those with no 78 child, and skips the
            // fragments.
            bax(m, dosing, XsltConvert.ToDouble(position), doseringOK);
        }
    }

    /// <summary>
    /// Passes the element, its position and doseringOK to baz unchanged.
    /// </summary>
    private static void bax(XmlQueryRuntime m, XPathNavigator n, double ctxPosition, XPathNavigator doseringOK) {
        XmlQueryOutput output = m.Output;
        baz(m, n, ctxPosition, doseringOK);
    }

    /// <summary>
    /// Passes every argument on to bbe unchanged and in the same order, including both time-dose
    /// fragments and the four fragments built in baw.
    /// </summary>
    private static void bay(XmlQueryRuntime m, XPathNavigator n, double ctxPosition, double ctxSize, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {
        XmlQueryOutput output = m.Output;
        bbe(m, n, ctxPosition, ctxSize, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
    }
}

/*
 * Writes HTML table rows (tr, th, td) through runtime.Output, reading values from the source XML
 * by element-child iterators keyed on atomized name indexes. ant and anu each write a header row
 * and a matching data row for the node they are given, adding optional columns or rows only when
 * the backing child elements exist. anx walks every element in the whole document that matches one
 * name filter and builds several text fragments for each of those elements. It does this by
 * temporarily redirecting output into result tree fragments, then may write a header row and
 * passes the fragments on through anz. any and anz only forward their arguments, so anx decides
 * which dose elements reach anz and which reach only any.
 */
#pragma warning disable 1591

using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class utlevering_body_wrapper {
    
    /// <summary>
    /// ant: Writes a header row with two 25%-wide th cells, then a data row holding the string
    /// values of current's first child matching name 98 and name 99. When current also has a child
    /// with name 100, it adds a "Merknad" header row and a row holding that child's value; with no
    /// such child, no note rows are written.
    /// </summary>
    private static void ant(XmlQueryRuntime runtime, XPathNavigator current) {
        // Each iterator is a struct that is initialised with Create just before its use; it walks
        // the element children of one node that match a local name and namespace.
        ElementContentIterator dispenserIterator = default(ElementContentIterator);
        ElementContentIterator orgNumberIterator = default(ElementContentIterator);
        ElementContentIterator noteCheckIterator = default(ElementContentIterator);
        ElementContentIterator colspanCheckIterator = default(ElementContentIterator);
        ElementContentIterator shortNoteIterator = default(ElementContentIterator);
        ElementContentIterator wideNoteIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // The Unchecked calls that follow assume the sequence stays well formed: every attribute
        // of an element must be written before StartElementContentUnchecked is called for that
        // element.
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
        // Closes the header tr; WriteEndElement is paired with the checked
        // WriteStartElementLocalName that opened it.
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryOutput dispenserOutput = output;
        // Only the first matching child is read, so a second one is ignored. With no match the
        // cell is written empty rather than left out, which keeps the data row aligned with the
        // two header cells.
        dispenserIterator.Create(current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(78));
        dispenserOutput.WriteStringUnchecked((dispenserIterator.MoveNext() ? dispenserIterator.Current.Value : ""));
        output.WriteEndElementUnchecked("td");
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryOutput orgNumberOutput = output;
        orgNumberIterator.Create(current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(78));
        orgNumberOutput.WriteStringUnchecked((orgNumberIterator.MoveNext() ? orgNumberIterator.Current.Value : ""));
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
        // This iterator only tests that a note child exists; each branch below reads the value
        // again with a fresh iterator.
        noteCheckIterator.Create(current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(78));
        if (noteCheckIterator.MoveNext()) {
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
            // The tr start tag is opened before the branch, and each branch calls
            // StartElementContentUnchecked itself, so both branches must keep that call or the row
            // stays in attribute state.
            output.WriteStartElementLocalName("tr");
            // A child with name 89 decides the note cell's width: without it the td spans 2
            // columns, with it 3. For example, a current that has children 100 and 89 gets
            // colspan="3".
            colspanCheckIterator.Create(current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
            if (!colspanCheckIterator.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("colspan");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                XmlQueryOutput shortNoteOutput = output;
                shortNoteIterator.Create(current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(78));
                shortNoteOutput.WriteStringUnchecked((shortNoteIterator.MoveNext() ? shortNoteIterator.Current.Value : ""));
                output.WriteEndElementUnchecked("td");
            }
            else {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("colspan");
                output.WriteStringUnchecked("3");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                XmlQueryOutput wideNoteOutput = output;
                wideNoteIterator.Create(current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(78));
                wideNoteOutput.WriteStringUnchecked((wideNoteIterator.MoveNext() ? wideNoteIterator.Current.Value : ""));
                output.WriteEndElementUnchecked("td");
            }
            // Closes the note tr that was opened before the branch.
            output.WriteEndElement();
        }
    }
    
    /// <summary>
    /// anu: Writes nothing when current has no child with name 101. Otherwise it writes a header
    /// row and a data row whose optional columns are chosen by the same existence tests, so the
    /// headers and cells stay in step. Each field comes from the first child 101 that supplies it,
    /// which need not be the same child for every field.
    /// </summary>
    private static void anu(XmlQueryRuntime runtime, XPathNavigator current) {
        ElementContentIterator personCheck = default(ElementContentIterator);
        ElementContentIterator headerFirstNamePersons = default(ElementContentIterator);
        ElementContentIterator headerFirstNames = default(ElementContentIterator);
        ElementContentIterator headerLastNamePersons = default(ElementContentIterator);
        ElementContentIterator headerLastNames = default(ElementContentIterator);
        ElementContentIterator headerSpecialtyPersons = default(ElementContentIterator);
        ElementContentIterator headerSpecialties = default(ElementContentIterator);
        ElementContentIterator idPersons = default(ElementContentIterator);
        ElementContentIterator idElements = default(ElementContentIterator);
        ElementContentIterator idValues = default(ElementContentIterator);
        ElementContentIterator cellFirstNamePersons = default(ElementContentIterator);
        ElementContentIterator cellFirstNames = default(ElementContentIterator);
        ElementContentIterator cellLastNamePersons = default(ElementContentIterator);
        ElementContentIterator cellLastNames = default(ElementContentIterator);
        ElementContentIterator firstNamePersons = default(ElementContentIterator);
        ElementContentIterator firstNames = default(ElementContentIterator);
        ElementContentIterator lastNamePersons = default(ElementContentIterator);
        ElementContentIterator lastNames = default(ElementContentIterator);
        ElementContentIterator cellSpecialtyPersons = default(ElementContentIterator);
        ElementContentIterator cellSpecialties = default(ElementContentIterator);
        ElementContentIterator textCheckPersons = default(ElementContentIterator);
        ElementContentIterator textCheckSpecialties = default(ElementContentIterator);
        XPathNavigator textCheckNavigator = default(XPathNavigator);
        ElementContentIterator codePersons = default(ElementContentIterator);
        ElementContentIterator codeSpecialties = default(ElementContentIterator);
        XPathNavigator codeNavigator = default(XPathNavigator);
        ElementContentIterator textPersons = default(ElementContentIterator);
        ElementContentIterator textSpecialties = default(ElementContentIterator);
        XPathNavigator textNavigator = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        // Early exit: with no person child, no tr is opened at all, so the caller's table gets no
        // rows from this method.
        personCheck.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
        if (!personCheck.MoveNext()) {
            return;
        }
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // Once a person child exists, the HPR-id header is written without condition; its data
        // cell below is also always written, and stays empty if no id is found.
        output.WriteStringUnchecked("HPR-id");
        output.WriteEndElementUnchecked("th");
        // The "Navn" column appears if any person child has a child 17, or, failing that, a child
        // 18. The second scan runs only when the first one finds nothing.
        bool hasNameHeader = false;
        headerFirstNamePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
        // The loop stops at the first person child that has the child, so later person children
        // are not visited.
        while (!hasNameHeader && headerFirstNamePersons.MoveNext()) {
            headerFirstNames.Create(headerFirstNamePersons.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(78));
            hasNameHeader = headerFirstNames.MoveNext();
        }
        if (!hasNameHeader) {
            headerLastNamePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
            while (!hasNameHeader && headerLastNamePersons.MoveNext()) {
                headerLastNames.Create(headerLastNamePersons.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(78));
                hasNameHeader = headerLastNames.MoveNext();
            }
        }
        if (hasNameHeader) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Navn");
            output.WriteEndElementUnchecked("th");
        }
        // The same kind of existence scan, for children with name 19, decides whether the
        // "Spesialitet" column is written.
        bool hasSpecialtyHeader = false;
        headerSpecialtyPersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
        while (!hasSpecialtyHeader && headerSpecialtyPersons.MoveNext()) {
            headerSpecialties.Create(headerSpecialtyPersons.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(78));
            hasSpecialtyHeader = headerSpecialties.MoveNext();
        }
        if (hasSpecialtyHeader) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Spesialitet");
            output.WriteEndElementUnchecked("th");
        }
        // Ends the header row; the data row below computes the same column decisions again.
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryOutput idOutput = output;
        // Nested search: for each person child, then for each of its children 102, take the first
        // child 15 in namespace 14. Both loops stop at the first hit, so the earliest match in
        // document order wins.
        string hprId = "";
        bool hasHprId = false;
        idPersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
        while (!hasHprId && idPersons.MoveNext()) {
            idElements.Create(idPersons.Current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(78));
            while (!hasHprId && idElements.MoveNext()) {
                idValues.Create(idElements.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(14));
                if (idValues.MoveNext()) {
                    hprId = idValues.Current.Value;
                    hasHprId = true;
                }
            }
        }
        idOutput.WriteStringUnchecked(hprId);
        output.WriteEndElementUnchecked("td");
        // Repeats the header's name test, so the data row has a name cell exactly when the header
        // has a "Navn" column. Changing one test without the other would shift every later column.
        bool hasNameCell = false;
        cellFirstNamePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
        while (!hasNameCell && cellFirstNamePersons.MoveNext()) {
            cellFirstNames.Create(cellFirstNamePersons.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(78));
            hasNameCell = cellFirstNames.MoveNext();
        }
        if (!hasNameCell) {
            cellLastNamePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
            while (!hasNameCell && cellLastNamePersons.MoveNext()) {
                cellLastNames.Create(cellLastNamePersons.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(78));
                hasNameCell = cellLastNames.MoveNext();
            }
        }
        if (hasNameCell) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            XmlQueryOutput firstNameOutput = output;
            // First and last names are looked up separately and joined by a non-breaking space.
            // For example, if the only person child has a last name "Hansen" and no first name,
            // the cell holds a non-breaking space followed by "Hansen".
            string firstName = "";
            firstNamePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
            while (firstNamePersons.MoveNext()) {
                firstNames.Create(firstNamePersons.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(78));
                if (firstNames.MoveNext()) {
                    firstName = firstNames.Current.Value;
                    break;
                }
            }
            // When no person child has a child 17, firstName stays empty, but the separator below
            // is still written.
            firstNameOutput.WriteStringUnchecked(firstName);
            output.WriteStringUnchecked("\u00A0");
            XmlQueryOutput lastNameOutput = output;
            string lastName = "";
            lastNamePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
            while (lastNamePersons.MoveNext()) {
                lastNames.Create(lastNamePersons.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(78));
                if (lastNames.MoveNext()) {
                    lastName = lastNames.Current.Value;
                    break;
                }
            }
            lastNameOutput.WriteStringUnchecked(lastName);
            output.WriteEndElementUnchecked("td");
        }
        // A third copy of the specialty test, kept identical so this cell matches the
        // "Spesialitet" header.
        bool hasSpecialtyCell = false;
        cellSpecialtyPersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
        while (!hasSpecialtyCell && cellSpecialtyPersons.MoveNext()) {
            cellSpecialties.Create(cellSpecialtyPersons.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(78));
            hasSpecialtyCell = cellSpecialties.MoveNext();
        }
        if (hasSpecialtyCell) {
            output.WriteStartElementUnchecked("td");
            // The width attribute is written before any content. StartElementContentUnchecked is
            // deferred into each branch below, and it must run there before any child output.
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Checks whether any specialty child of any person child has attribute 9 in namespace
            // 1. The inner break leaves the specialty loop, and the outer loop condition then
            // stops the person loop.
            bool hasSpecialtyText = false;
            textCheckPersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
            while (!hasSpecialtyText && textCheckPersons.MoveNext()) {
                textCheckSpecialties.Create(textCheckPersons.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(78));
                while (textCheckSpecialties.MoveNext()) {
                    // SyncToNavigator reuses the existing navigator when it can move it to the
                    // node, and clones otherwise. Because of this sync, the navigator moved onto
                    // an attribute in one pass is repositioned in the next.
                    textCheckNavigator = XmlQueryRuntime.SyncToNavigator(textCheckNavigator, textCheckSpecialties.Current);
                    if (textCheckNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                        hasSpecialtyText = true;
                        break;
                    }
                }
            }
            // When no specialty has attribute 9, the cell shows a bold "Kodet: " label followed by
            // attribute 10 of the first specialty that has it. If no specialty has attribute 10
            // either, only the label is shown.
            if (!hasSpecialtyText) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kodet: ");
                output.WriteEndElementUnchecked("b");
                XmlQueryOutput codeOutput = output;
                string specialtyCode = "";
                bool hasSpecialtyCode = false;
                codePersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
                while (!hasSpecialtyCode && codePersons.MoveNext()) {
                    codeSpecialties.Create(codePersons.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(78));
                    while (codeSpecialties.MoveNext()) {
                        codeNavigator = XmlQueryRuntime.SyncToNavigator(codeNavigator, codeSpecialties.Current);
                        if (codeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                            specialtyCode = codeNavigator.Value;
                            hasSpecialtyCode = true;
                            break;
                        }
                    }
                }
                codeOutput.WriteStringUnchecked(specialtyCode);
            }
            else {
                // When attribute 9 exists, the value from the first specialty that carries it is
                // written without a label.
                output.StartElementContentUnchecked();
                XmlQueryOutput textOutput = output;
                string specialtyText = "";
                bool hasText = false;
                textPersons.Create(current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(78));
                while (!hasText && textPersons.MoveNext()) {
                    textSpecialties.Create(textPersons.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(78));
                    while (textSpecialties.MoveNext()) {
                        textNavigator = XmlQueryRuntime.SyncToNavigator(textNavigator, textSpecialties.Current);
                        if (textNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                            specialtyText = textNavigator.Value;
                            hasText = true;
                            break;
                        }
                    }
                }
                textOutput.WriteStringUnchecked(specialtyText);
            }
            // Closes the specialty td; this is reached only when the cell was opened above.
            output.WriteEndElementUnchecked("td");
        }
        output.WriteEndElement();
    }
    
    /// <summary>
    /// anx: Processes every element in the document that matches name filter 29, in document order,
    /// and not only those under current, which serves only to reach the root. For each such dose
    /// with at least one entry child (62), it builds text fragments from the entries, may write a
    /// header row, and calls anz. any is called for every dose.
    /// </summary>
    private static void anx(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator doseringOK) {
        XmlQueryNodeSequence doses = default(XmlQueryNodeSequence);
        DescendantIterator doseDescendants = default(DescendantIterator);
        XPathNavigator rootNavigator = default(XPathNavigator);
        ElementContentIterator entryCheck = default(ElementContentIterator);
        ElementContentIterator currentEntries = default(ElementContentIterator);
        ElementContentIterator currentCodes = default(ElementContentIterator);
        XPathNavigator currentCodeNavigator = default(XPathNavigator);
        ElementContentIterator currentValues = default(ElementContentIterator);
        PrecedingSiblingIterator precedingDoses = default(PrecedingSiblingIterator);
        ElementContentIterator previousEntries = default(ElementContentIterator);
        ElementContentIterator previousCodes = default(ElementContentIterator);
        XPathNavigator previousCodeNavigator = default(XPathNavigator);
        ElementContentIterator previousValues = default(ElementContentIterator);
        XmlQueryNodeSequence areaSequence = default(XmlQueryNodeSequence);
        XmlSortKeyAccumulator areaKeys = default(XmlSortKeyAccumulator);
        ElementContentIterator areaEntries = default(ElementContentIterator);
        ElementContentIterator areaKeyCodes = default(ElementContentIterator);
        XPathNavigator areaKeyNavigator = default(XPathNavigator);
        ElementContentIterator areaCodes = default(ElementContentIterator);
        XPathNavigator areaCodeNavigator = default(XPathNavigator);
        XmlQueryNodeSequence uniqueAreaInput = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence clockSequence = default(XmlQueryNodeSequence);
        XmlSortKeyAccumulator clockKeys = default(XmlSortKeyAccumulator);
        ElementContentIterator clockEntries = default(ElementContentIterator);
        ElementContentIterator clockKeyValues = default(ElementContentIterator);
        ElementContentIterator clockValues = default(ElementContentIterator);
        XmlQueryNodeSequence clockInput = default(XmlQueryNodeSequence);
        XmlQueryNodeSequence uniqueClockInput = default(XmlQueryNodeSequence);
        ElementContentIterator dateCheck = default(ElementContentIterator);
        DescendantIterator infusionCheck = default(DescendantIterator);
        DescendantIterator areaHeaderCheck = default(DescendantIterator);
        XmlQueryNodeSequence areaHeaderInput = default(XmlQueryNodeSequence);
        DescendantIterator clockHeaderCheck = default(DescendantIterator);
        XmlQueryNodeSequence clockHeaderInput = default(XmlQueryNodeSequence);
        XmlQueryOutput output = runtime.Output;
        // Collects all matching elements first, so that doses.Count is known; it is passed to anz
        // as the total.
        doses = XmlQueryNodeSequence.CreateOrReuse(doses);
        XmlQueryNodeSequence doseBuilder = doses;
        // The navigator is synced from current and then moved, so current itself stays where it
        // is.
        rootNavigator = XmlQueryRuntime.SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        doseDescendants.Create(rootNavigator, runtime.GetNameFilter(29), false);
        while (doseDescendants.MoveNext()) {
            doseBuilder.AddClone(doseDescendants.Current);
            doseBuilder = doses;
        }
        // position is 1-based and incremented before use; for example, the third dose gets
        // position 3.
        int position = 0;
        int index = -1;
        // index starts at -1 because the loop test pre-increments it.
        while (++index < doses.Count) {
            XPathNavigator dose = doses[index];
            position++;
            entryCheck.Create(dose, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
            // A dose without entry children skips all fragment building, the header row and anz,
            // but still reaches any below.
            if (entryCheck.MoveNext()) {
                // StartRtfConstruction sends writes into a new result tree fragment and returns
                // its writer in output. EndRtfConstruction returns a navigator over the finished
                // fragment and restores the previous writer, so each Start here is closed before
                // the next fragment begins.
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                currentEntries.Create(dose, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (currentEntries.MoveNext()) {
                    // For each entry, writes the code attribute 10 of its first child 63 that has
                    // one, then the text of its first child 64. There are no separators, so
                    // entries (code "M", value "1") and (code "K", value "2") give the string
                    // "M1K2".
                    XmlQueryOutput currentCodeOutput = output;
                    string currentCode = "";
                    currentCodes.Create(currentEntries.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(79));
                    while (currentCodes.MoveNext()) {
                        currentCodeNavigator = XmlQueryRuntime.SyncToNavigator(currentCodeNavigator, currentCodes.Current);
                        if (currentCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                            currentCode = currentCodeNavigator.Value;
                            break;
                        }
                    }
                    currentCodeOutput.WriteStringUnchecked(currentCode);
                    XmlQueryOutput currentValueOutput = output;
                    currentValues.Create(currentEntries.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(79));
                    // A missing child 64 writes empty text, so an entry with only a code
                    // contributes just its code.
                    currentValueOutput.WriteStringUnchecked((currentValues.MoveNext() ? currentValues.Current.Value : ""));
                }
                // currentTimeDose is used only as a string value, in the header test and as an
                // argument to anz.
                XPathNavigator currentTimeDose = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                int siblingCount = 0;
                // The iterator yields matching siblings nearest first, and the counter breaks on
                // the second one, so only the closest preceding sibling dose contributes. Only
                // siblings under the same parent count, and the first dose among them gets an
                // empty fragment.
                precedingDoses.Create(dose, runtime.GetNameFilter(29));
                while (precedingDoses.MoveNext()) {
                    if (++siblingCount > 1) {
                        break;
                    }
                    previousEntries.Create(precedingDoses.Current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                    while (previousEntries.MoveNext()) {
                        XmlQueryOutput previousCodeOutput = output;
                        string previousCode = "";
                        previousCodes.Create(previousEntries.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(79));
                        while (previousCodes.MoveNext()) {
                            previousCodeNavigator = XmlQueryRuntime.SyncToNavigator(previousCodeNavigator, previousCodes.Current);
                            if (previousCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                                previousCode = previousCodeNavigator.Value;
                                break;
                            }
                        }
                        previousCodeOutput.WriteStringUnchecked(previousCode);
                        XmlQueryOutput previousValueOutput = output;
                        previousValues.Create(previousEntries.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(79));
                        previousValueOutput.WriteStringUnchecked((previousValues.MoveNext() ? previousValues.Current.Value : ""));
                    }
                }
                XPathNavigator previousTimeDose = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                // Builds a sequence of the entries sorted by their code attribute under collation
                // 0, then writes only the codes in that order. For example, codes "M" then "K"
                // give "KM".
                areaSequence = XmlQueryNodeSequence.CreateOrReuse(areaSequence);
                XmlQueryNodeSequence areaBuilder = areaSequence;
                areaKeys.Create();
                areaEntries.Create(dose, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (areaEntries.MoveNext()) {
                    areaBuilder.AddClone(areaEntries.Current);
                    XmlCollation areaCollation = runtime.GetCollation(0);
                    string areaKey = "";
                    areaKeyCodes.Create(areaEntries.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(79));
                    while (areaKeyCodes.MoveNext()) {
                        areaKeyNavigator = XmlQueryRuntime.SyncToNavigator(areaKeyNavigator, areaKeyCodes.Current);
                        if (areaKeyNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                            areaKey = areaKeyNavigator.Value;
                            break;
                        }
                    }
                    // Exactly one key is added per entry, and FinishSortKeys closes that entry's
                    // key set, so the keys line up with the nodes for SortByKeys. An entry without
                    // a code is sorted under the empty string.
                    areaKeys.AddStringSortKey(areaCollation, areaKey);
                    areaKeys.FinishSortKeys();
                    areaBuilder = areaSequence;
                }
                // Only the sequence is reordered; the entries' order in the document is unchanged.
                areaSequence.SortByKeys(areaKeys.Keys);
                int areaIndex = -1;
                while (++areaIndex < areaSequence.Count) {
                    XPathNavigator areaEntry = areaSequence[areaIndex];
                    XmlQueryOutput areaOutput = output;
                    string areaCode = "";
                    areaCodes.Create(areaEntry, runtime.GetAtomizedName(63), runtime.GetAtomizedName(79));
                    while (areaCodes.MoveNext()) {
                        areaCodeNavigator = XmlQueryRuntime.SyncToNavigator(areaCodeNavigator, areaCodes.Current);
                        if (areaCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                            areaCode = areaCodeNavigator.Value;
                            break;
                        }
                    }
                    areaOutput.WriteStringUnchecked(areaCode);
                }
                // unionOmrade holds the sorted codes joined together. It is wrapped in a one-item
                // sequence for ajs, and whatever ajs writes is captured as unionUnikOmrade.
                XPathNavigator unionOmrade = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                uniqueAreaInput = XmlQueryNodeSequence.CreateOrReuse(uniqueAreaInput, unionOmrade);
                ajs(runtime, uniqueAreaInput);
                XPathNavigator unionUnikOmrade = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                // Same pattern for the entry values: entries are sorted by the text of their first
                // child 64, compared as strings, so "10" sorts before "8".
                clockSequence = XmlQueryNodeSequence.CreateOrReuse(clockSequence);
                XmlQueryNodeSequence clockBuilder = clockSequence;
                clockKeys.Create();
                clockEntries.Create(dose, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (clockEntries.MoveNext()) {
                    clockBuilder.AddClone(clockEntries.Current);
                    XmlCollation clockCollation = runtime.GetCollation(0);
                    clockKeyValues.Create(clockEntries.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(79));
                    clockKeys.AddStringSortKey(clockCollation, (clockKeyValues.MoveNext() ? clockKeyValues.Current.Value : ""));
                    clockKeys.FinishSortKeys();
                    clockBuilder = clockSequence;
                }
                clockSequence.SortByKeys(clockKeys.Keys);
                int clockIndex = -1;
                while (++clockIndex < clockSequence.Count) {
                    XPathNavigator clockEntry = clockSequence[clockIndex];
                    clockValues.Create(clockEntry, runtime.GetAtomizedName(64), runtime.GetAtomizedName(79));
                    // Every child 64 of an entry is processed here, whereas the sort key above
                    // used only the first one.
                    while (clockValues.MoveNext()) {
                        // clockOutput keeps the writer of the enclosing clock fragment before
                        // StartRtfConstruction replaces output. akq's result is written through it
                        // after EndRtfConstruction, so the text lands in the clock fragment and
                        // not in the nested one.
                        XmlQueryOutput clockOutput = output;
                        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                        clockInput = XmlQueryNodeSequence.CreateOrReuse(clockInput, clockValues.Current);
                        akq(runtime, clockInput);
                        // NormalizeSpace trims and collapses whitespace in akq's output; for
                        // example, "  08   00 " becomes "08 00".
                        clockOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(runtime.EndRtfConstruction(out output).Value));
                    }
                }
                XPathNavigator unionKlokke = runtime.EndRtfConstruction(out output);
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                // As with the areas, the joined clock text is passed to aju, and its output is
                // captured as unionUnikKlokke.
                uniqueClockInput = XmlQueryNodeSequence.CreateOrReuse(uniqueClockInput, unionKlokke);
                aju(runtime, uniqueClockInput);
                XPathNavigator unionUnikKlokke = runtime.EndRtfConstruction(out output);
                // A header row is written only when this dose's entry text differs from the
                // preceding sibling's, and the preceding text does not begin with it. Current "M1"
                // with previous "M1K2" gives no header; current "M1" with previous "" (no sibling)
                // gives one.
                if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value)) {
                    // Content of the tr is started here only if the "Dato" cell is written. The
                    // later cells are opened with the checked WriteStartElementLocalName, not with
                    // the Unchecked start call.
                    output.WriteStartElementLocalName("tr");
                    // A child 58 in namespace 79 of the dose adds a "Dato" column.
                    dateCheck.Create(dose, runtime.GetAtomizedName(58), runtime.GetAtomizedName(79));
                    if (dateCheck.MoveNext()) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Dato");
                        output.WriteEndElementUnchecked("th");
                    }
                    // Filters 43, 41 and 42 search all descendants of the dose, not only its
                    // children, and the first match is enough.
                    infusionCheck.Create(dose, runtime.GetNameFilter(43), false);
                    if (infusionCheck.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                    areaHeaderCheck.Create(dose, runtime.GetNameFilter(41), false);
                    if (areaHeaderCheck.MoveNext()) {
                        // The area and clock header cells come from ajt and ajv, fed with the
                        // fragments captured from ajs and aju. Those fragments are built for every
                        // dose with entries, even when no header row is written.
                        areaHeaderInput = XmlQueryNodeSequence.CreateOrReuse(areaHeaderInput, unionUnikOmrade);
                        ajt(runtime, areaHeaderInput);
                    }
                    clockHeaderCheck.Create(dose, runtime.GetNameFilter(42), false);
                    if (clockHeaderCheck.MoveNext()) {
                        clockHeaderInput = XmlQueryNodeSequence.CreateOrReuse(clockHeaderInput, unionUnikKlokke);
                        ajv(runtime, clockHeaderInput);
                    }
                    output.WriteEndElement();
                }
                // anz receives both the joined and processed fragments, both time-dose strings,
                // and the position and total count converted to double.
                anz(runtime, dose, XsltConvert.ToDouble(position), XsltConvert.ToDouble(doses.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
            }
            // Runs for every dose, including those without entries; when anz also runs, it runs
            // first.
            any(runtime, dose, XsltConvert.ToDouble(position), doseringOK);
        }
    }
    
    /// <summary>
    /// Forwards its arguments unchanged to aoa.
    /// </summary>
    private static void any(XmlQueryRuntime runtime, XPathNavigator current, double position, XPathNavigator doseringOK) {
        aoa(runtime, current, position, doseringOK);
    }
    
    /// <summary>
    /// Forwards all arguments unchanged and in the same order to aof.
    /// </summary>
    private static void anz(XmlQueryRuntime runtime, XPathNavigator current, double position, double count, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {
        aof(runtime, current, position, count, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
    }
}

#pragma warning restore 1591

/*
 * Renders parts of an HTML-style table from XML through an XmlQueryRuntime: a dispenser block with
 * an optional note, a prescriber block with optional columns, and per-dosage rows. Each writer
 * method reads child elements of its context node with ElementContentIterator and streams th/td
 * cells to m.Output, leaving out cells or rows when their source elements are missing. adh walks
 * every dosage element in the document and builds several result tree fragments of concatenated
 * area and clock text for each. It compares a dosage's signature with a preceding sibling's to
 * decide whether to write a header row, then hands off to adj and adi. The helpers at the end find
 * the first matching child, grandchild or attribute, and report absence as false, an empty string
 * or null.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25 {
    
    /// <summary>
    /// Writes a header row of two 25% th cells, then a row with the first matching child's text for
    /// each column. A note section of two more rows follows only when the context has a note child;
    /// otherwise the method returns right after the second row.
    /// </summary>
    private static void adc(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator dispensers = default, orgNumbers = default, noteCheck = default, wideNote = default, notes = default;
        XmlQueryOutput output = m.Output;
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
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // Only the first match is read and further children are ignored. No match writes an empty
        // string inside the cell rather than dropping it, so the row always has two cells.
        dispensers.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(14));
        output.WriteStringUnchecked(!dispensers.MoveNext() ? "" : dispensers.Current.Value);
        output.WriteEndElementUnchecked("td");
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        orgNumbers.Create(n, m.GetAtomizedName(112), m.GetAtomizedName(14));
        output.WriteStringUnchecked(!orgNumbers.MoveNext() ? "" : orgNumbers.Current.Value);
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
        // This is only an existence test; the value is read later through a separate iterator over
        // the same child name.
        noteCheck.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
        if (!noteCheck.MoveNext()) {
            return;
        }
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
        output.WriteStartElementLocalName("tr");
        // The note cell spans 3 columns when the element tested here exists and 2 otherwise, while
        // the Merknad header above always spans 3.
        wideNote.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
        bool isWide = wideNote.MoveNext();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("colspan");
        output.WriteStringUnchecked(isWide ? "3" : "2");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        notes.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
        output.WriteStringUnchecked(!notes.MoveNext() ? "" : notes.Current.Value);
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes nothing unless the context has at least one prescriber child. The header row and the
    /// data row are built from the same hasName and hasSpeciality flags, so a column appears in
    /// both rows or in neither, and HPR-id is always the first column.
    /// </summary>
    private static void ade(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator prescribers = default, identifiers = default, ids = default;
        XmlQueryOutput output = m.Output;
        prescribers.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
        if (!prescribers.MoveNext()) {
            return;
        }
        // A name column is shown if any prescriber has either name part. For example, a prescriber
        // with only the second part still yields the column, and the first part prints as empty.
        bool hasName = HasGrandchild(m, n, 114, 91, 14) || HasGrandchild(m, n, 114, 92, 14);
        bool hasSpeciality = HasGrandchild(m, n, 114, 93, 14);
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("HPR-id");
        output.WriteEndElementUnchecked("th");
        if (hasName) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Navn");
            output.WriteEndElementUnchecked("th");
        }
        if (hasSpeciality) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Spesialitet");
            output.WriteEndElementUnchecked("th");
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        string hprId = null;
        // Restarts the iterator consumed by the existence check above. The nested loops search
        // prescribers and their identifier children in document order and stop at the first
        // identifier holding a matching value element; if none exists the cell is empty.
        prescribers.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
        while (hprId == null && prescribers.MoveNext()) {
            identifiers.Create(prescribers.Current, m.GetAtomizedName(115), m.GetAtomizedName(14));
            while (hprId == null && identifiers.MoveNext()) {
                ids.Create(identifiers.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                if (ids.MoveNext()) {
                    hprId = ids.Current.Value;
                }
            }
        }
        output.WriteStringUnchecked(hprId ?? "");
        output.WriteEndElementUnchecked("td");
        if (hasName) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Each part is looked up on its own, so the two parts can come from different
            // prescribers. A missing part becomes an empty string, which leaves only the
            // non-breaking space.
            output.WriteStringUnchecked(FirstGrandchildValue(m, n, 114, 91, 14));
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(FirstGrandchildValue(m, n, 114, 92, 14));
            output.WriteEndElementUnchecked("td");
        }
        if (hasSpeciality) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Prefers one attribute of the first speciality element that carries it. When no
            // speciality has it, the cell falls back to a bold Kodet: label followed by the other
            // attribute, or by nothing.
            string specialityText = FirstGrandchildAttributeValue(m, n, 114, 93, 14, 36);
            output.StartElementContentUnchecked();
            if (specialityText != null) {
                output.WriteStringUnchecked(specialityText);
            }
            else {
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kodet: ");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked(FirstGrandchildAttributeValue(m, n, 114, 93, 14, 34) ?? "");
            }
            output.WriteEndElementUnchecked("td");
        }
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Processes every dosage element in the whole document, not just those under n; n only
    /// supplies the root. Dosages without time-dose children go straight to adi. The rest get their
    /// fragments built, an optional header row, and then adj before adi.
    /// </summary>
    private static void adh(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XmlQueryNodeSequence dosages = null, sortedByArea = null, sortedByClock = null;
        XmlQueryNodeSequence areaArgument = null, clockValueArgument = null, clockArgument = null, uniqueAreaArgument = null, uniqueClockArgument = null;
        DescendantIterator descendants = default, infusionRates = default, areaMarkers = default, clockMarkers = default;
        ElementContentIterator timeDoses = default, clocks = default, dates = default;
        PrecedingSiblingIterator previousSiblings = default;
        XmlSortKeyAccumulator areaKeys = default, clockKeys = default;
        XmlQueryOutput output = m.Output;
        // Clones are collected first so the list and its Count stay fixed while later steps move
        // other navigators over the same nodes.
        dosages = XmlQueryNodeSequence.CreateOrReuse(dosages);
        XPathNavigator root = XmlQueryRuntime.SyncToNavigator(null, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(13), false);
        while (descendants.MoveNext()) {
            dosages.AddClone(descendants.Current);
        }
        int position = 0;
        for (int index = 0; index < dosages.Count; index++) {
            XPathNavigator dosage = dosages[index];
            // position is the 1-based index of the dosage, always index + 1, and is passed on as
            // an XSLT number.
            position++;
            timeDoses.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(41));
            if (timeDoses.MoveNext()) {
                // currentTimeDose is this dosage's signature: each time dose's area attribute
                // followed by its first clock text, concatenated without separators. For example,
                // areas X and Y with clocks 08 and none give X08Y.
                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                WriteAreasAndClocks(m, output, dosage);
                XPathNavigator currentTimeDose = m.EndRtfConstruction(out output);

                // This is the signature of a preceding sibling that matches the dosage filter. The
                // fragment is empty when there is no such sibling, as for the first dosage under
                // its parent.
                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                previousSiblings.Create(dosage, m.GetNameFilter(13));
                if (previousSiblings.MoveNext()) {
                    WriteAreasAndClocks(m, output, previousSiblings.Current);
                }
                XPathNavigator previousTimeDose = m.EndRtfConstruction(out output);

                // unionOmrade concatenates the area attributes after sorting the time doses by
                // that same value under collation 0. A missing attribute sorts and prints as
                // empty.
                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                sortedByArea = XmlQueryNodeSequence.CreateOrReuse(sortedByArea);
                areaKeys.Create();
                timeDoses.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (timeDoses.MoveNext()) {
                    sortedByArea.AddClone(timeDoses.Current);
                    XmlCollation areaCollation = m.GetCollation(0);
                    areaKeys.AddStringSortKey(areaCollation, FirstChildAttributeValue(m, timeDoses.Current, 79, 41, 34) ?? "");
                    // Each time dose adds exactly one key and closes it with FinishSortKeys, so
                    // the keys stay aligned with the nodes added to sortedByArea.
                    areaKeys.FinishSortKeys();
                }
                sortedByArea.SortByKeys(areaKeys.Keys);
                foreach (XPathNavigator timeDose in sortedByArea) {
                    output.WriteStringUnchecked(FirstChildAttributeValue(m, timeDose, 79, 41, 34) ?? "");
                }
                XPathNavigator unionOmrade = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                // The sorted area fragment is wrapped as a one-node sequence for zk, and zk's
                // output becomes unionUnikOmrade.
                areaArgument = XmlQueryNodeSequence.CreateOrReuse(areaArgument, unionOmrade);
                zk(m, areaArgument);
                XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                sortedByClock = XmlQueryNodeSequence.CreateOrReuse(sortedByClock);
                clockKeys.Create();
                // Clocks follow the same pattern: time doses are sorted by their first clock text,
                // but every clock child of each time dose is emitted afterwards, not just the
                // first.
                timeDoses.Create(dosage, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (timeDoses.MoveNext()) {
                    sortedByClock.AddClone(timeDoses.Current);
                    XmlCollation clockCollation = m.GetCollation(0);
                    clocks.Create(timeDoses.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                    clockKeys.AddStringSortKey(clockCollation, !clocks.MoveNext() ? "" : clocks.Current.Value);
                    clockKeys.FinishSortKeys();
                }
                sortedByClock.SortByKeys(clockKeys.Keys);
                foreach (XPathNavigator timeDose in sortedByClock) {
                    clocks.Create(timeDose, m.GetAtomizedName(80), m.GetAtomizedName(41));
                    while (clocks.MoveNext()) {
                        // StartRtfConstruction replaces output with the nested fragment's writer,
                        // so the enclosing fragment's writer is saved first. Each clock's
                        // rendering by wv is whitespace-normalized and appended to the saved
                        // writer, and EndRtfConstruction restores output.
                        XmlQueryOutput clockOutput = output;
                        m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                        clockValueArgument = XmlQueryNodeSequence.CreateOrReuse(clockValueArgument, clocks.Current);
                        wv(m, clockValueArgument);
                        clockOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out output).Value));
                    }
                }
                XPathNavigator unionKlokke = m.EndRtfConstruction(out output);

                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                clockArgument = XmlQueryNodeSequence.CreateOrReuse(clockArgument, unionKlokke);
                zm(m, clockArgument);
                XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out output);

                // A header row is written when the signature changes, unless the previous
                // signature begins with the current one. For example, previous A08B20 with current
                // A08 writes no header, and previous A08 with current A08B20 writes one. An empty
                // previous signature writes a header unless the current one is empty too.
                if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value)) {
                    output.WriteStartElementLocalName("tr");
                    // Each header cell depends on the dosage having that kind of element: a direct
                    // date child, or any descendant matching the infusion, area or clock filters.
                    dates.Create(dosage, m.GetAtomizedName(74), m.GetAtomizedName(41));
                    if (dates.MoveNext()) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Dato");
                        output.WriteEndElementUnchecked("th");
                    }
                    infusionRates.Create(dosage, m.GetNameFilter(28), false);
                    if (infusionRates.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                    areaMarkers.Create(dosage, m.GetNameFilter(44), false);
                    if (areaMarkers.MoveNext()) {
                        // The area and clock headers receive the fragments that zk and zm
                        // produced, not the raw sorted concatenations.
                        uniqueAreaArgument = XmlQueryNodeSequence.CreateOrReuse(uniqueAreaArgument, unionUnikOmrade);
                        zl(m, uniqueAreaArgument);
                    }
                    clockMarkers.Create(dosage, m.GetNameFilter(45), false);
                    if (clockMarkers.MoveNext()) {
                        uniqueClockArgument = XmlQueryNodeSequence.CreateOrReuse(uniqueClockArgument, unionUnikKlokke);
                        zn(m, uniqueClockArgument);
                    }
                    output.WriteEndElement();
                }
                // adj receives both the raw and the processed area and clock fragments plus both
                // signatures, along with the 1-based position and the total dosage count.
                adj(m, dosage, XsltConvert.ToDouble(position), XsltConvert.ToDouble(dosages.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
            }
            // Runs for every dosage, including those without time doses.
            adi(m, dosage, XsltConvert.ToDouble(position), doseringOK);
        }
    }
    
    /// <summary>
    /// Forwards to adk with the same arguments; adh calls it once per dosage.
    /// </summary>
    private static void adi(XmlQueryRuntime m, XPathNavigator n, double i, XPathNavigator doseringOK) {
        XmlQueryOutput _output = m.Output;
        adk(m, n, i, doseringOK);
    }
    
    /// <summary>
    /// Forwards to adp unchanged; adh calls it only for dosages that have time doses.
    /// </summary>
    private static void adj(XmlQueryRuntime m, XPathNavigator n, double i, double count, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {
        XmlQueryOutput _output = m.Output;
        adp(m, n, i, count, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
    }
    
    /// <summary>
    /// Builds the signature text that adh compares. The area comes from the first child carrying
    /// the attribute and the clock from the first clock child. Both default to empty, so a time
    /// dose lacking both adds nothing.
    /// </summary>
    private static void WriteAreasAndClocks(XmlQueryRuntime m, XmlQueryOutput output, XPathNavigator parent) {
        ElementContentIterator timeDoses = default, clocks = default;
        timeDoses.Create(parent, m.GetAtomizedName(78), m.GetAtomizedName(41));
        while (timeDoses.MoveNext()) {
            output.WriteStringUnchecked(FirstChildAttributeValue(m, timeDoses.Current, 79, 41, 34) ?? "");
            clocks.Create(timeDoses.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
            output.WriteStringUnchecked(!clocks.MoveNext() ? "" : clocks.Current.Value);
        }
    }
    
    /// <summary>
    /// Returns true at the first parent that has a matching child, so later parents are not
    /// visited. Returns false when there are no parents or none has the child. Parent and child are
    /// matched in the same namespace atom ns.
    /// </summary>
    private static bool HasGrandchild(XmlQueryRuntime m, XPathNavigator n, int parentName, int childName, int ns) {
        ElementContentIterator parents = default, children = default;
        parents.Create(n, m.GetAtomizedName(parentName), m.GetAtomizedName(ns));
        while (parents.MoveNext()) {
            children.Create(parents.Current, m.GetAtomizedName(childName), m.GetAtomizedName(ns));
            if (children.MoveNext()) {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Returns the text of the first matching child under the first parent that has one. It returns
    /// an empty string when none exists, so callers cannot tell a missing element from an empty
    /// one.
    /// </summary>
    private static string FirstGrandchildValue(XmlQueryRuntime m, XPathNavigator n, int parentName, int childName, int ns) {
        ElementContentIterator parents = default, children = default;
        parents.Create(n, m.GetAtomizedName(parentName), m.GetAtomizedName(ns));
        while (parents.MoveNext()) {
            children.Create(parents.Current, m.GetAtomizedName(childName), m.GetAtomizedName(ns));
            if (children.MoveNext()) {
                return children.Current.Value;
            }
        }
        return "";
    }
    
    /// <summary>
    /// Skips children that lack the attribute and returns the first value found. Null means no
    /// child has it, and callers use that to choose a fallback. A single navigator is re-synced to
    /// each child through SyncToNavigator instead of moving the iterator's current node.
    /// </summary>
    private static string FirstChildAttributeValue(XmlQueryRuntime m, XPathNavigator parent, int childName, int ns, int attributeName) {
        ElementContentIterator children = default;
        XPathNavigator attribute = null;
        children.Create(parent, m.GetAtomizedName(childName), m.GetAtomizedName(ns));
        while (children.MoveNext()) {
            attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(attributeName), m.GetAtomizedName(1))) {
                return attribute.Value;
            }
        }
        return null;
    }
    
    /// <summary>
    /// Checks parents in document order and returns the first non-null result from
    /// FirstChildAttributeValue. A later parent is used only when earlier ones have no child with
    /// the attribute, and the result is null when none qualifies.
    /// </summary>
    private static string FirstGrandchildAttributeValue(XmlQueryRuntime m, XPathNavigator n, int parentName, int childName, int ns, int attributeName) {
        ElementContentIterator parents = default;
        parents.Create(n, m.GetAtomizedName(parentName), m.GetAtomizedName(ns));
        while (parents.MoveNext()) {
            string value = FirstChildAttributeValue(m, parents.Current, childName, ns, attributeName);
            if (value != null) {
                return value;
            }
        }
        return null;
    }
}

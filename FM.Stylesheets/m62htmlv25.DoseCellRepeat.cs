/*
 * Produces the text and HTML table markup for a repeating dose schedule and writes it to the query
 * runtime's output. uo fills a single slot with text: either a fill value passed straight through,
 * or the label of the entry that matches a weekday and an area character, a weekday and a clock
 * substring, or a position in an area-sorted list. up steps forward day by day by calling re with
 * advanced counters until none of its skip conditions holds. It then writes a tr row that holds a
 * "Fra og med" cell, an optional "*" cell, and whatever uq adds. The only state the methods share
 * is the runtime m. The local output writer has to be reassigned through the out parameters of
 * every result-tree-fragment start and end call, or later writes go to the wrong target.
 */
#pragma warning disable 1591

namespace FM.Stylesheets {
    
    
    public static partial class m62htmlv25 {
        
        /// <summary>
        /// Writes the text of one slot and stops at the first branch that applies. A nonzero
        /// allFyll writes fyll. Area matching is used when n has descendants matching filters 70
        /// and 71. Clock matching is used when n has descendants matching filters 70 and 72.
        /// Otherwise the method falls back to the entry at position teller after sorting by area.
        /// </summary>
        private static void uo(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n, global::System.Xml.XPath.XPathNavigator kolonner, global::System.Xml.XPath.XPathNavigator unionUnikKlokke, global::System.Xml.XPath.XPathNavigator unionKlokke, global::System.Xml.XPath.XPathNavigator unionUnikOmrade, global::System.Xml.XPath.XPathNavigator unionOmrade, double allFyll, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> fyll, double teller, global::System.Xml.XPath.XPathNavigator ukedag) {
            // The iterators are created once and re-aimed with Create in each loop, so every pass
            // and branch below reuses them.
            global::System.Xml.Xsl.Runtime.DescendantIterator descendants = new global::System.Xml.Xsl.Runtime.DescendantIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator entries = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.DescendantIterator days = new global::System.Xml.Xsl.Runtime.DescendantIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator areas = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator clocks = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator labels = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator exactFlags = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            // attribute is re-pointed at each candidate before MoveToAttribute, so this one
            // navigator serves every attribute lookup.
            global::System.Xml.XPath.XPathNavigator attribute = null;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence sorted = null;
            global::System.Xml.Xsl.Runtime.XmlSortKeyAccumulator sortKeys = new global::System.Xml.Xsl.Runtime.XmlSortKeyAccumulator();
            global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // Both comparisons are false for NaN as well as for zero, so a NaN allFyll is treated
            // like 0 and falls through to the matching branches.
            if (((allFyll < 0) || (allFyll > 0))) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(fyll));
                return;
            }
            bool byArea = false;
            // The filter 71 check runs only when a filter 70 descendant exists, so byArea needs
            // both kinds of descendant under n.
            descendants.Create(n, m.GetNameFilter(70), false);
            if (descendants.MoveNext()) {
                descendants.Create(n, m.GetNameFilter(71), false);
                byArea = descendants.MoveNext();
            }
            if (byArea) {
                bool found = false;
                // First pass: it only checks whether any entry matches, and stops at the first
                // hit, so the method can write "0" and return before any label is written.
                entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!found && entries.MoveNext()) {
                    bool dayMatch = false;
                    // days is a descendant iterator, so the weekday match looks at filter 70
                    // elements at any depth under the entry, not only at its direct children.
                    days.Create(entries.Current, m.GetNameFilter(70), false);
                    while (!dayMatch && days.MoveNext()) {
                        attribute = SyncToNavigator(attribute, days.Current);
                        dayMatch = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attribute.Value, ukedag.Value);
                    }
                    if (!dayMatch) {
                        continue;
                    }
                    // Only entries whose weekday already matched reach this point. Areas are
                    // direct children, compared through the same attribute as the weekday.
                    areas.Create(entries.Current, m.GetAtomizedName(75), m.GetAtomizedName(41));
                    while (!found && areas.MoveNext()) {
                        attribute = SyncToNavigator(attribute, areas.Current);
                        // XPath substring is 1-based and takes one character. With unionUnikOmrade
                        // "ABC" and teller 2, the area attribute must equal "B". A teller of 0 or
                        // beyond the length gives "" and can match only an empty attribute.
                        found = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attribute.Value, global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikOmrade.Value, teller, 1d));
                    }
                }
                // With no match the slot holds the literal "0".
                if (!found) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("0");
                    return;
                }
                // Second pass repeats the weekday and area tests, this time over every entry. It
                // writes each entry that matches, so several labels can end up in one slot.
                entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (entries.MoveNext()) {
                    bool dayMatch = false;
                    days.Create(entries.Current, m.GetNameFilter(70), false);
                    while (!dayMatch && days.MoveNext()) {
                        attribute = SyncToNavigator(attribute, days.Current);
                        dayMatch = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attribute.Value, ukedag.Value);
                    }
                    if (!dayMatch) {
                        continue;
                    }
                    bool areaMatch = false;
                    areas.Create(entries.Current, m.GetAtomizedName(75), m.GetAtomizedName(41));
                    while (!areaMatch && areas.MoveNext()) {
                        attribute = SyncToNavigator(attribute, areas.Current);
                        areaMatch = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attribute.Value, global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikOmrade.Value, teller, 1d));
                    }
                    if (!areaMatch) {
                        continue;
                    }
                    // The label is the attribute of the first matching child that has one, or ""
                    // when none does.
                    string label = "";
                    labels.Create(entries.Current, m.GetAtomizedName(48), m.GetAtomizedName(41));
                    while (labels.MoveNext()) {
                        attribute = SyncToNavigator(attribute, labels.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            label = attribute.Value;
                            break;
                        }
                    }
                    output.WriteString(label);
                    // A non-breaking space, a newline and indentation separate the label from the
                    // optional exactness text.
                    output.WriteString("\u00A0\n                  ");
                    // The exact-time text is written at most once per entry, as soon as any flag
                    // child's string value is exactly "true". Values such as "True" do not count.
                    exactFlags.Create(entries.Current, m.GetAtomizedName(84), m.GetAtomizedName(41));
                    while (exactFlags.MoveNext()) {
                        if (string.Equals(exactFlags.Current.Value, "true")) {
                            output.WriteString("Eksakt\u00A0tidspunkt");
                            break;
                        }
                    }
                }
                return;
            }
            // Clock matching is tried only when the area branch did not apply.
            bool byClock = false;
            descendants.Create(n, m.GetNameFilter(70), false);
            if (descendants.MoveNext()) {
                descendants.Create(n, m.GetNameFilter(72), false);
                byClock = descendants.MoveNext();
            }
            if (byClock) {
                bool found = false;
                entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!found && entries.MoveNext()) {
                    bool dayMatch = false;
                    days.Create(entries.Current, m.GetNameFilter(70), false);
                    while (!dayMatch && days.MoveNext()) {
                        attribute = SyncToNavigator(attribute, days.Current);
                        dayMatch = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attribute.Value, ukedag.Value);
                    }
                    if (!dayMatch) {
                        continue;
                    }
                    // Only the first clock child of each entry is compared. Later clock children
                    // are ignored.
                    clocks.Create(entries.Current, m.GetAtomizedName(76), m.GetAtomizedName(41));
                    if (clocks.MoveNext()) {
                        // This compares the first five characters of the clock with a
                        // five-character window of unionUnikKlokke that starts at teller*8-4.
                        // Teller 1 starts at character 4 and teller 2 at character 12, so the
                        // slots sit eight characters apart.
                        found = string.Equals(global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(clocks.Current.Value, 1d, 5d), global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikKlokke.Value, teller * 8d - 4d, 5d));
                    }
                }
                // As in the area branch, "0" is written when no entry matches the weekday and
                // clock.
                if (!found) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("0");
                    return;
                }
                entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (entries.MoveNext()) {
                    bool dayMatch = false;
                    days.Create(entries.Current, m.GetNameFilter(70), false);
                    while (!dayMatch && days.MoveNext()) {
                        attribute = SyncToNavigator(attribute, days.Current);
                        dayMatch = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attribute.Value, ukedag.Value);
                    }
                    if (!dayMatch) {
                        continue;
                    }
                    // An entry with no clock child is skipped here, where the first pass would
                    // simply leave found false.
                    clocks.Create(entries.Current, m.GetAtomizedName(76), m.GetAtomizedName(41));
                    if (!clocks.MoveNext()) {
                        continue;
                    }
                    if (!string.Equals(global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(clocks.Current.Value, 1d, 5d), global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikKlokke.Value, teller * 8d - 4d, 5d))) {
                        continue;
                    }
                    string label = "";
                    labels.Create(entries.Current, m.GetAtomizedName(48), m.GetAtomizedName(41));
                    while (labels.MoveNext()) {
                        attribute = SyncToNavigator(attribute, labels.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            label = attribute.Value;
                            break;
                        }
                    }
                    output.WriteString(label);
                    output.WriteString("\u00A0\n                  ");
                    exactFlags.Create(entries.Current, m.GetAtomizedName(84), m.GetAtomizedName(41));
                    while (exactFlags.MoveNext()) {
                        if (string.Equals(exactFlags.Current.Value, "true")) {
                            output.WriteString("Eksakt\u00A0tidspunkt");
                            break;
                        }
                    }
                }
                return;
            }
            // Fallback: the entries are collected, ordered by their area attribute, and only the
            // one whose 1-based position equals teller is written.
            int position = 0;
            sorted = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sorted);
            sortKeys.Create();
            entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
            while (entries.MoveNext()) {
                // The node is added to sorted and its key to sortKeys in the same iteration, so
                // the two lists stay index-aligned for SortByKeys.
                sorted.AddClone(entries.Current);
                global::System.Xml.Xsl.Runtime.XmlCollation collation = m.GetCollation(0);
                string areaKey = "";
                areas.Create(entries.Current, m.GetAtomizedName(75), m.GetAtomizedName(41));
                while (areas.MoveNext()) {
                    attribute = SyncToNavigator(attribute, areas.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        areaKey = attribute.Value;
                        break;
                    }
                }
                // An entry with no area attribute gets the key "".
                sortKeys.AddStringSortKey(collation, areaKey);
                // Each node's key set is closed here, giving exactly one string key per node.
                sortKeys.FinishSortKeys();
            }
            sorted.SortByKeys(sortKeys.Keys);
            for (int index = 0; index < sorted.Count; index++) {
                global::System.Xml.XPath.XPathNavigator entry = sorted[index];
                position++;
                // With three sorted entries and teller 2, only the second is written. A teller of
                // 0, 4 or 2.5 equals no position, and the slot stays empty.
                if (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position) == teller) {
                    string label = "";
                    labels.Create(entry, m.GetAtomizedName(48), m.GetAtomizedName(41));
                    while (labels.MoveNext()) {
                        attribute = SyncToNavigator(attribute, labels.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            label = attribute.Value;
                            break;
                        }
                    }
                    output.WriteString(label);
                    // The indentation here is shorter than in the matching branches. Only the
                    // whitespace in the output differs.
                    output.WriteString("\u00A0\n                ");
                    exactFlags.Create(entry, m.GetAtomizedName(84), m.GetAtomizedName(41));
                    while (exactFlags.MoveNext()) {
                        if (string.Equals(exactFlags.Current.Value, "true")) {
                            output.WriteString("Eksakt\u00A0tidspunkt");
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Each call either recurses through re with updated counters and a computed date, writing
        /// nothing itself, or writes one tr row. The three recursion tests run in a fixed order:
        /// fixed-day counting on teller2 first, then interval counting on teller, then the slutt
        /// check.
        /// </summary>
        private static void up(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n, double position, double last, global::System.Xml.XPath.XPathNavigator ukedag, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> nyDose, global::System.Xml.XPath.XPathNavigator fasteUkedager, global::System.Xml.XPath.XPathNavigator fastDagerAv, global::System.Xml.XPath.XPathNavigator fastDagerPaa, double teller2, global::System.Xml.XPath.XPathNavigator intervall, double teller, global::System.Xml.XPath.XPathNavigator slutt, global::System.Xml.XPath.XPathNavigator start) {
            // This URI is passed to every result-tree-fragment construction in this method.
            const string baseUri = "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl";
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence startDate = null;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence newDoseNodes = null;
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence doseItems = null;
            global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence periods = null;
            global::System.Xml.Xsl.Runtime.FollowingSiblingIterator siblings = new global::System.Xml.Xsl.Runtime.FollowingSiblingIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator siblingDays = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator entries = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator repeats = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator cycles = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.Xsl.Runtime.ElementContentIterator days = new global::System.Xml.Xsl.Runtime.ElementContentIterator();
            global::System.Xml.XPath.XPathNavigator attribute = null;
            global::System.Xml.XPath.XPathNavigator parent = null;
            global::System.Xml.Xsl.Runtime.DescendantIterator marked = new global::System.Xml.Xsl.Runtime.DescendantIterator();
            global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // This branch applies when there are fixed weekdays and teller2 is not 7 with no
            // fastDagerPaa, or when fastDagerPaa is positive and differs from teller2. A
            // non-numeric value converts to NaN, which fails every comparison here.
            if ((((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fasteUkedager.Value) > 0)
                        && (teller2 != 7)
                        && (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerPaa.Value) == 0))
                        || ((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerPaa.Value) > 0)
                        && (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerPaa.Value) != teller2)))) {
                // The two starts nest. The inner fragment receives what oj writes for start and is
                // captured as startDate. oi then writes startDate into the outer fragment, which
                // becomes nextStart.
                m.StartRtfConstruction(baseUri, out output);
                m.StartRtfConstruction(baseUri, out output);
                oj(m, start);
                startDate = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startDate, m.EndRtfConstruction(out output));
                oi(m, startDate, 1d);
                global::System.Xml.XPath.XPathNavigator nextStart = m.EndRtfConstruction(out output);
                string newDose;
                // While fastDagerPaa is still counting toward teller2, the dose for the next step
                // is always "0".
                if ((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerPaa.Value) > 0) && (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerPaa.Value) != teller2)) {
                    newDose = "0";
                }
                else {
                    doseItems = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(doseItems, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, m));
                    // "1" results only when nyDose equals 1 under XPath general equality,
                    // fasteUkedager is a positive number, and its text does not contain ukedag's
                    // text. Any other combination gives "0".
                    newDose = (!m.XsltFunctions.EqualityOperator(0d, nyDose, doseItems)
                                || !(global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fasteUkedager.Value) > 0)
                                || global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(fasteUkedager.Value, ukedag.Value)) ? "0" : "1";
                }
                // The chosen dose string is wrapped as a text fragment so it can be passed on as a
                // node sequence.
                newDoseNodes = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(newDoseNodes, m.TextRtfConstruction(newDose, baseUri));
                // teller2 advances by one, and teller, position and last are carried unchanged.
                re(m, n, position, last, nextStart, slutt, teller, intervall, (teller2 + 1), fastDagerPaa, fastDagerAv, fasteUkedager, newDoseNodes);
                return;
            }
            // This branch skips days until teller reaches intervall, or until teller reaches
            // fastDagerAv + 1. With intervall 3, a teller of 1 or 2 recurses and 3 falls through.
            // With fastDagerAv 2, teller 3 is the first that continues.
            if ((((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(intervall.Value) > 1)
                        && (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(intervall.Value) != teller))
                        || ((global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerAv.Value) > 0)
                        && (teller != (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerAv.Value) + 1))))) {
                m.StartRtfConstruction(baseUri, out output);
                m.StartRtfConstruction(baseUri, out output);
                oj(m, start);
                startDate = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startDate, m.EndRtfConstruction(out output));
                oi(m, startDate, 1d);
                global::System.Xml.XPath.XPathNavigator nextStart = m.EndRtfConstruction(out output);
                doseItems = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(doseItems, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0d, 2, m));
                // Skipped interval days carry the numeric dose 0 and advance teller while leaving
                // teller2 unchanged.
                re(m, n, position, last, nextStart, slutt, (teller + 1), intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, doseItems);
                return;
            }
            // Only a slutt of exactly "-" falls through to row output. Any other value, including
            // "", recurses with teller reset to 1.
            if (!string.Equals(slutt.Value, "-")) {
                m.StartRtfConstruction(baseUri, out output);
                m.StartRtfConstruction(baseUri, out output);
                oj(m, start);
                startDate = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startDate, m.EndRtfConstruction(out output));
                oi(m, startDate, 1d);
                global::System.Xml.XPath.XPathNavigator nextStart = m.EndRtfConstruction(out output);
                doseItems = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(doseItems, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0d, 2, m));
                re(m, n, position, last, nextStart, slutt, 1d, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, doseItems);
                return;
            }
            // When this is not the last position, a row is written only if some following sibling
            // matching filter 10 has a direct filter 70 child. Otherwise nothing is written.
            if ((position != last)) {
                bool hasDays = false;
                siblings.Create(n, m.GetNameFilter(10));
                while (!hasDays && siblings.MoveNext()) {
                    siblingDays.Create(siblings.Current, m.GetAtomizedName(70), m.GetAtomizedName(41));
                    hasDays = siblingDays.MoveNext();
                }
                if (!hasDays) {
                    return;
                }
            }
            // From here to the end the method writes one tr. Each branch below closes its own td,
            // and the final WriteEndElement closes the tr.
            output.WriteStartElementLocalName("tr");
            // Repeating is detected from any entry's child 85 whose attribute is numerically
            // greater than 1, or, failing that, from any entry that has a child 86 at all.
            bool repeatsSequence = false;
            entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
            while (!repeatsSequence && entries.MoveNext()) {
                repeats.Create(entries.Current, m.GetAtomizedName(85), m.GetAtomizedName(41));
                while (!repeatsSequence && repeats.MoveNext()) {
                    attribute = SyncToNavigator(attribute, repeats.Current);
                    repeatsSequence = attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && (global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(attribute.Value) > 1);
                }
            }
            if (!repeatsSequence) {
                entries.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!repeatsSequence && entries.MoveNext()) {
                    cycles.Create(entries.Current, m.GetAtomizedName(86), m.GetAtomizedName(41));
                    repeatsSequence = cycles.MoveNext();
                }
            }
            if (repeatsSequence) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
                // A single fragment captures oj's output for start. EndRtfConstruction hands the
                // td writer back through output, so oi writes the date straight into the cell.
                m.StartRtfConstruction(baseUri, out output);
                oj(m, start);
                startDate = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startDate, m.EndRtfConstruction(out output));
                oi(m, startDate, 1d);
                output.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");
                periods = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(periods);
                // The values of all direct filter 70 children that carry the attribute are
                // gathered in document order, and oi formats them with 0 as its numeric argument.
                days.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(41));
                while (days.MoveNext()) {
                    attribute = SyncToNavigator(attribute, days.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        periods.AddClone(attribute);
                    }
                }
                oi(m, periods, 0d);
                // slutt.Value is written raw here, whereas the date above was formatted through
                // oj/oi.
                output.WriteStringUnchecked(" til ");
                output.WriteStringUnchecked(slutt.Value);
                // ur is called before the td is closed, so anything it writes lands in this same
                // cell.
                ur(m, n, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
                output.WriteEndElement();
            }
            else {
                // The non-repeating cell ends with start's raw string value after the formatted
                // date.
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
                m.StartRtfConstruction(baseUri, out output);
                oj(m, start);
                startDate = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startDate, m.EndRtfConstruction(out output));
                oi(m, startDate, 1d);
                output.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
                output.WriteStringUnchecked(start.Value);
                output.WriteEndElement();
            }
            bool hasMarked = false;
            // A copy of n is moved to its parent, leaving n itself where it is. When n has no
            // parent, hasMarked stays false.
            parent = SyncToNavigator(parent, n);
            if (parent.MoveToParent()) {
                // Passing false excludes the parent itself, so only nodes below it that match
                // filter 25 count.
                marked.Create(parent, m.GetNameFilter(25), false);
                hasMarked = marked.MoveNext();
            }
            if (hasMarked) {
                // The "*" cell sits between the date cell and whatever uq adds to the same row.
                output.WriteStartElementUnchecked("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("*");
                output.WriteEndElementUnchecked("td");
            }
            uq(m, n, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Passes n and ukedag on to rf together with a one-item sequence holding the string "*"
        /// and the number 1 twice.
        /// </summary>
        private static void uq(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n, global::System.Xml.XPath.XPathNavigator start, global::System.Xml.XPath.XPathNavigator slutt, double teller, global::System.Xml.XPath.XPathNavigator intervall, double teller2, global::System.Xml.XPath.XPathNavigator fastDagerPaa, global::System.Xml.XPath.XPathNavigator fastDagerAv, global::System.Xml.XPath.XPathNavigator fasteUkedager, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> nyDose, global::System.Xml.XPath.XPathNavigator ukedag) {
            global::System.Xml.Xsl.Runtime.XmlQueryItemSequence marker = null;
            // The "*" is turned into an atomic value so it can be passed as an item sequence.
            marker = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(marker, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("*", 1, m));
            rf(m, n, ukedag, 1d, marker, 1d);
        }
    }
}

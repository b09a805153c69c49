/*
 * Writes HTML fragments to the runtime's output writer, reading from the source node passed in as
 * n. aho writes a line about the medication interval: when a period length is above 1 it writes "1
 * <unit> with" and "length−1 <unit> without"; otherwise it writes day counts with and without
 * medication; if there are no day counts it falls back to a sorted weekday list, which it builds
 * as a result tree fragment and passes to zo. ahp forwards to zj with a one-item zero dose
 * sequence and a 1.0 or 0.0 flag. ahq and ahr write table rows and a table. Every search restarts
 * its struct iterators with Create, and one attribute navigator is reused through SyncToNavigator.
 */
#pragma warning disable 1591

namespace System.Xml.Xsl.CompiledQuery {

    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    
    public static partial class m82htmlv25 {
        
        /// <summary>
        /// Three paths, checked in this order: a period longer than 1, then day counts, then the
        /// weekday fallback. Each path writes its own br element and returns, so at most one form
        /// appears per call.
        /// </summary>
        private static void aho(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, IList<XPathItem> nyDose, XPathNavigator fasteUkedager, XPathNavigator fastDagerAv, XPathNavigator fastDagerPaa, double teller2, XPathNavigator intervall, double teller, XPathNavigator slutt, XPathNavigator start) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator parentIter = default(ElementContentIterator);
            ElementContentIterator childIter = default(ElementContentIterator);
            ElementContentIterator grandchildIter = default(ElementContentIterator);
            DescendantIterator weekdayIter = default(DescendantIterator);
            XmlQueryNodeSequence rtfSequence = default(XmlQueryNodeSequence);
            XmlQueryNodeSequence sortedWeekdays = default(XmlQueryNodeSequence);
            XmlSortKeyAccumulator sortKeys = default(XmlSortKeyAccumulator);
            XPathNavigator attributeNav = null;
            
            // Set when any name-96 element under any name-78 child of n has attribute 34 whose
            // numeric value exceeds 1. For example "7" gives true, while "1" or a non-numeric
            // value (NaN) gives false, because NaN > 1 is false. The break ends the inner loop,
            // and the outer loop's condition stops the rest.
            bool hasLongPeriod = false;
            parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
            while (!hasLongPeriod && parentIter.MoveNext()) {
                childIter.Create(parentIter.Current, m.GetAtomizedName(96), m.GetAtomizedName(41));
                while (childIter.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, childIter.Current);
                    if (attributeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && (XsltConvert.ToDouble(attributeNav.Value) > 1)) {
                        hasLongPeriod = true;
                        break;
                    }
                }
            }
            
            if (!hasLongPeriod) {
                // null is the "not found" sentinel. The first name-98 value found in document
                // order wins, even if it is an empty string.
                string daysWith = null;
                parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (daysWith == null && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (childIter.MoveNext()) {
                        grandchildIter.Create(childIter.Current, m.GetAtomizedName(98), m.GetAtomizedName(41));
                        if (grandchildIter.MoveNext()) {
                            daysWith = grandchildIter.Current.Value;
                            break;
                        }
                    }
                }
                
                // With no day count, only the weekday list can be written. The return after this
                // block means nothing at all is written when there are no matching descendants
                // either.
                if (daysWith == null) {
                    // The false argument excludes n itself, so only proper descendants that pass
                    // name filter 43 are considered.
                    weekdayIter.Create(n, m.GetNameFilter(43), false);
                    // This MoveNext only tests whether any weekday exists. The iterator is created
                    // again below so that the sort loop starts from the first node.
                    if (weekdayIter.MoveNext()) {
                        output.WriteStartElementLocalName("br");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Faste\u00A0ukedager");
                        output.WriteEndElement();
                        // StartRtfConstruction redirects output into a new fragment through the
                        // out parameter. Everything written until EndRtfConstruction goes into
                        // that fragment rather than the page, so output must be replaced both here
                        // and there.
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
                        sortedWeekdays = XmlQueryNodeSequence.CreateOrReuse(sortedWeekdays);
                        // Nodes and keys are built in parallel. Each AddClone is followed by
                        // exactly one key and FinishSortKeys, so key i belongs to node i when
                        // SortByKeys reorders them.
                        sortKeys.Create();
                        weekdayIter.Create(n, m.GetNameFilter(43), false);
                        while (weekdayIter.MoveNext()) {
                            sortedWeekdays.AddClone(weekdayIter.Current);
                            XmlCollation collation = m.GetCollation(0);
                            attributeNav = SyncToNavigator(attributeNav, weekdayIter.Current);
                            // A node without attribute 34 gets an empty-string key rather than
                            // being skipped, so the node and key counts stay equal.
                            sortKeys.AddStringSortKey(collation, attributeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attributeNav.Value : "");
                            sortKeys.FinishSortKeys();
                        }
                        // Keys are strings, so ordering is by collation and not by number. Under
                        // character comparison "10" sorts before "2".
                        sortedWeekdays.SortByKeys(sortKeys.Keys);
                        for (int i = 0; i < sortedWeekdays.Count; i++) {
                            attributeNav = SyncToNavigator(attributeNav, sortedWeekdays[i]);
                            // Values are written back to back with no separator. Sorted values
                            // "1", "3", "5" become the text "135".
                            output.WriteStringUnchecked(attributeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attributeNav.Value : "");
                        }
                        // EndRtfConstruction restores the page writer into output and returns the
                        // fragment, which is wrapped in a reusable sequence for zo.
                        rtfSequence = XmlQueryNodeSequence.CreateOrReuse(rtfSequence, m.EndRtfConstruction(out output));
                        zo(m, rtfSequence);
                    }
                    return;
                }
                
                // Text is joined with non-breaking spaces. For daysWith "2" with the plural flag
                // set, the br content becomes "2 dager med legemiddel".
                output.WriteStartElementLocalName("br");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(daysWith);
                output.WriteStringUnchecked("\u00A0dag");
                // The plural test looks at every name-98 value under every name-97 element, not
                // just the one printed. A later element with a value above 1 can therefore add
                // "er" after a printed "1".
                bool pluralDaysWith = false;
                parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!pluralDaysWith && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (!pluralDaysWith && childIter.MoveNext()) {
                        grandchildIter.Create(childIter.Current, m.GetAtomizedName(98), m.GetAtomizedName(41));
                        while (grandchildIter.MoveNext()) {
                            if (XsltConvert.ToDouble(grandchildIter.Current.Value) > 1) {
                                pluralDaysWith = true;
                                break;
                            }
                        }
                    }
                }
                if (pluralDaysWith) {
                    output.WriteStringUnchecked("er");
                }
                output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                // The br closes here, so the days-without text that follows is written after the
                // element, not inside it.
                output.WriteEndElement();
                
                // Starts as "" rather than null. With no name-99 element the output is just " dag
                // uten legemiddel", because no value can set the plural flag. The separate found
                // flag stops the search, since "" cannot act as a sentinel.
                string daysWithout = "";
                bool foundDaysWithout = false;
                parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!foundDaysWithout && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (childIter.MoveNext()) {
                        grandchildIter.Create(childIter.Current, m.GetAtomizedName(99), m.GetAtomizedName(41));
                        if (grandchildIter.MoveNext()) {
                            daysWithout = grandchildIter.Current.Value;
                            foundDaysWithout = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(daysWithout);
                output.WriteStringUnchecked("\u00A0dag");
                // Same whole-document plural scan as above, this time over the name-99 values.
                bool pluralDaysWithout = false;
                parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!pluralDaysWithout && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (!pluralDaysWithout && childIter.MoveNext()) {
                        grandchildIter.Create(childIter.Current, m.GetAtomizedName(99), m.GetAtomizedName(41));
                        while (grandchildIter.MoveNext()) {
                            if (XsltConvert.ToDouble(grandchildIter.Current.Value) > 1) {
                                pluralDaysWithout = true;
                                break;
                            }
                        }
                    }
                }
                if (pluralDaysWithout) {
                    output.WriteStringUnchecked("er");
                }
                // The newline and run of spaces inside this literal are written to the output as
                // text.
                output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }
            
            // Long-period form. With unit attribute value "U" and length "3", the br holds "1 U
            // med legemiddel", followed by the text "2 U uten legemiddel".
            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("1\u00A0");
            // Taken from the first name-96 element carrying attribute 58. It stays "" if none
            // does, and the text then shows an empty unit between the spaces.
            string periodUnit = "";
            bool foundUnit = false;
            parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
            while (!foundUnit && parentIter.MoveNext()) {
                childIter.Create(parentIter.Current, m.GetAtomizedName(96), m.GetAtomizedName(41));
                while (childIter.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, childIter.Current);
                    if (attributeNav.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                        periodUnit = attributeNav.Value;
                        foundUnit = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(periodUnit);
            output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            output.WriteEndElement();
            // Reads attribute 34 from the first name-96 element that has it in document order.
            // That element need not be the one whose value above 1 selected this branch.
            string periodLength = "";
            bool foundLength = false;
            parentIter.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
            while (!foundLength && parentIter.MoveNext()) {
                childIter.Create(parentIter.Current, m.GetAtomizedName(96), m.GetAtomizedName(41));
                while (childIter.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, childIter.Current);
                    if (attributeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        periodLength = attributeNav.Value;
                        foundLength = true;
                        break;
                    }
                }
            }
            // XPath number rules apply. "3" becomes 2 and is written as "2", "2.5" is written as
            // "1.5", and a non-numeric value becomes NaN, written as "NaN".
            output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(periodLength) - 1));
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(periodUnit);
            output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
        }
        
        /// <summary>
        /// Forwards n and ukedag to zj together with 1.0, a one-item sequence holding the double
        /// 0.0, and a final flag of 1.0 or 0.0 chosen by the condition below.
        /// </summary>
        private static void ahp(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, IList<XPathItem> nyDose, XPathNavigator fasteUkedager, XPathNavigator fastDagerAv, XPathNavigator fastDagerPaa, double teller2, XPathNavigator intervall, double teller, XPathNavigator slutt, XPathNavigator start) {
            XmlQueryOutput output = m.Output;
            XmlQueryItemSequence doseSequence = default(XmlQueryItemSequence);
            // The flag is 1.0 when teller is not 1, or when fasteUkedager is numerically positive
            // and does not contain ukedag as a substring. For teller 1, "135" and "2", the flag is
            // 1.0. For "135" and "3", Contains is true, so the flag is 0.0. For "0", 0 > 0 is
            // false, so the flag is 0.0.
            if ((teller != 1) || ((XsltConvert.ToDouble(fasteUkedager.Value) > 0) && !XsltFunctions.Contains(fasteUkedager.Value, ukedag.Value))) {
                zj(m, n, ukedag, 1.0, doseSequence = XmlQueryItemSequence.CreateOrReuse(doseSequence, XmlILStorageConverter.DoubleToAtomicValue(0.0, 2, m)), 1.0);
            }
            else {
                zj(m, n, ukedag, 1.0, doseSequence = XmlQueryItemSequence.CreateOrReuse(doseSequence, XmlILStorageConverter.DoubleToAtomicValue(0.0, 2, m)), 0.0);
            }
        }
        
        /// <summary>
        /// Writes two tr rows, one of headings and one of values, but only if at least one of two
        /// values exists. Each column appears in both rows or in neither, so headings and values
        /// line up.
        /// </summary>
        private static void ahq(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator parentIter = default(ElementContentIterator);
            ElementContentIterator childIter = default(ElementContentIterator);
            
            // Value of the first name-100 child found under any name-72 child of n. It stays null
            // if there is none.
            string cardId = null;
            parentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            while (cardId == null && parentIter.MoveNext()) {
                childIter.Create(parentIter.Current, m.GetAtomizedName(100), m.GetAtomizedName(14));
                if (childIter.MoveNext()) {
                    cardId = childIter.Current.Value;
                }
            }
            string id = null;
            parentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            while (id == null && parentIter.MoveNext()) {
                childIter.Create(parentIter.Current, m.GetAtomizedName(101), m.GetAtomizedName(14));
                if (childIter.MoveNext()) {
                    id = childIter.Current.Value;
                }
            }
            // When neither value exists, the method writes nothing at all, not even empty rows.
            if (cardId == null && id == null) {
                return;
            }
            
            output.WriteStartElementLocalName("tr");
            // The unchecked calls expect the tr start tag to be open, so this branch ends it
            // explicitly. When cardId is absent, the id branch uses the checked
            // WriteStartElementLocalName, which handles that step itself.
            if (cardId != null) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("EEACardId");
                output.WriteEndElementUnchecked("th");
            }
            if (id != null) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("EEAId");
                output.WriteEndElement();
            }
            // Closes the heading row. The value row below repeats the same cell conditions so each
            // value sits under its heading.
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            if (cardId != null) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(cardId);
                output.WriteEndElementUnchecked("td");
            }
            if (id != null) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(id);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a table: a heading row with two fixed headings plus "Adresse" when n has any
        /// name-102 child, then a value row. The row's address cell lists street, postal code and
        /// place, post box and two coded values. ahs is then called while tbody is still open,
        /// followed by an empty p after the table.
        /// </summary>
        private static void ahr(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator parentIter = default(ElementContentIterator);
            ElementContentIterator childIter = default(ElementContentIterator);
            XPathNavigator attributeNav = null;
            
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utleverernavn");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kontaktperson");
            output.WriteEndElementUnchecked("th");
            parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
            // Computed once and used for both the heading and the address cell, so the two rows
            // always have matching column counts.
            bool hasAddress = parentIter.MoveNext();
            if (hasAddress) {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Adresse");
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
            childIter.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(14));
            // A missing child gives an empty cell rather than no cell, which keeps the fixed
            // columns aligned.
            output.WriteStringUnchecked(childIter.MoveNext() ? childIter.Current.Value : "");
            output.WriteEndElementUnchecked("td");
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            childIter.Create(n, m.GetAtomizedName(104), m.GetAtomizedName(14));
            output.WriteStringUnchecked(childIter.MoveNext() ? childIter.Current.Value : "");
            output.WriteEndElementUnchecked("td");
            if (hasAddress) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The address cell is given rowspan 3 and top alignment.
                output.WriteStartAttributeUnchecked("rowspan");
                output.WriteStringUnchecked("3");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("valign");
                output.WriteStringUnchecked("top");
                output.WriteEndAttributeUnchecked();
                
                // Each address part is searched across all name-102 children, and the first match
                // wins. Parts can therefore come from different name-102 elements.
                string streetAddress = null;
                parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (streetAddress == null && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
                    if (childIter.MoveNext()) {
                        streetAddress = childIter.Current.Value;
                    }
                }
                // Only this branch ends the td start tag with the unchecked call. Later parts use
                // the checked WriteStartElementLocalName, which also works when no street address
                // was written. If no part exists, the td holds only its attributes.
                if (streetAddress != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(streetAddress);
                    output.WriteEndElementUnchecked("div");
                }
                
                string postalCode = null;
                parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (postalCode == null && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
                    if (childIter.MoveNext()) {
                        postalCode = childIter.Current.Value;
                    }
                }
                string postalPlace = null;
                parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (postalPlace == null && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
                    if (childIter.MoveNext()) {
                        postalPlace = childIter.Current.Value;
                    }
                }
                // One div for code and place. If only one exists the other side is empty: code
                // "1234" with no place gives "1234" followed by a non-breaking space.
                if (postalCode != null || postalPlace != null) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(postalCode ?? "");
                    output.WriteStringUnchecked("\u00A0");
                    output.WriteStringUnchecked(postalPlace ?? "");
                    output.WriteEndElement();
                }
                
                string postBox = null;
                parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (postBox == null && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
                    if (childIter.MoveNext()) {
                        postBox = childIter.Current.Value;
                    }
                }
                if (postBox != null) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Postboks:\u00A0");
                    output.WriteStringUnchecked(postBox);
                    output.WriteEndElement();
                }
                
                // The first pass only tests whether any name-109 element exists. The second pass
                // looks for attribute 36 on such elements, so the div can be written with empty
                // text when none carries that attribute.
                bool hasFirstCode = false;
                parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (!hasFirstCode && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                    hasFirstCode = childIter.MoveNext();
                }
                if (hasFirstCode) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    string firstCode = "";
                    bool foundFirstCode = false;
                    parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                    while (!foundFirstCode && parentIter.MoveNext()) {
                        childIter.Create(parentIter.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                        while (childIter.MoveNext()) {
                            attributeNav = SyncToNavigator(attributeNav, childIter.Current);
                            if (attributeNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                firstCode = attributeNav.Value;
                                foundFirstCode = true;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(firstCode);
                    output.WriteEndElement();
                }
                
                // Same two-pass pattern for name-110 elements, again reading attribute 36.
                bool hasSecondCode = false;
                parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (!hasSecondCode && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                    hasSecondCode = childIter.MoveNext();
                }
                if (hasSecondCode) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    string secondCode = "";
                    bool foundSecondCode = false;
                    parentIter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                    while (!foundSecondCode && parentIter.MoveNext()) {
                        childIter.Create(parentIter.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                        while (childIter.MoveNext()) {
                            attributeNav = SyncToNavigator(attributeNav, childIter.Current);
                            if (attributeNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                secondCode = attributeNav.Value;
                                foundSecondCode = true;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(secondCode);
                    output.WriteEndElement();
                }
                // Closes the address td opened under hasAddress.
                output.WriteEndElement();
            }
            // Closes the value row before calling ahs, so anything ahs writes falls inside tbody
            // after these two rows.
            output.WriteEndElementUnchecked("tr");
            ahs(m, n);
            // The two end calls close tbody and then table, matching the order they were opened at
            // the top.
            output.WriteEndElement();
            output.WriteEndElement();
            // An empty p element is written after the table.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
    }
}

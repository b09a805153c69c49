/*
 * Builds HTML fragments for a dosing and supplier preview by writing straight to the
 * XmlQueryOutput held by the XmlQueryRuntime passed in as m. bao writes a line for a schedule,
 * chosen from a numeric attribute and a nested day-count element, and can pass a sorted result
 * tree to aub. bap picks which of two atw calls to make from the teller and fasteUkedager
 * sequences. baq and bar write tables of values read from child and grandchild elements of n, and
 * bar then calls bas before it closes its table. Every method looks elements up by atomized-name
 * indices from the runtime and reads only the first match wherever it prints a value.
 */
#pragma warning disable 1591

namespace Stylesheets {
    using System;
    
    
    public static partial class m812htmlv25 {
        /// <summary>
        /// Writes one of three text layouts to the current output, and which one depends on n's
        /// grandchildren. If any grandchild (names 78 then 96) carries attribute 34 with a numeric
        /// value above 1, it writes "1 … med legemiddel" followed by the remaining count "uten
        /// legemiddel". Otherwise, if no 78/97/98 great-grandchild exists, it falls back to the
        /// sorted list of filter-68 descendants. Otherwise it writes the 98 and 99 day counts. Most
        /// of the list parameters are only carried through the signature.
        /// </summary>
        private static void bao(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
            System.Xml.Xsl.Runtime.ElementContentIterator lc = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_1 = default;
            System.Xml.XPath.XPathNavigator valueOf_bUL_1 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_2 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_3 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_4 = default;
            System.Xml.Xsl.Runtime.DescendantIterator lc_5 = default;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence zSequence_6 = default;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence zSequence_1 = default;
            System.Xml.Xsl.Runtime.XmlSortKeyAccumulator zSortKeys_1 = default;
            System.Xml.Xsl.Runtime.DescendantIterator lc_6 = default;
            System.Xml.XPath.XPathNavigator xDest_1 = default;
            System.Xml.XPath.XPathNavigator netg_1 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_7 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_8 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_9 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_10 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_11 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_12 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_13 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_14 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_15 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_16 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_17 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_18 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_19 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_20 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_21 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_22 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_23 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_24 = default;
            System.Xml.XPath.XPathNavigator valueOf_netg_ = default;
            System.Xml.XPath.XPathNavigator valueOf_netg_1 = default;
            // Kept in a local because StartRtfConstruction further down swaps it for a temporary
            // writer, and EndRtfConstruction hands the original back through the same out
            // parameter.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool found = false;
            // Walks every 78 child and each of its 96 children, and stops at the first one that
            // passes. A missing attribute fails the test.
            lc.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (!found && lc.MoveNext()) {
                lc_1.Create(lc.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (!found && lc_1.MoveNext()) {
                    valueOf_bUL_1 = SyncToNavigator(valueOf_bUL_1, lc_1.Current);
                    found = valueOf_bUL_1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(valueOf_bUL_1.Value) > 1);
                }
            }
            if (!found) {
                // Existence test for the path 78/97/98: hasDays is true as soon as any 97 element
                // has at least one 98 child.
                bool hasDays = false;
                lc_2.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!hasDays && lc_2.MoveNext()) {
                    lc_3.Create(lc_2.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (!hasDays && lc_3.MoveNext()) {
                        lc_4.Create(lc_3.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
                        hasDays = lc_4.MoveNext();
                    }
                }
                // With no 98 day count present, the method either writes the weekday list or
                // writes nothing at all, because both inner paths end at the return below.
                if (!hasDays) {
                    // The false argument leaves n itself out of the descendant walk. This iterator
                    // is used only to check that at least one match exists.
                    lc_5.Create(n, m.GetNameFilter(68), false);
                    if (lc_5.MoveNext()) {
                        // The "Faste ukedager" line goes to the main output before the result-tree
                        // construction starts, so it is not part of what aub receives.
                        output.WriteStartElementLocalName("br");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Faste\u00A0ukedager");
                        output.WriteEndElement();
                        System.Xml.Xsl.Runtime.XmlQueryRuntime runtime = m;
                        // The previous sequence is saved so that CreateOrReuse after
                        // EndRtfConstruction can reuse its storage.
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence previousSequence = zSequence_1;
                        // From here until EndRtfConstruction, output points to a writer that
                        // builds a separate result tree instead of the page.
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                        zSequence_6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zSequence_6);
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence zSequence_4 = zSequence_6;
                        // Each node gets exactly one string key, using collation 0. FinishSortKeys
                        // closes that node's key set, so the number of key sets matches the number
                        // of nodes added to zSequence_6.
                        zSortKeys_1.Create();
                        lc_6.Create(n, m.GetNameFilter(68), false);
                        while (lc_6.MoveNext()) {
                            zSequence_4.AddClone(lc_6.Current);
                            System.Xml.Xsl.Runtime.XmlCollation collation = m.GetCollation(0);
                            xDest_1 = SyncToNavigator(xDest_1, lc_6.Current);
                            // A node without attribute 34 sorts under the empty string, which
                            // places it ahead of non-empty values in that collation.
                            zSortKeys_1.AddStringSortKey(collation, (xDest_1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? xDest_1.Value : ""));
                            zSortKeys_1.FinishSortKeys();
                            zSequence_4 = zSequence_6;
                        }
                        // Reorders the collected nodes in place by their keys. For values "3", "1"
                        // and "2" the output order becomes 1, 2, 3.
                        zSequence_6.SortByKeys(zSortKeys_1.Keys);
                        // The index starts at -1 and is incremented before use, so the loop visits
                        // 0 to Count-1 and does nothing for an empty sequence.
                        for (int index = (-1); ((index + 1) < ((System.Collections.Generic.ICollection<System.Xml.XPath.XPathNavigator>)zSequence_6).Count); ) {
                            ++index;
                            System.Xml.XPath.XPathNavigator dot_3 = ((System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator>)zSequence_6)[index];
                            System.Xml.Xsl.Runtime.XmlQueryOutput output_2 = output;
                            netg_1 = SyncToNavigator(netg_1, dot_3);
                            // The sorted attribute values are written back to back with no
                            // separator, so 1, 2 and 3 become the text "123" in the result tree.
                            output_2.WriteStringUnchecked((netg_1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? netg_1.Value : ""));
                        }
                        // Ends construction, restores the page writer into output, and wraps the
                        // finished tree as a node sequence for aub.
                        zSequence_1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(previousSequence, m.EndRtfConstruction(out output));
                        aub(runtime, zSequence_1);
                    }
                    return;
                }
                // Day-count layout: the br holds "<98 value> dag[er] med legemiddel", and the 99
                // count follows as text after the br.
                output.WriteStartElementLocalName("br");
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput output_3 = output;
                lc_7.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                // Takes the string value of the first 98 element found in document order. A null
                // result is written as an empty string.
                string text_1 = null;
                while (text_1 == null && lc_7.MoveNext()) {
                    lc_8.Create(lc_7.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (text_1 == null && lc_8.MoveNext()) {
                        lc_9.Create(lc_8.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
                        if (lc_9.MoveNext()) {
                            text_1 = lc_9.Current.Value;
                        }
                    }
                }
                output_3.WriteStringUnchecked(text_1 ?? "");
                output.WriteStringUnchecked("\u00A0dag");
                // Unlike the text lookup, this scans every 98 element and turns plural on if any
                // of them exceeds 1. For a value of "2" the output reads "dager"; for "1" it reads
                // "dag".
                bool plural = false;
                lc_10.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!plural && lc_10.MoveNext()) {
                    lc_11.Create(lc_10.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (!plural && lc_11.MoveNext()) {
                        lc_12.Create(lc_11.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
                        while (!plural && lc_12.MoveNext()) {
                            plural = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(lc_12.Current.Value) > 1);
                        }
                    }
                }
                if (plural) {
                    output.WriteStringUnchecked("er");
                }
                output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                output.WriteEndElement();
                // Same lookup and plural rule as above, applied to the 99 element under the same
                // 78/97 path.
                System.Xml.Xsl.Runtime.XmlQueryOutput output_4 = output;
                lc_13.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                string text_2 = null;
                while (text_2 == null && lc_13.MoveNext()) {
                    lc_14.Create(lc_13.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (text_2 == null && lc_14.MoveNext()) {
                        lc_15.Create(lc_14.Current, m.GetAtomizedName(99), m.GetAtomizedName(84));
                        if (lc_15.MoveNext()) {
                            text_2 = lc_15.Current.Value;
                        }
                    }
                }
                output_4.WriteStringUnchecked(text_2 ?? "");
                output.WriteStringUnchecked("\u00A0dag");
                // The flag is reset because the previous block may have left it true.
                plural = false;
                lc_16.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!plural && lc_16.MoveNext()) {
                    lc_17.Create(lc_16.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (!plural && lc_17.MoveNext()) {
                        lc_18.Create(lc_17.Current, m.GetAtomizedName(99), m.GetAtomizedName(84));
                        while (!plural && lc_18.MoveNext()) {
                            plural = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(lc_18.Current.Value) > 1);
                        }
                    }
                }
                if (plural) {
                    output.WriteStringUnchecked("er");
                }
                // The trailing newline and spaces are written literally as part of the text that
                // follows the br.
                output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }
            // Counted layout: the br holds "1 <attr 58> med legemiddel", and the text after it
            // gives the count minus one with the same attribute 58 value.
            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("1\u00A0");
            System.Xml.Xsl.Runtime.XmlQueryOutput output_5 = output;
            lc_19.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            // Reads attribute 58 from the first 96 element that has it, which need not be the
            // element that passed the > 1 test.
            string text_3 = null;
            while (text_3 == null && lc_19.MoveNext()) {
                lc_20.Create(lc_19.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (text_3 == null && lc_20.MoveNext()) {
                    valueOf_netg_ = SyncToNavigator(valueOf_netg_, lc_20.Current);
                    if (valueOf_netg_.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                        text_3 = valueOf_netg_.Value;
                    }
                }
            }
            output_5.WriteStringUnchecked(text_3 ?? "");
            output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            output.WriteEndElement();
            System.Xml.Xsl.Runtime.XmlQueryOutput output_6 = output;
            lc_21.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            // Takes attribute 34 from the first 96 element that carries it.
            string text_4 = null;
            while (text_4 == null && lc_21.MoveNext()) {
                lc_22.Create(lc_21.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (text_4 == null && lc_22.MoveNext()) {
                    valueOf_netg_1 = SyncToNavigator(valueOf_netg_1, lc_22.Current);
                    if (valueOf_netg_1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        text_4 = valueOf_netg_1.Value;
                    }
                }
            }
            // Prints the value minus one. For "4" it writes "3". A missing attribute turns into
            // "", which converts to NaN and is printed as "NaN".
            output_6.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(text_4 ?? "") - 1)));
            output.WriteStringUnchecked("\u00A0");
            System.Xml.Xsl.Runtime.XmlQueryOutput output_7 = output;
            lc_23.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            // Repeats the attribute 58 lookup and reuses the navigator from the first lookup.
            string text_5 = null;
            while (text_5 == null && lc_23.MoveNext()) {
                lc_24.Create(lc_23.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (text_5 == null && lc_24.MoveNext()) {
                    valueOf_netg_ = SyncToNavigator(valueOf_netg_, lc_24.Current);
                    if (valueOf_netg_.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                        text_5 = valueOf_netg_.Value;
                    }
                }
            }
            output_7.WriteStringUnchecked(text_5 ?? "");
            output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
        }
        
        /// <summary>
        /// Calls atw with n, ukedag, a one-item sequence holding 0 and a final flag. The flag is 1
        /// when teller compares equal to 1, or when fasteUkedager passes the relational test
        /// against 0 and its string form does not contain ukedag's value. In every other case the
        /// flag is 0.
        /// </summary>
        private static void bap(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
            System.Xml.Xsl.Runtime.XmlQueryItemSequence zSeq_2 = default;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence zSeq_1 = default;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence zSeq_3 = default;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence zSeq_4 = default;
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            System.Xml.Xsl.Runtime.XsltLibrary runtime = m.XsltFunctions;
            // Wraps the number 1 as a one-item atomic sequence so the runtime comparison can treat
            // both operands as sequences.
            zSeq_2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(zSeq_2, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 2, m));
            // The runtime's general comparison is used here, so any item in teller that compares
            // true makes the result true.
            bool withMedicine = runtime.EqualityOperator(1, teller, zSeq_2);
            if (!withMedicine) {
                zSeq_1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(zSeq_1, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                // Only checked when the teller test fails. Both parts must hold: the relational
                // test against 0 (operator code 4), and ukedag's value not appearing as a
                // substring of fasteUkedager's string form.
                withMedicine = runtime.RelationalOperator(4, fasteUkedager, zSeq_1) && !System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(fasteUkedager), ukedag.Value);
            }
            if (withMedicine) {
                zSeq_4 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(zSeq_4, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                // The two branches build identical zero sequences and differ only in the last
                // argument passed to atw.
                atw(m, n, ukedag, 1, zSeq_4, 1);
            } else {
                zSeq_3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(zSeq_3, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                atw(m, n, ukedag, 1, zSeq_3, 0);
            }
        }
        
        /// <summary>
        /// Writes a header row and a value row for two optional grandchildren of n (names 72/100
        /// and 72/101), giving each one a 25% column. If neither grandchild exists, nothing at all
        /// is written.
        /// </summary>
        private static void baq(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.ElementContentIterator lc = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_1 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_2 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_3 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_10 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_11 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_14 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_15 = default;
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // Both presence flags are computed before any output, so the early return below can
            // skip the whole table fragment.
            bool hasCardId = false;
            lc.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!hasCardId && lc.MoveNext()) {
                lc_1.Create(lc.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
                hasCardId = lc_1.MoveNext();
            }
            bool hasId = false;
            lc_2.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!hasId && lc_2.MoveNext()) {
                lc_3.Create(lc_2.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
                hasId = lc_3.MoveNext();
            }
            if (!hasCardId && !hasId) {
                return;
            }
            // The checked start call leaves the row open. Its content is started explicitly only
            // in the first branch, so the second branch uses checked calls that work whether or
            // not the content has already started.
            output.WriteStartElementLocalName("tr");
            // Columns appear in a fixed order: 100 first, then 101. Each column appears only when
            // its element exists, so the header and value rows always have the same cells.
            if (hasCardId) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("EEACardId");
                output.WriteEndElementUnchecked("th");
            }
            if (hasId) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("EEAId");
                output.WriteEndElement();
            }
            output.WriteEndElement();
            // The value row mirrors the header row's conditions, so each td lines up under its th.
            output.WriteStartElementLocalName("tr");
            if (hasCardId) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput output_2 = output;
                lc_10.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                // Re-walks the 72 children and takes the string value of the first 100 grandchild.
                // Because hasCardId is true here, a match is found, and the empty-string fallback
                // only guards the null case.
                string text_1 = null;
                while (text_1 == null && lc_10.MoveNext()) {
                    lc_11.Create(lc_10.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
                    if (lc_11.MoveNext()) {
                        text_1 = lc_11.Current.Value;
                    }
                }
                output_2.WriteStringUnchecked(text_1 ?? "");
                output.WriteEndElementUnchecked("td");
            }
            if (hasId) {
                // Checked start call, because when the 100 column is absent the row's content has
                // not been started yet.
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput output_3 = output;
                lc_14.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                string text_2 = null;
                while (text_2 == null && lc_14.MoveNext()) {
                    lc_15.Create(lc_14.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
                    if (lc_15.MoveNext()) {
                        text_2 = lc_15.Current.Value;
                    }
                }
                output_3.WriteStringUnchecked(text_2 ?? "");
                output.WriteEndElement();
            }
            // Closes the value row, leaving the output at the same nesting level as on entry.
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a table whose tbody starts with a header row and a value row for supplier name
        /// (103), contact person (104) and, when child 102 exists, an address column. It then calls
        /// bas, which writes into the still-open tbody, closes tbody and table, and appends an
        /// empty p.
        /// </summary>
        private static void bar(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.ElementContentIterator lc = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_1 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_2 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_4 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_5 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_6 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_7 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_8 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_9 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_10 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_11 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_12 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_13 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_14 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_15 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_16 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_17 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_18 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_19 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_20 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_21 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_22 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_23 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_24 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_25 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_26 = default;
            System.Xml.Xsl.Runtime.ElementContentIterator lc_27 = default;
            System.Xml.XPath.XPathNavigator valueOf_bXB_0 = default;
            System.Xml.XPath.XPathNavigator valueOf_bXB_2 = default;
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // The table and tbody are opened with checked calls, and the unchecked calls that
            // follow depend on tbody's content having just been started.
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
            // A single 102 child decides whether the address column appears in both rows.
            lc.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
            bool hasAddress = lc.MoveNext();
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
            System.Xml.Xsl.Runtime.XmlQueryOutput output_2 = output;
            lc_1.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(15));
            output_2.WriteStringUnchecked((lc_1.MoveNext() ? lc_1.Current.Value : ""));
            output.WriteEndElementUnchecked("td");
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput output_3 = output;
            lc_2.Create(n, m.GetAtomizedName(104), m.GetAtomizedName(15));
            output_3.WriteStringUnchecked((lc_2.MoveNext() ? lc_2.Current.Value : ""));
            output.WriteEndElementUnchecked("td");
            if (hasAddress) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The address cell spans three rows with its text aligned to the top, so it sits
                // beside this row and the two rows after it.
                output.WriteStartAttributeUnchecked("rowspan");
                output.WriteStringUnchecked("3");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("valign");
                output.WriteStringUnchecked("top");
                output.WriteEndAttributeUnchecked();
                // Each address part is tested across all 102 children, but only the first matching
                // grandchild is printed. Grandchild lookups use namespace index 68 instead of 15.
                bool found = false;
                lc_4.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!found && lc_4.MoveNext()) {
                    lc_5.Create(lc_4.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
                    found = lc_5.MoveNext();
                }
                // This is the first content the cell can get, so its content is started here. The
                // later divs use checked starts because this one may not have run.
                if (found) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("div");
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput output_4 = output;
                    lc_6.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    string text_1 = null;
                    while (text_1 == null && lc_6.MoveNext()) {
                        lc_7.Create(lc_6.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
                        if (lc_7.MoveNext()) {
                            text_1 = lc_7.Current.Value;
                        }
                    }
                    output_4.WriteStringUnchecked(text_1 ?? "");
                    output.WriteEndElementUnchecked("div");
                }
                // A combined line appears when either 106 or 107 exists. The 107 walk runs only
                // when no 106 was found.
                found = false;
                lc_8.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!found && lc_8.MoveNext()) {
                    lc_9.Create(lc_8.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
                    found = lc_9.MoveNext();
                }
                if (!found) {
                    lc_10.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (!found && lc_10.MoveNext()) {
                        lc_11.Create(lc_10.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
                        found = lc_11.MoveNext();
                    }
                }
                if (found) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput output_5 = output;
                    lc_12.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    string text_2 = null;
                    while (text_2 == null && lc_12.MoveNext()) {
                        lc_13.Create(lc_12.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
                        if (lc_13.MoveNext()) {
                            text_2 = lc_13.Current.Value;
                        }
                    }
                    output_5.WriteStringUnchecked(text_2 ?? "");
                    // A non-breaking space separates the 106 and 107 values. A missing part prints
                    // as empty, leaving only the space and the other value.
                    output.WriteStringUnchecked("\u00A0");
                    output_5 = output;
                    lc_14.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    string text_3 = null;
                    while (text_3 == null && lc_14.MoveNext()) {
                        lc_15.Create(lc_14.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
                        if (lc_15.MoveNext()) {
                            text_3 = lc_15.Current.Value;
                        }
                    }
                    output_5.WriteStringUnchecked(text_3 ?? "");
                    output.WriteEndElement();
                }
                found = false;
                lc_16.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!found && lc_16.MoveNext()) {
                    lc_17.Create(lc_16.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
                    found = lc_17.MoveNext();
                }
                if (found) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    // The "Postboks:" label is followed by a non-breaking space and the 108 value.
                    output.WriteStringUnchecked("Postboks:\u00A0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput output_6 = output;
                    lc_18.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    string text_4 = null;
                    while (text_4 == null && lc_18.MoveNext()) {
                        lc_19.Create(lc_18.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
                        if (lc_19.MoveNext()) {
                            text_4 = lc_19.Current.Value;
                        }
                    }
                    output_6.WriteStringUnchecked(text_4 ?? "");
                    output.WriteEndElement();
                }
                // The 109 and 110 parts print attribute 36 of the first matching element, not its
                // text content. Elements without that attribute are skipped.
                found = false;
                lc_20.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!found && lc_20.MoveNext()) {
                    lc_21.Create(lc_20.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                    found = lc_21.MoveNext();
                }
                if (found) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput output_7 = output;
                    lc_22.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    string text_5 = null;
                    while (text_5 == null && lc_22.MoveNext()) {
                        lc_23.Create(lc_22.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                        while (text_5 == null && lc_23.MoveNext()) {
                            valueOf_bXB_0 = SyncToNavigator(valueOf_bXB_0, lc_23.Current);
                            if (valueOf_bXB_0.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                text_5 = valueOf_bXB_0.Value;
                            }
                        }
                    }
                    output_7.WriteStringUnchecked(text_5 ?? "");
                    output.WriteEndElement();
                }
                found = false;
                lc_24.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!found && lc_24.MoveNext()) {
                    lc_25.Create(lc_24.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                    found = lc_25.MoveNext();
                }
                if (found) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput output_8 = output;
                    lc_26.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    string text_6 = null;
                    while (text_6 == null && lc_26.MoveNext()) {
                        lc_27.Create(lc_26.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                        while (text_6 == null && lc_27.MoveNext()) {
                            valueOf_bXB_2 = SyncToNavigator(valueOf_bXB_2, lc_27.Current);
                            if (valueOf_bXB_2.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                text_6 = valueOf_bXB_2.Value;
                            }
                        }
                    }
                    output_8.WriteStringUnchecked(text_6 ?? "");
                    output.WriteEndElement();
                }
                // Closes the address td. If none of the parts exist, the cell has only its
                // attributes and no content.
                output.WriteEndElement();
            }
            output.WriteEndElementUnchecked("tr");
            // bas is called while tbody is still open, so whatever it writes lands inside this
            // table.
            bas(m, n);
            // These two closes end tbody and then table, in that order.
            output.WriteEndElement();
            output.WriteEndElement();
            // An empty p element is written after the table.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
    }
}

#pragma warning restore 1591

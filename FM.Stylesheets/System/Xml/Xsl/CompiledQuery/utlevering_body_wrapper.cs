/*
 * Writes pieces of an HTML view to the XSLT runtime's output, finding input nodes by indexes into
 * the runtime's atomized-name table. anp picks one of three dosing layouts for the context node:
 * an interval pattern, a days-on/days-off pattern, or a sorted list of fixed weekdays. anq works
 * out a 0/1 flag from its sequence arguments and hands it to ajr. anr writes a two-row identifier
 * table, and ans writes a table of name, contact and optional address before calling ant. All four
 * methods are static, keep no shared fields, and write at whatever position the caller has left
 * open in runtime.Output.
 */
namespace System.Xml.Xsl.CompiledQuery {
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    using Microsoft.CSharp;
    
    
    public static partial class utlevering_body_wrapper {
        
        // Typed local named templates
        
        // Typed global named templates
        private static void anp(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator ukedag, System.Collections.Generic.IList<XPathItem> nyDose, System.Collections.Generic.IList<XPathItem> fasteUkedager, System.Collections.Generic.IList<XPathItem> fastDagerAv, System.Collections.Generic.IList<XPathItem> fastDagerPaa, System.Collections.Generic.IList<XPathItem> teller2, System.Collections.Generic.IList<XPathItem> intervall, System.Collections.Generic.IList<XPathItem> teller, System.Collections.Generic.IList<XPathItem> slutt, System.Collections.Generic.IList<XPathItem> start) {
            // The three iterators are reused by every search below; each Create call points one at
            // a new parent and name, so one search carries nothing over into the next.
            System.Xml.Xsl.Runtime.ElementContentIterator parentIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator grandchildIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Reassigned through SyncToNavigator for each candidate element before MoveToAttribute
            // moves it onto an attribute, so the iterator's own Current node stays where it is.
            XPathNavigator attributeNavigator = default(XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            
            // First layout test: is there any grandchild (context, then name 62, then name 83)
            // whose attribute at index 10 converts to a number greater than 1? A non-numeric value
            // becomes NaN, and NaN > 1 is false, so it never selects this layout. For example "3"
            // selects it and "1" does not.
            bool hasIntervall = false;
            parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
            // The inner break only leaves the current parent; the flag in this condition is what
            // ends the outer loop once a match is found.
            while (!hasIntervall && parentIterator.MoveNext()) {
                childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(79));
                while (childIterator.MoveNext()) {
                    attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && XsltConvert.ToDouble(attributeNavigator.Value) > 1d) {
                        hasIntervall = true;
                        break;
                    }
                }
            }
            
            // Interval layout: a br element holding "1 <value> med legemiddel", then plain text
            // "<interval-1> <value> uten legemiddel". Every space is U+00A0 so the words stay
            // together. The return skips both other layouts.
            if (hasIntervall) {
                output.WriteStartElementLocalName("br");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("1\u00A0");
                
                // The value is the index-44 attribute of the first grandchild in document order
                // that has one. If no grandchild has it, an empty string is written between the
                // fixed words.
                string medLegemiddel = "";
                bool found = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!found && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(79));
                    while (childIterator.MoveNext()) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(44), runtime.GetAtomizedName(1))) {
                            medLegemiddel = attributeNavigator.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(medLegemiddel);
                output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                output.WriteEndElement();
                
                // Reads the first index-10 attribute found and writes it minus one. For example
                // "3" becomes 3 - 1 = 2, and XsltConvert.ToString writes a whole double without a
                // decimal point, giving "2".
                string intervallVerdi = "";
                found = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!found && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(79));
                    while (childIterator.MoveNext()) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
                            intervallVerdi = attributeNavigator.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(intervallVerdi) - 1d));
                output.WriteStringUnchecked("\u00A0");
                
                // Repeats the index-44 search, so the same value as in the br line is written
                // before the "uten legemiddel" text. The newline and run of spaces in the literal
                // below are output as text.
                string utenLegemiddel = "";
                found = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!found && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(79));
                    while (childIterator.MoveNext()) {
                        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(44), runtime.GetAtomizedName(1))) {
                            utenLegemiddel = attributeNavigator.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(utenLegemiddel);
                output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }
            
            // Second layout test: does any element named 85 exist under context, then 62, then 84?
            // Only its presence counts here, not its value.
            bool hasDagerPaa = false;
            parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
            while (!hasDagerPaa && parentIterator.MoveNext()) {
                childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(79));
                while (childIterator.MoveNext()) {
                    grandchildIterator.Create(childIterator.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(79));
                    if (grandchildIterator.MoveNext()) {
                        hasDagerPaa = true;
                        break;
                    }
                }
            }
            
            // Days-on/days-off layout: a br holding "<n> dag[er] med legemiddel", then text "<m>
            // dag[er] uten legemiddel". The "er" suffix is added for each half separately, and the
            // return skips the weekday layout.
            if (hasDagerPaa) {
                output.WriteStartElementLocalName("br");
                output.StartElementContentUnchecked();
                
                // n is the string value of the first name-85 element in document order. The test
                // above guarantees one exists.
                string dagerPaa = "";
                bool found = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!found && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(79));
                    while (childIterator.MoveNext()) {
                        grandchildIterator.Create(childIterator.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(79));
                        if (grandchildIterator.MoveNext()) {
                            dagerPaa = grandchildIterator.Current.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(dagerPaa);
                output.WriteStringUnchecked("\u00A0dag");
                
                // The plural test does not reuse n. It scans every name-85 element, and any value
                // above 1 appends "er", turning "dag" into "dager". The flag in both outer loop
                // conditions stops the scan at the first hit, and the break leaves the innermost
                // loop.
                bool flereDagerPaa = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!flereDagerPaa && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(79));
                    while (!flereDagerPaa && childIterator.MoveNext()) {
                        grandchildIterator.Create(childIterator.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(79));
                        while (grandchildIterator.MoveNext()) {
                            if (XsltConvert.ToDouble(grandchildIterator.Current.Value) > 1d) {
                                flereDagerPaa = true;
                                break;
                            }
                        }
                    }
                }
                if (flereDagerPaa) {
                    output.WriteStringUnchecked("er");
                }
                output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                output.WriteEndElement();
                
                // m comes from name-86 elements under the same parents. Only name 85 was required
                // to pick this layout, so m is empty when no name-86 element exists.
                string dagerAv = "";
                found = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!found && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(79));
                    while (childIterator.MoveNext()) {
                        grandchildIterator.Create(childIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(79));
                        if (grandchildIterator.MoveNext()) {
                            dagerAv = grandchildIterator.Current.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(dagerAv);
                output.WriteStringUnchecked("\u00A0dag");
                
                // Same plural rule as for the days-on half, applied to every name-86 value.
                bool flereDagerAv = false;
                parentIterator.Create(context, runtime.GetAtomizedName(62), runtime.GetAtomizedName(79));
                while (!flereDagerAv && parentIterator.MoveNext()) {
                    childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(79));
                    while (!flereDagerAv && childIterator.MoveNext()) {
                        grandchildIterator.Create(childIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(79));
                        while (grandchildIterator.MoveNext()) {
                            if (XsltConvert.ToDouble(grandchildIterator.Current.Value) > 1d) {
                                flereDagerAv = true;
                                break;
                            }
                        }
                    }
                }
                if (flereDagerAv) {
                    output.WriteStringUnchecked("er");
                }
                output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }
            
            // Third layout: descendants of context matching name filter 40. The false argument
            // leaves the context node itself out. With no match, anp writes nothing at all.
            System.Xml.Xsl.Runtime.DescendantIterator ukedagIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            ukedagIterator.Create(context, runtime.GetNameFilter(40), false);
            if (!ukedagIterator.MoveNext()) {
                return;
            }
            
            // Heading line for the weekday list, written straight to the page before output is
            // redirected.
            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Faste\u00A0ukedager");
            output.WriteEndElement();
            
            // Between StartRtfConstruction and EndRtfConstruction, the out parameter swaps output
            // for a fragment writer. Everything written there goes into a result tree fragment
            // rather than the page, and the original output is restored at the end.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence ukedagerRtf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence sorterteUkedager = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlSortKeyAccumulator sortKeys = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator);
            XPathNavigator sortNavigator = default(XPathNavigator);
            XPathNavigator ukedagNavigator = default(XPathNavigator);
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
            // Each matching node is cloned into the sequence and given exactly one string sort
            // key: its index-10 attribute, or "" when it has none, compared under collation 0.
            // FinishSortKeys runs once per node so keys stay aligned with nodes.
            sorterteUkedager = XmlQueryNodeSequence.CreateOrReuse(sorterteUkedager);
            sortKeys.Create();
            ukedagIterator.Create(context, runtime.GetNameFilter(40), false);
            while (ukedagIterator.MoveNext()) {
                sorterteUkedager.AddClone(ukedagIterator.Current);
                XmlCollation collation = runtime.GetCollation(0);
                sortNavigator = SyncToNavigator(sortNavigator, ukedagIterator.Current);
                sortKeys.AddStringSortKey(collation, sortNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? sortNavigator.Value : "");
                sortKeys.FinishSortKeys();
            }
            // SortByKeys reorders the nodes by their keys. The loop then writes each node's
            // index-10 attribute with no separator, so keys "3", "1", "2" give the text "123". The
            // comparison is on strings, so "10" sorts before "2".
            sorterteUkedager.SortByKeys(sortKeys.Keys);
            for (int index = 0; index < sorterteUkedager.Count; index++) {
                ukedagNavigator = SyncToNavigator(ukedagNavigator, sorterteUkedager[index]);
                output.WriteStringUnchecked(ukedagNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? ukedagNavigator.Value : "");
            }
            // The finished fragment is wrapped as a node sequence and passed to ajw; the weekday
            // values reach the page only through that call.
            ukedagerRtf = XmlQueryNodeSequence.CreateOrReuse(ukedagerRtf, runtime.EndRtfConstruction(out output));
            ajw(runtime, ukedagerRtf);
        }
        
        /// <summary>
        /// Computes a 0/1 flag for ajr. The flag is 1 when teller equals 1 under XPath general
        /// comparison, meaning any item equal to 1. Otherwise it is 1 when fasteUkedager passes
        /// relational comparison code 4 against 0 and ukedag's string value is not a substring of
        /// fasteUkedager's string value.
        /// </summary>
        private static void anq(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator ukedag, System.Collections.Generic.IList<XPathItem> nyDose, System.Collections.Generic.IList<XPathItem> fasteUkedager, System.Collections.Generic.IList<XPathItem> fastDagerAv, System.Collections.Generic.IList<XPathItem> fastDagerPaa, System.Collections.Generic.IList<XPathItem> teller2, System.Collections.Generic.IList<XPathItem> intervall, System.Collections.Generic.IList<XPathItem> teller, System.Collections.Generic.IList<XPathItem> slutt, System.Collections.Generic.IList<XPathItem> start) {
            XmlQueryItemSequence en = default(XmlQueryItemSequence);
            XmlQueryItemSequence null_ = default(XmlQueryItemSequence);
            XmlQueryItemSequence doseArgument = default(XmlQueryItemSequence);
            XsltLibrary functions = runtime.XsltFunctions;
            // The literal 1 is boxed as a one-item atomic sequence so EqualityOperator can compare
            // it against the teller sequence item by item.
            en = XmlQueryItemSequence.CreateOrReuse(en, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime));
            bool medLegemiddel = functions.EqualityOperator(1d, teller, en);
            if (!medLegemiddel) {
                // This is evaluated only when the teller test fails. Because && short-circuits,
                // Contains runs only if the relational test passes. For example, with
                // fasteUkedager "135" and ukedag "3" the substring is found, so the flag stays
                // false.
                null_ = XmlQueryItemSequence.CreateOrReuse(null_, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, runtime));
                medLegemiddel = functions.RelationalOperator(4d, fasteUkedager, null_) && !XsltFunctions.Contains(XsltConvert.ToString(fasteUkedager), ukedag.Value);
            }
            // Whatever the inputs, ajr receives 1d, a one-item sequence holding 0, and the flag as
            // 1d or 0d.
            doseArgument = XmlQueryItemSequence.CreateOrReuse(doseArgument, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, runtime));
            ajr(runtime, context, ukedag, 1d, doseArgument, medLegemiddel ? 1d : 0d);
        }
        
        /// <summary>
        /// Writes a header row and a value row with one cell per identifier found: the first
        /// name-87 and name-88 children under name-56 children of context. If neither exists,
        /// nothing is written. An element that is present but empty still gets its cell, holding an
        /// empty string.
        /// </summary>
        private static void anr(XmlQueryRuntime runtime, XPathNavigator context) {
            ElementContentIterator parentIterator = default(ElementContentIterator);
            ElementContentIterator childIterator = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            
            bool hasCardId = false;
            string cardId = "";
            parentIterator.Create(context, runtime.GetAtomizedName(56), runtime.GetAtomizedName(78));
            // Each search stops at the first name-56 parent that has the wanted child; the two
            // identifiers may come from different parents.
            while (!hasCardId && parentIterator.MoveNext()) {
                childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(87), runtime.GetAtomizedName(78));
                if (childIterator.MoveNext()) {
                    hasCardId = true;
                    cardId = childIterator.Current.Value;
                }
            }
            
            bool hasId = false;
            string id = "";
            parentIterator.Create(context, runtime.GetAtomizedName(56), runtime.GetAtomizedName(78));
            while (!hasId && parentIterator.MoveNext()) {
                childIterator.Create(parentIterator.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(78));
                if (childIterator.MoveNext()) {
                    hasId = true;
                    id = childIterator.Current.Value;
                }
            }
            
            if (!hasCardId && !hasId) {
                return;
            }
            
            // The first cell uses the unchecked writer calls, which rely on the caller knowing the
            // element state. The second cell uses the checked WriteStartElementLocalName and
            // WriteEndElement, because whether the tr's content has already started depends on
            // whether the first cell was written.
            output.WriteStartElementLocalName("tr");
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
            
            // The value row repeats the header row's conditions, so each td sits under the th with
            // the same label.
            output.WriteStartElementLocalName("tr");
            if (hasCardId) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(cardId);
                output.WriteEndElementUnchecked("td");
            }
            if (hasId) {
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
        /// Writes a table whose tbody has a header row ("Utleverernavn", "Kontaktperson", and
        /// "Adresse" when context has a name-89 child) and a value row. ant is then called with the
        /// tbody still open, and the method ends by closing tbody and table and writing an empty p.
        /// </summary>
        private static void ans(XmlQueryRuntime runtime, XPathNavigator context) {
            XmlQueryOutput output = runtime.Output;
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
            {
                // The header cell and the address cell later in the value row use the same name-89
                // presence test, so header and value columns stay matched.
                ElementContentIterator adresseIterator = default(ElementContentIterator);
                adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                if (adresseIterator.MoveNext()) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Adresse");
                    output.WriteEndElementUnchecked("th");
                }
            }
            output.WriteEndElementUnchecked("tr");
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            {
                // Only the first name-90 child is used, and a missing one gives an empty cell
                // rather than a missing cell. The contact cell below follows the same rule.
                ElementContentIterator navnIterator = default(ElementContentIterator);
                navnIterator.Create(context, runtime.GetAtomizedName(90), runtime.GetAtomizedName(78));
                output.WriteStringUnchecked(navnIterator.MoveNext() ? navnIterator.Current.Value : "");
            }
            output.WriteEndElementUnchecked("td");
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            {
                ElementContentIterator kontaktIterator = default(ElementContentIterator);
                kontaktIterator.Create(context, runtime.GetAtomizedName(91), runtime.GetAtomizedName(78));
                output.WriteStringUnchecked(kontaktIterator.MoveNext() ? kontaktIterator.Current.Value : "");
            }
            output.WriteEndElementUnchecked("td");
            {
                ElementContentIterator adresseIterator = default(ElementContentIterator);
                ElementContentIterator feltIterator = default(ElementContentIterator);
                XPathNavigator attributeNavigator = default(XPathNavigator);
                // rowspan 3 makes the address cell cover this row and the next two rows of the
                // table; valign top anchors its divs to the top of that span.
                adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                if (adresseIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("rowspan");
                    output.WriteStringUnchecked("3");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("valign");
                    output.WriteStringUnchecked("top");
                    output.WriteEndAttributeUnchecked();
                    
                    // Each address field is looked up across every name-89 child in order until
                    // one has it, so different fields can come from different address elements. A
                    // present but empty field still produces its div.
                    bool hasGate = false;
                    string gate = "";
                    adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                    while (!hasGate && adresseIterator.MoveNext()) {
                        feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(14));
                        if (feltIterator.MoveNext()) {
                            hasGate = true;
                            gate = feltIterator.Current.Value;
                        }
                    }
                    // All td attributes must be written before content starts, so content starts
                    // here only if this first div is written. Every later div uses checked calls
                    // because this one may be absent.
                    if (hasGate) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("div");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked(gate);
                        output.WriteEndElementUnchecked("div");
                    }
                    
                    bool hasPostnummer = false;
                    string postnummer = "";
                    adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                    while (!hasPostnummer && adresseIterator.MoveNext()) {
                        feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(14));
                        if (feltIterator.MoveNext()) {
                            hasPostnummer = true;
                            postnummer = feltIterator.Current.Value;
                        }
                    }
                    bool hasPoststed = false;
                    string poststed = "";
                    adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                    while (!hasPoststed && adresseIterator.MoveNext()) {
                        feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(14));
                        if (feltIterator.MoveNext()) {
                            hasPoststed = true;
                            poststed = feltIterator.Current.Value;
                        }
                    }
                    // Postal code and place share one div separated by a non-breaking space. It is
                    // written if either one exists, so with only the place present the div begins
                    // with the space.
                    if (hasPostnummer || hasPoststed) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked(postnummer);
                        output.WriteStringUnchecked("\u00A0");
                        output.WriteStringUnchecked(poststed);
                        output.WriteEndElement();
                    }
                    
                    bool hasPostboks = false;
                    string postboks = "";
                    adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                    while (!hasPostboks && adresseIterator.MoveNext()) {
                        feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(95), runtime.GetAtomizedName(14));
                        if (feltIterator.MoveNext()) {
                            hasPostboks = true;
                            postboks = feltIterator.Current.Value;
                        }
                    }
                    if (hasPostboks) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Postboks:\u00A0");
                        output.WriteStringUnchecked(postboks);
                        output.WriteEndElement();
                    }
                    
                    // For name-96 children, presence is checked first. The div then shows the
                    // index-9 attribute of the first such element that has it, and is empty if
                    // none does.
                    bool hasFelt96 = false;
                    adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                    while (!hasFelt96 && adresseIterator.MoveNext()) {
                        feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(14));
                        hasFelt96 = feltIterator.MoveNext();
                    }
                    if (hasFelt96) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        string verdi = "";
                        bool found = false;
                        adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                        while (!found && adresseIterator.MoveNext()) {
                            feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(14));
                            while (feltIterator.MoveNext()) {
                                attributeNavigator = SyncToNavigator(attributeNavigator, feltIterator.Current);
                                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                                    verdi = attributeNavigator.Value;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        output.WriteStringUnchecked(verdi);
                        output.WriteEndElement();
                    }
                    
                    // Same two-pass pattern as for name 96, applied to name-97 children.
                    bool hasFelt97 = false;
                    adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                    while (!hasFelt97 && adresseIterator.MoveNext()) {
                        feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(14));
                        hasFelt97 = feltIterator.MoveNext();
                    }
                    if (hasFelt97) {
                        output.WriteStartElementLocalName("div");
                        output.StartElementContentUnchecked();
                        string verdi = "";
                        bool found = false;
                        adresseIterator.Create(context, runtime.GetAtomizedName(89), runtime.GetAtomizedName(78));
                        while (!found && adresseIterator.MoveNext()) {
                            feltIterator.Create(adresseIterator.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(14));
                            while (feltIterator.MoveNext()) {
                                attributeNavigator = SyncToNavigator(attributeNavigator, feltIterator.Current);
                                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                                    verdi = attributeNavigator.Value;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        output.WriteStringUnchecked(verdi);
                        output.WriteEndElement();
                    }
                    // Closes the address td, which is the last cell of the value row.
                    output.WriteEndElement();
                }
            }
            output.WriteEndElementUnchecked("tr");
            // ant runs while tbody is still open, so anything it writes lands inside tbody after
            // the value row.
            ant(runtime, context);
            output.WriteEndElement();
            output.WriteEndElement();
            // An empty p element follows the closed table.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
    }
}

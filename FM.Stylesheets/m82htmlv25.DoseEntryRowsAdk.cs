/*
 * Renders rows of an HTML table from XML navigator nodes, writing through the XmlQueryOutput of
 * the running query. adk is the entry point. It writes nothing unless the context node has a child
 * element of one given name; it writes a header row of th cells when position is 1, then hands the
 * same context to adl for the data row. A column appears, in the header and in each cell, only
 * when some descendant of the context's parent has that column's element name, so sibling contexts
 * under one parent get matching columns. adl opens the tr, writes the start, end and single-dose
 * cells, calls adm and then closes the tr. adn writes three more cells and ends by calling ado for
 * the interval cell.
 */
namespace FM.Stylesheets {
    using System;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class m82htmlv25 {
        /// <summary>
        /// Writes an optional header row for one context node and then its data row. position is
        /// the caller's XPath position as a double, so only the exact value 1 produces the header.
        /// doseringOK is not read here and is only forwarded to adl. Example: sibling contexts at
        /// positions 1, 2 and 3, each with the required child element, give one header row followed
        /// by three data rows.
        /// </summary>
        private static void adk(XmlQueryRuntime runtime, XPathNavigator context, System.Double position, XPathNavigator doseringOK) {
            ElementContentIterator rowIterator = default(ElementContentIterator);
            XPathNavigator startParent = default(XPathNavigator);
            DescendantIterator startIterator = default(DescendantIterator);
            XPathNavigator endParent = default(XPathNavigator);
            DescendantIterator endIterator = default(DescendantIterator);
            XPathNavigator singleDoseParent = default(XPathNavigator);
            DescendantIterator singleDoseIterator = default(DescendantIterator);
            XPathNavigator infusionParent = default(XPathNavigator);
            DescendantIterator infusionIterator = default(DescendantIterator);
            XPathNavigator maxDailyParent = default(XPathNavigator);
            DescendantIterator maxDailyIterator = default(DescendantIterator);
            XPathNavigator maxPeriodParent = default(XPathNavigator);
            DescendantIterator maxPeriodIterator = default(DescendantIterator);
            XPathNavigator periodParent = default(XPathNavigator);
            DescendantIterator periodIterator = default(DescendantIterator);
            XPathNavigator minDoseParent = default(XPathNavigator);
            DescendantIterator minDoseIterator = default(DescendantIterator);
            XPathNavigator intervalParent = default(XPathNavigator);
            DescendantIterator intervalIterator = default(DescendantIterator);
            XmlQueryOutput output = runtime.Output;
            // Looks for child elements of context whose name and namespace are given by atomized
            // names 57 and 41. Only whether one exists matters; the iterator is not used after the
            // first MoveNext.
            rowIterator.Create(context, runtime.GetAtomizedName(57), runtime.GetAtomizedName(41));
            // With no such child the method returns before any output, so this context gets
            // neither the header nor adl's data row, even when position is 1.
            if (!rowIterator.MoveNext()) {
                return;
            }
            // If the context at position 1 fails the child check above, no header is written at
            // all, although later contexts still get their data rows.
            if ((position == 1d)) {
                // Opens the header tr. Each of the nine th cells below is added only when its
                // column exists, so the header holds anywhere from zero to nine cells.
                output.WriteStartElementLocalName("tr");
                // Column test: the navigator is set to context and moved to its parent, and a
                // context with no parent skips the column. The descendant search covers the
                // parent's whole subtree but not the parent itself (false), so the column appears
                // when any sibling row carries the element.
                startParent = SyncToNavigator(startParent, context);
                if (startParent.MoveToParent()) {
                    startIterator.Create(startParent, runtime.GetNameFilter(27), false);
                    if (startIterator.MoveNext()) {
                        // The tr start tag is completed here because the th that follows is
                        // written with unchecked calls. The later th cells use
                        // WriteStartElementLocalName, which handles an open start tag itself, so
                        // they work whether or not this column was written.
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Start");
                        output.WriteEndElementUnchecked("th");
                    }
                }
                // Same test with name filter 49 for the "Slutt" column. Filters 27, 49, 17, 51,
                // 52, 53 and 47 are also tested by the cell methods below, which keeps header and
                // cells in step.
                endParent = SyncToNavigator(endParent, context);
                if (endParent.MoveToParent()) {
                    endIterator.Create(endParent, runtime.GetNameFilter(49), false);
                    if (endIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Slutt");
                        output.WriteEndElement();
                    }
                }
                singleDoseParent = SyncToNavigator(singleDoseParent, context);
                if (singleDoseParent.MoveToParent()) {
                    singleDoseIterator.Create(singleDoseParent, runtime.GetNameFilter(17), false);
                    if (singleDoseIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Enkeltdose");
                        output.WriteEndElement();
                    }
                }
                infusionParent = SyncToNavigator(infusionParent, context);
                if (infusionParent.MoveToParent()) {
                    infusionIterator.Create(infusionParent, runtime.GetNameFilter(28), false);
                    if (infusionIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                }
                maxDailyParent = SyncToNavigator(maxDailyParent, context);
                if (maxDailyParent.MoveToParent()) {
                    maxDailyIterator.Create(maxDailyParent, runtime.GetNameFilter(50), false);
                    if (maxDailyIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Maks\u00A0døgndose");
                        output.WriteEndElement();
                    }
                }
                maxPeriodParent = SyncToNavigator(maxPeriodParent, context);
                if (maxPeriodParent.MoveToParent()) {
                    maxPeriodIterator.Create(maxPeriodParent, runtime.GetNameFilter(51), false);
                    if (maxPeriodIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
                        output.WriteEndElement();
                    }
                }
                periodParent = SyncToNavigator(periodParent, context);
                if (periodParent.MoveToParent()) {
                    periodIterator.Create(periodParent, runtime.GetNameFilter(52), false);
                    if (periodIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
                        output.WriteEndElement();
                    }
                }
                minDoseParent = SyncToNavigator(minDoseParent, context);
                if (minDoseParent.MoveToParent()) {
                    minDoseIterator.Create(minDoseParent, runtime.GetNameFilter(53), false);
                    if (minDoseIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
                        output.WriteEndElement();
                    }
                }
                intervalParent = SyncToNavigator(intervalParent, context);
                if (intervalParent.MoveToParent()) {
                    intervalIterator.Create(intervalParent, runtime.GetNameFilter(47), false);
                    if (intervalIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tidsintervall");
                        output.WriteEndElement();
                    }
                }
                // Closes the header tr even when none of the column tests matched, which leaves an
                // empty row.
                output.WriteEndElement();
            }
            // The data row is written for every context that passed the child-element check,
            // whether or not a header was written above.
            adl(runtime, context, doseringOK);
        }
        
        /// <summary>
        /// Writes one data tr for context. Each cell here uses the same parent-descendant test as
        /// its header. So a row gets a cell in each of these columns whenever the header shows it,
        /// even when context itself lacks the element. doseringOK is only forwarded to adm.
        /// </summary>
        private static void adl(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator doseringOK) {
            XPathNavigator startParent = default(XPathNavigator);
            DescendantIterator startColumnIterator = default(DescendantIterator);
            ElementContentIterator startIterator = default(ElementContentIterator);
            XmlQueryNodeSequence startValues = default(XmlQueryNodeSequence);
            ElementContentIterator startValueIterator = default(ElementContentIterator);
            XPathNavigator startAttribute = default(XPathNavigator);
            XPathNavigator endParent = default(XPathNavigator);
            DescendantIterator endColumnIterator = default(DescendantIterator);
            ElementContentIterator endIterator = default(ElementContentIterator);
            XmlQueryNodeSequence endValues = default(XmlQueryNodeSequence);
            ElementContentIterator endValueIterator = default(ElementContentIterator);
            XPathNavigator endAttribute = default(XPathNavigator);
            XPathNavigator singleDoseParent = default(XPathNavigator);
            DescendantIterator singleDoseColumnIterator = default(DescendantIterator);
            DescendantIterator singleDoseIterator = default(DescendantIterator);
            DescendantIterator singleDoseValueIterator = default(DescendantIterator);
            XPathNavigator singleDoseValue = default(XPathNavigator);
            DescendantIterator singleDoseUnitIterator = default(DescendantIterator);
            XPathNavigator singleDoseUnit = default(XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("tr");
            startParent = SyncToNavigator(startParent, context);
            // A context with no parent gets no start cell, which matches the header's identical
            // test.
            if (startParent.MoveToParent()) {
                startColumnIterator.Create(startParent, runtime.GetNameFilter(27), false);
                if (startColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    // Every cell written in these methods gets width 25%, whatever the number of
                    // columns present.
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // Checks for at least one child element of context with atomized names 74 and
                    // 41. Only direct children count here, unlike the descendant searches used by
                    // the dose cells.
                    startIterator.Create(context, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
                    if (startIterator.MoveNext()) {
                        // startValues is still default at this point, so a new sequence is
                        // obtained for each call.
                        startValues = XmlQueryNodeSequence.CreateOrReuse(startValues);
                        startValueIterator.Create(context, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
                        // A second pass over the same children. Each child that has the attribute
                        // named by atomized names 34 and 1 adds a clone of that attribute node,
                        // and children without it are skipped. The sequence may therefore be
                        // shorter than the child count, or empty.
                        while (startValueIterator.MoveNext()) {
                            startAttribute = SyncToNavigator(startAttribute, startValueIterator.Current);
                            if (startAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                startValues.AddClone(startAttribute);
                            }
                        }
                        // wr receives the collected attribute nodes, in document order, together
                        // with 0d. If context had no such child, wr is not called and the td holds
                        // only its width attribute, unlike the dose cells, which show "-".
                        wr(runtime, startValues, 0d);
                    }
                    output.WriteEndElement();
                }
            }
            endParent = SyncToNavigator(endParent, context);
            if (endParent.MoveToParent()) {
                endColumnIterator.Create(endParent, runtime.GetNameFilter(49), false);
                if (endColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // The end cell follows the start cell's steps, with atomized name 122 in place
                    // of 74, and collects attribute 34 of each matching child.
                    endIterator.Create(context, runtime.GetAtomizedName(122), runtime.GetAtomizedName(41));
                    if (endIterator.MoveNext()) {
                        endValues = XmlQueryNodeSequence.CreateOrReuse(endValues);
                        endValueIterator.Create(context, runtime.GetAtomizedName(122), runtime.GetAtomizedName(41));
                        while (endValueIterator.MoveNext()) {
                            endAttribute = SyncToNavigator(endAttribute, endValueIterator.Current);
                            if (endAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                endValues.AddClone(endAttribute);
                            }
                        }
                        wr(runtime, endValues, 0d);
                    }
                    output.WriteEndElement();
                }
            }
            singleDoseParent = SyncToNavigator(singleDoseParent, context);
            if (singleDoseParent.MoveToParent()) {
                singleDoseColumnIterator.Create(singleDoseParent, runtime.GetNameFilter(17), false);
                if (singleDoseColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // Unlike the column test, this search starts at context itself. It asks
                    // whether this row carries the element anywhere in its own subtree.
                    singleDoseIterator.Create(context, runtime.GetNameFilter(17), false);
                    if (singleDoseIterator.MoveNext()) {
                        // Content is started explicitly because the value and unit that follow are
                        // written with unchecked calls.
                        output.StartElementContentUnchecked();
                        // The value comes from the first matching descendant, in document order,
                        // that has attribute 34. If none has it, the empty string remains and only
                        // the separator and unit are written.
                        string doseValue = "";
                        singleDoseValueIterator.Create(context, runtime.GetNameFilter(17), false);
                        while (singleDoseValueIterator.MoveNext()) {
                            singleDoseValue = SyncToNavigator(singleDoseValue, singleDoseValueIterator.Current);
                            if (singleDoseValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                doseValue = singleDoseValue.Value;
                                // The break stops at the first hit, so later descendants with the
                                // same attribute are ignored.
                                break;
                            }
                        }
                        output.WriteStringUnchecked(doseValue);
                        // A non-breaking space joins value and unit. For value 500 and unit mg,
                        // the cell reads "500 mg" with no line break between them.
                        output.WriteStringUnchecked("\u00A0");
                        string doseUnit = "";
                        // The unit comes from a separate scan for attribute 58, so value and unit
                        // can come from different elements. If the first matching descendant has
                        // only attribute 58 and the second only attribute 34, the unit is taken
                        // from the first and the value from the second.
                        singleDoseUnitIterator.Create(context, runtime.GetNameFilter(17), false);
                        while (singleDoseUnitIterator.MoveNext()) {
                            singleDoseUnit = SyncToNavigator(singleDoseUnit, singleDoseUnitIterator.Current);
                            if (singleDoseUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                                doseUnit = singleDoseUnit.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(doseUnit);
                    }
                    else {
                        // Reached when context has no such descendant but a sibling does, so the
                        // column exists. The "-" placeholder keeps this row's cells in line with
                        // the header.
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("-");
                    }
                    output.WriteEndElement();
                }
            }
            // The tr is still open, so whatever adm writes for context ends up in this row before
            // the next line closes it.
            adm(runtime, context, doseringOK);
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes three cells in the fixed order of filters 51, 52 and 53, which are the columns
        /// headed "Maks dose i tidsrom", "Tidsrom for maks dose" and "Minimum dose innenfor
        /// tidsintervall". Each cell follows the single-dose cell's rules: value, non-breaking
        /// space and unit, or "-". It opens and closes no tr of its own, so it writes into whatever
        /// element the caller has open. doseringOK is only forwarded to ado.
        /// </summary>
        private static void adn(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator doseringOK) {
            XPathNavigator maxPeriodParent = default(XPathNavigator);
            DescendantIterator maxPeriodColumnIterator = default(DescendantIterator);
            DescendantIterator maxPeriodIterator = default(DescendantIterator);
            DescendantIterator maxPeriodValueIterator = default(DescendantIterator);
            XPathNavigator maxPeriodValue = default(XPathNavigator);
            DescendantIterator maxPeriodUnitIterator = default(DescendantIterator);
            XPathNavigator maxPeriodUnit = default(XPathNavigator);
            XPathNavigator periodParent = default(XPathNavigator);
            DescendantIterator periodColumnIterator = default(DescendantIterator);
            DescendantIterator periodIterator = default(DescendantIterator);
            DescendantIterator periodValueIterator = default(DescendantIterator);
            XPathNavigator periodValue = default(XPathNavigator);
            DescendantIterator periodUnitIterator = default(DescendantIterator);
            XPathNavigator periodUnit = default(XPathNavigator);
            XPathNavigator minDoseParent = default(XPathNavigator);
            DescendantIterator minDoseColumnIterator = default(DescendantIterator);
            DescendantIterator minDoseIterator = default(DescendantIterator);
            DescendantIterator minDoseValueIterator = default(DescendantIterator);
            XPathNavigator minDoseValue = default(XPathNavigator);
            DescendantIterator minDoseUnitIterator = default(DescendantIterator);
            XPathNavigator minDoseUnit = default(XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            maxPeriodParent = SyncToNavigator(maxPeriodParent, context);
            // Column test on context's parent, identical to the header's test for filter 51, so
            // the cell appears exactly when that header does.
            if (maxPeriodParent.MoveToParent()) {
                maxPeriodColumnIterator.Create(maxPeriodParent, runtime.GetNameFilter(51), false);
                if (maxPeriodColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // The search over context's own subtree decides between value and unit or the
                    // "-" placeholder.
                    maxPeriodIterator.Create(context, runtime.GetNameFilter(51), false);
                    if (maxPeriodIterator.MoveNext()) {
                        output.StartElementContentUnchecked();
                        string doseValue = "";
                        maxPeriodValueIterator.Create(context, runtime.GetNameFilter(51), false);
                        while (maxPeriodValueIterator.MoveNext()) {
                            maxPeriodValue = SyncToNavigator(maxPeriodValue, maxPeriodValueIterator.Current);
                            // As in the single-dose cell, the first descendant carrying attribute
                            // 34 supplies the value, and the break ends the scan there.
                            if (maxPeriodValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                doseValue = maxPeriodValue.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(doseValue);
                        output.WriteStringUnchecked("\u00A0");
                        string doseUnit = "";
                        maxPeriodUnitIterator.Create(context, runtime.GetNameFilter(51), false);
                        while (maxPeriodUnitIterator.MoveNext()) {
                            maxPeriodUnit = SyncToNavigator(maxPeriodUnit, maxPeriodUnitIterator.Current);
                            // The unit scan is independent of the value scan, so value and unit
                            // can come from different filter-51 elements.
                            if (maxPeriodUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                                doseUnit = maxPeriodUnit.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(doseUnit);
                    }
                    else {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("-");
                    }
                    output.WriteEndElement();
                }
            }
            // Same steps for filter 52. The value and unit are read from the attributes named by
            // atomized names 34 and 58, as in the dose cells.
            periodParent = SyncToNavigator(periodParent, context);
            if (periodParent.MoveToParent()) {
                periodColumnIterator.Create(periodParent, runtime.GetNameFilter(52), false);
                if (periodColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    periodIterator.Create(context, runtime.GetNameFilter(52), false);
                    if (periodIterator.MoveNext()) {
                        output.StartElementContentUnchecked();
                        string timeValue = "";
                        periodValueIterator.Create(context, runtime.GetNameFilter(52), false);
                        while (periodValueIterator.MoveNext()) {
                            periodValue = SyncToNavigator(periodValue, periodValueIterator.Current);
                            if (periodValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                timeValue = periodValue.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(timeValue);
                        // A non-breaking space again keeps value and unit together, for example "8
                        // h" for value 8 and unit h.
                        output.WriteStringUnchecked("\u00A0");
                        string timeUnit = "";
                        periodUnitIterator.Create(context, runtime.GetNameFilter(52), false);
                        while (periodUnitIterator.MoveNext()) {
                            periodUnit = SyncToNavigator(periodUnit, periodUnitIterator.Current);
                            if (periodUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                                timeUnit = periodUnit.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(timeUnit);
                    }
                    else {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("-");
                    }
                    output.WriteEndElement();
                }
            }
            // Same steps for filter 53. An element with attribute 58 but no attribute 34 yields a
            // cell holding only the separator and the unit.
            minDoseParent = SyncToNavigator(minDoseParent, context);
            if (minDoseParent.MoveToParent()) {
                minDoseColumnIterator.Create(minDoseParent, runtime.GetNameFilter(53), false);
                if (minDoseColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    minDoseIterator.Create(context, runtime.GetNameFilter(53), false);
                    if (minDoseIterator.MoveNext()) {
                        output.StartElementContentUnchecked();
                        string doseValue = "";
                        minDoseValueIterator.Create(context, runtime.GetNameFilter(53), false);
                        while (minDoseValueIterator.MoveNext()) {
                            minDoseValue = SyncToNavigator(minDoseValue, minDoseValueIterator.Current);
                            if (minDoseValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                doseValue = minDoseValue.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(doseValue);
                        output.WriteStringUnchecked("\u00A0");
                        string doseUnit = "";
                        minDoseUnitIterator.Create(context, runtime.GetNameFilter(53), false);
                        while (minDoseUnitIterator.MoveNext()) {
                            minDoseUnit = SyncToNavigator(minDoseUnit, minDoseUnitIterator.Current);
                            if (minDoseUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                                doseUnit = minDoseUnit.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(doseUnit);
                    }
                    else {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("-");
                    }
                    output.WriteEndElement();
                }
            }
            // The interval cell comes last; ado, like this method, writes only td elements into
            // the caller's open row.
            ado(runtime, context, doseringOK);
        }
        
        /// <summary>
        /// Writes the single cell for filter 47, the column headed "Tidsintervall", and returns
        /// without writing any row element. doseringOK is accepted but not read.
        /// </summary>
        private static void ado(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator doseringOK) {
            XPathNavigator intervalParent = default(XPathNavigator);
            DescendantIterator intervalColumnIterator = default(DescendantIterator);
            DescendantIterator intervalIterator = default(DescendantIterator);
            DescendantIterator intervalValueIterator = default(DescendantIterator);
            XPathNavigator intervalValue = default(XPathNavigator);
            DescendantIterator intervalUnitIterator = default(DescendantIterator);
            XPathNavigator intervalUnit = default(XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            intervalParent = SyncToNavigator(intervalParent, context);
            // As elsewhere, a context without a parent writes no cell, which matches the header's
            // identical parent test.
            if (intervalParent.MoveToParent()) {
                intervalColumnIterator.Create(intervalParent, runtime.GetNameFilter(47), false);
                if (intervalColumnIterator.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    intervalIterator.Create(context, runtime.GetNameFilter(47), false);
                    // True when context's own subtree holds a filter-47 element; otherwise the
                    // cell falls back to "-".
                    if (intervalIterator.MoveNext()) {
                        output.StartElementContentUnchecked();
                        string timeValue = "";
                        intervalValueIterator.Create(context, runtime.GetNameFilter(47), false);
                        while (intervalValueIterator.MoveNext()) {
                            intervalValue = SyncToNavigator(intervalValue, intervalValueIterator.Current);
                            // The first descendant with attribute 34 supplies the value. If none
                            // has it, timeValue stays empty and the cell starts with the
                            // non-breaking space.
                            if (intervalValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                timeValue = intervalValue.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(timeValue);
                        output.WriteStringUnchecked("\u00A0");
                        string timeUnit = "";
                        intervalUnitIterator.Create(context, runtime.GetNameFilter(47), false);
                        while (intervalUnitIterator.MoveNext()) {
                            intervalUnit = SyncToNavigator(intervalUnit, intervalUnitIterator.Current);
                            // The unit scan restarts from context, so it can stop at a different
                            // element than the value scan did.
                            if (intervalUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                                timeUnit = intervalUnit.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(timeUnit);
                    }
                    else {
                        output.StartElementContentUnchecked();
                        // Placeholder used when only sibling rows carry the interval element, so
                        // the column count stays aligned with the header.
                        output.WriteStringUnchecked("-");
                    }
                    output.WriteEndElement();
                }
            }
        }
    }
}

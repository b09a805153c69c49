public static partial class m62htmlv25 {

    /// <summary>
    /// Writes table rows for current, but only when current has at least one direct child element
    /// matching the name pair looked up at 56 and 41; otherwise it writes nothing at all. When
    /// headerMode is exactly 1 it first writes a header row whose th cells follow the column tests
    /// the data cells use, then hands off to vd for the data row. doseringOK is not read here and
    /// is only passed on to vd.
    /// </summary>
    private static void vc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, double headerMode, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator childIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator startParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator startIterator;
        System.Xml.XPath.XPathNavigator endParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator endIterator;
        System.Xml.XPath.XPathNavigator singleDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator singleDoseIterator;
        System.Xml.XPath.XPathNavigator infusionRateParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator infusionRateIterator;
        System.Xml.XPath.XPathNavigator maxDailyDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxDailyDoseIterator;
        System.Xml.XPath.XPathNavigator maxPeriodDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodDoseIterator;
        System.Xml.XPath.XPathNavigator maxDosePeriodParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxDosePeriodIterator;
        System.Xml.XPath.XPathNavigator minDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseIterator;
        System.Xml.XPath.XPathNavigator intervalParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalIterator;
        // ElementContentIterator walks only the direct element children of current whose local
        // name and namespace equal the two atomized names, so this tests children, not deeper
        // descendants; one MoveNext is enough, and the iterator is not advanced further.
        childIterator.Create(current, runtime.GetAtomizedName(56), runtime.GetAtomizedName(41));
        if (childIterator.MoveNext()) {
            // This compares the double exactly, so a caller passing 0, 2 or 1.5 gets the data row
            // without a header; callers that want the header must pass exactly 1.
            if (headerMode == 1d) {
                // Each header cell below uses the same test as the matching data cell: does the
                // parent of current have any descendant matching a given name filter. The test
                // covers the parent's whole subtree rather than current alone, so every row built
                // from siblings under that parent gets the same answer, which keeps header and
                // data columns in step.
                output.WriteStartElementLocalName("tr");
                startParent = SyncToNavigator(startParent, current);
                // MoveToParent fails when current has no parent, and then this column is skipped;
                // the data cells make the same check, so header and row still agree.
                if (startParent.MoveToParent()) {
                    startIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    // The third argument false leaves the parent itself out, so only nodes below
                    // it count. Filter 24 must stay identical to the one vd uses for its first
                    // cell, or the columns shift.
                    startIterator.Create(startParent, runtime.GetNameFilter(24), false);
                    if (startIterator.MoveNext()) {
                        // This column uses unchecked calls that explicitly close the tr start tag
                        // before opening th. That is only valid because nothing has been written
                        // into the tr yet; moving another column ahead of this block would mean
                        // switching it to the checked calls the later columns use.
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Start");
                        output.WriteEndElementUnchecked("th");
                    }
                }
                endParent = SyncToNavigator(endParent, current);
                if (endParent.MoveToParent()) {
                    endIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    endIterator.Create(endParent, runtime.GetNameFilter(75), false);
                    if (endIterator.MoveNext()) {
                        // From here on the checked WriteStartElementLocalName is used, which
                        // closes any start tag still open by itself, so these columns work whether
                        // or not the Start column was written.
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Slutt");
                        output.WriteEndElement();
                    }
                }
                singleDoseParent = SyncToNavigator(singleDoseParent, current);
                if (singleDoseParent.MoveToParent()) {
                    singleDoseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    singleDoseIterator.Create(singleDoseParent, runtime.GetNameFilter(14), false);
                    if (singleDoseIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Enkeltdose");
                        output.WriteEndElement();
                    }
                }
                // None of vd, vf or vg tests filter 25 or filter 76 (the next column), so the data
                // row only lines up with these two headers if the ve call inside vd writes the
                // matching cells.
                infusionRateParent = SyncToNavigator(infusionRateParent, current);
                if (infusionRateParent.MoveToParent()) {
                    infusionRateIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    infusionRateIterator.Create(infusionRateParent, runtime.GetNameFilter(25), false);
                    if (infusionRateIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                }
                maxDailyDoseParent = SyncToNavigator(maxDailyDoseParent, current);
                if (maxDailyDoseParent.MoveToParent()) {
                    maxDailyDoseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    maxDailyDoseIterator.Create(maxDailyDoseParent, runtime.GetNameFilter(76), false);
                    if (maxDailyDoseIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Maks\u00a0døgndose");
                        output.WriteEndElement();
                    }
                }
                maxPeriodDoseParent = SyncToNavigator(maxPeriodDoseParent, current);
                if (maxPeriodDoseParent.MoveToParent()) {
                    maxPeriodDoseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    maxPeriodDoseIterator.Create(maxPeriodDoseParent, runtime.GetNameFilter(77), false);
                    if (maxPeriodDoseIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Maks\u00a0dose i\u00a0tidsrom");
                        output.WriteEndElement();
                    }
                }
                maxDosePeriodParent = SyncToNavigator(maxDosePeriodParent, current);
                if (maxDosePeriodParent.MoveToParent()) {
                    maxDosePeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    maxDosePeriodIterator.Create(maxDosePeriodParent, runtime.GetNameFilter(78), false);
                    if (maxDosePeriodIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tidsrom\u00a0for maks\u00a0dose");
                        output.WriteEndElement();
                    }
                }
                minDoseParent = SyncToNavigator(minDoseParent, current);
                if (minDoseParent.MoveToParent()) {
                    minDoseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    minDoseIterator.Create(minDoseParent, runtime.GetNameFilter(79), false);
                    if (minDoseIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Minimum\u00a0dose innenfor\u00a0tidsintervall");
                        output.WriteEndElement();
                    }
                }
                intervalParent = SyncToNavigator(intervalParent, current);
                if (intervalParent.MoveToParent()) {
                    intervalIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    intervalIterator.Create(intervalParent, runtime.GetNameFilter(73), false);
                    if (intervalIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tidsintervall");
                        output.WriteEndElement();
                    }
                }
                // This closes the header tr. If no filter matched anywhere under the parent, the
                // header row is an empty tr.
                output.WriteEndElement();
            }
            // The data row is written whether or not a header was, as long as the child test above
            // passed.
            vd(runtime, current, doseringOK);
        }
    }

    /// <summary>
    /// Writes one tr for current: a start cell, an end cell and a dose cell, each only if its
    /// column exists under the parent, then calls ve while the tr is still open, so anything ve
    /// writes goes into this same row. doseringOK is only passed through.
    /// </summary>
    private static void vd(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator startParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator startIterator;
        System.Xml.Xsl.Runtime.ElementContentIterator startChildren = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence startValues = default;
        System.Xml.Xsl.Runtime.ElementContentIterator startValueChildren = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator startAttribute = default;
        System.Xml.XPath.XPathNavigator endParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator endIterator;
        System.Xml.Xsl.Runtime.ElementContentIterator endChildren = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence endValues = default;
        System.Xml.Xsl.Runtime.ElementContentIterator endValueChildren = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator endAttribute = default, doseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator doseIterator, doseCheckIterator, doseValueIterator;
        System.Xml.XPath.XPathNavigator doseValueAttribute = default;
        System.Xml.Xsl.Runtime.DescendantIterator doseUnitIterator;
        System.Xml.XPath.XPathNavigator doseUnitAttribute = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The tr is opened before any column test, so a row element is written even when no column
        // applies.
        output.WriteStartElementLocalName("tr");
        startParent = SyncToNavigator(startParent, current);
        // This is the same column test as the Start header in vc (filter 24 under the parent,
        // parent excluded), so a cell is written exactly where vc wrote that header.
        if (startParent.MoveToParent()) {
            startIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            startIterator.Create(startParent, runtime.GetNameFilter(24), false);
            if (startIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                // Every data cell gets a fixed width of 25%. The width is written as an attribute
                // before any content because attributes must come before element content in the
                // output.
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The start cell's content does not come from the filter-24 nodes used in the
                // column test. It comes from direct children of current with the name pair at 70
                // and 41. If current has none, the td is closed empty, so the column stays in
                // place for alignment.
                startChildren.Create(current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(41));
                if (startChildren.MoveNext()) {
                    System.Xml.Xsl.Runtime.XmlQueryRuntime startRuntime = runtime;
                    // CreateOrReuse with startValues still at default produces a fresh sequence,
                    // which collects one attribute per matching child.
                    startValues = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startValues);
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence startSequence = startValues;
                    // The children are walked again with a separate iterator because startChildren
                    // was only an existence check and has already moved past the first child.
                    startValueChildren.Create(current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(41));
                    while (startValueChildren.MoveNext()) {
                        startAttribute = SyncToNavigator(startAttribute, startValueChildren.Current);
                        // Children that lack the attribute named by 19 and 1 are skipped. The
                        // sequence can therefore hold fewer items than there are children, and can
                        // be empty even though the existence check passed.
                        if (startAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            // AddClone stores a copy because startAttribute is one navigator
                            // repositioned on every pass. Storing it directly would leave every
                            // entry pointing at the last attribute visited.
                            startSequence.AddClone(startAttribute);
                            startSequence = startValues;
                        }
                    }
                    // The collected attributes, in document order of their children, go to oi
                    // together with the value 0.
                    oi(startRuntime, startValues, 0d);
                }
                output.WriteEndElement();
            }
        }
        // The end cell repeats the start cell's pattern. It uses filter 75 for the column test and
        // the name pair at 111 and 41 for the children whose attribute values go to oi.
        endParent = SyncToNavigator(endParent, current);
        if (endParent.MoveToParent()) {
            endIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            endIterator.Create(endParent, runtime.GetNameFilter(75), false);
            if (endIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                endChildren.Create(current, runtime.GetAtomizedName(111), runtime.GetAtomizedName(41));
                if (endChildren.MoveNext()) {
                    System.Xml.Xsl.Runtime.XmlQueryRuntime endRuntime = runtime;
                    endValues = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(endValues);
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence endSequence = endValues;
                    endValueChildren.Create(current, runtime.GetAtomizedName(111), runtime.GetAtomizedName(41));
                    while (endValueChildren.MoveNext()) {
                        endAttribute = SyncToNavigator(endAttribute, endValueChildren.Current);
                        if (endAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            endSequence.AddClone(endAttribute);
                            endSequence = endValues;
                        }
                    }
                    oi(endRuntime, endValues, 0d);
                }
                output.WriteEndElement();
            }
        }
        // The dose cell's column test uses filter 14, matching the Enkeltdose header in vc.
        doseParent = SyncToNavigator(doseParent, current);
        if (doseParent.MoveToParent()) {
            doseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            doseIterator.Create(doseParent, runtime.GetNameFilter(14), false);
            if (doseIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                doseCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                // Unlike the start and end cells, the content check here reuses the column's
                // filter, but applies it to descendants of current instead of the parent. A
                // sibling can create the column while current has nothing to show, and that case
                // prints "-".
                doseCheckIterator.Create(current, runtime.GetNameFilter(14), false);
                if (doseCheckIterator.MoveNext()) {
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput valueOutput = output;
                    doseValueIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    doseValueIterator.Create(current, runtime.GetNameFilter(14), false);
                    string doseValue;
                    // The loop finds the first matching descendant, in document order, that has
                    // the attribute named by 19 and 1, and takes its value. If no descendant has
                    // it, the loop exits with an empty string, so doseValue is always assigned.
                    while (true) {
                        if (!doseValueIterator.MoveNext()) {
                            doseValue = "";
                            break;
                        }
                        doseValueAttribute = SyncToNavigator(doseValueAttribute, doseValueIterator.Current);
                        if (doseValueAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            doseValue = doseValueAttribute.Value;
                            break;
                        }
                    }
                    // valueOutput and output are the same writer, so the value, a non-breaking
                    // space and the unit are written back to back into this td.
                    valueOutput.WriteStringUnchecked(doseValue);
                    // The non-breaking space is written even when value or unit is empty. A dose
                    // element with neither attribute yields a cell holding just that space, not
                    // "-".
                    output.WriteStringUnchecked("\u00a0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput unitOutput = output;
                    doseUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    // The unit search starts again from the first descendant and looks for the
                    // attribute named by 57, so value and unit can come from different elements.
                    // Example: if the first filter-14 descendant has only attribute 57 and the
                    // second has only 19, the cell shows the second's value followed by the
                    // first's unit.
                    doseUnitIterator.Create(current, runtime.GetNameFilter(14), false);
                    string doseUnit;
                    while (true) {
                        if (!doseUnitIterator.MoveNext()) {
                            doseUnit = "";
                            break;
                        }
                        doseUnitAttribute = SyncToNavigator(doseUnitAttribute, doseUnitIterator.Current);
                        if (doseUnitAttribute.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1))) {
                            doseUnit = doseUnitAttribute.Value;
                            break;
                        }
                    }
                    unitOutput.WriteStringUnchecked(doseUnit);
                } else {
                    // This branch runs when the parent's subtree has a filter-14 node but current
                    // does not; the hyphen keeps the column visibly filled.
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // Call template "ve".
        ve(runtime, current, doseringOK);
        // No tr is closed earlier in this method, so this closing tag ends the row that holds all
        // three cells and whatever the ve call wrote.
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes up to three cells for current, for filters 77, 78 and 79 in the same order as their
    /// headers in vc, then calls vg for the interval cell. It opens no tr of its own, so its cells
    /// go into whatever element is open in the output when it is called.
    /// </summary>
    private static void vf(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator maxPeriodDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodDoseIterator;
        // These iterators are built once up front and reset by Create before each use, so no
        // iteration state carries over between the check and the value and unit searches.
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodDoseCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodDoseValueIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator maxPeriodDoseValueAttribute = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodDoseUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator maxPeriodDoseUnitAttribute = default;
        System.Xml.XPath.XPathNavigator maxDosePeriodParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxDosePeriodIterator;
        System.Xml.Xsl.Runtime.DescendantIterator maxDosePeriodCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.Xsl.Runtime.DescendantIterator maxDosePeriodValueIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator maxDosePeriodValueAttribute = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxDosePeriodUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator maxDosePeriodUnitAttribute = default;
        System.Xml.XPath.XPathNavigator minDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseIterator;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator minDoseValueAttribute = default;
        System.Xml.XPath.XPathNavigator minDoseUnitAttribute = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The column test needs the parent of current to have a descendant matching filter 77, the
        // same test vc uses for the "Maks dose i tidsrom" header, so this cell appears exactly
        // when that header does.
        maxPeriodDoseParent = SyncToNavigator(maxPeriodDoseParent, current);
        if (maxPeriodDoseParent.MoveToParent()) {
            maxPeriodDoseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            maxPeriodDoseIterator.Create(maxPeriodDoseParent, runtime.GetNameFilter(77), false);
            if (maxPeriodDoseIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // If the column exists but current itself has no filter-77 descendant, the cell
                // gets "-" instead of a value.
                maxPeriodDoseCheckIterator.Create(current, runtime.GetNameFilter(77), false);
                if (maxPeriodDoseCheckIterator.MoveNext()) {
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput maxPeriodDoseValueOutput = output;
                    maxPeriodDoseValueIterator.Create(current, runtime.GetNameFilter(77), false);
                    string maxPeriodDoseValue;
                    // As in vd, the first filter-77 descendant that has the attribute at 19 and 1
                    // supplies the value, and an empty string is used if none has it.
                    while (true) {
                        if (!maxPeriodDoseValueIterator.MoveNext()) {
                            maxPeriodDoseValue = "";
                            break;
                        }
                        maxPeriodDoseValueAttribute = SyncToNavigator(maxPeriodDoseValueAttribute, maxPeriodDoseValueIterator.Current);
                        if (maxPeriodDoseValueAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            maxPeriodDoseValue = maxPeriodDoseValueAttribute.Value;
                            break;
                        }
                    }
                    maxPeriodDoseValueOutput.WriteStringUnchecked(maxPeriodDoseValue);
                    output.WriteStringUnchecked("\u00a0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput maxPeriodDoseUnitOutput = output;
                    // The unit search runs separately over the same descendants and looks for the
                    // attribute at 57, so the unit need not come from the element that supplied
                    // the value.
                    maxPeriodDoseUnitIterator.Create(current, runtime.GetNameFilter(77), false);
                    string maxPeriodDoseUnit;
                    while (true) {
                        if (!maxPeriodDoseUnitIterator.MoveNext()) {
                            maxPeriodDoseUnit = "";
                            break;
                        }
                        maxPeriodDoseUnitAttribute = SyncToNavigator(maxPeriodDoseUnitAttribute, maxPeriodDoseUnitIterator.Current);
                        if (maxPeriodDoseUnitAttribute.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1))) {
                            maxPeriodDoseUnit = maxPeriodDoseUnitAttribute.Value;
                            break;
                        }
                    }
                    maxPeriodDoseUnitOutput.WriteStringUnchecked(maxPeriodDoseUnit);
                } else {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // The same pattern applies to filter 78, paired with the "Tidsrom for maks dose" header. A
        // parent without such a node skips the cell entirely; a current without one gets "-".
        maxDosePeriodParent = SyncToNavigator(maxDosePeriodParent, current);
        if (maxDosePeriodParent.MoveToParent()) {
            maxDosePeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            maxDosePeriodIterator.Create(maxDosePeriodParent, runtime.GetNameFilter(78), false);
            if (maxDosePeriodIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                maxDosePeriodCheckIterator.Create(current, runtime.GetNameFilter(78), false);
                if (maxDosePeriodCheckIterator.MoveNext()) {
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput maxDosePeriodValueOutput = output;
                    maxDosePeriodValueIterator.Create(current, runtime.GetNameFilter(78), false);
                    string maxDosePeriodValue;
                    while (true) {
                        if (!maxDosePeriodValueIterator.MoveNext()) {
                            maxDosePeriodValue = "";
                            break;
                        }
                        maxDosePeriodValueAttribute = SyncToNavigator(maxDosePeriodValueAttribute, maxDosePeriodValueIterator.Current);
                        if (maxDosePeriodValueAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            maxDosePeriodValue = maxDosePeriodValueAttribute.Value;
                            break;
                        }
                    }
                    maxDosePeriodValueOutput.WriteStringUnchecked(maxDosePeriodValue);
                    output.WriteStringUnchecked("\u00a0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput maxDosePeriodUnitOutput = output;
                    maxDosePeriodUnitIterator.Create(current, runtime.GetNameFilter(78), false);
                    string maxDosePeriodUnit;
                    while (true) {
                        if (!maxDosePeriodUnitIterator.MoveNext()) {
                            maxDosePeriodUnit = "";
                            break;
                        }
                        maxDosePeriodUnitAttribute = SyncToNavigator(maxDosePeriodUnitAttribute, maxDosePeriodUnitIterator.Current);
                        if (maxDosePeriodUnitAttribute.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1))) {
                            maxDosePeriodUnit = maxDosePeriodUnitAttribute.Value;
                            break;
                        }
                    }
                    maxDosePeriodUnitOutput.WriteStringUnchecked(maxDosePeriodUnit);
                } else {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // The same pattern applies to filter 79, paired with the minimum-dose header. Here the
        // value and unit iterators are created inside the branch, which does not change the
        // output.
        minDoseParent = SyncToNavigator(minDoseParent, current);
        if (minDoseParent.MoveToParent()) {
            minDoseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            minDoseIterator.Create(minDoseParent, runtime.GetNameFilter(79), false);
            if (minDoseIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                minDoseCheckIterator.Create(current, runtime.GetNameFilter(79), false);
                if (minDoseCheckIterator.MoveNext()) {
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput minDoseValueOutput = output;
                    System.Xml.Xsl.Runtime.DescendantIterator minDoseValueIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    minDoseValueIterator.Create(current, runtime.GetNameFilter(79), false);
                    string minDoseValue;
                    while (true) {
                        if (!minDoseValueIterator.MoveNext()) {
                            minDoseValue = "";
                            break;
                        }
                        minDoseValueAttribute = SyncToNavigator(minDoseValueAttribute, minDoseValueIterator.Current);
                        if (minDoseValueAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            minDoseValue = minDoseValueAttribute.Value;
                            break;
                        }
                    }
                    minDoseValueOutput.WriteStringUnchecked(minDoseValue);
                    output.WriteStringUnchecked("\u00a0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput minDoseUnitOutput = output;
                    System.Xml.Xsl.Runtime.DescendantIterator minDoseUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    minDoseUnitIterator.Create(current, runtime.GetNameFilter(79), false);
                    string minDoseUnit;
                    while (true) {
                        if (!minDoseUnitIterator.MoveNext()) {
                            minDoseUnit = "";
                            break;
                        }
                        minDoseUnitAttribute = SyncToNavigator(minDoseUnitAttribute, minDoseUnitIterator.Current);
                        if (minDoseUnitAttribute.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1))) {
                            minDoseUnit = minDoseUnitAttribute.Value;
                            break;
                        }
                    }
                    minDoseUnitOutput.WriteStringUnchecked(minDoseUnit);
                } else {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // The interval cell is handed to vg, so it always follows the minimum-dose cell, matching
        // vc, where the interval header comes last.
        vg(runtime, current, doseringOK);
    }

    /// <summary>
    /// Writes the interval cell for current when the parent of current has a filter-73 descendant.
    /// The cell holds the values of the attribute at 19 and 1 and of the attribute at 57, each
    /// taken from the first filter-73 descendant that has it, separated by a non-breaking space, or
    /// "-" if current has no filter-73 descendant. Like vf it opens no row, so the td goes into
    /// whatever element is open.
    /// </summary>
    private static void vg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator intervalParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalIterator;
        System.Xml.Xsl.Runtime.DescendantIterator intervalCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator intervalValueAttribute = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalValueIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator intervalUnitAttribute = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // If current has no parent, the cell is skipped, just as vc skips the "Tidsintervall"
        // header.
        intervalParent = SyncToNavigator(intervalParent, current);
        if (intervalParent.MoveToParent()) {
            intervalIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
            intervalIterator.Create(intervalParent, runtime.GetNameFilter(73), false);
            if (intervalIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Only descendants of current count here; the node itself is excluded, so a
                // filter-73 match on current alone still leads to "-".
                intervalCheckIterator.Create(current, runtime.GetNameFilter(73), false);
                if (intervalCheckIterator.MoveNext()) {
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput valueOutput = output;
                    intervalValueIterator.Create(current, runtime.GetNameFilter(73), false);
                    string intervalValue;
                    while (true) {
                        // Running out of descendants without finding the attribute gives an empty
                        // string, and the cell still gets the non-breaking space and whatever unit
                        // was found.
                        if (!intervalValueIterator.MoveNext()) {
                            intervalValue = "";
                            break;
                        }
                        intervalValueAttribute = SyncToNavigator(intervalValueAttribute, intervalValueIterator.Current);
                        if (intervalValueAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                            intervalValue = intervalValueAttribute.Value;
                            break;
                        }
                    }
                    valueOutput.WriteStringUnchecked(intervalValue);
                    output.WriteStringUnchecked("\u00a0");
                    System.Xml.Xsl.Runtime.XmlQueryOutput unitOutput = output;
                    System.Xml.Xsl.Runtime.DescendantIterator intervalUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
                    intervalUnitIterator.Create(current, runtime.GetNameFilter(73), false);
                    string intervalUnit;
                    while (true) {
                        if (!intervalUnitIterator.MoveNext()) {
                            intervalUnit = "";
                            break;
                        }
                        intervalUnitAttribute = SyncToNavigator(intervalUnitAttribute, intervalUnitIterator.Current);
                        if (intervalUnitAttribute.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1))) {
                            intervalUnit = intervalUnitAttribute.Value;
                            break;
                        }
                    }
                    // Example: one filter-73 descendant that has both attributes gives a cell
                    // holding the value, a non-breaking space, then the unit. If the attribute at
                    // 57 is missing, the cell ends in the bare space.
                    unitOutput.WriteStringUnchecked(intervalUnit);
                } else {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                // The td is closed in both branches, so each column that passed the parent test
                // contributes exactly one cell.
                output.WriteEndElement();
            }
        }
    }
}

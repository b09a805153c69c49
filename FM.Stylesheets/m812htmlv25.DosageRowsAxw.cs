public static partial class m812htmlv25 {
    /// <summary>
    /// Writes the table rows for one item: nothing at all unless current has a matching child
    /// element. When position is 1 it first writes a header row, then it always delegates the data
    /// row to axx. doseringOK is not read here; it is passed on unchanged.
    /// </summary>
    private static void axw(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, double position, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.Xsl.Runtime.ElementContentIterator childElements = default;
        System.Xml.XPath.XPathNavigator startParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator startCells = default;
        System.Xml.XPath.XPathNavigator endParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator endCells = default;
        System.Xml.XPath.XPathNavigator singleDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator singleDoseCells = default;
        System.Xml.XPath.XPathNavigator infusionParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator infusionCells = default;
        System.Xml.XPath.XPathNavigator maxDailyParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxDailyCells = default;
        System.Xml.XPath.XPathNavigator maxPeriodParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodCells = default;
        System.Xml.XPath.XPathNavigator periodParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator periodCells = default;
        System.Xml.XPath.XPathNavigator minDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseCells = default;
        System.Xml.XPath.XPathNavigator intervalParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalCells = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Lists the child elements of current that have local name 57 in namespace 41. Only the
        // first MoveNext result is used, so this acts as an existence test.
        childElements.Create(current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(41));
        // With no such child, the call writes neither the header row nor the data row.
        if (childElements.MoveNext() == false) {
            return;
        }
        // The header row is written only for the first item (position 1), so a table built from a
        // sequence of items gets a single header followed by one data row per item.
        if (position == 1) {
            // The header row's cells follow the same nine presence tests, in the same order, as
            // the data cells written by axx and the methods after it. Keep the two lists in step
            // when adding or removing a column.
            output.WriteStartElementLocalName("tr");
            // Every column test starts again from current and climbs to its parent. A column
            // therefore appears when any descendant of that parent matches the column's name
            // filter, not only a descendant of current, so all rows built under one parent get the
            // same set of columns.
            startParent = SyncToNavigator(startParent, current);
            // If current has no parent, MoveToParent returns false and the Start column is left
            // out entirely.
            if (startParent.MoveToParent()) {
                // A DescendantIterator created with false searches only below the parent, never
                // the parent itself. A single MoveNext is enough to learn whether any node matches
                // filter 27.
                startCells.Create(startParent, runtime.GetNameFilter(27), false);
                if (startCells.MoveNext()) {
                    // The Start cell is written with the unchecked calls. These first end the open
                    // tr start tag and then open th directly, without the writer's own state
                    // checks.
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Start");
                    output.WriteEndElementUnchecked("th");
                }
            }
            endParent = SyncToNavigator(endParent, current);
            if (endParent.MoveToParent()) {
                endCells.Create(endParent, runtime.GetNameFilter(49), false);
                if (endCells.MoveNext()) {
                    // The remaining header cells use the checked WriteStartElementLocalName, which
                    // lets the writer settle its own state. It does so whether or not the Start
                    // cell has already closed the tr start tag.
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Slutt");
                    output.WriteEndElement();
                }
            }
            // Each of the following blocks repeats the same pattern with a different name filter
            // and label: sync to current, move to the parent, test for any matching descendant,
            // and write one th.
            singleDoseParent = SyncToNavigator(singleDoseParent, current);
            if (singleDoseParent.MoveToParent()) {
                singleDoseCells.Create(singleDoseParent, runtime.GetNameFilter(17), false);
                if (singleDoseCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Enkeltdose");
                    output.WriteEndElement();
                }
            }
            infusionParent = SyncToNavigator(infusionParent, current);
            if (infusionParent.MoveToParent()) {
                infusionCells.Create(infusionParent, runtime.GetNameFilter(28), false);
                if (infusionCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Infusjonshastighet");
                    output.WriteEndElement();
                }
            }
            maxDailyParent = SyncToNavigator(maxDailyParent, current);
            if (maxDailyParent.MoveToParent()) {
                maxDailyCells.Create(maxDailyParent, runtime.GetNameFilter(50), false);
                if (maxDailyCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Maks\u00A0døgndose");
                    output.WriteEndElement();
                }
            }
            maxPeriodParent = SyncToNavigator(maxPeriodParent, current);
            if (maxPeriodParent.MoveToParent()) {
                maxPeriodCells.Create(maxPeriodParent, runtime.GetNameFilter(51), false);
                if (maxPeriodCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
                    output.WriteEndElement();
                }
            }
            periodParent = SyncToNavigator(periodParent, current);
            if (periodParent.MoveToParent()) {
                periodCells.Create(periodParent, runtime.GetNameFilter(52), false);
                if (periodCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
                    output.WriteEndElement();
                }
            }
            minDoseParent = SyncToNavigator(minDoseParent, current);
            if (minDoseParent.MoveToParent()) {
                minDoseCells.Create(minDoseParent, runtime.GetNameFilter(53), false);
                if (minDoseCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
                    output.WriteEndElement();
                }
            }
            intervalParent = SyncToNavigator(intervalParent, current);
            if (intervalParent.MoveToParent()) {
                intervalCells.Create(intervalParent, runtime.GetNameFilter(47), false);
                if (intervalCells.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Tidsintervall");
                    output.WriteEndElement();
                }
            }
            // This closes the header tr. It runs even when no column test matched, which leaves a
            // header row with no cells.
            output.WriteEndElement();
        }
        // The data row is written for every item, header or not, and it uses the same current node
        // that the header tests were based on.
        axx(runtime, current, doseringOK);
        return;
    }
    
    /// <summary>
    /// Writes one data tr for current. It emits the Start, End and single-dose cells itself, lets
    /// axy write more cells, and then closes the row. Each cell is emitted only when the matching
    /// header test (parent has a descendant for that filter) succeeds, so the cells line up with
    /// the header columns.
    /// </summary>
    private static void axx(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator startParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator startCells = default;
        System.Xml.Xsl.Runtime.ElementContentIterator startElements = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence startValues = default;
        System.Xml.Xsl.Runtime.ElementContentIterator startValueElements = default;
        System.Xml.XPath.XPathNavigator startValueElement = default;
        System.Xml.XPath.XPathNavigator endParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator endCells = default;
        System.Xml.Xsl.Runtime.ElementContentIterator endElements = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence endValues = default;
        System.Xml.Xsl.Runtime.ElementContentIterator endValueElements = default;
        System.Xml.XPath.XPathNavigator endValueElement = default;
        System.Xml.XPath.XPathNavigator singleDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator singleDoseCells = default;
        System.Xml.Xsl.Runtime.DescendantIterator singleDoses = default;
        System.Xml.Xsl.Runtime.DescendantIterator singleDoseAmounts = default;
        System.Xml.XPath.XPathNavigator singleDoseAmount = default;
        System.Xml.Xsl.Runtime.DescendantIterator singleDoseUnits = default;
        System.Xml.XPath.XPathNavigator singleDoseUnit = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The tr opened here stays open across the call to axy, and it is closed only at the end
        // of this method.
        output.WriteStartElementLocalName("tr");
        startParent = SyncToNavigator(startParent, current);
        // This is the same parent-level presence test as the Start header in axw, with filter 27.
        // When the test fails, no td is written, which keeps the cell count equal to the header
        // count.
        if (startParent.MoveToParent()) {
            startCells.Create(startParent, runtime.GetNameFilter(27), false);
            if (startCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                // Every data cell gets a width attribute of 25%, whatever the number of columns
                // actually shown.
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // This only checks for a child element with local name 74 in namespace 41. When
                // there is none, the td is closed with no content at all, unlike the dose cells,
                // which show "-".
                startElements.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
                if (startElements.MoveNext()) {
                    // CreateOrReuse gives an empty node sequence, either new or reused, before the
                    // attribute nodes are collected.
                    startValues = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startValues);
                    // The same children are listed a second time, because the first iterator was
                    // only used to test whether any exist.
                    startValueElements.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
                    while (startValueElements.MoveNext()) {
                        // The navigator is re-synced to each child in turn and then moved onto its
                        // attribute (name 34, namespace 1). Children without that attribute are
                        // skipped.
                        startValueElement = SyncToNavigator(startValueElement, startValueElements.Current);
                        if (startValueElement.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            // AddClone stores a copy of the navigator's current position. The
                            // navigator itself is reused on the next pass, so storing it directly
                            // would make every entry follow it.
                            startValues.AddClone(startValueElement);
                        }
                    }
                    // The collected attribute nodes, in document order, are handed to are with 0
                    // as its last argument, and are writes the content of the Start cell.
                    are(runtime, startValues, 0);
                }
                output.WriteEndElement();
            }
        }
        // The End cell mirrors the Start cell, using filter 49 for the presence test and child
        // elements of local name 122 for the values.
        endParent = SyncToNavigator(endParent, current);
        if (endParent.MoveToParent()) {
            endCells.Create(endParent, runtime.GetNameFilter(49), false);
            if (endCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                endElements.Create(current, runtime.GetAtomizedName(122), runtime.GetAtomizedName(41));
                if (endElements.MoveNext()) {
                    endValues = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(endValues);
                    endValueElements.Create(current, runtime.GetAtomizedName(122), runtime.GetAtomizedName(41));
                    while (endValueElements.MoveNext()) {
                        endValueElement = SyncToNavigator(endValueElement, endValueElements.Current);
                        if (endValueElement.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            endValues.AddClone(endValueElement);
                        }
                    }
                    are(runtime, endValues, 0);
                }
                output.WriteEndElement();
            }
        }
        // The single-dose cell uses filter 17 both for the parent-level presence test and for the
        // descendant lookups under current.
        singleDoseParent = SyncToNavigator(singleDoseParent, current);
        if (singleDoseParent.MoveToParent()) {
            singleDoseCells.Create(singleDoseParent, runtime.GetNameFilter(17), false);
            if (singleDoseCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                singleDoses.Create(current, runtime.GetNameFilter(17), false);
                // When current itself has no descendant matching filter 17, the cell shows "-".
                // This happens even though another item under the same parent made the column
                // appear.
                if ((singleDoses.MoveNext() == false)) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                else {
                    output.StartElementContentUnchecked();
                    // The amount starts empty. If no matching descendant carries attribute 34, the
                    // cell still gets the non-breaking space and a unit.
                    string amount = "";
                    singleDoseAmounts.Create(current, runtime.GetNameFilter(17), false);
                    // The loop stops at the first matching descendant that has attribute 34, so
                    // later matches are ignored.
                    while (singleDoseAmounts.MoveNext()) {
                        singleDoseAmount = SyncToNavigator(singleDoseAmount, singleDoseAmounts.Current);
                        if (singleDoseAmount.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            amount = singleDoseAmount.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(amount);
                    output.WriteStringUnchecked("\u00A0");
                    string unit = "";
                    // The unit is found by its own scan for attribute 58. It may therefore come
                    // from a different descendant than the amount when the first match lacks one
                    // of the two attributes.
                    singleDoseUnits.Create(current, runtime.GetNameFilter(17), false);
                    while (singleDoseUnits.MoveNext()) {
                        singleDoseUnit = SyncToNavigator(singleDoseUnit, singleDoseUnits.Current);
                        if (singleDoseUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                            unit = singleDoseUnit.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(unit);
                }
                output.WriteEndElement();
            }
        }
        // Any further cells of the row are written by axy with the same arguments, before the tr
        // is closed on the next line.
        axy(runtime, current, doseringOK);
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the maximum-per-period, period and minimum-dose cells of a data row (filters 51, 52,
    /// 53), then calls aya for the interval cell. It writes into an already open tr and opens or
    /// closes none itself.
    /// </summary>
    private static void axz(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator maxPeriodParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodCells = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodDoses = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodAmounts = default;
        System.Xml.XPath.XPathNavigator maxPeriodAmount = default;
        System.Xml.Xsl.Runtime.DescendantIterator maxPeriodUnits = default;
        System.Xml.XPath.XPathNavigator maxPeriodUnit = default;
        System.Xml.XPath.XPathNavigator periodParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator periodCells = default;
        System.Xml.Xsl.Runtime.DescendantIterator periods = default;
        System.Xml.Xsl.Runtime.DescendantIterator periodAmounts = default;
        System.Xml.XPath.XPathNavigator periodAmount = default;
        System.Xml.Xsl.Runtime.DescendantIterator periodUnits = default;
        System.Xml.XPath.XPathNavigator periodUnit = default;
        System.Xml.XPath.XPathNavigator minDoseParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseCells = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoses = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseAmounts = default;
        System.Xml.XPath.XPathNavigator minDoseAmount = default;
        System.Xml.Xsl.Runtime.DescendantIterator minDoseUnits = default;
        System.Xml.XPath.XPathNavigator minDoseUnit = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Each block uses the same presence test as the matching header cell in axw, so a column
        // that was left out of the header produces no td here.
        maxPeriodParent = SyncToNavigator(maxPeriodParent, current);
        if (maxPeriodParent.MoveToParent()) {
            maxPeriodCells.Create(maxPeriodParent, runtime.GetNameFilter(51), false);
            if (maxPeriodCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // This looks for filter-51 descendants of current itself. If there are none, the
                // cell contains "-".
                maxPeriodDoses.Create(current, runtime.GetNameFilter(51), false);
                if ((maxPeriodDoses.MoveNext() == false)) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                else {
                    output.StartElementContentUnchecked();
                    string amount = "";
                    maxPeriodAmounts.Create(current, runtime.GetNameFilter(51), false);
                    while (maxPeriodAmounts.MoveNext()) {
                        maxPeriodAmount = SyncToNavigator(maxPeriodAmount, maxPeriodAmounts.Current);
                        if (maxPeriodAmount.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            amount = maxPeriodAmount.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(amount);
                    output.WriteStringUnchecked("\u00A0");
                    string unit = "";
                    maxPeriodUnits.Create(current, runtime.GetNameFilter(51), false);
                    while (maxPeriodUnits.MoveNext()) {
                        maxPeriodUnit = SyncToNavigator(maxPeriodUnit, maxPeriodUnits.Current);
                        if (maxPeriodUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                            unit = maxPeriodUnit.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(unit);
                }
                output.WriteEndElement();
            }
        }
        periodParent = SyncToNavigator(periodParent, current);
        if (periodParent.MoveToParent()) {
            periodCells.Create(periodParent, runtime.GetNameFilter(52), false);
            if (periodCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                periods.Create(current, runtime.GetNameFilter(52), false);
                if ((periods.MoveNext() == false)) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                else {
                    output.StartElementContentUnchecked();
                    string amount = "";
                    periodAmounts.Create(current, runtime.GetNameFilter(52), false);
                    while (periodAmounts.MoveNext()) {
                        periodAmount = SyncToNavigator(periodAmount, periodAmounts.Current);
                        if (periodAmount.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            amount = periodAmount.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(amount);
                    output.WriteStringUnchecked("\u00A0");
                    string unit = "";
                    periodUnits.Create(current, runtime.GetNameFilter(52), false);
                    while (periodUnits.MoveNext()) {
                        periodUnit = SyncToNavigator(periodUnit, periodUnits.Current);
                        if (periodUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                            unit = periodUnit.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(unit);
                }
                output.WriteEndElement();
            }
        }
        // The minimum-dose cell repeats the pattern with filter 53.
        minDoseParent = SyncToNavigator(minDoseParent, current);
        if (minDoseParent.MoveToParent()) {
            minDoseCells.Create(minDoseParent, runtime.GetNameFilter(53), false);
            if (minDoseCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                minDoses.Create(current, runtime.GetNameFilter(53), false);
                if ((minDoses.MoveNext() == false)) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                else {
                    output.StartElementContentUnchecked();
                    string amount = "";
                    minDoseAmounts.Create(current, runtime.GetNameFilter(53), false);
                    while (minDoseAmounts.MoveNext()) {
                        minDoseAmount = SyncToNavigator(minDoseAmount, minDoseAmounts.Current);
                        if (minDoseAmount.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            amount = minDoseAmount.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(amount);
                    output.WriteStringUnchecked("\u00A0");
                    string unit = "";
                    minDoseUnits.Create(current, runtime.GetNameFilter(53), false);
                    while (minDoseUnits.MoveNext()) {
                        minDoseUnit = SyncToNavigator(minDoseUnit, minDoseUnits.Current);
                        if (minDoseUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                            unit = minDoseUnit.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(unit);
                }
                output.WriteEndElement();
            }
        }
        // The interval cell is written last, which matches the header order in axw, where
        // Tidsintervall is the final column.
        aya(runtime, current, doseringOK);
        return;
    }
    
    /// <summary>
    /// Writes the interval cell (filter 47) of a data row into the open tr. The rules are the same
    /// as the other dose cells: no td when the parent has no filter-47 descendant, "-" when current
    /// has none, and otherwise amount, non-breaking space and unit.
    /// </summary>
    private static void aya(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator intervalParent = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalCells = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervals = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalAmounts = default;
        System.Xml.XPath.XPathNavigator intervalAmount = default;
        System.Xml.Xsl.Runtime.DescendantIterator intervalUnits = default;
        System.Xml.XPath.XPathNavigator intervalUnit = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        intervalParent = SyncToNavigator(intervalParent, current);
        // If current has no parent, no interval cell is written, which matches the header test.
        if (intervalParent.MoveToParent()) {
            intervalCells.Create(intervalParent, runtime.GetNameFilter(47), false);
            if (intervalCells.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The "-" branch depends only on descendants of current, while whether the column
                // exists at all depends on its parent.
                intervals.Create(current, runtime.GetNameFilter(47), false);
                if ((intervals.MoveNext() == false)) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                else {
                    output.StartElementContentUnchecked();
                    string amount = "";
                    // The first filter-47 descendant with attribute 34 supplies the amount. If
                    // none has it, the amount stays empty and the output starts with the
                    // non-breaking space.
                    intervalAmounts.Create(current, runtime.GetNameFilter(47), false);
                    while (intervalAmounts.MoveNext()) {
                        intervalAmount = SyncToNavigator(intervalAmount, intervalAmounts.Current);
                        if (intervalAmount.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                            amount = intervalAmount.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(amount);
                    output.WriteStringUnchecked("\u00A0");
                    string unit = "";
                    // The unit is searched for independently of the amount, and it comes from the
                    // first filter-47 descendant that carries attribute 58.
                    intervalUnits.Create(current, runtime.GetNameFilter(47), false);
                    while (intervalUnits.MoveNext()) {
                        intervalUnit = SyncToNavigator(intervalUnit, intervalUnits.Current);
                        if (intervalUnit.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                            unit = intervalUnit.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(unit);
                }
                output.WriteEndElement();
            }
        }
        return;
    }
}

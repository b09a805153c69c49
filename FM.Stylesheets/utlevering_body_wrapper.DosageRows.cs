/*
 * Writes a dosage table as HTML-style output through the shared XmlQueryOutput: one header row of
 * th cells, then one row of td cells per call. A column appears when the parent of the current
 * node has any descendant matching that column's name filter. The header and every data cell apply
 * this same parent-level test, so cells line up with headers even when a given row lacks a value.
 * aoa writes the header on the call at position 1 and then calls aob. aob opens the tr, writes the
 * start, end and single-dose cells, passes the rest of the row to aoc and closes the tr; aod and
 * aoe write later columns the same way. All methods write in sequence to m.Output, so the order of
 * calls fixes the column order.
 */
#pragma warning disable 1591
#pragma warning disable 0162

using System.Xml.Xsl.Runtime;

public static partial class utlevering_body_wrapper {

    /// <summary>
    /// Writes the header row once, on the call at position 1, and the data row for n on every call,
    /// but only when n has a child element matching atomized name 43 in namespace 79. Example:
    /// three calls at positions 1, 2 and 3 whose nodes all have that child give one header row
    /// followed by three data rows. If the node at position 1 lacks the child, no header is written
    /// at all.
    /// </summary>
    private static void aoa(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double position, System.Xml.XPath.XPathNavigator doseringOK) {
        // Each column has its own navigator and iterator pair. That way no search changes the
        // position another search depends on.
        ElementContentIterator rowIter = new ElementContentIterator();
        System.Xml.XPath.XPathNavigator startNav = null;
        DescendantIterator startIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator endNav = null;
        DescendantIterator endIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator doseNav = null;
        DescendantIterator doseIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator rateNav = null;
        DescendantIterator rateIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator dailyNav = null;
        DescendantIterator dailyIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator periodMaxNav = null;
        DescendantIterator periodMaxIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator periodNav = null;
        DescendantIterator periodIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator minNav = null;
        DescendantIterator minIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator intervalNav = null;
        DescendantIterator intervalIter = new DescendantIterator();
        XmlQueryOutput output = m.Output;
        // ElementContentIterator looks only at direct child elements of n, not deeper descendants.
        // Its result is the gate for both the header and the data row.
        rowIter.Create(n, m.GetAtomizedName(43), m.GetAtomizedName(79));
        if (rowIter.MoveNext()) {
            // position is a double, so the first row is detected by comparing it with 1.
            if ((position == 1)) {
                output.WriteStartElementLocalName("tr");
                // The navigator is placed on n again before each column test because MoveToParent
                // moves the navigator in place. Reusing a navigator that had already climbed would
                // test the wrong subtree.
                startNav = SyncToNavigator(startNav, n);
                // MoveToParent returns false when n has no parent, and then the column is skipped.
                // aob makes the same test, so the header and the data cells still agree.
                if (startNav.MoveToParent()) {
                    // This searches the descendants of the parent, that is, n's siblings and their
                    // subtrees. A column header appears if any row in the group has that element,
                    // even when n itself does not.
                    startIter.Create(startNav, m.GetNameFilter(47), false);
                    if (startIter.MoveNext()) {
                        // Nothing has been written into the tr yet, so its content is started
                        // before the first th is written with the unchecked writer. Later headers
                        // use the checked WriteStartElementLocalName, which works out the element
                        // state itself.
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Start");
                        output.WriteEndElementUnchecked("th");
                    }
                }
                // The end-column header uses name filter 48. This is the same filter aob tests
                // before writing the end cell.
                endNav = SyncToNavigator(endNav, n);
                if (endNav.MoveToParent()) {
                    endIter.Create(endNav, m.GetNameFilter(48), false);
                    if (endIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Slutt");
                        output.WriteEndElement();
                    }
                }
                // The single-dose header uses name filter 33, matching the dose cell in aob.
                doseNav = SyncToNavigator(doseNav, n);
                if (doseNav.MoveToParent()) {
                    doseIter.Create(doseNav, m.GetNameFilter(33), false);
                    if (doseIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Enkeltdose");
                        output.WriteEndElement();
                    }
                }
                // Name filter 43 decides this header. It is the same number as the atomized name
                // used for the row gate, but it goes through GetNameFilter and searches
                // descendants rather than direct children.
                rateNav = SyncToNavigator(rateNav, n);
                if (rateNav.MoveToParent()) {
                    rateIter.Create(rateNav, m.GetNameFilter(43), false);
                    if (rateIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                }
                // The daily-maximum header uses name filter 49.
                dailyNav = SyncToNavigator(dailyNav, n);
                if (dailyNav.MoveToParent()) {
                    dailyIter.Create(dailyNav, m.GetNameFilter(49), false);
                    if (dailyIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Maks\u00A0døgndose");
                        output.WriteEndElement();
                    }
                }
                // Filters 50, 51 and 52 here line up with the three cells that aod writes in the
                // same order.
                periodMaxNav = SyncToNavigator(periodMaxNav, n);
                if (periodMaxNav.MoveToParent()) {
                    periodMaxIter.Create(periodMaxNav, m.GetNameFilter(50), false);
                    if (periodMaxIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
                        output.WriteEndElement();
                    }
                }
                periodNav = SyncToNavigator(periodNav, n);
                if (periodNav.MoveToParent()) {
                    periodIter.Create(periodNav, m.GetNameFilter(51), false);
                    if (periodIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
                        output.WriteEndElement();
                    }
                }
                minNav = SyncToNavigator(minNav, n);
                if (minNav.MoveToParent()) {
                    minIter.Create(minNav, m.GetNameFilter(52), false);
                    if (minIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
                        output.WriteEndElement();
                    }
                }
                // The interval header uses filter 45, matching the single cell written by aoe.
                intervalNav = SyncToNavigator(intervalNav, n);
                if (intervalNav.MoveToParent()) {
                    intervalIter.Create(intervalNav, m.GetNameFilter(45), false);
                    if (intervalIter.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Tidsintervall");
                        output.WriteEndElement();
                    }
                }
                // Closes the header tr before the data row starts, so the two rows are siblings.
                output.WriteEndElement();
            }
            // The data row is written for every matching call, including the first, which also got
            // the header. doseringOK is passed on unchanged.
            aob(m, n, doseringOK);
        }
    }

    /// <summary>
    /// Writes one data tr for n. The start, end and dose cells are written here, then aoc is called
    /// while the tr is still open, so whatever aoc writes lands inside this row. The tr is closed
    /// only after aoc returns.
    /// </summary>
    private static void aob(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator startNav = null;
        DescendantIterator startIter = new DescendantIterator();
        ElementContentIterator startCheck = new ElementContentIterator();
        XmlQueryNodeSequence startSeq = null;
        ElementContentIterator startContent = new ElementContentIterator();
        System.Xml.XPath.XPathNavigator startAttr = null;
        System.Xml.XPath.XPathNavigator endNav = null;
        DescendantIterator endIter = new DescendantIterator();
        ElementContentIterator endCheck = new ElementContentIterator();
        XmlQueryNodeSequence endSeq = null;
        ElementContentIterator endContent = new ElementContentIterator();
        System.Xml.XPath.XPathNavigator endAttr = null;
        System.Xml.XPath.XPathNavigator doseNav = null;
        DescendantIterator doseIter = new DescendantIterator();
        DescendantIterator doseCheck = new DescendantIterator();
        DescendantIterator doseValueIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator doseValueNav = null;
        DescendantIterator doseUnitIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator doseUnitNav = null;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("tr");
        // Each cell repeats the parent-level test from the header in aoa. A cell is written
        // exactly when its header exists, which keeps columns aligned across rows.
        startNav = SyncToNavigator(startNav, n);
        if (startNav.MoveToParent()) {
            startIter.Create(startNav, m.GetNameFilter(47), false);
            if (startIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                // The width attribute must be written before any content is started for the td.
                // For that reason it comes before the child checks and text below.
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The start cell looks at direct children of n matching atomized name 58 in
                // namespace 79. If there are none, the td stays empty rather than showing "-".
                startCheck.Create(n, m.GetAtomizedName(58), m.GetAtomizedName(79));
                if (startCheck.MoveNext()) {
                    XmlQueryRuntime startRuntime = m;
                    // CreateOrReuse returns a node sequence ready to fill, reusing startSeq when
                    // it is not null.
                    startSeq = XmlQueryNodeSequence.CreateOrReuse(startSeq);
                    XmlQueryNodeSequence startTarget = startSeq;
                    // The children are walked a second time, now collecting values, because the
                    // iterator used for the check above stops after its first hit.
                    startContent.Create(n, m.GetAtomizedName(58), m.GetAtomizedName(79));
                    while (startContent.MoveNext()) {
                        startAttr = SyncToNavigator(startAttr, startContent.Current);
                        // For each matching child, only its attribute with atomized name 10 in
                        // namespace 1 is kept. Children without that attribute add nothing to the
                        // sequence.
                        if (startAttr.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            // AddClone stores a copy of the navigator, so the next SyncToNavigator
                            // call on startAttr does not move the entries already collected.
                            startTarget.AddClone(startAttr);
                            startTarget = startSeq;
                        }
                    }
                    // The collected attribute nodes go to akm together with 0d. Anything akm
                    // writes goes into the open td.
                    akm(startRuntime, startSeq, 0d);
                }
                // The td is closed whether or not a matching child was found, so the column is
                // always present in the row.
                output.WriteEndElement();
            }
        }
        endNav = SyncToNavigator(endNav, n);
        if (endNav.MoveToParent()) {
            endIter.Create(endNav, m.GetNameFilter(48), false);
            if (endIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The end cell follows the same steps as the start cell, but with atomized name
                // 109 for the child elements.
                endCheck.Create(n, m.GetAtomizedName(109), m.GetAtomizedName(79));
                if (endCheck.MoveNext()) {
                    XmlQueryRuntime endRuntime = m;
                    endSeq = XmlQueryNodeSequence.CreateOrReuse(endSeq);
                    XmlQueryNodeSequence endTarget = endSeq;
                    endContent.Create(n, m.GetAtomizedName(109), m.GetAtomizedName(79));
                    while (endContent.MoveNext()) {
                        endAttr = SyncToNavigator(endAttr, endContent.Current);
                        if (endAttr.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            endTarget.AddClone(endAttr);
                            endTarget = endSeq;
                        }
                    }
                    // The end values go to akm with the same 0d argument as the start values.
                    akm(endRuntime, endSeq, 0d);
                }
                output.WriteEndElement();
            }
        }
        // The dose cell shows a value and a unit read from descendants of n that match filter 33.
        doseNav = SyncToNavigator(doseNav, n);
        if (doseNav.MoveToParent()) {
            doseIter.Create(doseNav, m.GetNameFilter(33), false);
            if (doseIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // This test uses descendants of n itself, not of its parent. A row without the
                // element gets "-" while its header stays in place.
                doseCheck.Create(n, m.GetNameFilter(33), false);
                if (doseCheck.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    // Takes the attribute with atomized name 10 from the first matching descendant
                    // that has it, then stops. If no descendant has it, the value stays empty.
                    doseValueIter.Create(n, m.GetNameFilter(33), false);
                    string doseValue = "";
                    while (doseValueIter.MoveNext()) {
                        doseValueNav = SyncToNavigator(doseValueNav, doseValueIter.Current);
                        if (doseValueNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            doseValue = doseValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(doseValue);
                    // A non-breaking space separates the value from the unit. It is written even
                    // when either part is empty, so a row whose descendants have neither attribute
                    // shows only that space.
                    output.WriteStringUnchecked("\u00A0");
                    // The unit search starts again from the first descendant, so the unit can come
                    // from a different element than the value. Example: if the first match has
                    // only the value attribute 5 and the second has only the unit attribute mg,
                    // the cell reads 5 and mg joined by the non-breaking space.
                    doseUnitIter.Create(n, m.GetNameFilter(33), false);
                    string doseUnit = "";
                    while (doseUnitIter.MoveNext()) {
                        doseUnitNav = SyncToNavigator(doseUnitNav, doseUnitIter.Current);
                        if (doseUnitNav.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                            doseUnit = doseUnitNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(doseUnit);
                }
                else
                {
                    // The td content is started here before the "-" placeholder because the width
                    // attribute is still open for writing.
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // doseringOK is passed on to aoc, which continues the same row.
        aoc(m, n, doseringOK);
        // Closes the tr opened at the top. This runs after aoc, so any cells aoc writes stay
        // inside the row.
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes the max-dose-in-period, period and minimum-dose cells, in the same order as their
    /// headers in aoa, then calls aoe for the interval cell. It writes no tr of its own, so its
    /// cells go into whatever element is open when it is called.
    /// </summary>
    private static void aod(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator periodMaxNav = null;
        DescendantIterator periodMaxIter = new DescendantIterator();
        DescendantIterator periodMaxCheck = new DescendantIterator();
        DescendantIterator periodMaxValueIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator periodMaxValueNav = null;
        DescendantIterator periodMaxUnitIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator periodMaxUnitNav = null;
        System.Xml.XPath.XPathNavigator periodNav = null;
        DescendantIterator periodIter = new DescendantIterator();
        DescendantIterator periodCheck = new DescendantIterator();
        DescendantIterator periodValueIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator periodValueNav = null;
        DescendantIterator periodUnitIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator periodUnitNav = null;
        System.Xml.XPath.XPathNavigator minNav = null;
        DescendantIterator minIter = new DescendantIterator();
        DescendantIterator minCheck = new DescendantIterator();
        DescendantIterator minValueIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator minValueNav = null;
        DescendantIterator minUnitIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator minUnitNav = null;
        XmlQueryOutput output = m.Output;
        // Same parent-level test as the header with filter 50, so this cell is written exactly
        // when that header exists.
        periodMaxNav = SyncToNavigator(periodMaxNav, n);
        if (periodMaxNav.MoveToParent()) {
            periodMaxIter.Create(periodMaxNav, m.GetNameFilter(50), false);
            if (periodMaxIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Whether the cell holds value and unit or "-" depends only on whether n itself
                // has a descendant matching filter 50.
                periodMaxCheck.Create(n, m.GetNameFilter(50), false);
                if (periodMaxCheck.MoveNext()) {
                    output.StartElementContentUnchecked();
                    periodMaxValueIter.Create(n, m.GetNameFilter(50), false);
                    string periodMaxValue = "";
                    while (periodMaxValueIter.MoveNext()) {
                        periodMaxValueNav = SyncToNavigator(periodMaxValueNav, periodMaxValueIter.Current);
                        if (periodMaxValueNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            periodMaxValue = periodMaxValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(periodMaxValue);
                    output.WriteStringUnchecked("\u00A0");
                    // The unit search starts again from the beginning, so value and unit may come
                    // from different matching descendants.
                    periodMaxUnitIter.Create(n, m.GetNameFilter(50), false);
                    string periodMaxUnit = "";
                    while (periodMaxUnitIter.MoveNext()) {
                        periodMaxUnitNav = SyncToNavigator(periodMaxUnitNav, periodMaxUnitIter.Current);
                        if (periodMaxUnitNav.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                            periodMaxUnit = periodMaxUnitNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(periodMaxUnit);
                }
                else
                {
                    // A row without the element shows "-", keeping the column position filled.
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // The period cell follows the same value, non-breaking space and unit pattern, using
        // filter 51.
        periodNav = SyncToNavigator(periodNav, n);
        if (periodNav.MoveToParent()) {
            periodIter.Create(periodNav, m.GetNameFilter(51), false);
            if (periodIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Checks descendants of n, not of its parent, so rows without a matching
                // descendant get "-".
                periodCheck.Create(n, m.GetNameFilter(51), false);
                if (periodCheck.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    periodValueIter.Create(n, m.GetNameFilter(51), false);
                    string periodValue = "";
                    while (periodValueIter.MoveNext()) {
                        periodValueNav = SyncToNavigator(periodValueNav, periodValueIter.Current);
                        if (periodValueNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            periodValue = periodValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(periodValue);
                    output.WriteStringUnchecked("\u00A0");
                    periodUnitIter.Create(n, m.GetNameFilter(51), false);
                    string periodUnit = "";
                    while (periodUnitIter.MoveNext()) {
                        periodUnitNav = SyncToNavigator(periodUnitNav, periodUnitIter.Current);
                        if (periodUnitNav.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                            periodUnit = periodUnitNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(periodUnit);
                }
                else
                {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // The minimum-dose cell uses filter 52 and the same pattern.
        minNav = SyncToNavigator(minNav, n);
        if (minNav.MoveToParent()) {
            minIter.Create(minNav, m.GetNameFilter(52), false);
            if (minIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Again tests only n's own descendants, falling back to "-".
                minCheck.Create(n, m.GetNameFilter(52), false);
                if (minCheck.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    minValueIter.Create(n, m.GetNameFilter(52), false);
                    string minValue = "";
                    while (minValueIter.MoveNext()) {
                        minValueNav = SyncToNavigator(minValueNav, minValueIter.Current);
                        if (minValueNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            minValue = minValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(minValue);
                    output.WriteStringUnchecked("\u00A0");
                    minUnitIter.Create(n, m.GetNameFilter(52), false);
                    string minUnit = "";
                    while (minUnitIter.MoveNext()) {
                        minUnitNav = SyncToNavigator(minUnitNav, minUnitIter.Current);
                        if (minUnitNav.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                            minUnit = minUnitNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(minUnit);
                }
                else
                {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                output.WriteEndElement();
            }
        }
        // The interval cell comes last among these columns, matching its place as the final header
        // written in aoa.
        aoe(m, n, doseringOK);
    }

    /// <summary>
    /// Writes the interval cell using filter 45. The cell is written only when the parent of n has
    /// a matching descendant, and it holds "-" when n itself has none.
    /// </summary>
    private static void aoe(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.XPath.XPathNavigator intervalNav = null;
        DescendantIterator intervalIter = new DescendantIterator();
        DescendantIterator intervalCheck = new DescendantIterator();
        DescendantIterator intervalValueIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator intervalValueNav = null;
        DescendantIterator intervalUnitIter = new DescendantIterator();
        System.Xml.XPath.XPathNavigator intervalUnitNav = null;
        XmlQueryOutput output = m.Output;
        // Repositions onto n and climbs to the parent, matching the header test in aoa so the
        // column count agrees.
        intervalNav = SyncToNavigator(intervalNav, n);
        if (intervalNav.MoveToParent()) {
            intervalIter.Create(intervalNav, m.GetNameFilter(45), false);
            if (intervalIter.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // The presence check and the two value loops below each use their own iterator
                // over n's descendants with filter 45.
                intervalCheck.Create(n, m.GetNameFilter(45), false);
                if (intervalCheck.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    intervalValueIter.Create(n, m.GetNameFilter(45), false);
                    string intervalValue = "";
                    while (intervalValueIter.MoveNext()) {
                        intervalValueNav = SyncToNavigator(intervalValueNav, intervalValueIter.Current);
                        if (intervalValueNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                            intervalValue = intervalValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(intervalValue);
                    // Value and unit are joined by a non-breaking space, written even when either
                    // part is empty.
                    output.WriteStringUnchecked("\u00A0");
                    intervalUnitIter.Create(n, m.GetNameFilter(45), false);
                    string intervalUnit = "";
                    while (intervalUnitIter.MoveNext()) {
                        intervalUnitNav = SyncToNavigator(intervalUnitNav, intervalUnitIter.Current);
                        if (intervalUnitNav.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1))) {
                            intervalUnit = intervalUnitNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(intervalUnit);
                }
                else
                {
                    // The content is started before the "-" placeholder because the width
                    // attribute is still open for writing.
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("-");
                }
                // Closes the interval td. aoe leaves the enclosing row open, so closing it remains
                // the caller's job.
                output.WriteEndElement();
            }
        }
    }
}

#pragma warning restore 1591

/*
 * Writes HTML table rows for dosage data from an XML source through the XSLT runtime's output
 * writer `m.Output`. `tp` checks that `n` has a qualifying child element. For the first position
 * only, it writes a header row whose `th` cells depend on which elements exist anywhere under
 * `n`'s parent. It then calls `tq`, which opens the data row, writes three cells and passes on to
 * `tr`. `ts` writes three more cells and then calls `tt` for the last one. Header and data code
 * use the same name filters and the same parent-based test, so every row under one parent gets the
 * same set of columns.
 */
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {
    /// <summary>
    /// Entry point for one dosage node `n`. `doc_pos` is its position in the sequence being
    /// processed. `doseringOK` is passed unchanged to `tq`.
    /// </summary>
    private static void tp(XmlQueryRuntime m, XPathNavigator n, double doc_pos, XPathNavigator doseringOK) {
        ElementContentIterator dosageIter = default(ElementContentIterator);
        XPathNavigator startParent = null; XPathNavigator endParent = null; XPathNavigator singleDoseParent = null; XPathNavigator infusionParent = null; XPathNavigator maxDailyParent = null; XPathNavigator maxPeriodDoseParent = null; XPathNavigator maxPeriodParent = null; XPathNavigator minDoseParent = null; XPathNavigator intervalParent = null;
        DescendantIterator startIter = default(DescendantIterator), endIter = default(DescendantIterator), singleDoseIter = default(DescendantIterator), infusionIter = default(DescendantIterator), maxDailyIter = default(DescendantIterator), maxPeriodDoseIter = default(DescendantIterator), maxPeriodIter = default(DescendantIterator), minDoseIter = default(DescendantIterator), intervalIter = default(DescendantIterator);
        XmlQueryOutput w;
        w = m.Output;
        // Iterates child elements of `n` named by atomized names 56 and 81. Only the first match
        // matters here. With no such child, the method returns before writing anything, so neither
        // a header row nor a data row is produced for this node.
        dosageIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(81));
        if (!dosageIter.MoveNext())
            return;
        // The header row is written only when `doc_pos` equals exactly 1, so a table built from
        // several nodes gets one header above the first data row.
        if ((doc_pos == 1)) {
            w.WriteStartElementLocalName("tr");
            // Each header column follows the same pattern. A navigator from `SyncToNavigator` is
            // moved to `n`'s parent, and the column is written if that parent has any descendant
            // matching the filter. Because the test is on the parent, a sibling of `n` that has
            // the element is enough to produce the column.
            startParent = SyncToNavigator(startParent, n);
            if (startParent.MoveToParent()) {
                // The `false` argument excludes the parent itself from the descendant search, so
                // only elements below it are tested. `MoveNext` is called once, so a single match
                // decides the column no matter how many follow.
                startIter.Create(startParent, m.GetNameFilter(48), false);
                if (startIter.MoveNext()) {
                    // The first `th` uses the unchecked calls straight after `tr` is opened. The
                    // later `th` elements use `WriteStartElementLocalName`, because whether the
                    // `tr` content has already started depends on which earlier columns were
                    // written.
                    w.StartElementContentUnchecked();
                    w.WriteStartElementUnchecked("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Start");
                    w.WriteEndElementUnchecked("th");
                }
            }
            // End column, filter 49. It is written under the same parent-based rule as the start
            // column.
            endParent = SyncToNavigator(endParent, n);
            if (endParent.MoveToParent()) {
                endIter.Create(endParent, m.GetNameFilter(49), false);
                if (endIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Slutt");
                    w.WriteEndElement();
                }
            }
            // Single dose column, filter 34, matching the cell `tq` writes third.
            singleDoseParent = SyncToNavigator(singleDoseParent, n);
            if (singleDoseParent.MoveToParent()) {
                singleDoseIter.Create(singleDoseParent, m.GetNameFilter(34), false);
                if (singleDoseIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Enkeltdose");
                    w.WriteEndElement();
                }
            }
            // Infusion column, filter 44, tested the same way as the others.
            infusionParent = SyncToNavigator(infusionParent, n);
            if (infusionParent.MoveToParent()) {
                infusionIter.Create(infusionParent, m.GetNameFilter(44), false);
                if (infusionIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Infusjonshastighet");
                    w.WriteEndElement();
                }
            }
            // Max daily dose column, filter 50. The label below joins its words with a
            // non-breaking space (U+00A0).
            maxDailyParent = SyncToNavigator(maxDailyParent, n);
            if (maxDailyParent.MoveToParent()) {
                maxDailyIter.Create(maxDailyParent, m.GetNameFilter(50), false);
                if (maxDailyIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Maks\u00A0døgndose");
                    w.WriteEndElement();
                }
            }
            // Max dose in period column, filter 51, matching the first cell written by `ts`.
            maxPeriodDoseParent = SyncToNavigator(maxPeriodDoseParent, n);
            if (maxPeriodDoseParent.MoveToParent()) {
                maxPeriodDoseIter.Create(maxPeriodDoseParent, m.GetNameFilter(51), false);
                if (maxPeriodDoseIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
                    w.WriteEndElement();
                }
            }
            // Period for max dose column, filter 52, matching the second cell in `ts`.
            maxPeriodParent = SyncToNavigator(maxPeriodParent, n);
            if (maxPeriodParent.MoveToParent()) {
                maxPeriodIter.Create(maxPeriodParent, m.GetNameFilter(52), false);
                if (maxPeriodIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
                    w.WriteEndElement();
                }
            }
            // Minimum dose column, filter 53, matching the third cell in `ts`.
            minDoseParent = SyncToNavigator(minDoseParent, n);
            if (minDoseParent.MoveToParent()) {
                minDoseIter.Create(minDoseParent, m.GetNameFilter(53), false);
                if (minDoseIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
                    w.WriteEndElement();
                }
            }
            // Interval column, filter 46, matching the single cell written by `tt`.
            intervalParent = SyncToNavigator(intervalParent, n);
            if (intervalParent.MoveToParent()) {
                intervalIter.Create(intervalParent, m.GetNameFilter(46), false);
                if (intervalIter.MoveNext()) {
                    w.WriteStartElementLocalName("th");
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Tidsintervall");
                    w.WriteEndElement();
                }
            }
            // Closes the header `tr`. If no column test matched, this leaves a `tr` with no cells.
            w.WriteEndElement();
        }
        // The data row is written for every node that passed the child check, whether or not a
        // header was written.
        tq(m, n, doseringOK);
    }

    /// <summary>
    /// Opens a data row and writes the start, end and single dose cells. It then calls `tr` with
    /// the same arguments before closing the row, so anything `tr` writes lands inside this `tr`.
    /// </summary>
    private static void tq(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XPathNavigator startParent = null; XPathNavigator startNode = null; XPathNavigator endParent = null; XPathNavigator endNode = null; XPathNavigator singleDoseParent = null; XPathNavigator singleDoseValueNode = null; XPathNavigator singleDoseUnitNode = null;
        DescendantIterator startIter = default(DescendantIterator), endIter = default(DescendantIterator), singleDoseIter = default(DescendantIterator), singleDoseCheck = default(DescendantIterator), singleDoseValueIter = default(DescendantIterator), singleDoseUnitIter = default(DescendantIterator);
        ElementContentIterator startCheck = default(ElementContentIterator), startElems = default(ElementContentIterator), endCheck = default(ElementContentIterator), endElems = default(ElementContentIterator);
        XmlQueryNodeSequence startValues = null; XmlQueryNodeSequence endValues = null;
        XmlQueryOutput w;
        w = m.Output;
        // This row element is closed by the final `WriteEndElement`, after `tr` returns.
        w.WriteStartElementLocalName("tr");
        startParent = SyncToNavigator(startParent, n);
        // Uses the same parent-descendant test and filter 48 as the start header. This keeps the
        // cell present whenever the header column exists, even if this node lacks the data.
        if (startParent.MoveToParent()) {
            startIter.Create(startParent, m.GetNameFilter(48), false);
            if (startIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                // Every data cell gets `width="25%"` as its first attribute, written before any
                // content is started.
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                // Unlike the single dose cell, the start value is looked for among direct child
                // elements of `n` (names 70 and 81), not among all descendants.
                startCheck.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(81));
                if (startCheck.MoveNext()) {
                    // `CreateOrReuse` gives an empty sequence to collect into. Since `startValues`
                    // starts as null here, a new one is created on each call.
                    startValues = XmlQueryNodeSequence.CreateOrReuse(startValues);
                    XmlQueryNodeSequence startTarget = startValues;
                    startElems.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(81));
                    while (startElems.MoveNext()) {
                        startNode = SyncToNavigator(startNode, startElems.Current);
                        // Only children carrying the attribute named by atomized names 19 and 1
                        // contribute. A child without it is skipped, so the sequence can be empty
                        // even though `startCheck` found a child.
                        if (startNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            startTarget.AddClone(startNode);
                            startTarget = startValues;
                        }
                    }
                    // The collected attribute nodes, in document order, are handed to `oi` with a
                    // second argument of 0 to produce the cell's content.
                    oi(m, startValues, 0);
                }
                // When `n` has no matching child, the `td` is closed with only its width attribute
                // and no text. This differs from the "-" written for the dose cells.
                w.WriteEndElement();
            }
        }
        endParent = SyncToNavigator(endParent, n);
        if (endParent.MoveToParent()) {
            endIter.Create(endParent, m.GetNameFilter(49), false);
            if (endIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                // Same steps as the start cell, but the child elements are selected by atomized
                // names 111 and 81.
                endCheck.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(81));
                if (endCheck.MoveNext()) {
                    endValues = XmlQueryNodeSequence.CreateOrReuse(endValues);
                    XmlQueryNodeSequence endTarget = endValues;
                    endElems.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(81));
                    while (endElems.MoveNext()) {
                        endNode = SyncToNavigator(endNode, endElems.Current);
                        if (endNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            endTarget.AddClone(endNode);
                            endTarget = endValues;
                        }
                    }
                    oi(m, endValues, 0);
                }
                w.WriteEndElement();
            }
        }
        singleDoseParent = SyncToNavigator(singleDoseParent, n);
        if (singleDoseParent.MoveToParent()) {
            singleDoseIter.Create(singleDoseParent, m.GetNameFilter(34), false);
            if (singleDoseIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                // The content check searches descendants of `n` itself, excluding `n`, with the
                // filter used for the column test on the parent.
                singleDoseCheck.Create(n, m.GetNameFilter(34), false);
                if (singleDoseCheck.MoveNext()) {
                    w.StartElementContentUnchecked();
                    // Stays empty if no matching descendant carries the attribute, and the cell
                    // then starts with the non-breaking space alone.
                    string singleDoseValue = "";
                    singleDoseValueIter.Create(n, m.GetNameFilter(34), false);
                    // The first matching descendant in document order that has attribute 19/1
                    // supplies the value. The `break` stops the search there.
                    while (singleDoseValueIter.MoveNext()) {
                        singleDoseValueNode = SyncToNavigator(singleDoseValueNode, singleDoseValueIter.Current);
                        if (singleDoseValueNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            singleDoseValue = singleDoseValueNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(singleDoseValue);
                    // Joins value and unit with a non-breaking space. For example, attribute
                    // values "2" and "mg" produce "2", U+00A0, "mg", which does not wrap between
                    // number and unit.
                    w.WriteStringUnchecked("\u00A0");
                    string singleDoseUnit = "";
                    // A separate search for attribute 57/1. The value and the unit can therefore
                    // come from different descendants if the first one lacks either attribute.
                    singleDoseUnitIter.Create(n, m.GetNameFilter(34), false);
                    while (singleDoseUnitIter.MoveNext()) {
                        singleDoseUnitNode = SyncToNavigator(singleDoseUnitNode, singleDoseUnitIter.Current);
                        if (singleDoseUnitNode.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                            singleDoseUnit = singleDoseUnitNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(singleDoseUnit);
                }
                else {
                    // No matching descendant under `n` means the column exists only because of a
                    // sibling, so a "-" placeholder is written.
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("-");
                }
                w.WriteEndElement();
            }
        }
        // `tr` is called before the row is closed, so its output becomes further cells of this
        // row.
        tr(m, n, doseringOK);
        w.WriteEndElement();
    }

    /// <summary>
    /// Writes the max dose in period, period for max dose and minimum dose cells into the row
    /// already open in the writer, then calls `tt`. Each cell follows the pattern of the single
    /// dose cell in `tq`.
    /// </summary>
    private static void ts(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XPathNavigator maxPeriodDoseParent = null, maxPeriodDoseValueNode = null, maxPeriodDoseUnitNode = null; XPathNavigator maxPeriodParent = null, maxPeriodValueNode = null, maxPeriodUnitNode = null; XPathNavigator minDoseParent = null, minDoseValueNode = null, minDoseUnitNode = null;
        DescendantIterator maxPeriodDoseIter = default(DescendantIterator), maxPeriodDoseCheck = default(DescendantIterator), maxPeriodDoseValueIter = default(DescendantIterator), maxPeriodDoseUnitIter = default(DescendantIterator);
        DescendantIterator maxPeriodIter = default(DescendantIterator), maxPeriodCheck = default(DescendantIterator), maxPeriodValueIter = default(DescendantIterator), maxPeriodUnitIter = default(DescendantIterator);
        DescendantIterator minDoseIter = default(DescendantIterator), minDoseCheck = default(DescendantIterator), minDoseValueIter = default(DescendantIterator), minDoseUnitIter = default(DescendantIterator);
        XmlQueryOutput w;
        w = m.Output;
        // Column test on the parent with filter 51, matching the header written in `tp`.
        maxPeriodDoseParent = SyncToNavigator(maxPeriodDoseParent, n);
        if (maxPeriodDoseParent.MoveToParent()) {
            maxPeriodDoseIter.Create(maxPeriodDoseParent, m.GetNameFilter(51), false);
            if (maxPeriodDoseIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                // Descendants of `n` decide between the value/unit text and the "-" placeholder.
                maxPeriodDoseCheck.Create(n, m.GetNameFilter(51), false);
                if (maxPeriodDoseCheck.MoveNext()) {
                    w.StartElementContentUnchecked();
                    string maxPeriodDoseValue = "";
                    maxPeriodDoseValueIter.Create(n, m.GetNameFilter(51), false);
                    // The first descendant with attribute 19/1 gives the value. A descendant
                    // without it is passed over.
                    while (maxPeriodDoseValueIter.MoveNext()) {
                        maxPeriodDoseValueNode = SyncToNavigator(maxPeriodDoseValueNode, maxPeriodDoseValueIter.Current);
                        if (maxPeriodDoseValueNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            maxPeriodDoseValue = maxPeriodDoseValueNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(maxPeriodDoseValue);
                    w.WriteStringUnchecked("\u00A0");
                    string maxPeriodDoseUnit = "";
                    // The unit is searched for separately with attribute 57/1, so value and unit
                    // may come from different elements.
                    maxPeriodDoseUnitIter.Create(n, m.GetNameFilter(51), false);
                    while (maxPeriodDoseUnitIter.MoveNext()) {
                        maxPeriodDoseUnitNode = SyncToNavigator(maxPeriodDoseUnitNode, maxPeriodDoseUnitIter.Current);
                        if (maxPeriodDoseUnitNode.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                            maxPeriodDoseUnit = maxPeriodDoseUnitNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(maxPeriodDoseUnit);
                }
                else {
                    // Placeholder for a column that exists only because another node under the
                    // same parent has the element.
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("-");
                }
                w.WriteEndElement();
            }
        }
        // Filter 52 cell, built the same way as the previous cell.
        maxPeriodParent = SyncToNavigator(maxPeriodParent, n);
        if (maxPeriodParent.MoveToParent()) {
            maxPeriodIter.Create(maxPeriodParent, m.GetNameFilter(52), false);
            if (maxPeriodIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                maxPeriodCheck.Create(n, m.GetNameFilter(52), false);
                if (maxPeriodCheck.MoveNext()) {
                    w.StartElementContentUnchecked();
                    string maxPeriodValue = "";
                    // Value taken from the first descendant with attribute 19/1, or empty if none
                    // has it.
                    maxPeriodValueIter.Create(n, m.GetNameFilter(52), false);
                    while (maxPeriodValueIter.MoveNext()) {
                        maxPeriodValueNode = SyncToNavigator(maxPeriodValueNode, maxPeriodValueIter.Current);
                        if (maxPeriodValueNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            maxPeriodValue = maxPeriodValueNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(maxPeriodValue);
                    w.WriteStringUnchecked("\u00A0");
                    string maxPeriodUnit = "";
                    // Unit taken from the first descendant with attribute 57/1, searched
                    // independently of the value.
                    maxPeriodUnitIter.Create(n, m.GetNameFilter(52), false);
                    while (maxPeriodUnitIter.MoveNext()) {
                        maxPeriodUnitNode = SyncToNavigator(maxPeriodUnitNode, maxPeriodUnitIter.Current);
                        if (maxPeriodUnitNode.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                            maxPeriodUnit = maxPeriodUnitNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(maxPeriodUnit);
                }
                else {
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("-");
                }
                w.WriteEndElement();
            }
        }
        // Filter 53 cell, again shown whenever any descendant of the parent matches.
        minDoseParent = SyncToNavigator(minDoseParent, n);
        if (minDoseParent.MoveToParent()) {
            minDoseIter.Create(minDoseParent, m.GetNameFilter(53), false);
            if (minDoseIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                minDoseCheck.Create(n, m.GetNameFilter(53), false);
                if (minDoseCheck.MoveNext()) {
                    w.StartElementContentUnchecked();
                    string minDoseValue = "";
                    // Same value lookup as above. The result is empty if no matching descendant
                    // has attribute 19/1.
                    minDoseValueIter.Create(n, m.GetNameFilter(53), false);
                    while (minDoseValueIter.MoveNext()) {
                        minDoseValueNode = SyncToNavigator(minDoseValueNode, minDoseValueIter.Current);
                        if (minDoseValueNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            minDoseValue = minDoseValueNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(minDoseValue);
                    w.WriteStringUnchecked("\u00A0");
                    string minDoseUnit = "";
                    // Same unit lookup as above, independent of which element supplied the value.
                    minDoseUnitIter.Create(n, m.GetNameFilter(53), false);
                    while (minDoseUnitIter.MoveNext()) {
                        minDoseUnitNode = SyncToNavigator(minDoseUnitNode, minDoseUnitIter.Current);
                        if (minDoseUnitNode.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                            minDoseUnit = minDoseUnitNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(minDoseUnit);
                }
                else {
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("-");
                }
                w.WriteEndElement();
            }
        }
        // `tt` writes the last cell of the row. The row itself is closed by whichever caller
        // opened it.
        tt(m, n, doseringOK);
    }

    /// <summary>
    /// Writes only the interval cell for filter 46. It uses the same parent test, value/unit lookup
    /// and "-" placeholder as the dose cells, and opens and closes no row of its own.
    /// </summary>
    private static void tt(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        XPathNavigator intervalParent = null, intervalValueNode = null, intervalUnitNode = null;
        DescendantIterator intervalIter = default(DescendantIterator), intervalCheck = default(DescendantIterator), intervalValueIter = default(DescendantIterator), intervalUnitIter = default(DescendantIterator);
        XmlQueryOutput w;
        w = m.Output;
        intervalParent = SyncToNavigator(intervalParent, n);
        if (intervalParent.MoveToParent()) {
            intervalIter.Create(intervalParent, m.GetNameFilter(46), false);
            if (intervalIter.MoveNext()) {
                w.WriteStartElementLocalName("td");
                w.WriteStartAttributeUnchecked("width");
                w.WriteStringUnchecked("25%");
                w.WriteEndAttributeUnchecked();
                // The content check searches descendants of `n`. With no match, the cell shows "-"
                // even though the column exists.
                intervalCheck.Create(n, m.GetNameFilter(46), false);
                if (intervalCheck.MoveNext()) {
                    w.StartElementContentUnchecked();
                    string intervalValue = "";
                    // The value comes from the first matching descendant carrying attribute 19/1,
                    // and stays empty if none has it.
                    intervalValueIter.Create(n, m.GetNameFilter(46), false);
                    while (intervalValueIter.MoveNext()) {
                        intervalValueNode = SyncToNavigator(intervalValueNode, intervalValueIter.Current);
                        if (intervalValueNode.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            intervalValue = intervalValueNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(intervalValue);
                    w.WriteStringUnchecked("\u00A0");
                    string intervalUnit = "";
                    // The unit comes from the first matching descendant carrying attribute 57/1,
                    // which need not be the element that supplied the value.
                    intervalUnitIter.Create(n, m.GetNameFilter(46), false);
                    while (intervalUnitIter.MoveNext()) {
                        intervalUnitNode = SyncToNavigator(intervalUnitNode, intervalUnitIter.Current);
                        if (intervalUnitNode.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                            intervalUnit = intervalUnitNode.Value;
                            break;
                        }
                    }
                    w.WriteStringUnchecked(intervalUnit);
                }
                else {
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("-");
                }
                // Closes the `td`. The surrounding `tr` is left open for the caller to close.
                w.WriteEndElement();
            }
        }
    }
}

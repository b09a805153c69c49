/*
 * Writes one HTML table row for a dosing period, or hands the work to re with changed counters. tc
 * tests three conditions in turn: a fasteUkedager/fastDagerPaa test, an intervall/fastDagerAv test
 * on teller, and slutt equal to "-". The first condition that holds builds a fragment from start
 * through oj and oi, calls re and returns without writing a row. If none holds, tc checks the
 * following siblings. It then writes a tr containing a text cell, an optional "*" cell and
 * whatever td adds, which passes a "*" string on to rf. Output always goes through runtime.Output,
 * which each fragment-building call replaces and then restores through its out parameter.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {

    /// <summary>
    /// position and last are the context position and size. Every list that tc indexes with [0]
    /// must hold at least one item on the path that indexes it.
    /// </summary>
    private static void tc(XmlQueryRuntime runtime, XPathNavigator current, double position, double last, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start) {
        const string sourceUri = "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl";
        XmlQueryOutput output = runtime.Output;
        XsltLibrary functions = runtime.XsltFunctions;

        // These constants are wrapped as one-item sequences because RelationalOperator and
        // EqualityOperator compare sequences, not plain doubles.
        XmlQueryItemSequence zero = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, runtime));
        XmlQueryItemSequence one = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime));
        XmlQueryItemSequence seven = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(7d, 2, runtime));

        // fixedDaysOnPending compares fastDagerPaa with zero and teller2 with fastDagerPaa. It is
        // used twice: as one arm of fixedDaysContinue, and to block the "1" value of newDose.
        bool fixedDaysOnPending = functions.RelationalOperator(4d, fastDagerPaa, zero)
            && functions.EqualityOperator(1d, teller2, fastDagerPaa);

        bool fixedDaysContinue =
            (functions.RelationalOperator(4d, fasteUkedager, zero)
                && functions.EqualityOperator(1d, teller2, seven)
                && functions.EqualityOperator(0d, fastDagerPaa, zero))
            || fixedDaysOnPending;

        // Each of the three delegating branches returns right after calling re, so at most one of
        // them runs and none of them writes a tr.
        if (fixedDaysContinue) {
            // Two fragments are nested. The inner one captures oj's output as startText, and oi
            // then writes startText into the outer fragment. Each EndRtfConstruction hands output
            // back to the enclosing writer, so the start and end calls must stay paired in this
            // order.
            runtime.StartRtfConstruction(sourceUri, out output);
            XmlQueryNodeSequence startText = null;
            runtime.StartRtfConstruction(sourceUri, out output);
            oj(runtime, (XPathNavigator)start[0]);
            startText = XmlQueryNodeSequence.CreateOrReuse(startText, runtime.EndRtfConstruction(out output));
            oi(runtime, startText, 1d);
            XPathNavigator startFragment = runtime.EndRtfConstruction(out output);

            // newDose becomes "1" only if fixedDaysOnPending is false, the nyDose and
            // fasteUkedager tests pass, and ukedag's value is not a substring of fasteUkedager's
            // string value. For example, with "1,3,5" and a ukedag of "2", Contains returns false.
            // Because the test is a substring match, a ukedag of "3" would count as contained.
            string newDose = "0";
            if (!fixedDaysOnPending
                && functions.EqualityOperator(0d, nyDose, one)
                && functions.RelationalOperator(4d, fasteUkedager, zero)
                && !XsltFunctions.Contains(XsltConvert.ToString(fasteUkedager), ukedag.Value)) {
                newDose = "1";
            }
            XmlQueryNodeSequence newDoseSequence = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(newDose, sourceUri));

            // In this branch teller is passed through unchanged and teller2 goes up by one, so a
            // teller2 of 3 reaches re as 4.
            re(runtime, current, position, last, startFragment, (XPathNavigator)slutt[0], teller[0].ValueAsDouble, (XPathNavigator)intervall[0], XsltConvert.ToDouble(teller2) + 1d, (XPathNavigator)fastDagerPaa[0], (XPathNavigator)fastDagerAv[0], (XPathNavigator)fasteUkedager[0], newDoseSequence);
            return;
        }

        // teller is compared either with intervall or with fastDagerAv plus one. The second value
        // is built as a new atomic double, so a fastDagerAv of 2 compares teller with 3.
        bool nextCycle =
            (functions.RelationalOperator(4d, intervall, one)
                && functions.EqualityOperator(1d, teller, intervall))
            || (functions.RelationalOperator(4d, fastDagerAv, zero)
                && functions.EqualityOperator(1d, teller, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(fastDagerAv) + 1d, 2, runtime))));

        if (nextCycle) {
            runtime.StartRtfConstruction(sourceUri, out output);
            XmlQueryNodeSequence startText = null;
            runtime.StartRtfConstruction(sourceUri, out output);
            oj(runtime, (XPathNavigator)start[0]);
            startText = XmlQueryNodeSequence.CreateOrReuse(startText, runtime.EndRtfConstruction(out output));
            oi(runtime, startText, 1d);
            XPathNavigator startFragment = runtime.EndRtfConstruction(out output);

            XmlQueryItemSequence noNewDose = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, runtime));
            // Here teller goes up by one, teller2 is passed through unchanged, and the last
            // argument is the number 0 rather than a text fragment.
            re(runtime, current, position, last, startFragment, (XPathNavigator)slutt[0], XsltConvert.ToDouble(teller) + 1d, (XPathNavigator)intervall[0], teller2[0].ValueAsDouble, (XPathNavigator)fastDagerPaa[0], (XPathNavigator)fastDagerAv[0], (XPathNavigator)fasteUkedager[0], noNewDose);
            return;
        }

        XmlQueryItemSequence dash = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("-", 1, runtime));
        // When slutt equals "-", teller restarts at 1 and teller2 is kept.
        if (functions.EqualityOperator(1d, slutt, dash)) {
            runtime.StartRtfConstruction(sourceUri, out output);
            XmlQueryNodeSequence startText = null;
            runtime.StartRtfConstruction(sourceUri, out output);
            oj(runtime, (XPathNavigator)start[0]);
            startText = XmlQueryNodeSequence.CreateOrReuse(startText, runtime.EndRtfConstruction(out output));
            oi(runtime, startText, 1d);
            XPathNavigator startFragment = runtime.EndRtfConstruction(out output);

            XmlQueryItemSequence noNewDose = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, runtime));
            re(runtime, current, position, last, startFragment, (XPathNavigator)slutt[0], 1d, (XPathNavigator)intervall[0], teller2[0].ValueAsDouble, (XPathNavigator)fastDagerPaa[0], (XPathNavigator)fastDagerAv[0], (XPathNavigator)fasteUkedager[0], noNewDose);
            return;
        }

        // If the node is not the last one, the row is skipped unless some following sibling that
        // passes name filter 30 has a child element with atomized names 70 and 81. The loop stops
        // at the first such sibling. The last node always goes on to write its row.
        if (position != last) {
            bool hasFollowingPeriod = false;
            FollowingSiblingIterator followingSiblings = new FollowingSiblingIterator();
            ElementContentIterator siblingChildren = new ElementContentIterator();
            followingSiblings.Create(current, runtime.GetNameFilter(30));
            while (!hasFollowingPeriod && followingSiblings.MoveNext()) {
                siblingChildren.Create(followingSiblings.Current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(81));
                hasFollowingPeriod = siblingChildren.MoveNext();
            }
            if (!hasFollowingPeriod) {
                return;
            }
        }

        // Everything written from here up to the final WriteEndElement falls inside this tr.
        output.WriteStartElementLocalName("tr");

        // followSequence becomes true when any 74 child of current has an 85 child whose attribute
        // 19 converts to a number above 1. Failing that, it becomes true when any 74 child has an
        // 86 child. The flag chooses which of the two texts the first cell shows.
        bool followSequence = false;
        ElementContentIterator periods = new ElementContentIterator();
        ElementContentIterator periodValues = new ElementContentIterator();
        XPathNavigator resolvedAttribute = null;
        periods.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(81));
        while (!followSequence && periods.MoveNext()) {
            periodValues.Create(periods.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(81));
            while (periodValues.MoveNext()) {
                resolvedAttribute = SyncToNavigator(resolvedAttribute, periodValues.Current);
                if (resolvedAttribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))
                    && XsltConvert.ToDouble(resolvedAttribute.Value) > 1d) {
                    followSequence = true;
                    // The break leaves only the inner loop; the outer loop then stops because of
                    // its !followSequence test.
                    break;
                }
            }
        }
        if (!followSequence) {
            ElementContentIterator sequencePeriods = new ElementContentIterator();
            ElementContentIterator sequenceChildren = new ElementContentIterator();
            sequencePeriods.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(81));
            while (!followSequence && sequencePeriods.MoveNext()) {
                sequenceChildren.Create(sequencePeriods.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(81));
                followSequence = sequenceChildren.MoveNext();
            }
        }

        if (followSequence) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The literal texts use U+00A0 non-breaking spaces, so each phrase is not broken
            // across lines where those spaces occur.
            output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            // Only one fragment level is used here, so oi writes startText straight into the open
            // td rather than into an outer fragment.
            XmlQueryNodeSequence startText = null;
            runtime.StartRtfConstruction(sourceUri, out output);
            oj(runtime, (XPathNavigator)start[0]);
            startText = XmlQueryNodeSequence.CreateOrReuse(startText, runtime.EndRtfConstruction(out output));
            oi(runtime, startText, 1d);
            output.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");

            // This collects a clone of attribute 19 from each 70 child of current that has one.
            // Children without that attribute are skipped. oi receives the whole list, with 0 as
            // its last argument instead of 1.
            XmlQueryNodeSequence resolvedPeriods = XmlQueryNodeSequence.CreateOrReuse(null);
            ElementContentIterator elements = new ElementContentIterator();
            XPathNavigator element = null;
            elements.Create(current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(81));
            while (elements.MoveNext()) {
                element = SyncToNavigator(element, elements.Current);
                if (element.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                    resolvedPeriods.AddClone(element);
                }
            }
            oi(runtime, resolvedPeriods, 0d);
            output.WriteStringUnchecked(" til ");
            // slutt is written as its string value, and then te receives every parameter while the
            // cell is still open.
            output.WriteStringUnchecked(XsltConvert.ToString(slutt));
            te(runtime, current, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
            output.WriteEndElement();
        } else {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            XmlQueryNodeSequence startText = null;
            runtime.StartRtfConstruction(sourceUri, out output);
            oj(runtime, (XPathNavigator)start[0]);
            startText = XmlQueryNodeSequence.CreateOrReuse(startText, runtime.EndRtfConstruction(out output));
            oi(runtime, startText, 1d);
            output.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
            // This branch writes start's string value directly after oi's output and does not call
            // te.
            output.WriteStringUnchecked(XsltConvert.ToString(start));
            output.WriteEndElement();
        }

        // The "*" cell is added only when current has a parent and that parent has at least one
        // descendant passing name filter 44. Because the search covers the parent's whole subtree,
        // a match can come from a sibling of current, not only from current itself.
        XPathNavigator parent = null;
        parent = SyncToNavigator(parent, current);
        if (parent.MoveToParent()) {
            DescendantIterator doses = new DescendantIterator();
            doses.Create(parent, runtime.GetNameFilter(44), false);
            if (doses.MoveNext()) {
                output.WriteStartElementUnchecked("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("*");
                output.WriteEndElementUnchecked("td");
            }
        }

        // td runs last inside the tr, after the optional "*" cell, and before the row is closed.
        td(runtime, current, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
        output.WriteEndElement();
    }

    /// <summary>
    /// td builds "*" as a one-item string sequence and passes it to rf together with current,
    /// ukedag, and 1 for both numeric arguments.
    /// </summary>
    private static void td(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> start, IList<XPathItem> slutt, IList<XPathItem> teller, IList<XPathItem> intervall, IList<XPathItem> teller2, IList<XPathItem> fastDagerPaa, IList<XPathItem> fastDagerAv, IList<XPathItem> fasteUkedager, IList<XPathItem> nyDose, XPathNavigator ukedag) {
        XmlQueryItemSequence marker = null;
        marker = XmlQueryItemSequence.CreateOrReuse(marker, XmlILStorageConverter.StringToAtomicValue("*", 1, runtime));
        rf(runtime, current, ukedag, 1d, marker, 1d);
    }
}

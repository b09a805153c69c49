/*
 * Builds one HTML table row for a dosing period, or hands a later step to atv with advanced
 * counters. It works on XPath nodes and item sequences through the XSLT query runtime. bam checks
 * the counters in a fixed order: weekday/on-days counting, then interval/off-days counting, then a
 * set end. Each matching case formats the start date and passes updated counters to atv. When no
 * case matches, bam writes a `tr` with a description cell, an optional `*` cell, and a cell
 * written by ban through atw.
 */
namespace Stylesheets {
    using System;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class m812htmlv25 {

        /// <summary>
        /// Only the first item of start, slutt, intervall, fastDagerPaa, fastDagerAv and
        /// fasteUkedager is read, and teller, teller2 on some paths, so these need at least one
        /// item. Under XPath rules, comparisons on an empty sequence are false, so empty counters
        /// fall through to later cases.
        /// </summary>
        private static void bam(XmlQueryRuntime runtime, XPathNavigator current, double position, double last, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start) {
            const string SourceUri = "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl";
            // Operator codes for the library's EqualityOperator and RelationalOperator calls.
            const double Eq = 0d, Ne = 1d, Gt = 4d;

            XmlQueryOutput output = runtime.Output;
            XsltLibrary functions = runtime.XsltFunctions;
            // Wraps a double as a one-item sequence so it can be compared with node sequences by
            // XPath rules.
            Func<double, IList<XPathItem>> numberSequence = value => XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(value, 2, runtime));

            // For example, fasteUkedager 2, teller2 3 and fastDagerPaa 0 takes this branch, while
            // teller2 7 ends it.
            bool fixedWeekdaysWithoutOnDays = functions.RelationalOperator(Gt, fasteUkedager, numberSequence(0d))
                && functions.EqualityOperator(Ne, teller2, numberSequence(7d))
                && functions.EqualityOperator(Eq, fastDagerPaa, numberSequence(0d));
            // For example, fastDagerPaa 5 with teller2 3 takes this branch, and teller2 reaching 5
            // ends it.
            bool onDaysInProgress = functions.RelationalOperator(Gt, fastDagerPaa, numberSequence(0d))
                && functions.EqualityOperator(Ne, teller2, fastDagerPaa);

            if (fixedWeekdaysWithoutOnDays || onDaysInProgress) {
                // Nested fragments: arf writes the raw start into the inner one, then are formats
                // that into the outer one. Each EndRtfConstruction hands back the enclosing
                // writer, so the ends must follow the reverse order of the starts.
                runtime.StartRtfConstruction(SourceUri, out output);
                runtime.StartRtfConstruction(SourceUri, out output);
                arf(runtime, (XPathNavigator)start[0]);
                XmlQueryNodeSequence startDate = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                are(runtime, startDate, 1d);
                XPathNavigator formattedStart = runtime.EndRtfConstruction(out output);

                XPathNavigator sluttNode = (XPathNavigator)slutt[0];
                double tellerValue = teller[0].ValueAsDouble;
                XPathNavigator intervallNode = (XPathNavigator)intervall[0];
                // Only teller2 advances here, for example 3 becomes 4, while teller is passed
                // unchanged.
                double nextTeller2 = XsltConvert.ToDouble(teller2) + 1d;
                XPathNavigator fastDagerPaaNode = (XPathNavigator)fastDagerPaa[0];
                XPathNavigator fastDagerAvNode = (XPathNavigator)fastDagerAv[0];
                XPathNavigator fasteUkedagerNode = (XPathNavigator)fasteUkedager[0];

                // Set to "1" only from the fixed-weekday test, not the on-days test. It also needs
                // nyDose equal to 1 and fasteUkedager's string not containing the current ukedag
                // value.
                string nyDoseFlag = "0";
                if (!onDaysInProgress
                    && functions.EqualityOperator(Eq, nyDose, numberSequence(1d))
                    && functions.RelationalOperator(Gt, fasteUkedager, numberSequence(0d))
                    && !XsltFunctions.Contains(XsltConvert.ToString(fasteUkedager), ukedag.Value)) {
                    nyDoseFlag = "1";
                }
                // Passed on as a text fragment, not a number, unlike the 0 passed in the other
                // cases.
                XmlQueryNodeSequence nyDoseSequence = XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(nyDoseFlag, SourceUri));

                atv(runtime, current, position, last, formattedStart, sluttNode, tellerValue, intervallNode, nextTeller2, fastDagerPaaNode, fastDagerAvNode, fasteUkedagerNode, nyDoseSequence);
                return;
            }

            // For example, intervall 3 with teller 1 continues until teller reaches 3. fastDagerAv
            // 2 continues until teller reaches 3, one past the off-day count.
            bool intervalInProgress = (functions.RelationalOperator(Gt, intervall, numberSequence(1d))
                    && functions.EqualityOperator(Ne, teller, intervall))
                || (functions.RelationalOperator(Gt, fastDagerAv, numberSequence(0d))
                    && functions.EqualityOperator(Ne, teller, numberSequence(XsltConvert.ToDouble(fastDagerAv) + 1d)));

            if (intervalInProgress) {
                runtime.StartRtfConstruction(SourceUri, out output);
                runtime.StartRtfConstruction(SourceUri, out output);
                arf(runtime, (XPathNavigator)start[0]);
                XmlQueryNodeSequence startDate = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                are(runtime, startDate, 1d);
                XPathNavigator formattedStart = runtime.EndRtfConstruction(out output);

                XPathNavigator sluttNode = (XPathNavigator)slutt[0];
                // Only teller advances here, while teller2 is passed unchanged.
                double nextTeller = XsltConvert.ToDouble(teller) + 1d;
                XPathNavigator intervallNode = (XPathNavigator)intervall[0];
                double teller2Value = teller2[0].ValueAsDouble;
                XPathNavigator fastDagerPaaNode = (XPathNavigator)fastDagerPaa[0];
                XPathNavigator fastDagerAvNode = (XPathNavigator)fastDagerAv[0];
                XPathNavigator fasteUkedagerNode = (XPathNavigator)fasteUkedager[0];

                atv(runtime, current, position, last, formattedStart, sluttNode, nextTeller, intervallNode, teller2Value, fastDagerPaaNode, fastDagerAvNode, fasteUkedagerNode, numberSequence(0d));
                return;
            }

            // Compared as strings, so any slutt other than "-" takes this branch.
            IList<XPathItem> openEnd = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("-", 1, runtime));
            if (functions.EqualityOperator(Ne, slutt, openEnd)) {
                runtime.StartRtfConstruction(SourceUri, out output);
                runtime.StartRtfConstruction(SourceUri, out output);
                arf(runtime, (XPathNavigator)start[0]);
                XmlQueryNodeSequence startDate = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
                are(runtime, startDate, 1d);
                XPathNavigator formattedStart = runtime.EndRtfConstruction(out output);

                XPathNavigator sluttNode = (XPathNavigator)slutt[0];
                XPathNavigator intervallNode = (XPathNavigator)intervall[0];
                double teller2Value = teller2[0].ValueAsDouble;
                XPathNavigator fastDagerPaaNode = (XPathNavigator)fastDagerPaa[0];
                XPathNavigator fastDagerAvNode = (XPathNavigator)fastDagerAv[0];
                XPathNavigator fasteUkedagerNode = (XPathNavigator)fasteUkedager[0];

                // teller restarts at 1, and teller2 is carried through unchanged.
                atv(runtime, current, position, last, formattedStart, sluttNode, 1d, intervallNode, teller2Value, fastDagerPaaNode, fastDagerAvNode, fasteUkedagerNode, numberSequence(0d));
                return;
            }

            // Rows other than the last in the context are written only when some following sibling
            // matching name filter 32 has a child element of name 74. Without one, nothing is
            // output.
            if (position != last) {
                FollowingSiblingIterator siblings = new FollowingSiblingIterator();
                ElementContentIterator siblingChildren = new ElementContentIterator();
                bool hasMatchingSibling = false;
                // The loop stops at the first sibling that has such a child.
                siblings.Create(current, runtime.GetNameFilter(32));
                while (!hasMatchingSibling && siblings.MoveNext()) {
                    siblingChildren.Create(siblings.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(84));
                    hasMatchingSibling = siblingChildren.MoveNext();
                }
                if (!hasMatchingSibling) {
                    return;
                }
            }

            // The row is opened on the caller's writer and closed by the final WriteEndElement.
            // Everything between writes the row's cells.
            output.WriteStartElementLocalName("tr");

            // True when any period child (name 78) has a dose child (96) whose attribute 34 is
            // numerically above 1.
            bool repeatsSequence = false;
            ElementContentIterator periods = new ElementContentIterator();
            ElementContentIterator periodDoses = new ElementContentIterator();
            XPathNavigator doseNavigator = null;
            periods.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
            while (!repeatsSequence && periods.MoveNext()) {
                periodDoses.Create(periods.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(84));
                while (!repeatsSequence && periodDoses.MoveNext()) {
                    doseNavigator = SyncToNavigator(doseNavigator, periodDoses.Current);
                    repeatsSequence = doseNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))
                        && XsltConvert.ToDouble(doseNavigator.Value) > 1d;
                }
            }
            // Fallback: any period child (78) that has a child named 97 also counts as a repeat.
            if (!repeatsSequence) {
                ElementContentIterator otherPeriods = new ElementContentIterator();
                ElementContentIterator otherChildren = new ElementContentIterator();
                otherPeriods.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
                while (!repeatsSequence && otherPeriods.MoveNext()) {
                    otherChildren.Create(otherPeriods.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(84));
                    repeatsSequence = otherChildren.MoveNext();
                }
            }

            // First cell: fixed 25% width, with non-breaking spaces keeping the Norwegian phrase
            // on one line.
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            // Only one fragment here: once it ends, output again points to the row writer, so are
            // writes the formatted date directly into this cell.
            runtime.StartRtfConstruction(SourceUri, out output);
            arf(runtime, (XPathNavigator)start[0]);
            XmlQueryNodeSequence rowStartDate = XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            are(runtime, rowStartDate, 1d);
            // A repeating sequence names the source periods, the end value from slutt, and extra
            // text from bao. Otherwise the raw start value is repeated.
            if (repeatsSequence) {
                output.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");
                XmlQueryNodeSequence periodAttributes = XmlQueryNodeSequence.CreateOrReuse(null);
                ElementContentIterator periodElements = new ElementContentIterator();
                XPathNavigator attributeNavigator = null;
                // Gathers attribute 34 from every child of name 74 and skips children without it.
                // The copies are passed to are with mode 0.
                periodElements.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(84));
                while (periodElements.MoveNext()) {
                    attributeNavigator = SyncToNavigator(attributeNavigator, periodElements.Current);
                    if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                        periodAttributes.AddClone(attributeNavigator);
                    }
                }
                // Mode 0 here, versus 1 for the start date, selects a different rendering in are.
                are(runtime, periodAttributes, 0d);
                output.WriteStringUnchecked(" til ");
                output.WriteStringUnchecked(XsltConvert.ToString(slutt));
                bao(runtime, current, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
            } else {
                // The start sequence is written as its string value, not through are's date
                // formatting.
                output.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
                output.WriteStringUnchecked(XsltConvert.ToString(start));
            }
            output.WriteEndElement();

            // The `*` cell appears only when the parent of current has some descendant matching
            // name filter 71.
            XPathNavigator parentNavigator = SyncToNavigator(null, current);
            if (parentNavigator.MoveToParent()) {
                DescendantIterator descendants = new DescendantIterator();
                descendants.Create(parentNavigator, runtime.GetNameFilter(71), false);
                if (descendants.MoveNext()) {
                    output.WriteStartElementUnchecked("td");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("*");
                    output.WriteEndElementUnchecked("td");
                }
            }

            // Last cell of the row, written before the tr is closed.
            ban(runtime, current, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
            output.WriteEndElement();
        }

        /// <summary>
        /// Wraps a "*" string as a one-item sequence and passes it with the current node and ukedag
        /// to atw. The other parameters are accepted but not used here.
        /// </summary>
        private static void ban(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> start, IList<XPathItem> slutt, IList<XPathItem> teller, IList<XPathItem> intervall, IList<XPathItem> teller2, IList<XPathItem> fastDagerPaa, IList<XPathItem> fastDagerAv, IList<XPathItem> fasteUkedager, IList<XPathItem> nyDose, XPathNavigator ukedag) {
            XmlQueryItemSequence marker = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("*", 1, runtime));
            // Both numeric arguments are fixed at 1.
            atw(runtime, current, ukedag, 1d, marker, 1d);
        }
    }
}

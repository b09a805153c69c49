/*
 * Writes an HTML table row that describes a period continuing from a start value, unless the
 * counter values it receives send the work on to atv first. ayw tests three cases in a fixed
 * order, and the first one that holds ends the call. In each such case it formats the first start
 * item through arf and are into a nested result tree fragment and calls atv with counters advanced
 * or reset. Only when no case holds does it write a tr: a td of width 25% whose text depends on
 * whether a dose sequence is found, an optional "*" cell, and then whatever ayx adds. All markup
 * goes through the runtime output, which the fragment calls replace and then restore.
 */
namespace SD.Client.Stylesheets {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class m812htmlv25 {
        
        private static void ayw(XmlQueryRuntime m, XPathNavigator n, double @as, double by, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start) {
            XmlQueryItemSequence ukedagerLimit = default(XmlQueryItemSequence);
            XmlQueryItemSequence weekLength = default(XmlQueryItemSequence);
            XmlQueryItemSequence paaZero = default(XmlQueryItemSequence);
            XmlQueryItemSequence paaLimit = default(XmlQueryItemSequence);
            XmlQueryNodeSequence startRtf = default(XmlQueryNodeSequence);
            XmlQueryNodeSequence newSequenceFlag = default(XmlQueryNodeSequence);
            XmlQueryItemSequence flagPaaLimit = default(XmlQueryItemSequence);
            XmlQueryItemSequence nyDoseValue = default(XmlQueryItemSequence);
            XmlQueryItemSequence flagUkedagerLimit = default(XmlQueryItemSequence);
            XmlQueryItemSequence intervallLimit = default(XmlQueryItemSequence);
            XmlQueryItemSequence avLimit = default(XmlQueryItemSequence);
            XmlQueryItemSequence avNext = default(XmlQueryItemSequence);
            XmlQueryNodeSequence intervallStartRtf = default(XmlQueryNodeSequence);
            XmlQueryItemSequence intervallFlag = default(XmlQueryItemSequence);
            XmlQueryItemSequence openEnd = default(XmlQueryItemSequence);
            XmlQueryNodeSequence openEndStartRtf = default(XmlQueryNodeSequence);
            XmlQueryItemSequence openEndFlag = default(XmlQueryItemSequence);
            FollowingSiblingIterator siblings = default(FollowingSiblingIterator);
            ElementContentIterator siblingChildren = default(ElementContentIterator);
            ElementContentIterator periods = default(ElementContentIterator);
            ElementContentIterator periodDoses = default(ElementContentIterator);
            XPathNavigator doseNavigator = default(XPathNavigator);
            ElementContentIterator sequencePeriods = default(ElementContentIterator);
            ElementContentIterator sequenceChildren = default(ElementContentIterator);
            XmlQueryNodeSequence sequenceStartRtf = default(XmlQueryNodeSequence);
            XmlQueryNodeSequence periodNumbers = default(XmlQueryNodeSequence);
            ElementContentIterator periodNumberIterator = default(ElementContentIterator);
            XPathNavigator periodNumberNavigator = default(XPathNavigator);
            XmlQueryNodeSequence sameDoseStartRtf = default(XmlQueryNodeSequence);
            XPathNavigator parentNavigator = default(XPathNavigator);
            DescendantIterator markerIterator = default(DescendantIterator);
            // StartRtfConstruction replaces output with a fragment writer, and EndRtfConstruction
            // hands back the previous writer. Each start therefore needs its matching end before
            // row markup is written, or the tr and td would land inside a fragment.
            XmlQueryOutput output = m.Output;

            // fixedDays becomes true in two ways: fasteUkedager is greater than 0, teller2 differs
            // from 7 and fastDagerPaa equals 0; or fastDagerPaa is greater than 0 and teller2
            // differs from it. In the runtime's comparison codes, opcode 4 is greater-than, 1 is
            // not-equal and 0 is equality.
            bool fixedDays = false;
            ukedagerLimit = XmlQueryItemSequence.CreateOrReuse(ukedagerLimit, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
            // Example: fasteUkedager 2, teller2 3 and fastDagerPaa 0 make fixedDays true here.
            // With teller2 at 7 the inner test fails, and the second test below decides.
            if (m.XsltFunctions.RelationalOperator(4, fasteUkedager, ukedagerLimit)) {
                weekLength = XmlQueryItemSequence.CreateOrReuse(weekLength, XmlILStorageConverter.DoubleToAtomicValue(7, 2, m));
                if (m.XsltFunctions.EqualityOperator(1, teller2, weekLength)) {
                    paaZero = XmlQueryItemSequence.CreateOrReuse(paaZero, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                    fixedDays = m.XsltFunctions.EqualityOperator(0, fastDagerPaa, paaZero);
                }
            }
            if (!fixedDays) {
                paaLimit = XmlQueryItemSequence.CreateOrReuse(paaLimit, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                // Example: fastDagerPaa 4 and teller2 2 give true. Once teller2 reaches 4 this
                // test fails, and control moves on to the interval test.
                fixedDays = m.XsltFunctions.RelationalOperator(4, fastDagerPaa, paaLimit) && m.XsltFunctions.EqualityOperator(1, teller2, fastDagerPaa);
            }

            if (fixedDays) {
                // Two fragments are opened. The inner one captures what arf writes for the start
                // item and becomes the input to are. The outer one captures what are writes and
                // becomes formattedStart.
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                XmlQueryNodeSequence previousStartRtf = startRtf;
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                int startIndex;
                // Each loop of this form leaves its index at 0 on the first pass when its list has
                // items, so each call below gets the first item of its list.
                do {
                    startIndex = -1;
                    startIndex = startIndex + 1;
                }
                while ((startIndex >= start.Count));
                arf(m, ((XPathNavigator)(start[startIndex])));
                // Closing the inner fragment restores the outer fragment writer, so are writes
                // into the outer fragment. Closing that one on the next line restores the row
                // output.
                startRtf = XmlQueryNodeSequence.CreateOrReuse(previousStartRtf, m.EndRtfConstruction(out output));
                are(m, startRtf, 1);
                XPathNavigator formattedStart = m.EndRtfConstruction(out output);
                int sluttIndex;
                do {
                    sluttIndex = -1;
                    sluttIndex = sluttIndex + 1;
                }
                while ((sluttIndex >= slutt.Count));
                XPathNavigator sluttNavigator = ((XPathNavigator)(slutt[sluttIndex]));
                int tellerIndex;
                do {
                    tellerIndex = -1;
                    tellerIndex = tellerIndex + 1;
                }
                while ((tellerIndex >= teller.Count));
                double tellerValue = teller[tellerIndex].ValueAsDouble;
                int intervallIndex;
                do {
                    intervallIndex = -1;
                    intervallIndex = intervallIndex + 1;
                }
                while ((intervallIndex >= intervall.Count));
                XPathNavigator intervallNavigator = ((XPathNavigator)(intervall[intervallIndex]));
                // In this case only teller2 advances, and teller is passed on unchanged as a
                // number. Example: teller2 3 becomes 4 for the next call.
                double nextTeller2 = (XsltConvert.ToDouble(teller2) + 1);
                int paaIndex;
                do {
                    paaIndex = -1;
                    paaIndex = paaIndex + 1;
                }
                while ((paaIndex >= fastDagerPaa.Count));
                XPathNavigator paaNavigator = ((XPathNavigator)(fastDagerPaa[paaIndex]));
                int avIndex;
                do {
                    avIndex = -1;
                    avIndex = avIndex + 1;
                }
                while ((avIndex >= fastDagerAv.Count));
                XPathNavigator avNavigator = ((XPathNavigator)(fastDagerAv[avIndex]));
                int ukedagerIndex;
                do {
                    ukedagerIndex = -1;
                    ukedagerIndex = ukedagerIndex + 1;
                }
                while ((ukedagerIndex >= fasteUkedager.Count));
                XPathNavigator ukedagerNavigator = ((XPathNavigator)(fasteUkedager[ukedagerIndex]));
                XmlQueryNodeSequence previousFlag = newSequenceFlag;
                flagPaaLimit = XmlQueryItemSequence.CreateOrReuse(flagPaaLimit, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                string flag;
                // The flag is "0" whenever the fastDagerPaa test from fixedDays holds. Otherwise
                // it is "1" only when nyDose equals 1, fasteUkedager is greater than 0 and the
                // string value of fasteUkedager does not contain the value of ukedag.
                if ((m.XsltFunctions.RelationalOperator(4, fastDagerPaa, flagPaaLimit) && m.XsltFunctions.EqualityOperator(1, teller2, fastDagerPaa))) {
                    flag = "0";
                }
                else {
                    nyDoseValue = XmlQueryItemSequence.CreateOrReuse(nyDoseValue, XmlILStorageConverter.DoubleToAtomicValue(1, 2, m));
                    if (m.XsltFunctions.EqualityOperator(0, nyDose, nyDoseValue)) {
                        flagUkedagerLimit = XmlQueryItemSequence.CreateOrReuse(flagUkedagerLimit, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                        // Example: if fasteUkedager has the string value "135" and ukedag has "2",
                        // Contains is false and the flag is "1". With ukedag "3" the flag is "0".
                        if ((m.XsltFunctions.RelationalOperator(4, fasteUkedager, flagUkedagerLimit) && !XsltFunctions.Contains(XsltConvert.ToString(fasteUkedager), ukedag.Value))) {
                            flag = "1";
                        }
                        else {
                            flag = "0";
                        }
                    }
                    else {
                        flag = "0";
                    }
                }
                // Here the flag goes to atv as a text fragment, while the other two hand-offs pass
                // the number 0 as an atomic value.
                newSequenceFlag = XmlQueryNodeSequence.CreateOrReuse(previousFlag, m.TextRtfConstruction(flag, "file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl"));
                // The return right after atv keeps this call from also writing a row.
                atv(m, n, @as, by, formattedStart, sluttNavigator, tellerValue, intervallNavigator, nextTeller2, paaNavigator, avNavigator, ukedagerNavigator, newSequenceFlag);
                return;
            }

            intervallLimit = XmlQueryItemSequence.CreateOrReuse(intervallLimit, XmlILStorageConverter.DoubleToAtomicValue(1, 2, m));
            // repeatInterval holds when intervall is greater than 1 and teller differs from it.
            // Example: intervall 3 and teller 1 give true, and atv then gets teller 2. At teller 3
            // this test fails and the fastDagerAv test decides.
            bool repeatInterval = m.XsltFunctions.RelationalOperator(4, intervall, intervallLimit) && m.XsltFunctions.EqualityOperator(1, teller, intervall);
            if (!repeatInterval) {
                avLimit = XmlQueryItemSequence.CreateOrReuse(avLimit, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                if (m.XsltFunctions.RelationalOperator(4, fastDagerAv, avLimit)) {
                    // The fastDagerAv test compares teller with fastDagerAv plus 1. With
                    // fastDagerAv 2, this case applies until teller reaches 3.
                    avNext = XmlQueryItemSequence.CreateOrReuse(avNext, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(fastDagerAv) + 1, 2, m));
                    repeatInterval = m.XsltFunctions.EqualityOperator(1, teller, avNext);
                }
            }

            if (repeatInterval) {
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                XmlQueryNodeSequence previousStartRtf = intervallStartRtf;
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                int startIndex;
                do {
                    startIndex = -1;
                    startIndex = startIndex + 1;
                }
                while ((startIndex >= start.Count));
                arf(m, ((XPathNavigator)(start[startIndex])));
                intervallStartRtf = XmlQueryNodeSequence.CreateOrReuse(previousStartRtf, m.EndRtfConstruction(out output));
                are(m, intervallStartRtf, 1);
                XPathNavigator formattedStart = m.EndRtfConstruction(out output);
                int sluttIndex;
                do {
                    sluttIndex = -1;
                    sluttIndex = sluttIndex + 1;
                }
                while ((sluttIndex >= slutt.Count));
                XPathNavigator sluttNavigator = ((XPathNavigator)(slutt[sluttIndex]));
                // In this case teller advances by one and teller2 is passed on unchanged.
                double nextTeller = (XsltConvert.ToDouble(teller) + 1);
                int intervallIndex;
                do {
                    intervallIndex = -1;
                    intervallIndex = intervallIndex + 1;
                }
                while ((intervallIndex >= intervall.Count));
                XPathNavigator intervallNavigator = ((XPathNavigator)(intervall[intervallIndex]));
                int teller2Index;
                do {
                    teller2Index = -1;
                    teller2Index = teller2Index + 1;
                }
                while ((teller2Index >= teller2.Count));
                double teller2Value = teller2[teller2Index].ValueAsDouble;
                int paaIndex;
                do {
                    paaIndex = -1;
                    paaIndex = paaIndex + 1;
                }
                while ((paaIndex >= fastDagerPaa.Count));
                XPathNavigator paaNavigator = ((XPathNavigator)(fastDagerPaa[paaIndex]));
                int avIndex;
                do {
                    avIndex = -1;
                    avIndex = avIndex + 1;
                }
                while ((avIndex >= fastDagerAv.Count));
                XPathNavigator avNavigator = ((XPathNavigator)(fastDagerAv[avIndex]));
                int ukedagerIndex;
                do {
                    ukedagerIndex = -1;
                    ukedagerIndex = ukedagerIndex + 1;
                }
                while ((ukedagerIndex >= fasteUkedager.Count));
                XPathNavigator ukedagerNavigator = ((XPathNavigator)(fasteUkedager[ukedagerIndex]));
                intervallFlag = XmlQueryItemSequence.CreateOrReuse(intervallFlag, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                atv(m, n, @as, by, formattedStart, sluttNavigator, nextTeller, intervallNavigator, teller2Value, paaNavigator, avNavigator, ukedagerNavigator, intervallFlag);
                return;
            }

            // A slutt other than "-" restarts counting, and atv gets teller 1. The comparison is
            // existential, so an empty slutt fails it and falls through to row writing, just as a
            // slutt of "-" does.
            openEnd = XmlQueryItemSequence.CreateOrReuse(openEnd, XmlILStorageConverter.StringToAtomicValue("-", 1, m));
            if (m.XsltFunctions.EqualityOperator(1, slutt, openEnd)) {
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                XmlQueryNodeSequence previousStartRtf = openEndStartRtf;
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                int startIndex;
                do {
                    startIndex = -1;
                    startIndex = startIndex + 1;
                }
                while ((startIndex >= start.Count));
                arf(m, ((XPathNavigator)(start[startIndex])));
                openEndStartRtf = XmlQueryNodeSequence.CreateOrReuse(previousStartRtf, m.EndRtfConstruction(out output));
                are(m, openEndStartRtf, 1);
                XPathNavigator formattedStart = m.EndRtfConstruction(out output);
                int sluttIndex;
                do {
                    sluttIndex = -1;
                    sluttIndex = sluttIndex + 1;
                }
                while ((sluttIndex >= slutt.Count));
                XPathNavigator sluttNavigator = ((XPathNavigator)(slutt[sluttIndex]));
                // firstTeller resets the counter to 1, while teller2 keeps its current value.
                double firstTeller = 1;
                int intervallIndex;
                do {
                    intervallIndex = -1;
                    intervallIndex = intervallIndex + 1;
                }
                while ((intervallIndex >= intervall.Count));
                XPathNavigator intervallNavigator = ((XPathNavigator)(intervall[intervallIndex]));
                int teller2Index;
                do {
                    teller2Index = -1;
                    teller2Index = teller2Index + 1;
                }
                while ((teller2Index >= teller2.Count));
                double teller2Value = teller2[teller2Index].ValueAsDouble;
                int paaIndex;
                do {
                    paaIndex = -1;
                    paaIndex = paaIndex + 1;
                }
                while ((paaIndex >= fastDagerPaa.Count));
                XPathNavigator paaNavigator = ((XPathNavigator)(fastDagerPaa[paaIndex]));
                int avIndex;
                do {
                    avIndex = -1;
                    avIndex = avIndex + 1;
                }
                while ((avIndex >= fastDagerAv.Count));
                XPathNavigator avNavigator = ((XPathNavigator)(fastDagerAv[avIndex]));
                int ukedagerIndex;
                do {
                    ukedagerIndex = -1;
                    ukedagerIndex = ukedagerIndex + 1;
                }
                while ((ukedagerIndex >= fasteUkedager.Count));
                XPathNavigator ukedagerNavigator = ((XPathNavigator)(fasteUkedager[ukedagerIndex]));
                openEndFlag = XmlQueryItemSequence.CreateOrReuse(openEndFlag, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m));
                atv(m, n, @as, by, formattedStart, sluttNavigator, firstTeller, intervallNavigator, teller2Value, paaNavigator, avNavigator, ukedagerNavigator, openEndFlag);
                return;
            }

            // When @as and by differ, a row is written only if some following sibling matching
            // name filter 32 has a child element with atomized name 74. Otherwise the method
            // returns with no output. When the two values are equal, this check is skipped.
            if ((@as != by)) {
                bool hasFollowingPeriod = false;
                siblings.Create(n, m.GetNameFilter(32));
                while (siblings.MoveNext()) {
                    siblingChildren.Create(siblings.Current, m.GetAtomizedName(74), m.GetAtomizedName(84));
                    if (siblingChildren.MoveNext()) {
                        hasFollowingPeriod = true;
                        break;
                    }
                }
                if (!hasFollowingPeriod) {
                    return;
                }
            }
            // The tr opened here stays open until the final WriteEndElement. The td cells, the
            // marker cell and anything ayx writes all become its children.
            output.WriteStartElementLocalName("tr");
            // hasSequence is set by the first match of two searches over the children of n with
            // atomized name 78. The first search looks for a child named 96 whose attribute 34 is
            // numerically greater than 1; failing that, the second looks for any child named 97.
            bool hasSequence = false;
            periods.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (!hasSequence && periods.MoveNext()) {
                periodDoses.Create(periods.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (periodDoses.MoveNext()) {
                    doseNavigator = SyncToNavigator(doseNavigator, periodDoses.Current);
                    // A missing attribute makes this test false. A non-numeric value converts to
                    // NaN, which is never greater than 1.
                    if ((doseNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && (XsltConvert.ToDouble(doseNavigator.Value) > 1))) {
                        hasSequence = true;
                        break;
                    }
                }
            }
            if (!hasSequence) {
                sequencePeriods.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!hasSequence && sequencePeriods.MoveNext()) {
                    sequenceChildren.Create(sequencePeriods.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    hasSequence = sequenceChildren.MoveNext();
                }
            }
            // Both cells have the same width and start with "Fra og med " followed by the start
            // value formatted through arf and are. They differ only in the text that follows.
            if (hasSequence) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
                XmlQueryNodeSequence previousSequenceStartRtf = sequenceStartRtf;
                // Only one fragment is opened here: it captures arf's output. By the time are
                // runs, EndRtfConstruction has restored the row output, so are writes straight
                // into the td.
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                int sequenceStartIndex;
                do {
                    sequenceStartIndex = -1;
                    sequenceStartIndex = sequenceStartIndex + 1;
                }
                while ((sequenceStartIndex >= start.Count));
                arf(m, ((XPathNavigator)(start[sequenceStartIndex])));
                sequenceStartRtf = XmlQueryNodeSequence.CreateOrReuse(previousSequenceStartRtf, m.EndRtfConstruction(out output));
                are(m, sequenceStartRtf, 1);
                output.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");
                // periodNumbers is emptied and then refilled, in document order, with copies of
                // attribute 34 from each child of n named 74. are then writes them after the
                // sequence text.
                periodNumbers = XmlQueryNodeSequence.CreateOrReuse(periodNumbers);
                periodNumberIterator.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(84));
                while (periodNumberIterator.MoveNext()) {
                    periodNumberNavigator = SyncToNavigator(periodNumberNavigator, periodNumberIterator.Current);
                    if (periodNumberNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        periodNumbers.AddClone(periodNumberNavigator);
                    }
                }
                are(m, periodNumbers, 0);
                output.WriteStringUnchecked(" til ");
                // After "til" the raw string value of slutt is written, not the formatted form
                // used earlier in the cell.
                output.WriteStringUnchecked(XsltConvert.ToString(slutt));
                // ayy is called while this td is still open, so any output it produces comes
                // before the cell's end tag.
                ayy(m, n, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
                output.WriteEndElement();
            }
            else {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
                // This branch runs when neither search found a sequence. It formats the start
                // value the same way as the branch above.
                XmlQueryNodeSequence previousSameDoseStartRtf = sameDoseStartRtf;
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                int sameDoseStartIndex;
                do {
                    sameDoseStartIndex = -1;
                    sameDoseStartIndex = sameDoseStartIndex + 1;
                }
                while ((sameDoseStartIndex >= start.Count));
                arf(m, ((XPathNavigator)(start[sameDoseStartIndex])));
                sameDoseStartRtf = XmlQueryNodeSequence.CreateOrReuse(previousSameDoseStartRtf, m.EndRtfConstruction(out output));
                are(m, sameDoseStartRtf, 1);
                output.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
                // The string value of start follows the fixed text, after the formatted form of
                // start written earlier in the same cell.
                output.WriteStringUnchecked(XsltConvert.ToString(start));
                output.WriteEndElement();
            }
            // A "*" cell is added only when n has a parent and that parent has a descendant
            // matching name filter 71. The parent itself is excluded from that search.
            parentNavigator = SyncToNavigator(parentNavigator, n);
            if (parentNavigator.MoveToParent()) {
                markerIterator.Create(parentNavigator, m.GetNameFilter(71), false);
                if (markerIterator.MoveNext()) {
                    output.WriteStartElementUnchecked("td");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("*");
                    output.WriteEndElementUnchecked("td");
                }
            }
            // ayx runs before the tr is closed, so its output lands inside the row after the
            // marker cell.
            ayx(m, n, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Builds the one-character string "*" as an atomic value and passes it to atw, together
        /// with n, ukedag and two constant values of 1.
        /// </summary>
        private static void ayx(XmlQueryRuntime m, XPathNavigator n, IList<XPathItem> start, IList<XPathItem> slutt, IList<XPathItem> teller, IList<XPathItem> intervall, IList<XPathItem> teller2, IList<XPathItem> fastDagerPaa, IList<XPathItem> fastDagerAv, IList<XPathItem> fasteUkedager, IList<XPathItem> nyDose, XPathNavigator ukedag) {
            XmlQueryItemSequence marker = default(XmlQueryItemSequence);
            marker = XmlQueryItemSequence.CreateOrReuse(marker, XmlILStorageConverter.StringToAtomicValue("*", 1, m));
            atw(m, n, ukedag, 1, marker, 1);
        }
    }
}

/*
 * Renders date-time strings and document metadata for an HTML preview by writing straight to the
 * runtime's XmlQueryOutput. Small helpers split lexical date, time and date-time strings into
 * year, month, day, hours, minutes, seconds and timezone. Other helpers map a month number to a
 * three-letter name and compute a Julian day number and a week number from year, month and day.
 * The week helper captures the Julian day by sending the day helper's output into a temporary
 * result tree fragment. The remaining methods write a document-information table, walk child
 * elements by fixed name indexes handing each to aiz, and render an Organisation element with its
 * name, address and telecom details, recursing into nested organisations.
 */
#pragma warning disable 1591

namespace System.Xml.Xsl.CompiledQuery {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;

    public static partial class m82htmlv25 {
        /// <summary>
        /// Writes the three-letter English abbreviation for a month number by testing month against
        /// 1 through 12 in turn. Each test runs only if every earlier one failed, so the first
        /// match writes its name and ends the method.
        /// </summary>
        private static void xx(XmlQueryRuntime runtime, IList<System.Xml.XPath.XPathItem> month) {
            XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XsltLibrary janLibrary = runtime.XsltFunctions;
            double janOperator = 0d;
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> janMonth = month;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence janNumber = null;
            // The number 1 is wrapped as a one-item sequence so it can be compared with the month
            // sequence by the runtime library's equality call; each later branch builds its own
            // number the same way.
            janNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(janNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, runtime));
            // Declared together so each nested branch fills only its own variable; a month's
            // sequence is built only when control reaches that month's test.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence febNumber = null, marNumber = null, aprNumber = null, mayNumber = null, junNumber = null, julNumber = null, augNumber = null, sepNumber = null, octNumber = null, novNumber = null, decNumber = null;
            // For month 3 this test and February's fail and March's succeeds, writing Mar; the
            // branches for April onward are never entered.
            if (janLibrary.EqualityOperator(janOperator, janMonth, janNumber)) {
                output.WriteString("Jan");
            } else {
                System.Xml.Xsl.Runtime.XsltLibrary febLibrary = runtime.XsltFunctions;
                double febOperator = 0d;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> febMonth = month;
                febNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(febNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(2d, 2, runtime));
                if (febLibrary.EqualityOperator(febOperator, febMonth, febNumber)) {
                    output.WriteString("Feb");
                } else {
                    System.Xml.Xsl.Runtime.XsltLibrary marLibrary = runtime.XsltFunctions;
                    double marOperator = 0d;
                    System.Collections.Generic.IList<System.Xml.XPath.XPathItem> marMonth = month;
                    marNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(marNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(3d, 2, runtime));
                    if (marLibrary.EqualityOperator(marOperator, marMonth, marNumber)) {
                        output.WriteString("Mar");
                    } else {
                        System.Xml.Xsl.Runtime.XsltLibrary aprLibrary = runtime.XsltFunctions;
                        double aprOperator = 0d;
                        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> aprMonth = month;
                        aprNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(aprNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(4d, 2, runtime));
                        if (aprLibrary.EqualityOperator(aprOperator, aprMonth, aprNumber)) {
                            output.WriteString("Apr");
                        } else {
                            System.Xml.Xsl.Runtime.XsltLibrary mayLibrary = runtime.XsltFunctions;
                            double mayOperator = 0d;
                            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> mayMonth = month;
                            mayNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(mayNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(5d, 2, runtime));
                            if (mayLibrary.EqualityOperator(mayOperator, mayMonth, mayNumber)) {
                                output.WriteString("May");
                            } else {
                                System.Xml.Xsl.Runtime.XsltLibrary junLibrary = runtime.XsltFunctions;
                                double junOperator = 0d;
                                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> junMonth = month;
                                junNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(junNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(6d, 2, runtime));
                                if (junLibrary.EqualityOperator(junOperator, junMonth, junNumber)) {
                                    output.WriteString("Jun");
                                } else {
                                    System.Xml.Xsl.Runtime.XsltLibrary julLibrary = runtime.XsltFunctions;
                                    double julOperator = 0d;
                                    System.Collections.Generic.IList<System.Xml.XPath.XPathItem> julMonth = month;
                                    julNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(julNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(7d, 2, runtime));
                                    if (julLibrary.EqualityOperator(julOperator, julMonth, julNumber)) {
                                        output.WriteString("Jul");
                                    } else {
                                        System.Xml.Xsl.Runtime.XsltLibrary augLibrary = runtime.XsltFunctions;
                                        double augOperator = 0d;
                                        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> augMonth = month;
                                        augNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(augNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(8d, 2, runtime));
                                        if (augLibrary.EqualityOperator(augOperator, augMonth, augNumber)) {
                                            output.WriteString("Aug");
                                        } else {
                                            System.Xml.Xsl.Runtime.XsltLibrary sepLibrary = runtime.XsltFunctions;
                                            double sepOperator = 0d;
                                            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> sepMonth = month;
                                            sepNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(sepNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(9d, 2, runtime));
                                            if (sepLibrary.EqualityOperator(sepOperator, sepMonth, sepNumber)) {
                                                output.WriteString("Sep");
                                            } else {
                                                System.Xml.Xsl.Runtime.XsltLibrary octLibrary = runtime.XsltFunctions;
                                                double octOperator = 0d;
                                                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> octMonth = month;
                                                octNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(octNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(10d, 2, runtime));
                                                if (octLibrary.EqualityOperator(octOperator, octMonth, octNumber)) {
                                                    output.WriteString("Oct");
                                                } else {
                                                    System.Xml.Xsl.Runtime.XsltLibrary novLibrary = runtime.XsltFunctions;
                                                    double novOperator = 0d;
                                                    System.Collections.Generic.IList<System.Xml.XPath.XPathItem> novMonth = month;
                                                    novNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(novNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(11d, 2, runtime));
                                                    if (novLibrary.EqualityOperator(novOperator, novMonth, novNumber)) {
                                                        output.WriteString("Nov");
                                                    } else {
                                                        System.Xml.Xsl.Runtime.XsltLibrary decLibrary = runtime.XsltFunctions;
                                                        double decOperator = 0d;
                                                        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> decMonth = month;
                                                        decNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(decNumber, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(12d, 2, runtime));
                                                        // Last numeric test; a month equal to 12 writes Dec
                                                        // and skips the error output below.
                                                        if (decLibrary.EqualityOperator(decOperator, decMonth, decNumber)) {
                                                            output.WriteString("Dec");
                                                        } else {
                                                            // Reached for any value matching none of 1 to 12,
                                                            // such as 0, 13 or a non-numeric string; writes
                                                            // "error: " followed by month converted to a string,
                                                            // e.g. "error: 13".
                                                            output.WriteString("error: ");
                                                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(month));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the Julian day number of a Gregorian date, using floors on doubles for integer
        /// division. Months are renumbered so the counted year starts in March, which puts the leap
        /// day at its end.
        /// </summary>
        private static void xy(XmlQueryRuntime runtime, IList<System.Xml.XPath.XPathItem> year, IList<System.Xml.XPath.XPathItem> month, IList<System.Xml.XPath.XPathItem> day) {
            XmlQueryOutput output = runtime.Output;
            XmlQueryOutput dayOutput = output;
            // monthShift is 1 for January and February (floor(13/12), floor(12/12)) and 0 for
            // March to December (floor(11/12) down to floor(2/12)). This makes January and
            // February count as months 10 and 11 of the previous year.
            double monthShift = System.Math.Floor((14d - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(month)) / 12d);
            // Adding 4800 keeps the shifted year non-negative for years from -4799 on, so the year
            // divisions below work on non-negative values.
            double shiftedYear = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(year) + 4800d - monthShift;
            // Sums the day, the days in earlier shifted months via floor((153m+2)/5), 365 per
            // year, and leap days (every 4th year, less every 100th, plus every 400th), then
            // subtracts 32045 to move the epoch. Example 2000-01-01: shift 1, year 6799, m 10
            // gives 306; 1+306+2481635+1699-67+16-32045 = 2451545.
            dayOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(day) + System.Math.Floor(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(month) + monthShift * 12d - 3d) * 153d + 2d) / 5d) + shiftedYear * 365d + System.Math.Floor(shiftedYear / 4d) - System.Math.Floor(shiftedYear / 100d) + System.Math.Floor(shiftedYear / 400d) - 32045d));
        }
        /// <summary>
        /// Writes the week-of-year number for a date, taking the Julian day number from xy as its
        /// input.
        /// </summary>
        private static void xz(XmlQueryRuntime runtime, IList<System.Xml.XPath.XPathItem> year, IList<System.Xml.XPath.XPathItem> month, IList<System.Xml.XPath.XPathItem> day) {
            XmlQueryOutput output = runtime.Output;
            // Kept because StartRtfConstruction replaces output through its out parameter; the
            // final number must go to the original writer.
            XmlQueryOutput weekOutput = output;
            // xy writes its result as text rather than returning it, so its output is redirected
            // into a temporary tree fragment. The start and end calls must bracket the xy call
            // exactly, or the number would land in the real output.
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/date-time.xsl", out output);
            xy(runtime, year, month, day);
            System.Xml.XPath.XPathNavigator julianDay;
            // Ending construction hands back the writer through the out parameter and returns a
            // navigator over the fragment; its Value is the Julian day as text, converted to a
            // number twice below.
            julianDay = runtime.EndRtfConstruction(out output);
            // Subtracting J mod 7 rounds J down to a multiple of 7. The chained mods by the
            // 400-year (146097), 100-year (36524) and 4-year (1461) cycle lengths then leave a
            // position within a 4-year block. For 2000-01-01 (J 2451545, J mod 7 = 5): 2483281,
            // then 145729, then 36157, then 1093.
            double dayOfCycle = ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(julianDay.Value) + 31741d - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(julianDay.Value) % 7d) % 146097d % 36524d % 1461d);
            // leapCorrection is 1 only at position 1460, the extra day at the end of a 4-year
            // block, and 0 otherwise; position 1093 gives 0.
            double leapCorrection = System.Math.Floor(dayOfCycle / 1460d);
            // The day within its year, divided by 7 and floored, plus 1, is the week. For 1093:
            // 1093 mod 365 = 363 and floor(363/7)+1 = 52, so a date in early January can report a
            // week of the previous year.
            weekOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Math.Floor(((dayOfCycle - leapCorrection) % 365d + leapCorrection) / 7d) + 1d));
        }
        /// <summary>
        /// Writes the year of a date or date-time string. A value with T is cut to the part before
        /// the first T, which holds no T, so the recursion goes one level deep. A value whose third
        /// character is a colon (as in "12:30:45") is a time and writes nothing. Otherwise
        /// everything before the first hyphen is written, so "2024-05-17" gives "2024".
        /// </summary>
        private static void ya(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                ya(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
            } else {
                // A value with no hyphen writes an empty string here.
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(value, "-"));
            }
        }
        /// <summary>
        /// Writes the two-digit month and dispatches on T and on a colon at the third character as
        /// ya does. For "2024-05-17", the text after the first hyphen is "05-17", and its
        /// characters 1 to 2 give "05".
        /// </summary>
        private static void yb(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                yb(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
            } else {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "-"), 1d, 2d));
            }
        }
        /// <summary>
        /// Writes the two-digit day from characters 4 to 5 of the text after the first hyphen, so
        /// "2024-05-17" gives "17". Date-time values recurse on their date part, and times write
        /// nothing.
        /// </summary>
        private static void yc(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                yc(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
            } else {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "-"), 4d, 2d));
            }
        }
        /// <summary>
        /// Writes the hours of a time or date-time; a date-time is cut to the part after the first
        /// T. A time such as "12:30:45" yields characters 1 to 2, "12". A plain date has no
        /// matching branch and writes nothing.
        /// </summary>
        private static void yd(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                yd(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 1d, 2d));
            }
        }
        /// <summary>
        /// Writes the minutes, characters 4 to 5 of a time such as "12:30:45", giving "30"; a
        /// date-time recurses on its time part, and a plain date writes nothing.
        /// </summary>
        private static void ye(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                ye(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 4d, 2d));
            }
        }
        /// <summary>
        /// Writes the seconds of a time or date-time, including any fraction, with the timezone
        /// removed; a plain date writes nothing.
        /// </summary>
        private static void yf(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                yf(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
                XmlQueryOutput secondsOutput = output;
                // Takes everything from the seventh character on, for example "45Z", "45.5+01:00",
                // "45-05:00" or just "45".
                string seconds = System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 7d);
                // Markers are checked in the order Z, +, -, and the text before the first marker
                // found is written. "45.5+01:00" gives "45.5", and "45" with no marker is written
                // unchanged.
                secondsOutput.WriteString(!System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "Z") ? (!System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "+") ? (!System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "-") ? seconds : System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "-")) : System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "+")) : System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "Z"));
            }
        }
        /// <summary>
        /// Writes the timezone designator. Z anywhere in the value wins, even in a full date-time,
        /// because it is tested before T; otherwise a date-time recurses on its time part.
        /// </summary>
        private static void yg(XmlQueryRuntime runtime, string value) {
            XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "Z")) {
                output.WriteString("Z");
                return;
            } else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                yg(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "T"));
                return;
            } else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
                // For a time, the sign is written and then everything after the first sign, so
                // "12:30:45+01:00" gives "+01:00". A time with neither sign writes nothing.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "+")) {
                    output.WriteString("+");
                    output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "+"));
                } else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "-")) {
                    output.WriteString("-");
                    output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "-"));
                }
            } else {
                // For a date, the text after the first hyphen from its sixth character on is
                // written. "2024-05-17+01:00" gives "+01:00", "2024-05-17-05:00" gives "-05:00",
                // and a date with no zone gives an empty string.
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "-"), 6d));
            }
        }
        /// <summary>
        /// Writes a div whose class attribute is stil, holding the heading "Dokumentinformasjon"
        /// and a one-row table. The row has a header and cell for nodes found by name filter 10,
        /// then a header and cell for a single string value.
        /// </summary>
        private static void yi(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, string stil) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked(stil);
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Dokumentinformasjon");
            output.WriteEndElementUnchecked("h2");
            output.WriteStartElementUnchecked("table");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tbody");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Melding\u00A0opprettet");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementLocalName("td");
            XmlQueryRuntime createdRuntime = runtime;
            XmlQueryNodeSequence createdNodes = null;
            createdNodes = XmlQueryNodeSequence.CreateOrReuse(createdNodes);
            XmlQueryNodeSequence createdTarget = createdNodes;
            DescendantIterator createdIterator = default(DescendantIterator);
            System.Xml.XPath.XPathNavigator createdRoot = null;
            // A navigator synced to context is moved to the root, so the search covers the whole
            // document and not just the context's subtree.
            createdRoot = SyncToNavigator(createdRoot, context);
            createdRoot.MoveToRoot();
            // Walks every descendant matching name filter 10, adding a clone of each to the
            // sequence in document order.
            createdIterator.Create(createdRoot, runtime.GetNameFilter(10), false);
            while (createdIterator.MoveNext()) {
                createdTarget.AddClone(createdIterator.Current);
                createdTarget = createdNodes;
            }
            // wu receives the whole sequence, which is empty when nothing matched, and writes the
            // cell content.
            wu(createdRuntime, createdNodes);
            output.WriteEndElement();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Meldingsid");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("td");
            output.StartElementContentUnchecked();
            XmlQueryOutput messageIdOutput = output;
            DescendantIterator messageIdIterator = default(DescendantIterator);
            System.Xml.XPath.XPathNavigator messageIdRoot = null;
            // Like the search above, this starts from the document root and not from context.
            messageIdRoot = SyncToNavigator(messageIdRoot, context);
            messageIdRoot.MoveToRoot();
            messageIdIterator.Create(messageIdRoot, runtime.GetNameFilter(11), false);
            // Only the first descendant matching name filter 11 is read, and its string value is
            // written; if none exists, the cell is left empty.
            messageIdOutput.WriteStringUnchecked(!messageIdIterator.MoveNext() ? "" : messageIdIterator.Current.Value);
            output.WriteEndElementUnchecked("td");
            output.WriteEndElementUnchecked("tr");
            output.WriteEndElementUnchecked("tbody");
            output.WriteEndElementUnchecked("table");
            output.WriteEndElement();
        }
        /// <summary>
        /// Builds the same table as yi, except that tbody and tr are opened with the checked writer
        /// and wi writes rows for context first, before the fixed row.
        /// </summary>
        private static void yj(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, string stil) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked(stil);
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Dokumentinformasjon");
            output.WriteEndElementUnchecked("h2");
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            // wi runs after tbody opens so its rows land inside the table body, ahead of the
            // created and id row.
            wi(runtime, context);
            output.WriteStartElementLocalName("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Melding\u00A0opprettet");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementLocalName("td");
            XmlQueryRuntime createdRuntime = runtime;
            XmlQueryNodeSequence createdNodes = null;
            createdNodes = XmlQueryNodeSequence.CreateOrReuse(createdNodes);
            XmlQueryNodeSequence createdTarget = createdNodes;
            DescendantIterator createdIterator = default(DescendantIterator);
            System.Xml.XPath.XPathNavigator createdRoot = null;
            // The search again starts from the document root, as in yi.
            createdRoot = SyncToNavigator(createdRoot, context);
            createdRoot.MoveToRoot();
            createdIterator.Create(createdRoot, runtime.GetNameFilter(10), false);
            while (createdIterator.MoveNext()) {
                createdTarget.AddClone(createdIterator.Current);
                createdTarget = createdNodes;
            }
            wu(createdRuntime, createdNodes);
            output.WriteEndElement();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Meldingsid");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("td");
            output.StartElementContentUnchecked();
            XmlQueryOutput messageIdOutput = output;
            DescendantIterator messageIdIterator = default(DescendantIterator);
            System.Xml.XPath.XPathNavigator messageIdRoot = null;
            messageIdRoot = SyncToNavigator(messageIdRoot, context);
            messageIdRoot.MoveToRoot();
            messageIdIterator.Create(messageIdRoot, runtime.GetNameFilter(11), false);
            messageIdOutput.WriteStringUnchecked(!messageIdIterator.MoveNext() ? "" : messageIdIterator.Current.Value);
            output.WriteEndElementUnchecked("td");
            // Closes tr and then tbody with the checked writer; this order must mirror how they
            // were opened.
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            output.WriteEndElement();
        }
        /// <summary>
        /// Passes each child element of context that matches the atomized local name 31 and
        /// namespace name 4 to aiz, in document order; the method writes nothing itself.
        /// </summary>
        private static void yk(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(context, runtime.GetAtomizedName(31), runtime.GetAtomizedName(4));
            while (children.MoveNext()) {
                aiz(runtime, children.Current);
            }
        }
        /// <summary>
        /// Does the same as yk: every child element matching names 31 and 4 goes to aiz in document
        /// order.
        /// </summary>
        private static void yl(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(context, runtime.GetAtomizedName(31), runtime.GetAtomizedName(4));
            while (children.MoveNext()) {
                aiz(runtime, children.Current);
            }
        }
        /// <summary>
        /// Hands child elements to aiz in four passes, by local names 31, 25, 32 and 33 under the
        /// same namespace name. All matches for one name are written before any match for the next,
        /// whatever their document order.
        /// </summary>
        private static void ym(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            XmlQueryOutput output = runtime.Output;
            ElementContentIterator firstGroup = default(ElementContentIterator);
            firstGroup.Create(context, runtime.GetAtomizedName(31), runtime.GetAtomizedName(4));
            while (firstGroup.MoveNext()) {
                aiz(runtime, firstGroup.Current);
            }
            ElementContentIterator secondGroup = default(ElementContentIterator);
            secondGroup.Create(context, runtime.GetAtomizedName(25), runtime.GetAtomizedName(4));
            while (secondGroup.MoveNext()) {
                aiz(runtime, secondGroup.Current);
            }
            ElementContentIterator thirdGroup = default(ElementContentIterator);
            thirdGroup.Create(context, runtime.GetAtomizedName(32), runtime.GetAtomizedName(4));
            while (thirdGroup.MoveNext()) {
                aiz(runtime, thirdGroup.Current);
            }
            ElementContentIterator fourthGroup = default(ElementContentIterator);
            fourthGroup.Create(context, runtime.GetAtomizedName(33), runtime.GetAtomizedName(4));
            while (fourthGroup.MoveNext()) {
                aiz(runtime, fourthGroup.Current);
            }
        }
        /// <summary>
        /// Renders an organisation element in this order: aiz output for name-33 children when no
        /// match is found, the organisation's name, its own address and telecom details when no
        /// child Organisation supplies them, and then each child Organisation recursively. Nested
        /// organisations therefore appear after all of their parent's details.
        /// </summary>
        private static void yn(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            ElementContentIterator nameChildren = default(ElementContentIterator);
            DescendantIterator matchDescendants = default(DescendantIterator);
            ElementContentIterator otherChildren = default(ElementContentIterator);
            StringConcat parentNameConcat = default(StringConcat);
            System.Xml.XPath.XPathNavigator parentNavigator = null;
            NodeKindContentIterator nameSearch = default(NodeKindContentIterator);
            NodeKindContentIterator printNameSearch = default(NodeKindContentIterator);
            NodeKindContentIterator organisationChildren = default(NodeKindContentIterator);
            DescendantIterator organisationDescendants = default(DescendantIterator);
            NodeKindContentIterator addressChildren = default(NodeKindContentIterator);
            NodeKindContentIterator teleOrganisationChildren = default(NodeKindContentIterator);
            DescendantIterator teleOrganisationDescendants = default(DescendantIterator);
            NodeKindContentIterator teleComChildren = default(NodeKindContentIterator);
            NodeKindContentIterator teleAddressChildren = default(NodeKindContentIterator);
            NodeKindContentIterator subOrganisations = default(NodeKindContentIterator);
            XmlQueryOutput output = runtime.Output;
            nameChildren.Create(context, runtime.GetAtomizedName(31), runtime.GetAtomizedName(4));
            bool hasMatch = false;
            // Stops at the first name-31 child that has any descendant matching name filter 12;
            // with no such children, hasMatch stays false.
            while (!hasMatch && nameChildren.MoveNext()) {
                matchDescendants.Create(nameChildren.Current, runtime.GetNameFilter(12), false);
                hasMatch = matchDescendants.MoveNext();
            }
            // Only when no match was found are the name-33 children handed to aiz.
            if (!hasMatch) {
                otherChildren.Create(context, runtime.GetAtomizedName(33), runtime.GetAtomizedName(4));
                while (otherChildren.MoveNext()) {
                    aiz(runtime, otherChildren.Current);
                }
            }
            parentNameConcat.Clear();
            ref StringConcat parentName = ref parentNameConcat;
            int parentCount = 0;
            // Builds the parent's local name, or leaves it empty when context has no parent; the
            // count guard lets only the single parent step through.
            parentNavigator = SyncToNavigator(parentNavigator, context);
            if (parentNavigator.MoveToParent()) {
                parentCount++;
                if (parentCount <= 1) {
                    if (parentCount == 1) {
                        parentName.Concat(parentNavigator.LocalName);
                        parentName = ref parentNameConcat;
                    }
                }
            }
            // A context whose parent is not named Organisation, including one with no parent, gets
            // a plain div holding its name.
            if (!string.Equals(parentName.GetResult(), "Organisation")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                XmlQueryOutput nameOutput = output;
                // Finds the first child element whose local name is OrganisationName, comparing
                // local names only; the name stays empty if there is none.
                nameSearch.Create(context, System.Xml.XPath.XPathNodeType.Element);
                string organisationName = "";
                while (nameSearch.MoveNext()) {
                    if (string.Equals(nameSearch.Current.LocalName, "OrganisationName")) {
                        organisationName = nameSearch.Current.Value;
                        break;
                    }
                }
                nameOutput.WriteStringUnchecked(organisationName);
                output.WriteEndElement();
            } else {
                // Nested organisation: a div with class NoPrint, holding a hyphen between
                // non-breaking spaces, comes before the name, and a non-breaking space with
                // whitespace follows the name.
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("\u00A0-\u00A0");
                output.WriteEndElementUnchecked("div");
                XmlQueryOutput printNameOutput = output;
                printNameSearch.Create(context, System.Xml.XPath.XPathNodeType.Element);
                string printName = "";
                while (printNameSearch.MoveNext()) {
                    if (string.Equals(printNameSearch.Current.LocalName, "OrganisationName")) {
                        printName = printNameSearch.Current.Value;
                        break;
                    }
                }
                printNameOutput.WriteStringUnchecked(printName);
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            organisationChildren.Create(context, System.Xml.XPath.XPathNodeType.Element);
            bool organisationHasAddress = false;
            // Looks for an Address element at any depth under any child Organisation, and stops at
            // the first one found.
            while (!organisationHasAddress && organisationChildren.MoveNext()) {
                if (string.Equals(organisationChildren.Current.LocalName, "Organisation")) {
                    organisationDescendants.Create(organisationChildren.Current, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                    while (organisationDescendants.MoveNext()) {
                        if (string.Equals(organisationDescendants.Current.LocalName, "Address")) {
                            organisationHasAddress = true;
                            break;
                        }
                    }
                }
            }
            // The context's own child Address elements go to yr only when no child Organisation
            // holds an Address, so a parent's address is left out whenever a sub-organisation
            // carries one.
            if (!organisationHasAddress) {
                addressChildren.Create(context, System.Xml.XPath.XPathNodeType.Element);
                while (addressChildren.MoveNext()) {
                    if (string.Equals(addressChildren.Current.LocalName, "Address")) {
                        yr(runtime, addressChildren.Current);
                    }
                }
            }
            teleOrganisationChildren.Create(context, System.Xml.XPath.XPathNodeType.Element);
            bool organisationHasTeleAddress = false;
            // Uses the same test as the address check, this time for TeleAddress at any depth
            // under a child Organisation.
            while (!organisationHasTeleAddress && teleOrganisationChildren.MoveNext()) {
                if (string.Equals(teleOrganisationChildren.Current.LocalName, "Organisation")) {
                    teleOrganisationDescendants.Create(teleOrganisationChildren.Current, runtime.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                    while (teleOrganisationDescendants.MoveNext()) {
                        if (string.Equals(teleOrganisationDescendants.Current.LocalName, "TeleAddress")) {
                            organisationHasTeleAddress = true;
                            break;
                        }
                    }
                }
            }
            // Only TeleAddress elements directly inside child TeleCom elements go to yt, and only
            // when no child Organisation holds a TeleAddress.
            if (!organisationHasTeleAddress) {
                teleComChildren.Create(context, System.Xml.XPath.XPathNodeType.Element);
                while (teleComChildren.MoveNext()) {
                    if (string.Equals(teleComChildren.Current.LocalName, "TeleCom")) {
                        teleAddressChildren.Create(teleComChildren.Current, System.Xml.XPath.XPathNodeType.Element);
                        while (teleAddressChildren.MoveNext()) {
                            if (string.Equals(teleAddressChildren.Current.LocalName, "TeleAddress")) {
                                yt(runtime, teleAddressChildren.Current);
                            }
                        }
                    }
                }
            }
            // Recursion ends at organisations that have no child Organisation element; each child
            // is rendered after all of this organisation's own output.
            subOrganisations.Create(context, System.Xml.XPath.XPathNodeType.Element);
            while (subOrganisations.MoveNext()) {
                if (string.Equals(subOrganisations.Current.LocalName, "Organisation")) {
                    yn(runtime, subOrganisations.Current);
                }
            }
        }
    }
}

#pragma warning restore 1591

/*
 * Formats ISO-style date, time and duration strings into short Norwegian display text, written to
 * the XSLT runtime output. wu looks at characters at fixed positions in the first value of a node
 * list. It routes that value to wy for date-times, wv for times or ww for full dates, or writes a
 * year-month or a year directly. wy converts UTC ('Z') date-times to local time by adding one hour
 * plus a 0 or 1 summer-time flag computed by wz, and rolls the day, month and year over when the
 * hour passes midnight. wx renders durations recursively, handling one unit designator per call.
 * Intermediate values are captured by building result tree fragments and reading back their string
 * value.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25 {
    /// <summary>
    /// Only the first node counts. An empty list yields an empty string, and every formatter below
    /// then writes nothing or only empty substrings.
    /// </summary>
    private static string FirstTidValue(IList<XPathNavigator> oppgittTid) {
        return oppgittTid.Count > 0 ? oppgittTid[0].Value : "";
    }
    /// <summary>
    /// Dispatches on characters at fixed positions, where XPath substring is 1-based: a 'T'
    /// anywhere means a date-time, ':' at position 3 a time, and '-' at positions 5 and 8 a full
    /// date. The 'T' test must come first, because a date-time also has '-' at 5 and 8 and would
    /// otherwise print as a bare date.
    /// </summary>
    private static void wu(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        string tid = FirstTidValue(oppgittTid);
        if (XsltFunctions.Contains(tid, "T")) {
            wy(runtime, oppgittTid);
            return;
        }
        if (string.Equals(XsltFunctions.Substring(tid, 3d, 1d), ":")) {
            wv(runtime, oppgittTid);
            return;
        }
        if (string.Equals(XsltFunctions.Substring(tid, 5d, 1d), "-")) {
            if (string.Equals(XsltFunctions.Substring(tid, 8d, 1d), "-")) {
                ww(runtime, oppgittTid);
                return;
            }
        }
        // Reached when only position 5 holds '-', which is treated as year-month: '2023-05'
        // becomes '05.23'. Anything else prints its first four characters, so '2023' stays '2023'.
        if (string.Equals(XsltFunctions.Substring(tid, 5d, 1d), "-")) {
            output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
            output.WriteString(".");
            output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
        } else {
            output.WriteString(XsltFunctions.Substring(tid, 1d, 4d));
        }
    }
    /// <summary>
    /// Prints a time as 'kl.' plus its first five characters, dropping the seconds: '14:30:00'
    /// gives 'kl.14:30'. The leading newline and spaces are part of the emitted text.
    /// </summary>
    private static void wv(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        string tid = FirstTidValue(oppgittTid);
        if (tid.Length != 0) {
            output.WriteString("\n      kl.");
            output.WriteString(XsltFunctions.Substring(tid, 1d, 5d));
        }
    }
    /// <summary>
    /// Reorders a YYYY-MM-DD date to day, month and two-digit year: '2023-05-17' gives '17.05.23'.
    /// The first two digits of the year are dropped.
    /// </summary>
    private static void ww(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        string tid = FirstTidValue(oppgittTid);
        if (tid.Length != 0) {
            output.WriteString(XsltFunctions.Substring(tid, 9d, 2d));
            output.WriteString(".");
            output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
            output.WriteString(".");
            output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
        }
    }
    /// <summary>
    /// Renders an ISO 8601 duration one designator per recursive call, each unit followed by a
    /// non-breaking space. A leading '-' prints 'minus' and formats the rest, and 'P' is stripped.
    /// For example, 'P1Y2M3DT4H5M' yields '1år', '2mnd', '3dager', '4timer', '5min'. An empty
    /// string writes nothing, which ends the recursion.
    /// </summary>
    private static void wx(XmlQueryRuntime runtime, string oppgittPeriode) {
        XmlQueryOutput output = runtime.Output;
        if (oppgittPeriode.Length != 0) {
            if (XsltFunctions.StartsWith(oppgittPeriode, "-")) {
                output.WriteString("\n          minus\u00A0\n          ");
                wx(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "-"));
                return;
            }
            // Contains is used rather than StartsWith, so everything up to and including the first
            // 'P' is dropped.
            if (XsltFunctions.Contains(oppgittPeriode, "P")) {
                wx(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "P"));
                return;
            }
            // Each unit branch prints the number before its designator and recurses only when text
            // remains after it.
            if (XsltFunctions.Contains(oppgittPeriode, "Y")) {
                output.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "Y"));
                output.WriteString("år\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "Y").Length > 0) {
                    wx(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "Y"));
                    return;
                }
            } else if (!XsltFunctions.Contains(oppgittPeriode, "T") && XsltFunctions.Contains(oppgittPeriode, "M") || XsltFunctions.Contains(oppgittPeriode, "T") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(oppgittPeriode, "T"), "M")) {
                output.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "M"));
                output.WriteString("mnd\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0) {
                    wx(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
                    return;
                }
            } else if (XsltFunctions.Contains(oppgittPeriode, "D")) {
                output.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "D"));
                // Singular 'dag' is used only when the count is exactly the string '1'; '01' still
                // prints 'dager'.
                output.WriteString(!string.Equals(XsltFunctions.SubstringBefore(oppgittPeriode, "D"), "1") ? "dager" : "dag");
                output.WriteString("\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "D").Length > 0) {
                    wx(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "D"));
                    return;
                }
            } else if (XsltFunctions.Contains(oppgittPeriode, "H")) {
                // The hour count is taken between 'T' and 'H', so the input must still carry its
                // 'T' at this point.
                output.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"));
                output.WriteString(!string.Equals(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"), "1") ? "timer" : "time");
                output.WriteString("\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "H").Length > 0) {
                    // The remainder is re-prefixed with 'T' so that a following 'M' is read as
                    // minutes rather than months, and so the minute and second branches can strip
                    // up to 'T'. For example, 'T4H5M' recurses with 'T5M', which prints '5min'.
                    wx(runtime, string.Concat("T", XsltFunctions.SubstringAfter(oppgittPeriode, "H")));
                    return;
                }
            } else if (XsltFunctions.Contains(oppgittPeriode, "M")) {
                output.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "M"), "T"));
                output.WriteString("min\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0) {
                    wx(runtime, string.Concat("T", XsltFunctions.SubstringAfter(oppgittPeriode, "M")));
                    return;
                }
            } else if (XsltFunctions.Contains(oppgittPeriode, "S")) {
                // Seconds are the last unit handled, so no recursion follows.
                output.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "S"), "T"));
                output.WriteString("sek\u00A0\n        ");
            }
        }
    }
    /// <summary>
    /// Formats a date-time as 'DD.MM.YY kl.HH:MM'. A value containing 'Z' is shifted from UTC by
    /// one hour plus the summer-time flag from wz; any other value is printed with its own clock
    /// time.
    /// </summary>
    private static void wy(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        string tid = FirstTidValue(oppgittTid);
        if (tid.Length != 0) {
            if (XsltFunctions.Contains(tid, "Z")) {
                // Between StartRtfConstruction and EndRtfConstruction, output refers to a fragment
                // writer, so wz's 0 or 1 is captured instead of emitted. EndRtfConstruction hands
                // the enclosing writer back through output, and later writes go there.
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
                wz(runtime, oppgittTid, 1d);
                XPathNavigator summerOffset = runtime.EndRtfConstruction(out output);
                double offsetHours = XsltConvert.ToDouble(summerOffset.Value);
                double hour = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 12d, 2d));
                // Same-day case, where hour + 1 + offset stays at most 23. In winter (offset 0),
                // UTC hour 21 prints 'kl.22'. In summer (offset 1), hour 22 fails the test 22 < 22
                // and goes to the next-day branch.
                if (hour < 23d - offsetHours) {
                    output.WriteString(XsltFunctions.Substring(tid, 9d, 2d));
                    output.WriteString(".");
                    output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
                    output.WriteString(".");
                    output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                    output.WriteString("\u00A0kl.");
                    // XsltConvert.ToString gives no leading zero, so a '0' is written first for
                    // hours below 10.
                    if (hour + 1d + offsetHours < 10d) {
                        output.WriteString("0");
                    }
                    output.WriteString(XsltConvert.ToString(hour + 1d + offsetHours));
                    output.WriteString(":");
                    output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                } else {
                    // Next-day case. The value xt writes for the year (characters 1-4) and the
                    // month is read back as a number and compared with the day, to decide whether
                    // the day can simply be incremented.
                    runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
                    xt(runtime, XsltFunctions.Substring(tid, 1d, 4d), XsltFunctions.Substring(tid, 6d, 2d));
                    double daysInMonth = XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value);
                    double day = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 9d, 2d));
                    if (daysInMonth > day) {
                        if (day + 1d < 10d) {
                            output.WriteString("0");
                        }
                        output.WriteString(XsltConvert.ToString(day + 1d));
                        output.WriteString(".");
                        output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
                        output.WriteString(".");
                        output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                        output.WriteString("\u00A0kl.");
                        // The local hour wraps past midnight: UTC 22 with offset 1 gives 22 + 1 +
                        // 1 - 24 = 0, printed as '00'.
                        if (hour + 1d + offsetHours - 24d < 10d) {
                            output.WriteString("0");
                        }
                        output.WriteString(XsltConvert.ToString(hour + 1d + offsetHours - 24d));
                        output.WriteString(":");
                        output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                    } else {
                        // The day did not fit, so the date becomes the first of the following
                        // month, with the month zero-padded.
                        double month = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 6d, 2d));
                        if (month < 12d) {
                            output.WriteString("\n                      01.");
                            if (month + 1d < 10d) {
                                output.WriteString("0");
                            }
                            output.WriteString(XsltConvert.ToString(month + 1d));
                            output.WriteString(".");
                            output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                            output.WriteString("\u00A0kl.");
                            if (hour + 1d + offsetHours - 24d < 10d) {
                                output.WriteString("0");
                            }
                            output.WriteString(XsltConvert.ToString(hour + 1d + offsetHours - 24d));
                            output.WriteString(":");
                            output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                        } else {
                            // December rolls over to 1 January of the next two-digit year, and 99
                            // wraps to '00'.
                            output.WriteString("\n                      01.01.");
                            double year = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 3d, 2d));
                            if (year == 99d) {
                                output.WriteString("00");
                            } else {
                                if (year + 1d < 10d) {
                                    output.WriteString("0");
                                }
                                output.WriteString(XsltConvert.ToString(year + 1d));
                            }
                            output.WriteString("\u00A0kl.");
                            if (hour + 1d + offsetHours - 24d < 10d) {
                                output.WriteString("0");
                            }
                            output.WriteString(XsltConvert.ToString(hour + 1d + offsetHours - 24d));
                            output.WriteString(":");
                            output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                        }
                    }
                }
            } else {
                // Without 'Z', the clock time is taken as it stands from characters 12-16:
                // '2023-05-17T08:15:00' gives '17.05.23 kl.08:15'.
                output.WriteString(XsltFunctions.Substring(tid, 9d, 2d));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                output.WriteString("\u00A0kl.");
                output.WriteString(XsltFunctions.Substring(tid, 12d, 5d));
            }
        }
    }
    /// <summary>
    /// Writes 1 if the date-time falls in summer time and 0 otherwise. It builds two fragments:
    /// xt's value for the year and month, then xs's value for the year, the month and that first
    /// fragment. The switch day is the first value minus the second. forskyvning shifts the hour
    /// thresholds on switch days; wy passes 1.
    /// </summary>
    private static void wz(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid, double forskyvning) {
        XmlQueryItemSequence yearSequence = null, monthSequence = null;
        XmlQueryNodeSequence lastDaySequence = null;
        XmlQueryOutput output = runtime.Output;
        // Captured before output is reassigned by the fragment calls below; the final flag is
        // written through this writer.
        XmlQueryOutput result = output;
        string tid = FirstTidValue(oppgittTid);
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
        xt(runtime, XsltFunctions.Substring(tid, 1d, 4d), XsltFunctions.Substring(tid, 6d, 2d));
        XPathNavigator lastDay = runtime.EndRtfConstruction(out output);
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
        // Year and month are passed to xs as atomic string values, and the earlier fragment as a
        // node, each wrapped in a one-item sequence.
        yearSequence = XmlQueryItemSequence.CreateOrReuse(yearSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(tid, 1d, 4d), 1, runtime));
        monthSequence = XmlQueryItemSequence.CreateOrReuse(monthSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(tid, 6d, 2d), 1, runtime));
        lastDaySequence = XmlQueryNodeSequence.CreateOrReuse(lastDaySequence, lastDay);
        xs(runtime, yearSequence, monthSequence, lastDaySequence);
        XPathNavigator adjustment = runtime.EndRtfConstruction(out output);
        double month = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 6d, 2d));
        double summerTime = 0d;
        // Only months 3 to 10 can be summer time; January, February, November and December stay 0.
        if (!(month < 3d)) {
            if (!(month > 10d)) {
                double day = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 9d, 2d));
                double hour = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 12d, 2d));
                double switchDay = XsltConvert.ToDouble(lastDay.Value) - XsltConvert.ToDouble(adjustment.Value);
                bool beforeStart = false;
                // In March, days before the switch day are still winter. So is the switch day
                // itself while hour < forskyvning + 1, which means hours 0 and 1 when forskyvning
                // is 1.
                if (month == 3d) {
                    if (day < switchDay) {
                        beforeStart = true;
                    } else if (day == switchDay && hour < forskyvning + 1d) {
                        beforeStart = true;
                    }
                }
                if (!beforeStart) {
                    // Months 4 to 9, and March once past the start, are summer. In October, days
                    // before the switch day are summer, and on the switch day only while hour <= 1
                    // - forskyvning, which means hour 0 when forskyvning is 1.
                    if (month != 10d) {
                        summerTime = 1d;
                    } else if (!(day > switchDay)) {
                        if (day != switchDay) {
                            summerTime = 1d;
                        } else if (!(hour > 1d - forskyvning)) {
                            summerTime = 1d;
                        }
                    }
                }
            }
        }
        result.WriteStringUnchecked(XsltConvert.ToString(summerTime));
    }
}

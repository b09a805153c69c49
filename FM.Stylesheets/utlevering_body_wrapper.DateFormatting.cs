/*
 * Formats date, time and duration strings into text on the runtime's current output. Dates are
 * read by fixed 1-based character positions as YYYY-MM-DD, optionally followed by a "T" and a
 * time, and are mostly written as dd.MM.yy. akp looks at the first item of a node list and passes
 * it to akt, akq or akr, or writes a shorter form itself. akm adds a day count to a date, reading
 * the month length from alp through a result tree fragment, and ako does the same kind of capture
 * around alo. aks turns an ISO 8601 duration into Norwegian words by calling itself on whatever
 * text remains.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;


public static partial class utlevering_body_wrapper {
    
    /// <summary>
    /// Writes the date plus xAntall days as dd.MM.yy. For example, "2023-01-30" plus 5, with 31
    /// from alp, gives "04.02.23". Only one month step is made, so the result stays in range only
    /// while the sum exceeds the month length by at most that length.
    /// </summary>
    private static void akm(XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathItem> oppgittTid, double xAntall) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryItemSequence datePart = default(XmlQueryItemSequence);
        // An empty input writes "-" (see the final else branch) instead of a date.
        if ((XsltConvert.ToString(oppgittTid).Length > 0)) {
            // A date-time such as "2023-01-30T10:00" is cut to "2023-01-30" and formatted by a
            // recursive call, so the code below only ever sees the date part.
            if (XsltFunctions.Contains(XsltConvert.ToString(oppgittTid), "T")) {
                XmlQueryRuntime callRuntime = runtime;
                datePart = XmlQueryItemSequence.CreateOrReuse(datePart, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringBefore(XsltConvert.ToString(oppgittTid), "T"), 1, runtime))));
                akm(callRuntime, datePart, xAntall);
                return;
            }
            // Captures what alp writes for the year (characters 1-4) and month (6-7) as a
            // fragment, so its text can be read back as a number instead of going to the output.
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
            alp(runtime, XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 1, 4), XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2));
            XPathNavigator daysInMonth = runtime.EndRtfConstruction(out output);
            // The fragment's value is used as the number of days in the month. If day plus xAntall
            // fits, only the day changes and the month and two-digit year (characters 3-4) are
            // copied.
            if ((XsltConvert.ToDouble(daysInMonth.Value) >= (XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall))) {
                // Pads a single-digit day to two digits, since XsltConvert.ToString on a double
                // writes 5 as "5".
                if (((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall)));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2));
            }
            else if ((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2)) < 12)) {
                if ((((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - XsltConvert.ToDouble(daysInMonth.Value)) < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(XsltConvert.ToString(((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - XsltConvert.ToDouble(daysInMonth.Value))));
                output.WriteString(".");
                // The month is computed from the number, so 9 becomes "10" and 1 becomes "02"
                // after padding.
                if (((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2)) + 1) < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2)) + 1)));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2));
            }
            else {
                // December overflow rolls into January of the next year. The day is computed the
                // same way as for the other months.
                if ((((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - XsltConvert.ToDouble(daysInMonth.Value)) < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(XsltConvert.ToString(((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - XsltConvert.ToDouble(daysInMonth.Value))));
                output.WriteString(".01.");
                // Year "99" wraps to "00" because only two digits are written, which also means
                // the century is not carried.
                if ((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2)) == 99)) {
                    output.WriteString("00");
                }
                else {
                    if (((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2)) + 1) < 10)) {
                        output.WriteString("0");
                    }
                    output.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2)) + 1)));
                }
            }
        }
        else {
            output.WriteString("-");
        }
    }
    
    /// <summary>
    /// Rearranges a dd.MM.yy string to 20yy-MM-dd. For example, "30.01.23" becomes "2023-01-30".
    /// Any two-digit year is read as being in the 2000s.
    /// </summary>
    private static void akn(XmlQueryRuntime runtime, XPathNavigator oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStringUnchecked("20");
        output.WriteStringUnchecked(XsltFunctions.Substring(oppgittTid.Value, 7, 2));
        output.WriteStringUnchecked("-");
        output.WriteStringUnchecked(XsltFunctions.Substring(oppgittTid.Value, 4, 2));
        output.WriteStringUnchecked("-");
        output.WriteStringUnchecked(XsltFunctions.Substring(oppgittTid.Value, 1, 2));
    }
    
    private static void ako(XmlQueryRuntime runtime, XPathNavigator oppgittDato) {
        XmlQueryOutput output = runtime.Output;
        // StartRtfConstruction replaces output through its out parameter, so the caller's writer
        // is kept here for the final write after the capture.
        XmlQueryOutput outerOutput = output;
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
        XmlQueryRuntime callRuntime = runtime;
        XmlQueryItemSequence yearSequence = default(XmlQueryItemSequence);
        // Year, month and day are cut from a YYYY-MM-DD value at positions 1-4, 6-7 and 9-10 and
        // passed to alo as single-item sequences.
        yearSequence = XmlQueryItemSequence.CreateOrReuse(yearSequence, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(oppgittDato.Value, 1, 4), 1, runtime))));
        XmlQueryItemSequence year = yearSequence;
        XmlQueryItemSequence monthSequence = default(XmlQueryItemSequence);
        monthSequence = XmlQueryItemSequence.CreateOrReuse(monthSequence, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(oppgittDato.Value, 6, 2), 1, runtime))));
        XmlQueryItemSequence month = monthSequence;
        XmlQueryItemSequence daySequence = default(XmlQueryItemSequence);
        daySequence = XmlQueryItemSequence.CreateOrReuse(daySequence, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(oppgittDato.Value, 9, 2), 1, runtime))));
        alo(callRuntime, year, month, daySequence);
        XPathNavigator result = runtime.EndRtfConstruction(out output);
        // When alo's captured text converts to 0, "7" is written instead. Text that is not a
        // number converts to NaN, which is not equal to 0, so that text, even if empty, is written
        // as it is.
        outerOutput.WriteStringUnchecked(((XsltConvert.ToDouble(result.Value) != 0) ? result.Value : "7"));
    }
    
    /// <summary>
    /// Chooses a format from the first item only. Every index below starts at -1 and is then
    /// incremented, so each one is 0, and an empty list is read as "".
    /// </summary>
    private static void akp(XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryOutput target;
        int timeIndex = -1;
        timeIndex = (timeIndex + 1);
        // A "T" anywhere means a date-time, which is handled by akt.
        if (XsltFunctions.Contains(((timeIndex >= oppgittTid.Count) ? "" : oppgittTid[timeIndex].Value), "T")) {
            akt(runtime, oppgittTid);
        }
        else {
            int colonIndex = -1;
            colonIndex = (colonIndex + 1);
            // A colon at position 3, as in "10:30", means a plain time, which goes to akq.
            if (String.Equals(XsltFunctions.Substring(((colonIndex >= oppgittTid.Count) ? "" : oppgittTid[colonIndex].Value), 3, 1), ":")) {
                akq(runtime, oppgittTid);
            }
            else {
                int dashIndex = -1;
                dashIndex = (dashIndex + 1);
                int secondDashIndex;
                // Dashes at positions 5 and 8 mean a full YYYY-MM-DD date, which is handled by
                // akr.
                if (String.Equals(XsltFunctions.Substring(((dashIndex >= oppgittTid.Count) ? "" : oppgittTid[dashIndex].Value), 5, 1), "-")) {
                    secondDashIndex = -1;
                    secondDashIndex = (secondDashIndex + 1);
                    if (String.Equals(XsltFunctions.Substring(((secondDashIndex >= oppgittTid.Count) ? "" : oppgittTid[secondDashIndex].Value), 8, 1), "-")) {
                        akr(runtime, oppgittTid);
                        return;
                    }
                }
                int formatIndex = -1;
                formatIndex = (formatIndex + 1);
                // A dash only at position 5, as in "2023-01", writes month and two-digit year as
                // "01.23".
                if (String.Equals(XsltFunctions.Substring(((formatIndex >= oppgittTid.Count) ? "" : oppgittTid[formatIndex].Value), 5, 1), "-")) {
                    target = output;
                    int monthIndex = -1;
                    monthIndex = (monthIndex + 1);
                    target.WriteString(XsltFunctions.Substring(((monthIndex >= oppgittTid.Count) ? "" : oppgittTid[monthIndex].Value), 6, 2));
                    output.WriteString(".");
                    target = output;
                    int yearIndex = -1;
                    yearIndex = (yearIndex + 1);
                    target.WriteString(XsltFunctions.Substring(((yearIndex >= oppgittTid.Count) ? "" : oppgittTid[yearIndex].Value), 3, 2));
                }
                else {
                    // Otherwise only the first four characters are written, which is taken as a
                    // bare year.
                    target = output;
                    int fullYearIndex = -1;
                    fullYearIndex = (fullYearIndex + 1);
                    target.WriteString(XsltFunctions.Substring(((fullYearIndex >= oppgittTid.Count) ? "" : oppgittTid[fullYearIndex].Value), 1, 4));
                }
            }
        }
    }
    
    /// <summary>
    /// Writes a time as a line break, indentation and "kl." followed by its first five characters.
    /// For example, "10:30:00" gives "kl.10:30". An empty or missing first item writes nothing.
    /// </summary>
    private static void akq(XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryOutput target;
        int checkIndex = -1;
        checkIndex = (checkIndex + 1);
        if (((checkIndex < oppgittTid.Count) ? oppgittTid[checkIndex].Value : "").Length != 0) {
            output.WriteString("\n      kl.");
            target = output;
            int timeIndex = -1;
            timeIndex = (timeIndex + 1);
            target.WriteString(XsltFunctions.Substring(((timeIndex >= oppgittTid.Count) ? "" : oppgittTid[timeIndex].Value), 1, 5));
        }
    }
    
    /// <summary>
    /// Rewrites YYYY-MM-DD as dd.MM.yy. For example, "2023-01-30" gives "30.01.23". Nothing is
    /// written when the first item is missing or empty.
    /// </summary>
    private static void akr(XmlQueryRuntime runtime, System.Collections.Generic.IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryOutput target;
        int checkIndex = -1;
        checkIndex = (checkIndex + 1);
        if (((checkIndex < oppgittTid.Count) ? oppgittTid[checkIndex].Value : "").Length != 0) {
            target = output;
            int dayIndex = -1;
            dayIndex = (dayIndex + 1);
            target.WriteString(XsltFunctions.Substring(((dayIndex >= oppgittTid.Count) ? "" : oppgittTid[dayIndex].Value), 9, 2));
            output.WriteString(".");
            target = output;
            int monthIndex = -1;
            monthIndex = (monthIndex + 1);
            target.WriteString(XsltFunctions.Substring(((monthIndex >= oppgittTid.Count) ? "" : oppgittTid[monthIndex].Value), 6, 2));
            output.WriteString(".");
            target = output;
            int yearIndex = -1;
            yearIndex = (yearIndex + 1);
            target.WriteString(XsltFunctions.Substring(((yearIndex >= oppgittTid.Count) ? "" : oppgittTid[yearIndex].Value), 3, 2));
        }
    }
    
    /// <summary>
    /// Writes an ISO 8601 duration in Norwegian words, one unit per call, passing the rest on to a
    /// recursive call. For example, "P1Y2M3DT4H5M" gives 1år, 2mnd, 3dager, 4timer and 5min, each
    /// followed by a non-breaking space and a line break. An empty string writes nothing.
    /// </summary>
    private static void aks(XmlQueryRuntime runtime, string oppgittPeriode) {
        XmlQueryOutput output = runtime.Output;
        if ((oppgittPeriode.Length != 0)) {
            // A leading "-" writes "minus" and formats the rest of the duration.
            if (XsltFunctions.StartsWith(oppgittPeriode, "-")) {
                output.WriteString("\n          minus\u00A0\n          ");
                aks(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "-"));
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "P")) {
                // Everything up to and including the first "P" is dropped before the units are
                // read.
                aks(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "P"));
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "Y")) {
                output.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "Y"));
                output.WriteString("år\u00A0\n          ");
                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "Y").Length > 0)) {
                    aks(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "Y"));
                }
            }
            else if (((!XsltFunctions.Contains(oppgittPeriode, "T") 
                        && XsltFunctions.Contains(oppgittPeriode, "M")) 
                        || (XsltFunctions.Contains(oppgittPeriode, "T") 
                        && XsltFunctions.Contains(XsltFunctions.SubstringBefore(oppgittPeriode, "T"), "M")))) {
                // An "M" counts as months only when it appears before any "T". Otherwise it means
                // minutes and is handled by the later "M" branch.
                output.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "M"));
                output.WriteString("mnd\u00A0\n          ");
                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)) {
                    aks(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "D")) {
                output.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "D"));
                // The singular "dag" is used only for exactly "1", so "01D" still gives "dager".
                output.WriteString(!String.Equals(XsltFunctions.SubstringBefore(oppgittPeriode, "D"), "1") ? "dager" : "dag");
                output.WriteString("\u00A0\n          ");
                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "D").Length > 0)) {
                    aks(runtime, XsltFunctions.SubstringAfter(oppgittPeriode, "D"));
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "H")) {
                // The hour count is the text between "T" and "H", so "T4H" gives "4".
                output.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"));
                output.WriteString(!String.Equals(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"), "1") ? "timer" : "time");
                output.WriteString("\u00A0\n          ");
                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "H").Length > 0)) {
                    // "T" is put back before the remainder so that a later "M" is taken as minutes
                    // and the minute and second branches can find the number after "T".
                    aks(runtime, ("T" +
                                XsltFunctions.SubstringAfter(oppgittPeriode, "H")));
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "M")) {
                // The minute count is the text between "T" and "M". The months branch above has
                // already taken any "M" that comes before "T".
                output.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "M"), "T"));
                output.WriteString("min\u00A0\n          ");
                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)) {
                    aks(runtime, ("T" +
                                XsltFunctions.SubstringAfter(oppgittPeriode, "M")));
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "S")) {
                output.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "S"), "T"));
                // Seconds are the last unit, so nothing after "S" is read.
                output.WriteString("sek\u00A0\n        ");
            }
        }
    }
}

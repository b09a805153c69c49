/*
 * Turns coded values and ISO-style date, time and duration text into Norwegian display text
 * written to the XSLT runtime's output. ks and kt read one attribute from the current node through
 * DataIdOf and write the matching label from one of two code tables. ku writes text with a br
 * element at each newline, and kv adds a day count to a date. kw inspects the first item of a
 * sequence and hands it to la, kx or ky, or writes month and year or just the year itself. kz
 * spells out a duration, and full dates are written as DD.MM.YY.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;

public static partial class m252htmlv25
{
    /// <summary>
    /// Writes the reaction-type label for the node's code. A missing attribute or a code not listed
    /// in ReactionTypeLabel gives null, and then nothing is written.
    /// </summary>
    private static void ks(XmlQueryRuntime m, XPathNavigator n)
    {
        XmlQueryOutput output = m.Output;
        string label = ReactionTypeLabel(DataIdOf(m, n));
        if (label != null)
        {
            output.WriteStringUnchecked(label);
        }
    }

    /// <summary>
    /// Same pattern as ks, using the information-source table instead of the reaction-type table.
    /// </summary>
    private static void kt(XmlQueryRuntime m, XPathNavigator n)
    {
        XmlQueryOutput output = m.Output;
        string label = InformationSourceLabel(DataIdOf(m, n));
        if (label != null)
        {
            output.WriteStringUnchecked(label);
        }
    }

    /// <summary>
    /// Returns the value of the attribute named by atomized names 8 and 1 on n, or null if n has no
    /// such attribute. SyncToNavigator with a null first argument returns a copy of n, so moving to
    /// the attribute leaves the caller's navigator on its node.
    /// </summary>
    private static string DataIdOf(XmlQueryRuntime m, XPathNavigator n)
    {
        XPathNavigator attribute = XmlQueryRuntime.SyncToNavigator(null, n);
        if (attribute.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)))
        {
            return attribute.Value;
        }

        return null;
    }

    /// <summary>
    /// One-digit codes are groups, and three-digit codes whose first digit matches fall under that
    /// group (101 under 1, 705 under 7). Labels use non-breaking spaces so their words stay
    /// together in the HTML. A null or unlisted code reaches default and yields null.
    /// </summary>
    private static string ReactionTypeLabel(string dataId)
    {
        switch (dataId)
        {
            case "1": return "Anafylaksi";
            case "101": return "Anafylaktisk\u00A0reaksjon";
            case "2": return "Reaksjoner\u00A0fra sirkulasjonssystemet";
            case "201": return "Blodtrykksfall";
            case "202": return "Alvorlig\u00A0arytmi";
            case "3": return "Reaksjon\u00A0fra åndedrettsapparatet";
            case "301": return "Larynxødem";
            case "302": return "Astma";
            case "303": return "Uspesifisert\u00A0tung\u00A0pust";
            case "4": return "Reaksjon\u00A0fra\u00A0CNS";
            case "401": return "Alvorlig\u00A0påvirket bevissthetsgrad/forvirring\u00A0m.m.";
            case "402": return "Generaliserte\u00A0kramper";
            case "5": return "Reaksjon\u00A0fra\u00A0hud/slimhinner";
            case "501": return "Angioødem/Alvorlig generalisert\u00A0urticaria";
            case "502": return "Andre\u00A0alvorlige\u00A0hudreaksjoner som\u00A0Stevens–Johnson\u00A0syndrom";
            case "503": return "Epidermiolyse, alvorlige\u00A0bulløse\u00A0reaksjoner, vaskulitter m.m.";
            case "504": return "Mindre\u00A0alvorlig\u00A0hudreaksjon som\u00A0kløe/hevelse/begrenset\u00A0urticaria/erytem";
            case "505": return "Irritasjon\u00A0i\u00A0øyne,\u00A0nese,\u00A0hals";
            case "6": return "Reaksjon\u00A0fra\u00A0GI-traktus";
            case "601": return "Oppkast/diaré/mavesmerter";
            case "7": return "Andre\u00A0reaksjoner";
            case "701": return "Leversvikt/redusert\u00A0leverfunksjon";
            case "702": return "Nyresvikt/redusert\u00A0nyrefunksjon";
            case "703": return "Blod:\u00A0aplasier/dysplasier";
            case "704": return "Rhabdomyolyse";
            case "705": return "Annen\u00A0alvorlig\u00A0reaksjon";
            case "706": return "Annen\u00A0mindre\u00A0alvorlig\u00A0reaksjon";
            default: return null;
        }
    }

    /// <summary>
    /// Only codes 1 to 6 have a label; anything else, including null, gives null.
    /// </summary>
    private static string InformationSourceLabel(string dataId)
    {
        switch (dataId)
        {
            case "1": return "Resultat\u00A0av\u00A0tester/analyser";
            case "2": return "Observert\u00A0av\u00A0behandlende\u00A0lege";
            case "3": return "Pasientens\u00A0egne\u00A0opplysninger";
            case "4": return "Pårørendes\u00A0opplysninger";
            case "5": return "Hentet\u00A0fra\u00A0tidligere\u00A0journal";
            case "6": return "Annet";
            default: return null;
        }
    }

    /// <summary>
    /// Writes text line by line, putting an empty br element where each newline was and recursing
    /// on what follows. For "a\nb" it writes a, br, b; a trailing newline ends with an empty string
    /// written after the last br.
    /// </summary>
    private static void ku(XmlQueryRuntime m, string text)
    {
        XmlQueryOutput n = m.Output;
        if (XsltFunctions.Contains(text, "\n"))
        {
            n.WriteString(XsltFunctions.SubstringBefore(text, "\n"));
            n.WriteStartElementLocalName("br");
            n.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            n.WriteNamespaceDeclarationUnchecked("dt", "http://xsltsl.org/date-time");
            n.WriteEndElement();
            ku(m, XsltFunctions.SubstringAfter(text, "\n"));
            return;
        }

        n.WriteString(text);
    }

    /// <summary>
    /// Writes the date in oppgittTid moved forward by xAntall days as DD.MM.YY, or "-" when
    /// oppgittTid is empty. The date is read with 1-based XPath substrings of YYYY-MM-DD: year at
    /// 1–4, month at 6–7, day at 9–10 and two-digit year at 3–4. xAntall is converted to a number
    /// from its sequence.
    /// </summary>
    private static void kv(XmlQueryRuntime m, string oppgittTid, IList<XPathItem> xAntall)
    {
        XmlQueryOutput n = m.Output;
        if (oppgittTid.Length > 0)
        {
            // A time part after T is dropped, and the date part alone is handled by the recursive
            // call.
            if (XsltFunctions.Contains(oppgittTid, "T"))
            {
                kv(m, XsltFunctions.SubstringBefore(oppgittTid, "T"), xAntall);
                return;
            }

            // Output from lv for the year and month is captured into a temporary tree instead of
            // the page. EndRtfConstruction hands n back as the page writer, so every write below
            // must come after it.
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
            lv(m, XsltFunctions.Substring(oppgittTid, 1, 4), XsltFunctions.Substring(oppgittTid, 6, 2));
            XPathNavigator daysInMonth = m.EndRtfConstruction(out n);
            // The captured value is used as the last day of the month. If day plus xAntall fits,
            // only the day changes: day 05 plus 2 gives 7, written 07, followed by the original
            // month and two-digit year.
            if (XsltConvert.ToDouble(daysInMonth.Value) >= XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall))
            {
                if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall) < 10)
                {
                    n.WriteString("0");
                }

                n.WriteString(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall)));
                n.WriteString(".");
                n.WriteString(XsltFunctions.Substring(oppgittTid, 6, 2));
                n.WriteString(".");
                n.WriteString(XsltFunctions.Substring(oppgittTid, 3, 2));
            }
            else if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 6, 2)) < 12)
            {
                // Past the month end in a month before December, the overflow becomes the day and
                // the month goes up by one. With day 28, xAntall 5 and a 30-day month, 33 - 30
                // gives 3, written 03, and month 04 becomes 05.
                if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall) - XsltConvert.ToDouble(daysInMonth.Value) < 10)
                {
                    n.WriteString("0");
                }

                n.WriteString(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall) - XsltConvert.ToDouble(daysInMonth.Value)));
                n.WriteString(".");
                // Padding is needed because adding 1 produces a number without the leading zero of
                // the original month text.
                if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 6, 2)) + 1 < 10)
                {
                    n.WriteString("0");
                }

                n.WriteString(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 6, 2)) + 1));
                n.WriteString(".");
                n.WriteString(XsltFunctions.Substring(oppgittTid, 3, 2));
            }
            else
            {
                // December overflow: the day rolls into month 01 of the next year.
                if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall) - XsltConvert.ToDouble(daysInMonth.Value) < 10)
                {
                    n.WriteString("0");
                }

                n.WriteString(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall) - XsltConvert.ToDouble(daysInMonth.Value)));
                n.WriteString(".01.");
                // Two-digit year 99 wraps to 00; otherwise 08 plus 1 gives 9, which is padded to
                // 09.
                if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 3, 2)) == 99)
                {
                    n.WriteString("00");
                }
                else
                {
                    if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 3, 2)) + 1 < 10)
                    {
                        n.WriteString("0");
                    }

                    n.WriteString(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 3, 2)) + 1));
                }
            }
        }
        else
        {
            n.WriteString("-");
        }
    }

    /// <summary>
    /// Chooses a format from the shape of the first item's value. Each index is reset to 0, so
    /// every test reads item 0, and an empty list gives "" to all of them. Values containing T go
    /// to la, a colon at position 3 (as in HH:MM) goes to kx, and dashes at positions 5 and 8
    /// (YYYY-MM-DD) go to ky.
    /// </summary>
    private static void kw(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid)
    {
        XmlQueryOutput n = m.Output;
        int timeIndex = -1;
        timeIndex++;
        if (XsltFunctions.Contains((timeIndex >= oppgittTid.Count) ? "" : oppgittTid[timeIndex].Value, "T"))
        {
            la(m, oppgittTid);
            return;
        }

        int colonIndex = -1;
        colonIndex++;
        if (string.Equals(XsltFunctions.Substring(((colonIndex >= oppgittTid.Count) ? "" : oppgittTid[colonIndex].Value), 3, 1), ":"))
        {
            kx(m, oppgittTid);
            return;
        }

        int firstDashIndex = -1;
        firstDashIndex++;
        int secondDashIndex;
        if (string.Equals(XsltFunctions.Substring(((firstDashIndex >= oppgittTid.Count) ? "" : oppgittTid[firstDashIndex].Value), 5, 1), "-"))
        {
            secondDashIndex = -1;
            secondDashIndex++;
            if (string.Equals(XsltFunctions.Substring(((secondDashIndex >= oppgittTid.Count) ? "" : oppgittTid[secondDashIndex].Value), 8, 1), "-"))
            {
                ky(m, XmlILStorageConverter.NavigatorsToItems(oppgittTid));
                return;
            }
        }

        // Reached with a dash at position 5 but not at 8, as in YYYY-MM, which is written as
        // MM.YY. Anything else, including an empty list, writes the first four characters.
        int yearMonthIndex = -1;
        yearMonthIndex++;
        if (string.Equals(XsltFunctions.Substring(((yearMonthIndex >= oppgittTid.Count) ? "" : oppgittTid[yearMonthIndex].Value), 5, 1), "-"))
        {
            n.StartElementContentUnchecked();
            XmlQueryOutput monthOutput = n;
            int monthIndex = -1;
            monthIndex++;
            monthOutput.WriteStringUnchecked(XsltFunctions.Substring(((monthIndex >= oppgittTid.Count) ? "" : oppgittTid[monthIndex].Value), 6, 2));
            n.WriteStringUnchecked(".");
            XmlQueryOutput yearOutput = n;
            int yearIndex = -1;
            yearIndex++;
            yearOutput.WriteStringUnchecked(XsltFunctions.Substring(((yearIndex >= oppgittTid.Count) ? "" : oppgittTid[yearIndex].Value), 3, 2));
        }
        else
        {
            n.StartElementContentUnchecked();
            XmlQueryOutput fullYearOutput = n;
            int fullYearIndex = -1;
            fullYearIndex++;
            fullYearOutput.WriteStringUnchecked(XsltFunctions.Substring(((fullYearIndex >= oppgittTid.Count) ? "" : oppgittTid[fullYearIndex].Value), 1, 4));
        }
    }

    /// <summary>
    /// Writes a line break, kl. and the first five characters of the first item, so 14:05:00
    /// becomes 14:05. Nothing is written for an empty list or an empty value.
    /// </summary>
    private static void kx(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid)
    {
        XmlQueryOutput n = m.Output;
        int valueIndex = -1;
        valueIndex++;
        if (((valueIndex >= oppgittTid.Count) ? "" : oppgittTid[valueIndex].Value).Length != 0)
        {
            n.WriteString("\n      kl.");
            XmlQueryOutput timeOutput = n;
            int timeIndex = -1;
            timeIndex++;
            timeOutput.WriteString(XsltFunctions.Substring(((timeIndex >= oppgittTid.Count) ? "" : oppgittTid[timeIndex].Value), 1, 5));
        }
    }

    /// <summary>
    /// XsltConvert.ToString takes the string value of the first item, or "" for an empty list, in
    /// which case nothing is written. YYYY-MM-DD is rearranged to DD.MM.YY from its 1-based
    /// substrings.
    /// </summary>
    private static void ky(XmlQueryRuntime m, IList<XPathItem> oppgittTid)
    {
        XmlQueryOutput n = m.Output;
        if (XsltConvert.ToString(oppgittTid).Length != 0)
        {
            n.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2));
            n.WriteString(".");
            n.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2));
            n.WriteString(".");
            n.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2));
        }
    }

    /// <summary>
    /// Spells out an ISO 8601 duration in Norwegian by writing one unit and recursing on the rest.
    /// A leading minus writes "minus" first, and everything through P is dropped. Y gives år, an M
    /// before any T gives mnd, and D gives dag or dager; after T, H, M and S give timer or time,
    /// min and sek. "P1DT2H30M" becomes 1 dag, then 2 timer, then 30 min.
    /// </summary>
    private static void kz(XmlQueryRuntime m, string oppgittPeriode)
    {
        XmlQueryOutput n = m.Output;
        if (oppgittPeriode.Length != 0)
        {
            if (XsltFunctions.StartsWith(oppgittPeriode, "-"))
            {
                n.WriteString("\n          minus\u00A0\n          ");
                kz(m, XsltFunctions.SubstringAfter(oppgittPeriode, "-"));
                return;
            }

            if (XsltFunctions.Contains(oppgittPeriode, "P"))
            {
                kz(m, XsltFunctions.SubstringAfter(oppgittPeriode, "P"));
                return;
            }

            if (XsltFunctions.Contains(oppgittPeriode, "Y"))
            {
                n.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "Y"));
                n.WriteString("år\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "Y").Length > 0)
                {
                    kz(m, XsltFunctions.SubstringAfter(oppgittPeriode, "Y"));
                    return;
                }
            }
            else if (!XsltFunctions.Contains(oppgittPeriode, "T") && XsltFunctions.Contains(oppgittPeriode, "M") || XsltFunctions.Contains(oppgittPeriode, "T") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(oppgittPeriode, "T"), "M"))
            {
                // An M counts as months only when it lies before the T; without this test, the
                // minutes in PT30M would be read as months.
                n.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "M"));
                n.WriteString("mnd\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)
                {
                    kz(m, XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
                    return;
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "D"))
            {
                n.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "D"));
                // Only the exact text 1 takes the singular dag.
                n.WriteString(!string.Equals(XsltFunctions.SubstringBefore(oppgittPeriode, "D"), "1") ? "dager" : "dag");
                n.WriteString("\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "D").Length > 0)
                {
                    kz(m, XsltFunctions.SubstringAfter(oppgittPeriode, "D"));
                    return;
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "H"))
            {
                // The number is the text between T and H, because the T still precedes it at this
                // point.
                n.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"));
                n.WriteString(!string.Equals(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"), "1") ? "timer" : "time");
                n.WriteString("\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "H").Length > 0)
                {
                    // T is put back in front of the remainder so that a following M sits after a T
                    // and is taken as minutes, not months.
                    kz(m, "T" + XsltFunctions.SubstringAfter(oppgittPeriode, "H"));
                    return;
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "M"))
            {
                n.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "M"), "T"));
                n.WriteString("min\u00A0\n          ");
                if (XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)
                {
                    kz(m, "T" + XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
                    return;
                }
            }
            else if (XsltFunctions.Contains(oppgittPeriode, "S"))
            {
                // Seconds come last, so no recursion follows. A value with none of these letters
                // writes nothing.
                n.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "S"), "T"));
                n.WriteString("sek\u00A0\n        ");
            }
        }
    }
}

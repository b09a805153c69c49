/*
 * Writes display text into the XSLT query output. It turns coded attribute values into Norwegian
 * reaction and source labels, splits multi-line text with br elements, and formats ISO-style
 * dates, times and durations as dd.mm.yy, "kl. hh:mm" and Norwegian unit words. Every method
 * writes to the runtime's current output, except that beo sends bfo's output to a temporary
 * fragment first and reads it back as a number. bep looks at the shape of a value and hands it to
 * beq, ber or bet. ben, beo and bes call themselves to work through their input piece by piece.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections;
using System.Collections.Generic;

public static partial class m25MedicationReview2htmlv25 {
    
    
    /// <summary>
    /// Returns the value of one attribute of node n, whose local name and namespace come from the
    /// runtime's atomized name table at indexes 8 and 1; returns null when n has no such attribute.
    /// </summary>
    private static string ReadCodeAttribute(XmlQueryRuntime m, XPathNavigator n) {
        XPathNavigator attribute = XmlQueryRuntime.SyncToNavigator(null, n);
        if (attribute.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1))) {
            return attribute.Value;
        }
        return null;
    }
    
    /// <summary>
    /// Writes the Norwegian label for a reaction code read by ReadCodeAttribute; a null or unlisted
    /// code writes nothing.
    /// </summary>
    private static void bel(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        // Single-digit codes are group headings, and each three-digit code falls under the group
        // of its first digit (101 under 1, 201–202 under 2, and so on); every case writes one
        // fixed label and nothing else.
        switch (ReadCodeAttribute(m, n)) {
            case "1":
                output.WriteStringUnchecked("Anafylaksi");
                break;
            case "101":
                output.WriteStringUnchecked("Anafylaktisk\u00A0reaksjon");
                break;
            case "2":
                output.WriteStringUnchecked("Reaksjoner\u00A0fra sirkulasjonssystemet");
                break;
            case "201":
                output.WriteStringUnchecked("Blodtrykksfall");
                break;
            case "202":
                output.WriteStringUnchecked("Alvorlig\u00A0arytmi");
                break;
            case "3":
                output.WriteStringUnchecked("Reaksjon\u00A0fra åndedrettsapparatet");
                break;
            case "301":
                output.WriteStringUnchecked("Larynxødem");
                break;
            case "302":
                output.WriteStringUnchecked("Astma");
                break;
            case "303":
                output.WriteStringUnchecked("Uspesifisert\u00A0tung\u00A0pust");
                break;
            case "4":
                output.WriteStringUnchecked("Reaksjon\u00A0fra\u00A0CNS");
                break;
            case "401":
                output.WriteStringUnchecked("Alvorlig\u00A0påvirket bevissthetsgrad/forvirring\u00A0m.m.");
                break;
            case "402":
                output.WriteStringUnchecked("Generaliserte\u00A0kramper");
                break;
            case "5":
                output.WriteStringUnchecked("Reaksjon\u00A0fra\u00A0hud/slimhinner");
                break;
            case "501":
                output.WriteStringUnchecked("Angioødem/Alvorlig generalisert\u00A0urticaria");
                break;
            case "502":
                output.WriteStringUnchecked("Andre\u00A0alvorlige\u00A0hudreaksjoner som\u00A0Stevens–Johnson\u00A0syndrom");
                break;
            case "503":
                output.WriteStringUnchecked("Epidermiolyse, alvorlige\u00A0bulløse\u00A0reaksjoner, vaskulitter m.m.");
                break;
            case "504":
                output.WriteStringUnchecked("Mindre\u00A0alvorlig\u00A0hudreaksjon som\u00A0kløe/hevelse/begrenset\u00A0urticaria/erytem");
                break;
            case "505":
                output.WriteStringUnchecked("Irritasjon\u00A0i\u00A0øyne,\u00A0nese,\u00A0hals");
                break;
            case "6":
                output.WriteStringUnchecked("Reaksjon\u00A0fra\u00A0GI-traktus");
                break;
            case "601":
                output.WriteStringUnchecked("Oppkast/diaré/mavesmerter");
                break;
            case "7":
                output.WriteStringUnchecked("Andre\u00A0reaksjoner");
                break;
            case "701":
                output.WriteStringUnchecked("Leversvikt/redusert\u00A0leverfunksjon");
                break;
            case "702":
                output.WriteStringUnchecked("Nyresvikt/redusert\u00A0nyrefunksjon");
                break;
            case "703":
                output.WriteStringUnchecked("Blod:\u00A0aplasier/dysplasier");
                break;
            case "704":
                output.WriteStringUnchecked("Rhabdomyolyse");
                break;
            case "705":
                output.WriteStringUnchecked("Annen\u00A0alvorlig\u00A0reaksjon");
                break;
            case "706":
                output.WriteStringUnchecked("Annen\u00A0mindre\u00A0alvorlig\u00A0reaksjon");
                break;
        }
    }
    
    /// <summary>
    /// Writes the label for one of six coded kinds of information source, read the same way as in
    /// bel; a null or unlisted code writes nothing.
    /// </summary>
    private static void bem(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        switch (ReadCodeAttribute(m, n)) {
            case "1":
                output.WriteStringUnchecked("Resultat\u00A0av\u00A0tester/analyser");
                break;
            case "2":
                output.WriteStringUnchecked("Observert\u00A0av\u00A0behandlende\u00A0lege");
                break;
            case "3":
                output.WriteStringUnchecked("Pasientens\u00A0egne\u00A0opplysninger");
                break;
            case "4":
                output.WriteStringUnchecked("Pårørendes\u00A0opplysninger");
                break;
            case "5":
                output.WriteStringUnchecked("Hentet\u00A0fra\u00A0tidligere\u00A0journal");
                break;
            case "6":
                output.WriteStringUnchecked("Annet");
                break;
        }
    }
    
    /// <summary>
    /// Writes text with each newline replaced by an empty br element, so "a\nb\nc" becomes a, br,
    /// b, br, c.
    /// </summary>
    private static void ben(XmlQueryRuntime m, string text) {
        XmlQueryOutput n = m.Output;
        // Each call writes only the part before the first newline and then recurses on the rest,
        // so the recursion depth grows with the number of lines; text ending in a newline ends
        // with a br and an empty string.
        if (XsltFunctions.Contains(text, "\n")) {
            n.WriteString(XsltFunctions.SubstringBefore(text, "\n"));
            n.WriteStartElementLocalName(@"br");
            // The fo and dt namespace declarations are written on every br element this method
            // produces.
            n.WriteNamespaceDeclarationUnchecked(@"fo", @"http://www.w3.org/1999/XSL/Format");
            n.WriteNamespaceDeclarationUnchecked(@"dt", @"http://xsltsl.org/date-time");
            n.WriteEndElement();
            ben(m, XsltFunctions.SubstringAfter(text, "\n"));
            return;
        }
        n.WriteString(text);
    }
    
    /// <summary>
    /// Writes the date in oppgittTid moved forward by xAntall days, as dd.mm.yy, or "-" when
    /// oppgittTid is empty. Positions are 1-based XPath positions in "yyyy-mm-dd": year 1–4, month
    /// 6–7, day 9–10, two-digit year 3–4.
    /// </summary>
    private static void beo(XmlQueryRuntime m, string oppgittTid, IList<XPathItem> xAntall) {
        XmlQueryOutput n = m.Output;
        if (oppgittTid.Length > 0) {
            // A date-time value is cut at "T" and the date part goes through the same method, so
            // the time part is ignored.
            if (XsltFunctions.Contains(oppgittTid, "T")) {
                beo(m, XsltFunctions.SubstringBefore(oppgittTid, "T"), xAntall);
                return;
            }
            XPathNavigator daysInMonth;
            // The output n is redirected into a temporary result fragment while bfo runs on the
            // year and month; EndRtfConstruction hands the outer output back through n, so nothing
            // may be written between these calls except bfo's output.
            m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
            bfo(m, XsltFunctions.Substring(oppgittTid, 1, 4), XsltFunctions.Substring(oppgittTid, 6, 2));
            daysInMonth = m.EndRtfConstruction(out n);
            // The fragment's text is used as the number of days in the month. If day plus xAntall
            // fits, only the day changes: "2024-03-15" plus 3 gives "18.03.24".
            if (XsltConvert.ToDouble(daysInMonth.Value) >= (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall))) {
                // A leading zero keeps the day two digits wide, as in 05.
                if ((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall)) < 10) {
                    n.WriteString(@"0");
                }
                n.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall))));
                n.WriteString(@".");
                n.WriteString(XsltFunctions.Substring(oppgittTid, 6, 2));
                n.WriteString(@".");
                n.WriteString(XsltFunctions.Substring(oppgittTid, 3, 2));
                return;
            }
            // When the day runs past the month, the excess becomes the day of the next month. For
            // "2024-01-30" plus 5 with 31 days, 35 − 31 = 4 gives "04.02.24". This branch handles
            // months 1 to 11.
            if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 6, 2)) < 12) {
                if (((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall)) - XsltConvert.ToDouble(daysInMonth.Value)) < 10) {
                    n.WriteString(@"0");
                }
                n.WriteString(XsltConvert.ToString(((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall)) - XsltConvert.ToDouble(daysInMonth.Value))));
                n.WriteString(@".");
                // The next month number is computed as a number, so a month below 10 needs its
                // zero added back by hand.
                if ((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 6, 2)) + 1) < 10) {
                    n.WriteString(@"0");
                }
                n.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 6, 2)) + 1)));
                n.WriteString(@".");
                n.WriteString(XsltFunctions.Substring(oppgittTid, 3, 2));
                return;
            }
            // In December the excess day rolls into January of the next year: "2024-12-30" plus 5
            // with 31 days gives "04.01.25".
            if (((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall)) - XsltConvert.ToDouble(daysInMonth.Value)) < 10) {
                n.WriteString(@"0");
            }
            n.WriteString(XsltConvert.ToString(((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 9, 2)) + XsltConvert.ToDouble(xAntall)) - XsltConvert.ToDouble(daysInMonth.Value))));
            n.WriteString(@".01.");
            // A two-digit year of 99 wraps to "00" instead of adding 1 to give 100.
            if (XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 3, 2)) == 99) {
                n.WriteString("00");
                return;
            }
            if ((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 3, 2)) + 1) < 10) {
                n.WriteString(@"0");
            }
            n.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(oppgittTid, 3, 2)) + 1)));
            return;
        }
        // An empty date writes a hyphen as its placeholder.
        n.WriteString(@"-");
    }
    
    /// <summary>
    /// Looks at the first node's string value, or an empty string when there are no nodes, and
    /// chooses a format by its shape.
    /// </summary>
    private static void bep(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput n = m.Output;
        string value = (oppgittTid.Count > 0) ? oppgittTid[0].Value : "";
        // Any value containing "T" is handled whole by bet.
        if (XsltFunctions.Contains(value, "T")) {
            bet(m, oppgittTid);
            return;
        }
        // A colon as the third character marks a time such as "12:30:00", which beq writes as a
        // clock time.
        if (string.Equals(XsltFunctions.Substring(value, 3, 1), ":")) {
            beq(m, oppgittTid);
            return;
        }
        // Hyphens at positions 5 and 8 mark a full "yyyy-mm-dd" date, which ber writes as
        // dd.mm.yy.
        if (string.Equals(XsltFunctions.Substring(value, 5, 1), "-")) {
            if (string.Equals(XsltFunctions.Substring(value, 8, 1), "-")) {
                ber(m, XmlILStorageConverter.NavigatorsToItems(oppgittTid));
                return;
            }
        }
        // A hyphen only at position 5 marks a year and month: "2024-03" is written as "03.24".
        if (string.Equals(XsltFunctions.Substring(value, 5, 1), "-")) {
            n.StartElementContentUnchecked();
            n.WriteStringUnchecked(XsltFunctions.Substring(value, 6, 2));
            n.WriteStringUnchecked(".");
            n.WriteStringUnchecked(XsltFunctions.Substring(value, 3, 2));
            return;
        }
        // Anything else is treated as a bare year and only its first four characters are written;
        // an empty value writes an empty string.
        n.StartElementContentUnchecked();
        n.WriteStringUnchecked(XsltFunctions.Substring(value, 1, 4));
    }
    
    /// <summary>
    /// Writes a line break, "kl." and the first five characters of the first node's value, so
    /// "12:30:00" gives "kl.12:30"; an empty value or an empty list writes nothing.
    /// </summary>
    private static void beq(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid) {
        XmlQueryOutput n = m.Output;
        string value = (oppgittTid.Count > 0) ? oppgittTid[0].Value : "";
        if (value.Length != 0) {
            n.WriteString("\n      kl.");
            n.WriteString(XsltFunctions.Substring(value, 1, 5));
        }
    }
    
    /// <summary>
    /// Writes the sequence's string value, expected as "yyyy-mm-dd", as dd.mm.yy: "2024-03-15"
    /// gives "15.03.24". An empty value writes nothing.
    /// </summary>
    private static void ber(XmlQueryRuntime m, IList<XPathItem> oppgittTid) {
        XmlQueryOutput n = m.Output;
        if (XsltConvert.ToString(oppgittTid).Length != 0) {
            n.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 9, 2));
            n.WriteString(@".");
            n.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 6, 2));
            n.WriteString(@".");
            n.WriteString(XsltFunctions.Substring(XsltConvert.ToString(oppgittTid), 3, 2));
        }
    }
    
    /// <summary>
    /// Writes an ISO 8601 style duration such as "P1Y2M10DT2H30M" in Norwegian units. Each call
    /// writes one unit and recurses on the text after that unit's letter, and an empty period
    /// writes nothing.
    /// </summary>
    private static void bes(XmlQueryRuntime m, string oppgittPeriode) {
        XmlQueryOutput n = m.Output;
        if (oppgittPeriode.Length != 0) {
            // A leading minus sign writes "minus" and then renders the rest of the duration as
            // usual.
            if (XsltFunctions.StartsWith(oppgittPeriode, "-")) {
                n.WriteString("\n          minus\u00A0\n          ");
                bes(m, XsltFunctions.SubstringAfter(oppgittPeriode, "-"));
                return;
            }
            // Everything up to and including "P" is dropped before the units are read.
            if (XsltFunctions.Contains(oppgittPeriode, "P")) {
                bes(m, XsltFunctions.SubstringAfter(oppgittPeriode, "P"));
                return;
            }
            // Years are tested first. "1Y2M..." writes "1år" and goes on with "2M...".
            if (XsltFunctions.Contains(oppgittPeriode, "Y")) {
                n.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "Y"));
                n.WriteString("år\u00A0\n          ");
                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "Y").Length > 0)) {
                    bes(m, XsltFunctions.SubstringAfter(oppgittPeriode, "Y"));
                    return;
                }
            }
            else {
                // "M" means months only when there is no "T" or the "M" comes before "T"; this
                // test has to run before the minutes test further down, because minutes also use
                // "M".
                if (((!XsltFunctions.Contains(oppgittPeriode, "T") 
                            && XsltFunctions.Contains(oppgittPeriode, "M")) 
                            || (XsltFunctions.Contains(oppgittPeriode, "T") 
                            && XsltFunctions.Contains(XsltFunctions.SubstringBefore(oppgittPeriode, "T"), "M")))) {
                    n.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "M"));
                    n.WriteString("mnd\u00A0\n          ");
                    if ((XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)) {
                        bes(m, XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
                        return;
                    }
                }
                else {
                    // The number before "D" is written with "dag" for exactly 1 and "dager"
                    // otherwise; what is left, such as "T2H30M", keeps its "T" for the time units.
                    if (XsltFunctions.Contains(oppgittPeriode, "D")) {
                        n.WriteString(XsltFunctions.SubstringBefore(oppgittPeriode, "D"));
                        if (string.Equals(XsltFunctions.SubstringBefore(oppgittPeriode, "D"), "1")) {
                            n.WriteString(@"dag");
                        }
                        else {
                            n.WriteString(@"dager");
                        }
                        n.WriteString("\u00A0\n          ");
                        if ((XsltFunctions.SubstringAfter(oppgittPeriode, "D").Length > 0)) {
                            bes(m, XsltFunctions.SubstringAfter(oppgittPeriode, "D"));
                            return;
                        }
                    }
                    else {
                        // The hour count is the text between "T" and "H". The rest is passed on
                        // with a "T" added in front, so "T2H30M" writes "2timer" and recurses on
                        // "T30M", where the "M" is then read as minutes.
                        if (XsltFunctions.Contains(oppgittPeriode, "H")) {
                            n.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"));
                            if (string.Equals(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"), "1")) {
                                n.WriteString(@"time");
                            }
                            else {
                                n.WriteString(@"timer");
                            }
                            n.WriteString("\u00A0\n          ");
                            if ((XsltFunctions.SubstringAfter(oppgittPeriode, "H").Length > 0)) {
                                bes(m, ("T" + XsltFunctions.SubstringAfter(oppgittPeriode, "H")));
                                return;
                            }
                        }
                        else {
                            // Only reached when any "M" comes after "T", so it is read as minutes;
                            // "T5M" writes "5min".
                            if (XsltFunctions.Contains(oppgittPeriode, "M")) {
                                n.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "M"), "T"));
                                n.WriteString("min\u00A0\n          ");
                                if ((XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)) {
                                    bes(m, ("T" + XsltFunctions.SubstringAfter(oppgittPeriode, "M")));
                                    return;
                                }
                            }
                            else {
                                // Seconds are the last unit, so nothing is passed on after "sek".
                                if (XsltFunctions.Contains(oppgittPeriode, "S")) {
                                    n.WriteString(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(oppgittPeriode, "S"), "T"));
                                    n.WriteString("sek\u00A0\n        ");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m62htmlv25 {

    private static System.Type[] ebTypes;

    private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator n_old) {
        if (((n != null) 
                    && n.MoveTo(n_old))) {
            return n;
        }
        return n_old.Clone();
    }

    private static void Execute(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        Root(runtime);
    }

    private static void Root(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        wf(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }

    private static void WriteHtmlPage(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("html");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Utlevering");
        output.WriteEndElementUnchecked("title");
        output.WriteStartElementUnchecked("meta");
        output.WriteStartAttributeUnchecked("http-equiv");
        output.WriteStringUnchecked("content-type");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("content");
        output.WriteStringUnchecked("text/html; charset=UTF-8");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("meta");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        System.Xml.XPath.XPathNavigator css = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m6-2html-v2.5.xsl");
        output.WriteRawUnchecked((css == null) ? "" : css.Value);
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        output.WriteStartElementLocalName("body");
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(node, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
        while (children.MoveNext()) {
            wf(runtime, children.Current);
        }
        output.WriteEndElement();
        output.WriteEndElement();
    }

    private static void WriteOneLineDocument(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        qa(runtime, node);
        WriteOneLineDocBlock(runtime, node);
        qb(runtime, node, "One-line-doc");
    }

    private static void WriteOneLineDocBlock(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        System.Xml.XPath.XPathNavigator rootNavigator = SyncToNavigator(null, node);
        rootNavigator.MoveToRoot();
        descendants.Create(rootNavigator, runtime.GetNameFilter(0), false);
        while (descendants.MoveNext()) {
            children.Create(descendants.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(8));
            while (children.MoveNext()) {
                wf(runtime, children.Current);
            }
        }
        output.WriteEndElement();
    }

    private static void WriteTextWithLineBreaks(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string text) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "\n")) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(text, "\n"));
            output.WriteStartElementLocalName("br");
            output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
            output.WriteNamespaceDeclarationUnchecked("dt", "http://xsltsl.org/date-time");
            output.WriteEndElement();
            WriteTextWithLineBreaks(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "\n"));
            return;
        }
        output.WriteString(text);
    }

    private static void WriteDatePlusDays(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> oppgittTid, double xAntall) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence datePart = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if ((System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid).Length > 0)) {
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), "T")) {
                datePart = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(datePart, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), "T"), 1, runtime));
                WriteDatePlusDays(runtime, datePart, xAntall);
                return;
            }
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
            pm(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 1, 4), System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2));
            System.Xml.XPath.XPathNavigator daysInMonth = runtime.EndRtfConstruction(out output);
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value) >= (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall))) {
                if (((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) 
                            < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall)));
                output.WriteString(".");
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2));
                output.WriteString(".");
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2));
            }
            else if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2)) < 12)) {
                if ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) 
                            - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value)) 
                            < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value))));
                output.WriteString(".");
                if (((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2)) + 1) 
                            < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2)) + 1)));
                output.WriteString(".");
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2));
            }
            else {
                if ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) 
                            - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value)) 
                            < 10)) {
                    output.WriteString("0");
                }
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value))));
                output.WriteString(".01.");
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2)) == 99)) {
                    output.WriteString("00");
                }
                else {
                    if (((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2)) + 1) 
                                < 10)) {
                        output.WriteString("0");
                    }
                    output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2)) + 1)));
                }
            }
        }
        else {
            output.WriteString("-");
        }
    }

    private static void WriteIsoDate(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator oppgittTid) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStringUnchecked("20");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 7, 2));
        output.WriteStringUnchecked("-");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 4, 2));
        output.WriteStringUnchecked("-");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 1, 2));
    }

    private static void WriteWeekdayNumber(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator oppgittDato) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryOutput resultOutput = output;
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence year = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 1, 4), 1, runtime));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence month = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 6, 2), 1, runtime));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence day = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 9, 2), 1, runtime));
        pl(runtime, year, month, day);
        System.Xml.XPath.XPathNavigator weekday = runtime.EndRtfConstruction(out output);
        resultOutput.WriteStringUnchecked((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(weekday.Value) != 0) ? weekday.Value : "7");
    }

    private static void WriteDateOrTime(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        string tid = (oppgittTid.Count > 0) ? oppgittTid[0].Value : "";
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(tid, "T")) {
            oq(runtime, oppgittTid);
            return;
        }
        if ((System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 3, 1) == ":")) {
            WriteClockTime(runtime, oppgittTid);
            return;
        }
        if ((System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 5, 1) == "-")) {
            if ((System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 8, 1) == "-")) {
                WriteDayMonthYear(runtime, oppgittTid);
                return;
            }
        }
        if ((System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 5, 1) == "-")) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 6, 2));
            output.WriteString(".");
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 3, 2));
        }
        else {
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 1, 4));
        }
    }

    private static void WriteClockTime(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        string tid = (oppgittTid.Count > 0) ? oppgittTid[0].Value : "";
        if ((tid.Length != 0)) {
            output.WriteString("\n      kl.");
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 1, 5));
        }
    }

    private static void WriteDayMonthYear(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        string tid = (oppgittTid.Count > 0) ? oppgittTid[0].Value : "";
        if ((tid.Length != 0)) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 9, 2));
            output.WriteString(".");
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 6, 2));
            output.WriteString(".");
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(tid, 3, 2));
        }
    }

    private static void WriteDuration(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string oppgittPeriode) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if ((oppgittPeriode.Length != 0)) {
            if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(oppgittPeriode, "-")) {
                output.WriteString("\n          minus\u00A0\n          ");
                WriteDuration(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "-"));
                return;
            }
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "P")) {
                WriteDuration(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "P"));
                return;
            }
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "Y")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "Y"));
                output.WriteString("år\u00A0\n          ");
                if ((System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "Y").Length > 0)) {
                    WriteDuration(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "Y"));
                    return;
                }
            }
            else if (((!System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "T") 
                        && System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "M")) 
                        || (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "T") 
                        && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "T"), "M")))) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "M"));
                output.WriteString("mnd\u00A0\n          ");
                if ((System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)) {
                    WriteDuration(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
                    return;
                }
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "D")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "D"));
                output.WriteString(((System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "D") != "1")) ? "dager" : "dag");
                output.WriteString("\u00A0\n          ");
                if ((System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "D").Length > 0)) {
                    WriteDuration(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "D"));
                    return;
                }
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "H")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"));
                output.WriteString(((System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T") != "1")) ? "timer" : "time");
                output.WriteString("\u00A0\n          ");
                if ((System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "H").Length > 0)) {
                    WriteDuration(runtime, ("T" + System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "H")));
                    return;
                }
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "M")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "M"), "T"));
                output.WriteString("min\u00A0\n          ");
                if ((System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)) {
                    WriteDuration(runtime, ("T" + System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M")));
                    return;
                }
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "S")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "S"), "T"));
                output.WriteString("sek\u00A0\n        ");
            }
        }
    }
}

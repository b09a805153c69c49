[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m812htmlv25 {
    
    private static System.Type[] ebTypes;
    
    private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator navigator, System.Xml.XPath.XPathNavigator context) {
        if (((navigator != null) 
                    && navigator.MoveTo(context))) {
            return navigator;
        }
        return context.Clone();
    }
    
    private static void Execute(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        Root(runtime);
    }
    
    private static void Root(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        bdl(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }
    
    private static void aqt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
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
        System.Xml.Xsl.Runtime.XmlQueryOutput styleOutput = output;
        System.Xml.XPath.XPathNavigator css = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m81-2html-v2.5.xsl");
        styleOutput.WriteRawUnchecked(((css == null) ? "" : css.Value));
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        output.WriteStartElementLocalName("body");
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
        while (true) {
            if ((children.MoveNext() != true)) {
                break;
            }
            bdl(runtime, children.Current);
        }
        output.WriteEndElement();
        output.WriteEndElement();
    }
    
    private static void aqu(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        asu(runtime, context);
        aqw(runtime, context);
        System.Xml.Xsl.Runtime.DescendantIterator paperIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator rootNavigator = default(System.Xml.XPath.XPathNavigator);
        rootNavigator = SyncToNavigator(rootNavigator, context);
        rootNavigator.MoveToRoot();
        paperIterator.Create(rootNavigator, runtime.GetNameFilter(0), false);
        if ((paperIterator.MoveNext() == false)) {
            asv(runtime, context, "One-line-doc");
        }
        else {
            asw(runtime, context, "One-line-doc");
        }
    }
    
    private static void aqv(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.DescendantIterator paperIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator rootNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Papirresept");
        output.WriteEndElementUnchecked("th");
        output.WriteStartElementUnchecked("td");
        output.StartElementContentUnchecked();
        System.Xml.Xsl.Runtime.XmlQueryOutput cellOutput = output;
        rootNavigator = SyncToNavigator(rootNavigator, context);
        rootNavigator.MoveToRoot();
        paperIterator.Create(rootNavigator, runtime.GetNameFilter(0), false);
        string result = "Nei";
        while (paperIterator.MoveNext()) {
            if (string.Equals(paperIterator.Current.Value, "true")) {
                result = "Ja";
                break;
            }
        }
        cellOutput.WriteStringUnchecked(result);
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
    }
    
    private static void aqw(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.Xsl.Runtime.DescendantIterator sectionIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator sectionNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator firstChildIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator secondChildIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator attachmentCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator attachmentCheckNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator secondaryCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator secondaryCheckNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator tertiaryCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator tertiaryCheckNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator attachmentIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator attachmentNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator secondaryIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator secondaryNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator tertiaryIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator tertiaryNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        sectionNavigator = SyncToNavigator(sectionNavigator, context);
        sectionNavigator.MoveToRoot();
        sectionIterator.Create(sectionNavigator, runtime.GetNameFilter(1), false);
        while (true) {
            if ((sectionIterator.MoveNext() != true)) {
                break;
            }
            firstChildIterator.Create(sectionIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(9));
            while (true) {
                if ((firstChildIterator.MoveNext() != true)) {
                    break;
                }
                bdl(runtime, firstChildIterator.Current);
            }
            secondChildIterator.Create(sectionIterator.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(9));
            while (true) {
                if ((secondChildIterator.MoveNext() != true)) {
                    break;
                }
                bdl(runtime, secondChildIterator.Current);
            }
        }
        output.WriteEndElement();
        attachmentCheckNavigator = SyncToNavigator(attachmentCheckNavigator, context);
        attachmentCheckNavigator.MoveToRoot();
        attachmentCheck.Create(attachmentCheckNavigator, runtime.GetNameFilter(2), false);
        if ((attachmentCheck.MoveNext() == false)) {
            secondaryCheckNavigator = SyncToNavigator(secondaryCheckNavigator, context);
            secondaryCheckNavigator.MoveToRoot();
            secondaryCheck.Create(secondaryCheckNavigator, runtime.GetNameFilter(3), false);
            if ((secondaryCheck.MoveNext() == false)) {
                tertiaryCheckNavigator = SyncToNavigator(tertiaryCheckNavigator, context);
                tertiaryCheckNavigator.MoveToRoot();
                tertiaryCheck.Create(tertiaryCheckNavigator, runtime.GetNameFilter(4), false);
                if ((tertiaryCheck.MoveNext() == false)) {
                    return;
                }
            }
        }
        attachmentNavigator = SyncToNavigator(attachmentNavigator, context);
        attachmentNavigator.MoveToRoot();
        attachmentIterator.Create(attachmentNavigator, runtime.GetNameFilter(2), false);
        if ((attachmentIterator.MoveNext() != false)) {
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("One-line-doc");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Vedlagt resept");
            output.WriteEndElementUnchecked("h2");
            output.WriteStartElementUnchecked("table");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tbody");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("colspan");
            output.WriteStringUnchecked("3");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Ingen visning av vedlagt resept grunnet base-64-kode");
            output.WriteEndElementUnchecked("th");
            output.WriteEndElementUnchecked("tr");
            output.WriteEndElementUnchecked("tbody");
            output.WriteEndElementUnchecked("table");
            output.WriteEndElement();
        }
        secondaryNavigator = SyncToNavigator(secondaryNavigator, context);
        secondaryNavigator.MoveToRoot();
        secondaryIterator.Create(secondaryNavigator, runtime.GetNameFilter(3), false);
        while (true) {
            if ((secondaryIterator.MoveNext() != true)) {
                break;
            }
            bdl(runtime, secondaryIterator.Current);
        }
        tertiaryNavigator = SyncToNavigator(tertiaryNavigator, context);
        tertiaryNavigator.MoveToRoot();
        tertiaryIterator.Create(tertiaryNavigator, runtime.GetNameFilter(4), false);
        while (true) {
            if ((tertiaryIterator.MoveNext() != true)) {
                break;
            }
            bdl(runtime, tertiaryIterator.Current);
        }
    }
    
    private static void aqx(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> binaryString) {
        System.Xml.Xsl.Runtime.ElementContentIterator mapIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator groupIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator entryIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator keyIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence rest = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), 1, 8), "")) {
            {
                System.Xml.Xsl.Runtime.XmlQueryOutput writer = output;
                string character = "";
                bool found = false;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> maps = datamap(runtime);
                for (int index = 0; ((index < maps.Count) && !found); index++) {
                    mapIterator.Create(maps[index], runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                    while (!found && mapIterator.MoveNext()) {
                        groupIterator.Create(mapIterator.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(1));
                        while (!found && groupIterator.MoveNext()) {
                            entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                            while (!found && entryIterator.MoveNext()) {
                                keyIterator.Create(entryIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                                bool matched = false;
                                while (!matched && keyIterator.MoveNext()) {
                                    string key = keyIterator.Current.Value;
                                    runtime.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/base64decoder.xsl", out output);
                                    aqy(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), 1, 8), 0, 0);
                                    matched = string.Equals(key, runtime.EndRtfConstruction(out output).Value);
                                }
                                if (matched) {
                                    valueIterator.Create(entryIterator.Current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
                                    if (valueIterator.MoveNext()) {
                                        character = valueIterator.Current.Value;
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                }
                writer.WriteString(character);
            }
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime recursionRuntime = runtime;
                rest = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rest, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), 9), 1, runtime))));
                aqx(recursionRuntime, rest);
            }
        }
    }
    
    private static void aqy(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string binary, double sum, double index) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1)), "")) {
            {
                System.Xml.Xsl.Runtime.XmlQueryRuntime recursionRuntime = runtime;
                string remaining = System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, 1, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1));
                double previousSum = sum;
                double digit = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length)));
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/base64decoder.xsl", out output);
                aqz(runtime, 2, index, 1);
                aqy(recursionRuntime, remaining, (previousSum + (digit * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value))), (index + 1));
            }
        }
        else {
            {
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(sum));
            }
        }
    }
    
    private static void aqz(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double factor, double exponent, double result) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if ((exponent >= 1)) {
            {
                aqz(runtime, factor, (exponent - 1), (result * factor));
            }
        }
        if ((exponent == 0)) {
            {
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(result));
            }
        }
    }
    
    private static void ara(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string @string) {
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence values = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.ElementContentIterator mapIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator groupIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator entryIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator keyIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence bitsSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 1, 1), "")) {
            {
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/base64decoder.xsl", out output);
                {
                    System.Xml.Xsl.Runtime.XmlQueryRuntime conversionRuntime = runtime;
                    values = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(values);
                    System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> maps = datamap(runtime);
                    for (int index = 0; (index < maps.Count); index++) {
                        mapIterator.Create(maps[index], runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                        while (mapIterator.MoveNext()) {
                            groupIterator.Create(mapIterator.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
                            while (groupIterator.MoveNext()) {
                                entryIterator.Create(groupIterator.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                                while (entryIterator.MoveNext()) {
                                    keyIterator.Create(entryIterator.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                                    bool matched = false;
                                    while (!matched && keyIterator.MoveNext()) {
                                        matched = string.Equals(keyIterator.Current.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 1, 1));
                                    }
                                    if (matched) {
                                        valueIterator.Create(entryIterator.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                                        while (valueIterator.MoveNext()) {
                                            values.AddClone(valueIterator.Current);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    arc(conversionRuntime, values, "");
                }
                System.Xml.XPath.XPathNavigator bits = runtime.EndRtfConstruction(out output);
                {
                    System.Xml.Xsl.Runtime.XmlQueryRuntime paddingRuntime = runtime;
                    bitsSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bitsSequence, bits);
                    arb(paddingRuntime, bitsSequence, (6 - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bits.Value.Length)));
                }
            }
        }
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 2), "")) {
            {
                ara(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 2));
            }
        }
    }
    
    private static void arb(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> @string, double padding) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence padded = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if ((padding > 0)) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime recursionRuntime = runtime;
            padded = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(padded, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(("0" 
                                    + System.Xml.Xsl.Runtime.XsltConvert.ToString(@string)), 1, runtime))));
            arb(recursionRuntime, padded, ((6 
                            - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltConvert.ToString(@string).Length)) 
                            - 1));
        }
        if ((padding == 0)) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(@string));
        }
    }
    
    private static void arc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> @decimal, string prev) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        double half = System.Math.Floor((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(@decimal) / 2));
        double remainder = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(@decimal) % 2);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence next = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if ((half > 1)) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime recursionRuntime = runtime;
            next = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(next, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(half, 2, runtime))));
            arc(recursionRuntime, next, (System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev));
        }
        else {
            if ((half == 0)) {
                output.WriteString((System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev));
            }
            else {
                if ((half == 1)) {
                    output.WriteString("1");
                    output.WriteString((System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev));
                }
            }
        }
    }
    
    private static void ard(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string text) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "\n")) {
            {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(text, "\n"));
                output.WriteStartElementLocalName("br");
                output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                output.WriteNamespaceDeclarationUnchecked("dt", "http://xsltsl.org/date-time");
                output.WriteEndElement();
                ard(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "\n"));
            }
        }
        else {
            {
                output.WriteString(text);
            }
        }
    }
    
    private static void are(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> oppgittTid, double xAntall) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence datePart = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        if ((System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid).Length > 0)) {
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), "T")) {
                {
                    System.Xml.Xsl.Runtime.XmlQueryRuntime recursionRuntime = runtime;
                    datePart = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(datePart, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), "T"), 1, runtime))));
                    are(recursionRuntime, datePart, xAntall);
                }
            }
            else {
                {
                    string date = System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid);
                    runtime.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
                    asg(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 1, 4), System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 6, 2));
                    System.Xml.XPath.XPathNavigator daysInMonth = runtime.EndRtfConstruction(out output);
                    double monthLength = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value);
                    double day = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 9, 2)) + xAntall);
                    double month = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 6, 2));
                    double year = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 3, 2));
                    if ((monthLength >= day)) {
                        if ((day < 10)) {
                            output.WriteString("0");
                        }
                        output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(day));
                        output.WriteString(".");
                        output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 6, 2));
                        output.WriteString(".");
                        output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 3, 2));
                    }
                    else {
                        if ((month < 12)) {
                            if (((day - monthLength) < 10)) {
                                output.WriteString("0");
                            }
                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((day - monthLength)));
                            output.WriteString(".");
                            if (((month + 1) < 10)) {
                                output.WriteString("0");
                            }
                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((month + 1)));
                            output.WriteString(".");
                            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(date, 3, 2));
                        }
                        else {
                            if (((day - monthLength) < 10)) {
                                output.WriteString("0");
                            }
                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((day - monthLength)));
                            output.WriteString(".01.");
                            if ((year == 99)) {
                                output.WriteString("00");
                            }
                            else {
                                if (((year + 1) < 10)) {
                                    output.WriteString("0");
                                }
                                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((year + 1)));
                            }
                        }
                    }
                }
            }
        }
        else {
            {
                output.WriteString("-");
            }
        }
    }
    
    private static void arf(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator oppgittTid) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStringUnchecked("20");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 7, 2));
        output.WriteStringUnchecked("-");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 4, 2));
        output.WriteStringUnchecked("-");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 1, 2));
    }
    
    private static void arg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator oppgittDato) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryOutput resultOutput = output;
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
        {
            System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence year = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            year = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(year, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 1, 4), 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence month = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            month = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(month, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 6, 2), 1, runtime))));
            System.Xml.Xsl.Runtime.XmlQueryItemSequence day = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            day = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(day, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 9, 2), 1, runtime))));
            asf(callRuntime, year, month, day);
        }
        System.Xml.XPath.XPathNavigator dayNumber = runtime.EndRtfConstruction(out output);
        resultOutput.WriteStringUnchecked(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(dayNumber.Value) == 0) ? "7" : dayNumber.Value));
    }
}

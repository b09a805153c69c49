#pragma warning disable 1591

namespace FM.Stylesheets {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m82htmlv25 {
        
        static System.Type[] ebTypes;
        
        private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator navigatorThis, System.Xml.XPath.XPathNavigator navigatorThere) {
            if (((navigatorThis != null) 
                        && navigatorThis.MoveTo(navigatorThere))) {
                return navigatorThis;
            }
            return navigatorThere.Clone();
        }
        
        private static void Execute(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
            Root(runtime);
        }
        
        private static void Root(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStartRoot();
            aiz(runtime, runtime.ExternalContext.DefaultDataSource);
            output.WriteEndRoot();
        }
        
        private static void wg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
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
            System.Xml.XPath.XPathNavigator css = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m8-2html-v2.5.xsl");
            output.WriteRawUnchecked(((css == null) 
                        ? "" : css.Value));
            output.WriteEndElementUnchecked("style");
            output.WriteEndElementUnchecked("head");
            output.WriteStartElementLocalName("body");
            System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            children.Create(current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
            while (children.MoveNext()) {
                aiz(runtime, children.Current);
            }
            output.WriteEndElement();
            output.WriteEndElement();
        }
        
        private static void wh(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
            yh(runtime, current);
            wj(runtime, current);
            System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator root = default(System.Xml.XPath.XPathNavigator);
            root = SyncToNavigator(root, current);
            root.MoveToRoot();
            descendants.Create(root, runtime.GetNameFilter(0), false);
            if (descendants.MoveNext()) {
            }
            else {
                yi(runtime, current, "One-line-doc");
                return;
            }
            yj(runtime, current, "One-line-doc");
        }
        
        private static void wi(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Papirresept");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("td");
            output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator root = default(System.Xml.XPath.XPathNavigator);
            root = SyncToNavigator(root, current);
            root.MoveToRoot();
            descendants.Create(root, runtime.GetNameFilter(0), false);
            string answer = "Nei";
            while (descendants.MoveNext()) {
                if (string.Equals(descendants.Current.Value, "true")) {
                    answer = "Ja";
                    break;
                }
            }
            output.WriteStringUnchecked(answer);
            output.WriteEndElementUnchecked("td");
            output.WriteEndElement();
        }
        
        private static void wj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("One-line-doc");
            output.WriteEndAttributeUnchecked();
            System.Xml.Xsl.Runtime.DescendantIterator documents = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator documentsRoot = default(System.Xml.XPath.XPathNavigator);
            documentsRoot = SyncToNavigator(documentsRoot, current);
            documentsRoot.MoveToRoot();
            documents.Create(documentsRoot, runtime.GetNameFilter(1), false);
            while (documents.MoveNext()) {
                System.Xml.Xsl.Runtime.ElementContentIterator firstChildren = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                firstChildren.Create(documents.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(9));
                while (firstChildren.MoveNext()) {
                    aiz(runtime, firstChildren.Current);
                }
                System.Xml.Xsl.Runtime.ElementContentIterator secondChildren = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                secondChildren.Create(documents.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(9));
                while (secondChildren.MoveNext()) {
                    aiz(runtime, secondChildren.Current);
                }
            }
            output.WriteEndElement();
            System.Xml.Xsl.Runtime.DescendantIterator attachedItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator attachedRoot = default(System.Xml.XPath.XPathNavigator);
            attachedRoot = SyncToNavigator(attachedRoot, current);
            attachedRoot.MoveToRoot();
            attachedItems.Create(attachedRoot, runtime.GetNameFilter(2), false);
            bool hasContent = attachedItems.MoveNext();
            if (!hasContent) {
                System.Xml.Xsl.Runtime.DescendantIterator thirdItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
                System.Xml.XPath.XPathNavigator thirdRoot = default(System.Xml.XPath.XPathNavigator);
                thirdRoot = SyncToNavigator(thirdRoot, current);
                thirdRoot.MoveToRoot();
                thirdItems.Create(thirdRoot, runtime.GetNameFilter(3), false);
                hasContent = thirdItems.MoveNext();
            }
            if (!hasContent) {
                System.Xml.Xsl.Runtime.DescendantIterator fourthItems = default(System.Xml.Xsl.Runtime.DescendantIterator);
                System.Xml.XPath.XPathNavigator fourthRoot = default(System.Xml.XPath.XPathNavigator);
                fourthRoot = SyncToNavigator(fourthRoot, current);
                fourthRoot.MoveToRoot();
                fourthItems.Create(fourthRoot, runtime.GetNameFilter(4), false);
                hasContent = fourthItems.MoveNext();
            }
            if (hasContent) {
                System.Xml.Xsl.Runtime.DescendantIterator attachedCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                System.Xml.XPath.XPathNavigator attachedCheckRoot = default(System.Xml.XPath.XPathNavigator);
                attachedCheckRoot = SyncToNavigator(attachedCheckRoot, current);
                attachedCheckRoot.MoveToRoot();
                attachedCheck.Create(attachedCheckRoot, runtime.GetNameFilter(2), false);
                if (attachedCheck.MoveNext()) {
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
                System.Xml.Xsl.Runtime.DescendantIterator thirdContent = default(System.Xml.Xsl.Runtime.DescendantIterator);
                System.Xml.XPath.XPathNavigator thirdContentRoot = default(System.Xml.XPath.XPathNavigator);
                thirdContentRoot = SyncToNavigator(thirdContentRoot, current);
                thirdContentRoot.MoveToRoot();
                thirdContent.Create(thirdContentRoot, runtime.GetNameFilter(3), false);
                while (thirdContent.MoveNext()) {
                    aiz(runtime, thirdContent.Current);
                }
                System.Xml.Xsl.Runtime.DescendantIterator fourthContent = default(System.Xml.Xsl.Runtime.DescendantIterator);
                System.Xml.XPath.XPathNavigator fourthContentRoot = default(System.Xml.XPath.XPathNavigator);
                fourthContentRoot = SyncToNavigator(fourthContentRoot, current);
                fourthContentRoot.MoveToRoot();
                fourthContent.Create(fourthContentRoot, runtime.GetNameFilter(4), false);
                while (fourthContent.MoveNext()) {
                    aiz(runtime, fourthContent.Current);
                }
            }
        }
        
        /// <summary>Binary to string</summary>
        private static void wk(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> binaryString) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), 1, 8), "")) {
                string character = "";
                bool found = false;
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> rows = datamap(runtime);
                System.Xml.Xsl.Runtime.ElementContentIterator maps = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator groups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator items = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator keys = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator values = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                for (int index = 0; ((index < rows.Count) && !found); index = (index + 1)) {
                    maps.Create(rows[index], runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                    while (!found && maps.MoveNext()) {
                        groups.Create(maps.Current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(1));
                        while (!found && groups.MoveNext()) {
                            items.Create(groups.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                            while (!found && items.MoveNext()) {
                                keys.Create(items.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                                while (keys.MoveNext()) {
                                    string key = keys.Current.Value;
                                    runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64decoder.xsl", out output);
                                    wl(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), 1, 8), 0, 0);
                                    if (string.Equals(key, runtime.EndRtfConstruction(out output).Value)) {
                                        values.Create(items.Current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
                                        if (values.MoveNext()) {
                                            character = values.Current.Value;
                                            found = true;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                output.WriteString(character);
                System.Xml.Xsl.Runtime.XmlQueryItemSequence rest = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
                rest = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rest, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), 9), 1, runtime))));
                wk(runtime, rest);
            }
        }
        
        private static void wl(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string binary, double sum, double index) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1)), "")) {
                string rest = System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, 1, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1));
                double previousSum = sum;
                double lastDigit = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length)));
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64decoder.xsl", out output);
                wm(runtime, 2, index, 1);
                System.Xml.XPath.XPathNavigator power = runtime.EndRtfConstruction(out output);
                wl(runtime, rest, (previousSum + (lastDigit * System.Xml.Xsl.Runtime.XsltConvert.ToDouble(power.Value))), (index + 1));
            }
            if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1)), "")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(sum));
            }
        }
        
        private static void wm(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double baseNumber, double position, double result) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if ((position >= 1)) {
                wm(runtime, baseNumber, (position - 1), (result * baseNumber));
            }
            if ((position == 0)) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(result));
            }
        }
        
        private static void wn(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string @string) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 1, 1), "")) {
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64decoder.xsl", out output);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence digits = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
                digits = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(digits);
                System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> rows = default(System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator>);
                System.Xml.Xsl.Runtime.ElementContentIterator maps = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator groups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator items = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator keys = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator values = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                rows = datamap(runtime);
                for (int index = 0; (index < rows.Count); index = (index + 1)) {
                    maps.Create(rows[index], runtime.GetAtomizedName(16), runtime.GetAtomizedName(1));
                    while (maps.MoveNext()) {
                        groups.Create(maps.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
                        while (groups.MoveNext()) {
                            items.Create(groups.Current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
                            while (items.MoveNext()) {
                                keys.Create(items.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                                bool matches = false;
                                while (keys.MoveNext()) {
                                    if (string.Equals(keys.Current.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 1, 1))) {
                                        matches = true;
                                        break;
                                    }
                                }
                                if (matches) {
                                    values.Create(items.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
                                    while (values.MoveNext()) {
                                        digits.AddClone(values.Current);
                                    }
                                }
                            }
                        }
                    }
                }
                wp(runtime, digits, "");
                System.Xml.XPath.XPathNavigator binary = runtime.EndRtfConstruction(out output);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence binarySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
                binarySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(binarySequence, binary);
                wo(runtime, binarySequence, (6 - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Value.Length)));
            }
            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 2), "")) {
                wn(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, 2));
            }
        }
        
        private static void wo(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> @string, double no) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if ((no > 0)) {
                System.Xml.Xsl.Runtime.XmlQueryItemSequence padded = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
                padded = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(padded, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(("0" + System.Xml.Xsl.Runtime.XsltConvert.ToString(@string)), 1, runtime))));
                wo(runtime, padded, (6 - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltConvert.ToString(@string).Length) - 1));
            }
            if ((no == 0)) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(@string));
            }
        }
        
        /// <summary>Decimal to binary string</summary>
        private static void wp(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> @decimal, string prev) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            double quotient = System.Math.Floor((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(@decimal) / 2));
            double remainder = (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(@decimal) % 2);
            if ((quotient > 1)) {
                System.Xml.Xsl.Runtime.XmlQueryItemSequence next = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
                next = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(next, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(quotient, 2, runtime))));
                wp(runtime, next, (System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev));
            }
            else {
                if ((quotient == 0)) {
                    output.WriteString((System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev));
                }
                else {
                    if ((quotient == 1)) {
                        output.WriteString("1");
                        output.WriteString((System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev));
                    }
                }
            }
        }
        
        /// <summary>Replaces new line with &lt;br/&gt;-elements</summary>
        private static void wq(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string text) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "\n")) {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(text, "\n"));
                output.WriteStartElementLocalName("br");
                output.WriteNamespaceDeclarationUnchecked("fo", "http://www.w3.org/1999/XSL/Format");
                output.WriteNamespaceDeclarationUnchecked("dt", "http://xsltsl.org/date-time");
                output.WriteEndElement();
                wq(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "\n"));
            }
            else {
                output.WriteString(text);
            }
        }
        
        /// <summary> Returns the date given in oppgittTid added by xAntall days.</summary>
        private static void wr(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> oppgittTid, double xAntall) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            if ((System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid).Length > 0)) {
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), "T")) {
                    System.Xml.Xsl.Runtime.XmlQueryItemSequence datePart = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
                    datePart = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(datePart, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), "T"), 1, runtime))));
                    wr(runtime, datePart, xAntall);
                }
                else {
                    runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
                    xt(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 1, 4), System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2));
                    System.Xml.XPath.XPathNavigator daysInMonth = runtime.EndRtfConstruction(out output);
                    if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value) >= (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall))) {
                        if (((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) < 10)) {
                            output.WriteString("0");
                        }
                        output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall)));
                        output.WriteString(".");
                        output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2));
                        output.WriteString(".");
                        output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2));
                    }
                    else {
                        if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2)) < 12)) {
                            if ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value)) < 10)) {
                                output.WriteString("0");
                            }
                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value)))));
                            output.WriteString(".");
                            if (((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2)) + 1) < 10)) {
                                output.WriteString("0");
                            }
                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 6, 2)) + 1)));
                            output.WriteString(".");
                            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2));
                        }
                        else {
                            if ((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value)) < 10)) {
                                output.WriteString("0");
                            }
                            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 9, 2)) + xAntall) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(daysInMonth.Value)))));
                            output.WriteString(".01.");
                            if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2)) == 99)) {
                                output.WriteString("00");
                            }
                            else {
                                if (((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2)) + 1) < 10)) {
                                    output.WriteString("0");
                                }
                                output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(oppgittTid), 3, 2)) + 1)));
                            }
                        }
                    }
                }
            }
            else {
                output.WriteString("-");
            }
        }
        
        private static void ws(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator oppgittTid) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStringUnchecked("20");
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 7, 2));
            output.WriteStringUnchecked("-");
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 4, 2));
            output.WriteStringUnchecked("-");
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Value, 1, 2));
        }
        
        private static void wt(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator oppgittDato) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.XmlQueryOutput target = output;
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence year = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence month = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence day = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            year = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(year, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 1, 4), 1, runtime))));
            month = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(month, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 6, 2), 1, runtime))));
            day = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(day, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittDato.Value, 9, 2), 1, runtime))));
            xs(runtime, year, month, day);
            System.Xml.XPath.XPathNavigator days = runtime.EndRtfConstruction(out output);
            target.WriteStringUnchecked(((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(days.Value) != 0) 
                        ? days.Value : "7"));
        }
    }
}

#pragma warning restore 1591

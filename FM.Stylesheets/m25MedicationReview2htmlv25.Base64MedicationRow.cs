/*
 * Turns a Base64 text into characters and renders one medication node as an HTML table row,
 * writing both to the runtime's current output. Decoding runs in two passes. base64decode maps
 * each input character to a bit string through the node set from binarydatamap, and pow6loop
 * left-pads each one to six digits. Base64decode gathers those bits into a temporary tree fragment
 * between StartRtfConstruction and EndRtfConstruction. Base64To8bitStringtemplate then reads that
 * fragment's text 8 or 16 digits at a time and maps each chunk back to output text through the
 * same node set. showMedication is independent of the decoder and emits the row cells from child
 * elements and attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m25MedicationReview2htmlv25 {

    /// <summary>
    /// Picks one of three paths by the trailing "=" padding. Each path decodes into a fragment
    /// first and only then converts the bits, so the bit strings never reach the final output. An
    /// empty list or empty text writes nothing.
    /// </summary>
    private static void Base64decode(XmlQueryRuntime runtime, IList<XPathNavigator> base64String) {
        XmlQueryOutput output = runtime.Output;
        // Maps the URL-safe characters onto the standard alphabet, so "ab-_" becomes "ab+/". An
        // empty list yields "".
        string data = XsltFunctions.Translate(((base64String.Count == 0) ? "" : base64String[0].Value), "-_", "+/");
        XmlQueryNodeSequence bits = default(XmlQueryNodeSequence);
        // XPath substring is 1-based, and with no length it runs to the end, so this tests the
        // last two characters. For "abcd" (length 4) it tests "cd"; with no "=" there, the whole
        // text is decoded in one piece.
        if (!XsltFunctions.Contains(XsltFunctions.Substring(data, (XsltConvert.ToDouble(data.Length) - 1.0)), "=")) {
            // Redirects output into a temporary fragment until EndRtfConstruction restores it.
            // Without this, base64decode's bit strings would be written straight into the HTML.
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            base64decode(runtime, data);
            bits = XmlQueryNodeSequence.CreateOrReuse(bits, runtime.EndRtfConstruction(out output));
            Base64To8bitStringtemplate(runtime, bits);
        }
        // Despite its name, this is the second-to-last character (position L-1), and f1 is the
        // last one. For "ab=" that gives "b" and "=", selecting the single-padding branch; "a=="
        // gives "=" and "=".
        string lastchar = XsltFunctions.Substring(data, (XsltConvert.ToDouble(data.Length) - 1.0), 1.0);
        string f1 = XsltFunctions.Substring(data, XsltConvert.ToDouble(data.Length), 1.0);
        XmlQueryNodeSequence bytes = default(XmlQueryNodeSequence);
        XmlQueryItemSequence man = default(XmlQueryItemSequence);
        // One "=" at the very end only. A text whose only "=" is second-to-last matches none of
        // the three branches, so nothing is written for it.
        if ((!string.Equals(lastchar, "=") && string.Equals(f1, "="))) {
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            // SubstringBefore cuts at the first "=" anywhere in the text, not only at the padding.
            base64decode(runtime, XsltFunctions.SubstringBefore(data, "="));
            bytes = XmlQueryNodeSequence.CreateOrReuse(bytes, runtime.EndRtfConstruction(out output));
            Base64To8bitStringtemplate(runtime, bytes);
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            // Takes the three characters just before the padding. For "abcd=" (L=5) these are
            // positions 2 to 4, "bcd". Only characters 1 to 6 of their decoded bit string are
            // passed on below.
            base64decode(runtime, XsltFunctions.Substring(data, (XsltConvert.ToDouble(data.Length) - 3.0), 3.0));
            man = XmlQueryItemSequence.CreateOrReuse(man, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(runtime.EndRtfConstruction(out output).Value, 1.0, 6.0), 1, runtime))));
            Base64To8bitStringtemplate(runtime, man);
        }
        XmlQueryNodeSequence bytes2 = default(XmlQueryNodeSequence);
        XmlQueryItemSequence man2 = default(XmlQueryItemSequence);
        if ((string.Equals(lastchar, "=") && string.Equals(f1, "="))) {
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            // Cuts at the first "==" occurrence and decodes everything before it.
            base64decode(runtime, XsltFunctions.SubstringBefore(data, "=="));
            bytes2 = XmlQueryNodeSequence.CreateOrReuse(bytes2, runtime.EndRtfConstruction(out output));
            Base64To8bitStringtemplate(runtime, bytes2);
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            // Takes positions L-3 and L-2, the two characters before "==". For "abc==" that is
            // "bc", and only the first seven characters of the decoded bits are kept below.
            base64decode(runtime, XsltFunctions.Substring(data, (XsltConvert.ToDouble(data.Length) - 3.0), 2.0));
            man2 = XmlQueryItemSequence.CreateOrReuse(man2, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(runtime.EndRtfConstruction(out output).Value, 1.0, 7.0), 1, runtime))));
            Base64To8bitStringtemplate(runtime, man2);
            return;
        }
    }

    /// <summary>
    /// Consumes a bit string recursively, one output piece per call. A node-sequence argument is
    /// read as the concatenated text of the fragment, and the recursion ends once no characters
    /// remain.
    /// </summary>
    private static void Base64To8bitStringtemplate(XmlQueryRuntime runtime, IList<XPathItem> binaryString) {
        XmlQueryNodeSequence rtfFrag = default(XmlQueryNodeSequence);
        ElementContentIterator maps = default(ElementContentIterator);
        ElementContentIterator groups = default(ElementContentIterator);
        ElementContentIterator entries = default(ElementContentIterator);
        ElementContentIterator keys = default(ElementContentIterator);
        ElementContentIterator values = default(ElementContentIterator);
        XmlQueryItemSequence rest = default(XmlQueryItemSequence);
        XmlQueryOutput output = runtime.Output;
        // The first eight digits form the short key. An empty key ends the recursion, so empty
        // input writes nothing.
        string der = XsltFunctions.Substring(XsltConvert.ToString(binaryString), 1.0, 8.0);
        if (!string.Equals(der, "")) {
            rtfFrag = XmlQueryNodeSequence.CreateOrReuse(rtfFrag);
            IList<XPathNavigator> map = binarydatamap(runtime);
            for (int i = 0; i < map.Count; i++) {
                // Descends three element levels (names 11, 12 and 3), then compares each entry's
                // name-4 children with the key. Name-5 children of every matching entry are
                // appended in document order.
                maps.Create(map[i], runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                while (maps.MoveNext()) {
                    groups.Create(maps.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
                    while (groups.MoveNext()) {
                        entries.Create(groups.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (entries.MoveNext()) {
                            keys.Create(entries.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                            bool matched = false;
                            // Stops at the first matching key so an entry is added once. Entries
                            // without a match are skipped by the continue below.
                            while (!matched && keys.MoveNext()) {
                                matched = string.Equals(keys.Current.Value, der);
                            }
                            if (!matched) {
                                continue;
                            }
                            values.Create(entries.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                            while (values.MoveNext()) {
                                rtfFrag.AddClone(values.Current);
                            }
                        }
                    }
                }
            }

            // The 8-digit lookup counts as a hit if any collected value is non-empty.
            bool hasValue = false;
            for (int i = 0; i < rtfFrag.Count; i++) {
                if (!string.Equals(rtfFrag[i].Value, "")) {
                    hasValue = true;
                    break;
                }
            }

            if (hasValue) {
                // Writes the value of the first collected node, which need not be the non-empty
                // one found above.
                output.WriteString(rtfFrag[0].Value);
                // Drops the consumed eight digits. For a 24-digit string, digits 1 to 8 are looked
                // up and the call continues on digits 9 to 24.
                rest = XmlQueryItemSequence.CreateOrReuse(rest, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(binaryString), 9.0), 1, runtime))));
                Base64To8bitStringtemplate(runtime, rest);
                return;
            }

            // Fallback when the 8-digit key has no non-empty value: a 16-digit key is looked up
            // instead.
            string longKey = XsltFunctions.Substring(XsltConvert.ToString(binaryString), 1.0, 16.0);
            string character = "";
            bool found = false;
            IList<XPathNavigator> longMap = binarydatamap(runtime);
            // The found flag stops every loop level at the first entry with a value, so only one
            // value is written.
            for (int i = 0; i < longMap.Count && !found; i++) {
                maps.Create(longMap[i], runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                while (!found && maps.MoveNext()) {
                    groups.Create(maps.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
                    while (!found && groups.MoveNext()) {
                        entries.Create(groups.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (!found && entries.MoveNext()) {
                            keys.Create(entries.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                            bool matched = false;
                            while (!matched && keys.MoveNext()) {
                                matched = string.Equals(keys.Current.Value, longKey);
                            }
                            if (!matched) {
                                continue;
                            }
                            values.Create(entries.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                            if (values.MoveNext()) {
                                character = values.Current.Value;
                                found = true;
                            }
                        }
                    }
                }
            }
            // Writes "" when no entry matches, yet 16 digits are still consumed below. Each call
            // therefore shortens the string by at least eight digits, which guarantees the
            // recursion ends.
            output.WriteString(character);
            rest = XmlQueryItemSequence.CreateOrReuse(rest, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(binaryString), 17.0), 1, runtime))));
            Base64To8bitStringtemplate(runtime, rest);
            return;
        }
    }

    /// <summary>
    /// Processes one input character per call and recurses on the rest. It writes one padded bit
    /// string per character into whatever output is current, normally the fragment opened by
    /// Base64decode.
    /// </summary>
    private static void base64decode(XmlQueryRuntime runtime, string text) {
        XmlQueryNodeSequence rtfFrag = default(XmlQueryNodeSequence);
        ElementContentIterator maps = default(ElementContentIterator);
        ElementContentIterator groups = default(ElementContentIterator);
        ElementContentIterator entries = default(ElementContentIterator);
        ElementContentIterator keys = default(ElementContentIterator);
        ElementContentIterator values = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // Position 1 in XPath terms, i.e. the first character.
        string firstbyte = XsltFunctions.Substring(text, 1.0, 1.0);
        if (!string.Equals(firstbyte, "")) {
            rtfFrag = XmlQueryNodeSequence.CreateOrReuse(rtfFrag);
            IList<XPathNavigator> map = binarydatamap(runtime);
            for (int i = 0; i < map.Count; i++) {
                maps.Create(map[i], runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                while (maps.MoveNext()) {
                    // This lookup uses a different group name (13) than the 8-bit pass. It matches
                    // the character against name-10 children and collects the name-4 children as
                    // the bit string.
                    groups.Create(maps.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                    while (groups.MoveNext()) {
                        entries.Create(groups.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (entries.MoveNext()) {
                            keys.Create(entries.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
                            bool matched = false;
                            while (!matched && keys.MoveNext()) {
                                matched = string.Equals(keys.Current.Value, firstbyte);
                            }
                            if (!matched) {
                                continue;
                            }
                            values.Create(entries.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                            while (values.MoveNext()) {
                                rtfFrag.AddClone(values.Current);
                            }
                        }
                    }
                }
            }
            IList<XPathItem> bits = XmlILStorageConverter.NavigatorsToItems((IList<XPathNavigator>)rtfFrag);
            // With no match the value is "", so pow6loop pads nothing up to "000000". An unknown
            // character therefore still contributes six zero digits.
            string firstValue = (rtfFrag.Count == 0) ? "" : rtfFrag[0].Value;
            // The padding count is six minus the value's length; "101" needs 3 zeros.
            pow6loop(runtime, bits, 6.0 - XsltConvert.ToDouble(firstValue.Length));
        }
        // Recurses on characters 2 onward until the text is used up.
        if (!string.Equals(XsltFunctions.Substring(text, 2.0), "")) {
            base64decode(runtime, XsltFunctions.Substring(text, 2.0));
            return;
        }
    }

    /// <summary>
    /// no is the number of zeros still missing. Each step prepends one "0" and recomputes the count
    /// from the new length. For "101": 3 → "0101" (2) → "00101" (1) → "000101" (0), and that final
    /// string is written. A value longer than six makes no negative, so nothing is written for it.
    /// </summary>
    private static void pow6loop(XmlQueryRuntime runtime, IList<XPathItem> bits, double no) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryItemSequence padded = default(XmlQueryItemSequence);
        if ((no > 0.0)) {
            padded = XmlQueryItemSequence.CreateOrReuse(padded, ((XPathItem)(XmlILStorageConverter.StringToAtomicValue(string.Concat("0", XsltConvert.ToString(bits)), 1, runtime))));
            pow6loop(runtime, padded, ((6.0 - XsltConvert.ToDouble(XsltConvert.ToString(bits).Length)) - 1.0));
        }
        if ((no == 0.0)) {
            output.WriteString(XsltConvert.ToString(bits));
        }
    }

    private static void showMedication(XmlQueryRuntime runtime, XPathNavigator thisNode) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator probe = default(ElementContentIterator);
        ElementContentIterator items = default(ElementContentIterator);
        ElementContentIterator child = default(ElementContentIterator);
        ElementContentIterator values = default(ElementContentIterator);
        XmlQueryNodeSequence substances = default(XmlQueryNodeSequence);
        XPathNavigator headerdata = default(XPathNavigator);
        XPathNavigator bodydata = default(XPathNavigator);

        bool hasContent = false;
        // Probes six child names in turn and stops at the first present one. When none exist the
        // method returns before opening the row, so no empty row appears.
        foreach (int name in new int[] { 14, 16, 17, 18, 19, 20 }) {
            probe.Create(thisNode, runtime.GetAtomizedName(name), runtime.GetAtomizedName(15));
            if (probe.MoveNext()) {
                hasContent = true;
                break;
            }
        }
        if (!hasContent) {
            return;
        }

        // The row stays open across both cells and printKomplett, and is closed at the end. When
        // only names 18 to 20 are present, the row holds only what printKomplett adds.
        output.WriteStartElementLocalName("tr");

        // The first cell exists only when name-14 children exist, and one cell holds all of them.
        probe.Create(thisNode, runtime.GetAtomizedName(14), runtime.GetAtomizedName(15));
        if (probe.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("20%");
            output.WriteEndAttributeUnchecked();
            items.Create(thisNode, runtime.GetAtomizedName(14), runtime.GetAtomizedName(15));
            while (items.MoveNext()) {
                XPathNavigator warnings = items.Current;

                // Only the first name-21 child of each item is shown.
                child.Create(warnings, runtime.GetAtomizedName(21), runtime.GetAtomizedName(15));
                if (child.MoveNext()) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Varenavn:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                    output.WriteStringUnchecked(child.Current.Value);
                    output.WriteEndElement();
                }

                // Each name-22 child gets its own div, showing its name-8 attribute or "" if the
                // attribute is absent.
                child.Create(warnings, runtime.GetAtomizedName(22), runtime.GetAtomizedName(15));
                while (child.MoveNext()) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Atc:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0");
                    headerdata = XmlQueryRuntime.SyncToNavigator(headerdata, child.Current);
                    output.WriteStringUnchecked(headerdata.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) ? headerdata.Value : "");
                    output.WriteEndElement();
                }

                child.Create(warnings, runtime.GetAtomizedName(23), runtime.GetAtomizedName(15));
                if (child.MoveNext()) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Hjelpestoffreaksjon:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                    // "Ja" only if some name-23 child's text is exactly "true", which is
                    // case-sensitive. Otherwise "Nei", even when the element exists with other
                    // text.
                    bool reaction = false;
                    values.Create(warnings, runtime.GetAtomizedName(23), runtime.GetAtomizedName(15));
                    while (values.MoveNext()) {
                        if (string.Equals(values.Current.Value, "true")) {
                            reaction = true;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(reaction ? "Ja" : "Nei");
                    output.WriteEndElement();
                }

                child.Create(warnings, runtime.GetAtomizedName(24), runtime.GetAtomizedName(15));
                if (child.MoveNext()) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Virkestoff:");
                    output.WriteEndElementUnchecked("b");
                    output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                    // The nodes are collected first so the count is known. That lets the separator
                    // be written between items only: values A, B and C give "A, B, C" joined by
                    // non-breaking spaces, with no trailing comma.
                    substances = XmlQueryNodeSequence.CreateOrReuse(substances);
                    values.Create(warnings, runtime.GetAtomizedName(24), runtime.GetAtomizedName(15));
                    while (values.MoveNext()) {
                        substances.AddClone(values.Current);
                    }
                    for (int i = 0; i < substances.Count; i++) {
                        output.WriteStringUnchecked(substances[i].Value);
                        if ((i + 1) != substances.Count) {
                            output.WriteStringUnchecked(",\u00A0");
                        }
                    }
                    output.WriteEndElement();
                }
            }
            output.WriteEndElement();
        }

        probe.Create(thisNode, runtime.GetAtomizedName(16), runtime.GetAtomizedName(15));
        // The second cell opens when name-16 or name-17 children exist. Both kinds share it, with
        // all name-16 divs before the name-17 divs.
        bool hasReactions = probe.MoveNext();
        if (!hasReactions) {
            probe.Create(thisNode, runtime.GetAtomizedName(17), runtime.GetAtomizedName(15));
            hasReactions = probe.MoveNext();
        }
        if (hasReactions) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("20%");
            output.WriteEndAttributeUnchecked();

            items.Create(thisNode, runtime.GetAtomizedName(16), runtime.GetAtomizedName(15));
            while (items.MoveNext()) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Reaksjon:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
                bodydata = XmlQueryRuntime.SyncToNavigator(bodydata, items.Current);
                // A name-25 attribute, when present, is shown as-is and takes precedence. Only
                // when it is absent is hentOgVisPreformat called on the element.
                if (bodydata.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
                    output.WriteStringUnchecked(bodydata.Value);
                }
                else {
                    hentOgVisPreformat(runtime, items.Current);
                }
                output.WriteEndElement();
            }

            items.Create(thisNode, runtime.GetAtomizedName(17), runtime.GetAtomizedName(15));
            while (items.MoveNext()) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kilde:");
                output.WriteEndElementUnchecked("b");
                output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
                bodydata = XmlQueryRuntime.SyncToNavigator(bodydata, items.Current);
                // Same precedence as above, falling back to hentOgVisKilde when there is no
                // name-25 attribute.
                if (bodydata.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
                    output.WriteStringUnchecked(bodydata.Value);
                }
                else {
                    hentOgVisKilde(runtime, items.Current);
                }
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }

        // Runs for every row that was opened, whether or not the cells above were written. Its
        // content lands inside the row before the row is closed on the next line.
        printKomplett(runtime, thisNode);
        output.WriteEndElement();
    }
}

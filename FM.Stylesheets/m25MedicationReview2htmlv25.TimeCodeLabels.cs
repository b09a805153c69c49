public static partial class m25MedicationReview2htmlv25 {
    
    /// <summary>
    /// Writes the characters at positions 1–2 of a time value, for example "13" from "13:45:30Z". A
    /// value containing "T" is first cut to the text after its first "T" and then handled again by
    /// a recursive call, so a combined string yields the hour of its time part. Output is written
    /// only when position 3 holds ":". A string shorter than three characters, or one without that
    /// colon, writes nothing.
    /// </summary>
    private static void bfy(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> value) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence timePart = default;
        // ToString gives the string value of the item sequence. That string is rebuilt from value
        // each time it is needed below rather than held in a local.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T")) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime nextRuntime = runtime;
            // The remainder is wrapped as one atomic item so the recursive call gets the same
            // sequence type as its caller. Each step drops everything up to and including the
            // first "T", so the string gets shorter and the recursion ends.
            timePart = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(timePart, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T"), 1, runtime))));
            bfy(nextRuntime, timePart);
            // The return keeps the colon test below from also running against the uncut value.
            return;
        }
        // XPath substring positions start at 1, so (3, 1) is the third character; for "13:45:30"
        // that is ":". A one-digit hour such as "7:05:00" has "0" at position 3, so nothing is
        // written.
        if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 3, 1), ":")) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 1, 2));
        }
    }
    
    /// <summary>
    /// Has the same shape as bfy but writes positions 4–5, the two characters after the first
    /// colon: "13:45:30Z" gives "45". The "T" cut and the colon test at position 3 are the same as
    /// in bfy, so the two methods accept and reject the same inputs.
    /// </summary>
    private static void bfz(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> value) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence timePart = default;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T")) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime nextRuntime = runtime;
            timePart = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(timePart, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T"), 1, runtime))));
            bfz(nextRuntime, timePart);
            return;
        }
        if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 3, 1), ":")) {
            // Position 4 is the first character after the colon confirmed at position 3.
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 4, 2));
        }
    }
    
    /// <summary>
    /// Writes the seconds field of a time value with any zone suffix removed. After the same "T"
    /// cut and colon test as bfy, it takes everything from position 7 on. It then cuts that text
    /// before the first "Z", else before the first "+", else before the first "-". For
    /// "13:45:30.5Z" the text from position 7 is "30.5Z" and the output is "30.5". For
    /// "13:45:30-05:00" it is "30-05:00", which has no "Z" or "+", so the output is "30".
    /// </summary>
    private static void bga(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> value) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence timePart = default;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T")) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime nextRuntime = runtime;
            timePart = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(timePart, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T"), 1, runtime))));
            bga(nextRuntime, timePart);
            return;
        }
        if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 3, 1), ":")) {
            System.Xml.Xsl.Runtime.XmlQueryOutput writer = output;
            // Substring with only a start runs to the end of the string. A value of six characters
            // or fewer gives "" here, so an empty string is written.
            string seconds = System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 7);
            // The tests nest so that "Z" is checked before "+" and "+" before "-". Only one marker
            // is cut, and with none present the seconds are written unchanged.
            writer.WriteString(!System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "Z") ? !System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "+") ? !System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "-") ? seconds : System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "-") : System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "+") : System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "Z"));
        }
    }
    
    /// <summary>
    /// Writes the time-zone part of a value. A "Z" anywhere in the text writes "Z" alone. Otherwise
    /// a "T" leads to a recursive call on the text after it. For a time with a colon at position 3,
    /// it writes the sign and the text after the first "+" or, failing that, the first "-":
    /// "13:45:30+01:00" gives "+" then "01:00". Text without that colon is handled as a dashed
    /// value by the last line.
    /// </summary>
    private static void bgb(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string text) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // This test runs before the "T" test, so a "Z" in a combined value returns at once without
        // any cut.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "Z")) {
            output.WriteString("Z");
            return;
        }
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "T")) {
            bgb(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "T"));
            return;
        }
        if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(text, 3, 1), ":")) {
            // "+" is tested before "-". A time with neither sign writes nothing, and the return
            // below keeps it from reaching the dashed-value branch.
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "+")) {
                output.WriteString("+");
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "+"));
            }
            else {
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(text, "-")) {
                    output.WriteString("-");
                    output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "-"));
                }
            }
            return;
        }
        // Handles text without a colon at position 3 by taking the part after the first "-" from
        // its sixth character on. For a form like "YYYY-MM-DD-05:00", the part after the first
        // dash is "MM-DD-05:00", and from position 6 that is "-05:00", the zone with its sign.
        // Text with no "-" makes SubstringAfter return "", so nothing is written.
        output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(text, "-"), 6));
    }
    
    /// <summary>
    /// Looks up a display text for node in the entry list returned by kodeverk, writes it, and
    /// falls back to bgd when nothing is found. An entry matches when two things hold: its
    /// attribute with atomized name 26, read as a number, equals code, and its attribute with
    /// atomized name 27 equals node's attribute with atomized name 8 as a string. The first match
    /// that also has attribute 28 supplies the text. The scan is linear over every entry.
    /// </summary>
    private static void bgc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node, double code) {
        System.Xml.XPath.XPathNavigator entryCode = default;
        System.Xml.XPath.XPathNavigator entryValue = default;
        System.Xml.XPath.XPathNavigator nodeValue = default;
        System.Xml.XPath.XPathNavigator entryText = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryRuntime rtfRuntime = runtime;
        // The index starts at -1 because the loop increments it before reading, so the first entry
        // read is index 0. An empty list breaks at once and leaves text empty.
        int index = -1;
        System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> entries = kodeverk(runtime);
        // An empty text is the no-match marker that the check after the loop relies on.
        string text = "";
        while (true) {
            index = (index + 1);
            if ((index >= entries.Count)) {
                break;
            }
            System.Xml.XPath.XPathNavigator entry = entries[index];
            entryCode = SyncToNavigator(entryCode, entry);
            // MoveToAttribute returns false when the entry lacks the attribute, which skips that
            // entry without an error.
            if (entryCode.MoveToAttribute(runtime.GetAtomizedName(26), runtime.GetAtomizedName(1))) {
                if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(entryCode.Value) == code)) {
                    entryValue = SyncToNavigator(entryValue, entry);
                    if (entryValue.MoveToAttribute(runtime.GetAtomizedName(27), runtime.GetAtomizedName(1))) {
                        nodeValue = SyncToNavigator(nodeValue, node);
                        // If node lacks attribute 8, every entry fails here, the lookup ends
                        // empty, and bgd is used.
                        if (nodeValue.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
                            if (string.Equals(entryValue.Value, nodeValue.Value)) {
                                entryText = SyncToNavigator(entryText, entry);
                                // An entry that matches on both keys but has no attribute 28 does
                                // not stop the scan, so a later entry with the same keys can still
                                // supply the text.
                                if (entryText.MoveToAttribute(runtime.GetAtomizedName(28), runtime.GetAtomizedName(1))) {
                                    text = entryText.Value;
                                    // Breaking here keeps the first match, so later duplicate
                                    // entries are ignored.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // The text is built into a result tree fragment and its string value is read back. The
        // second argument is the base URI given to that fragment.
        System.Xml.XPath.XPathNavigator result = rtfRuntime.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xsl");
        // Both the no-match case and a matched entry whose attribute 28 is empty lead to the
        // fallback.
        if (string.Equals(result.Value, "")) {
            bgd(runtime, node);
            return;
        }
        output.WriteString(result.Value);
    }
    
    /// <summary>
    /// Writes a fallback label for node. It uses the value of its attribute with atomized name 25
    /// if that attribute exists, else the value of attribute 29, else the literal "{ukjent kode}".
    /// The first attribute that exists wins even when its value is empty: an empty attribute 25
    /// writes "" and attribute 29 is not read. Each code-to-label method below ends here for an
    /// unlisted or missing code.
    /// </summary>
    private static void bgd(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator firstProbe = default;
        System.Xml.XPath.XPathNavigator secondProbe = default;
        System.Xml.XPath.XPathNavigator secondValue = default;
        System.Xml.XPath.XPathNavigator firstValue = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryOutput writer = output;
        firstProbe = SyncToNavigator(firstProbe, node);
        string text;
        // Presence is tested through one navigator, and the value is read through a second one
        // synced to the same node and moved to the same attribute.
        if (firstProbe.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            firstValue = SyncToNavigator(firstValue, node);
            text = (firstValue.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)) ? firstValue.Value : "");
        }
        else {
            secondProbe = SyncToNavigator(secondProbe, node);
            if (secondProbe.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1))) {
                secondValue = SyncToNavigator(secondValue, node);
                text = (secondValue.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1)) ? secondValue.Value : "");
            }
            else {
                // Reached only when node has neither attribute 25 nor attribute 29.
                text = "{ukjent kode}";
            }
        }
        writer.WriteString(text);
    }
    
    /// <summary>
    /// Maps the code in node's attribute with atomized name 8 to a fixed Norwegian address-type
    /// label, for example "HP" to "Folkeregisteradresse" or "PST" to "Postadresse". The tests run
    /// in order and return at the first exact, case-sensitive match. Each test compares with a
    /// distinct string, so reordering them changes only how many lookups run, not the result. A
    /// missing attribute or an unlisted code such as "hp" goes to bgd.
    /// </summary>
    private static void bge(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator badProbe = default;
        System.Xml.XPath.XPathNavigator hpProbe = default;
        System.Xml.XPath.XPathNavigator resProbe = default;
        System.Xml.XPath.XPathNavigator invProbe = default;
        System.Xml.XPath.XPathNavigator wpProbe = default;
        System.Xml.XPath.XPathNavigator hvProbe = default;
        System.Xml.XPath.XPathNavigator pstProbe = default;
        System.Xml.XPath.XPathNavigator hProbe = default;
        System.Xml.XPath.XPathNavigator tmpProbe = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Each test passes its own, still unset navigator variable and node to SyncToNavigator
        // before moving to the attribute, so the tests share no navigator variable.
        badProbe = SyncToNavigator(badProbe, node);
        if ((badProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(badProbe.Value, "BAD"))) {
            output.WriteString("Ubrukelig adresse");
            return;
        }
        hpProbe = SyncToNavigator(hpProbe, node);
        if ((hpProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(hpProbe.Value, "HP"))) {
            output.WriteString("Folkeregisteradresse");
            return;
        }
        resProbe = SyncToNavigator(resProbe, node);
        if ((resProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(resProbe.Value, "RES"))) {
            output.WriteString("Besøksadresse");
            return;
        }
        invProbe = SyncToNavigator(invProbe, node);
        if ((invProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(invProbe.Value, "INV"))) {
            output.WriteString("Faktureringsadresse");
            return;
        }
        wpProbe = SyncToNavigator(wpProbe, node);
        if ((wpProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(wpProbe.Value, "WP"))) {
            output.WriteString("Arbeidsadresse");
            return;
        }
        hvProbe = SyncToNavigator(hvProbe, node);
        if ((hvProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(hvProbe.Value, "HV"))) {
            output.WriteString("Ferieadresse");
            return;
        }
        pstProbe = SyncToNavigator(pstProbe, node);
        if ((pstProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(pstProbe.Value, "PST"))) {
            output.WriteString("Postadresse");
            return;
        }
        hProbe = SyncToNavigator(hProbe, node);
        if ((hProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(hProbe.Value, "H"))) {
            output.WriteString("Bostedsadresse");
            return;
        }
        tmpProbe = SyncToNavigator(tmpProbe, node);
        if ((tmpProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(tmpProbe.Value, "TMP"))) {
            output.WriteString("Midlertidig adresse");
            return;
        }
        // Reached only when attribute 8 is missing or holds none of the nine codes above.
        bgd(runtime, node);
    }
    
    /// <summary>
    /// Maps the single-letter codes "R", "A", "F", "P", "M", "I", "L" and "S" in attribute 8 to
    /// fixed Norwegian role labels, for example "R" to "Rekvirent". The match is exact and
    /// case-sensitive, so a lowercase "r" or a code with spaces around it goes to bgd. The first
    /// matching test writes its label and returns.
    /// </summary>
    private static void bgf(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator rProbe = default;
        System.Xml.XPath.XPathNavigator aProbe = default;
        System.Xml.XPath.XPathNavigator fProbe = default;
        System.Xml.XPath.XPathNavigator pProbe = default;
        System.Xml.XPath.XPathNavigator mProbe = default;
        System.Xml.XPath.XPathNavigator iProbe = default;
        System.Xml.XPath.XPathNavigator lProbe = default;
        System.Xml.XPath.XPathNavigator sProbe = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        rProbe = SyncToNavigator(rProbe, node);
        if ((rProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(rProbe.Value, "R"))) {
            output.WriteString("Rekvirent");
            return;
        }
        aProbe = SyncToNavigator(aProbe, node);
        if ((aProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(aProbe.Value, "A"))) {
            output.WriteString("Ansvarlig farmasøyt");
            return;
        }
        fProbe = SyncToNavigator(fProbe, node);
        if ((fProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(fProbe.Value, "F"))) {
            output.WriteString("Fastlege");
            return;
        }
        pProbe = SyncToNavigator(pProbe, node);
        if ((pProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(pProbe.Value, "P"))) {
            output.WriteString("PLO-kontakt");
            return;
        }
        mProbe = SyncToNavigator(mProbe, node);
        if ((mProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(mProbe.Value, "M"))) {
            output.WriteString("Multidoseansvarlig lege");
            return;
        }
        iProbe = SyncToNavigator(iProbe, node);
        if ((iProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(iProbe.Value, "I"))) {
            output.WriteString("Instituert av");
            return;
        }
        lProbe = SyncToNavigator(lProbe, node);
        if ((lProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(lProbe.Value, "L"))) {
            output.WriteString("LIB-ansvarlig lege");
            return;
        }
        sProbe = SyncToNavigator(sProbe, node);
        if ((sProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(sProbe.Value, "S"))) {
            output.WriteString("Seponert av");
            return;
        }
        // Unlisted codes and a missing attribute end in bgd.
        bgd(runtime, node);
    }
    
    /// <summary>
    /// Maps the codes "1" to "8" in attribute 8 to fixed labels. The codes are compared as strings,
    /// so "05" or " 5" does not match and goes to bgd. Unlike the methods above, the matched labels
    /// here are written through StartElementContentUnchecked and WriteStringUnchecked. The fallback
    /// through bgd uses the checked WriteString.
    /// </summary>
    private static void bgg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator code5Probe = default;
        System.Xml.XPath.XPathNavigator code1Probe = default;
        System.Xml.XPath.XPathNavigator code2Probe = default;
        System.Xml.XPath.XPathNavigator code4Probe = default;
        System.Xml.XPath.XPathNavigator code6Probe = default;
        System.Xml.XPath.XPathNavigator code3Probe = default;
        System.Xml.XPath.XPathNavigator code8Probe = default;
        System.Xml.XPath.XPathNavigator code7Probe = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        code5Probe = SyncToNavigator(code5Probe, node);
        if ((code5Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code5Probe.Value, "5"))) {
            // StartElementContentUnchecked marks the end of the current element's attributes
            // before the unchecked text write. This branch therefore needs an element start open
            // on the output when it runs.
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept er fornyet");
            return;
        }
        code1Probe = SyncToNavigator(code1Probe, node);
        if ((code1Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code1Probe.Value, "1"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen seponeres");
            return;
        }
        code2Probe = SyncToNavigator(code2Probe, node);
        if ((code2Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code2Probe.Value, "2"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen seponeres ikke");
            return;
        }
        code4Probe = SyncToNavigator(code4Probe, node);
        if ((code4Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code4Probe.Value, "4"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen inkluderes ikke i Legemidler i bruk (LIB)");
            return;
        }
        code6Probe = SyncToNavigator(code6Probe, node);
        if ((code6Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code6Probe.Value, "6"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept skal ikke fornyes");
            return;
        }
        code3Probe = SyncToNavigator(code3Probe, node);
        if ((code3Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code3Probe.Value, "3"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen inkluderes i Legemidler i bruk (LIB)");
            return;
        }
        code8Probe = SyncToNavigator(code8Probe, node);
        if ((code8Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code8Probe.Value, "8"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Beskjed mottatt");
            return;
        }
        code7Probe = SyncToNavigator(code7Probe, node);
        if ((code7Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code7Probe.Value, "7"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Svar på annet spørsmål");
            return;
        }
        // Reached when attribute 8 is missing or holds a value other than "1" to "8".
        bgd(runtime, node);
    }
    
    /// <summary>
    /// Maps the letter codes "A", "I", "X", "M" and "L" in attribute 8 to five fixed Norwegian
    /// labels with ordinary checked writes. For example, "M" writes "Manglende effekt". Any other
    /// value, including lowercase letters, goes to bgd.
    /// </summary>
    private static void bgh(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator aProbe = default;
        System.Xml.XPath.XPathNavigator iProbe = default;
        System.Xml.XPath.XPathNavigator xProbe = default;
        System.Xml.XPath.XPathNavigator mProbe = default;
        System.Xml.XPath.XPathNavigator lProbe = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        aProbe = SyncToNavigator(aProbe, node);
        if ((aProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(aProbe.Value, "A"))) {
            output.WriteString("Avsluttet behandling");
            return;
        }
        iProbe = SyncToNavigator(iProbe, node);
        if ((iProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(iProbe.Value, "I"))) {
            output.WriteString("Interaksjon med annet legemiddel");
            return;
        }
        xProbe = SyncToNavigator(xProbe, node);
        if ((xProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(xProbe.Value, "X"))) {
            output.WriteString("Annen årsak");
            return;
        }
        mProbe = SyncToNavigator(mProbe, node);
        if ((mProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(mProbe.Value, "M"))) {
            output.WriteString("Manglende effekt");
            return;
        }
        lProbe = SyncToNavigator(lProbe, node);
        if ((lProbe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(lProbe.Value, "L"))) {
            output.WriteString("Legemiddelreaksjon");
            return;
        }
        // Unlisted codes and a missing attribute end in bgd.
        bgd(runtime, node);
    }
    
    /// <summary>
    /// Maps the codes "1" to "5" in attribute 8 to fixed question labels, for example "3" to "Skal
    /// resepten fornyes". Like bgg, it writes matched labels through StartElementContentUnchecked
    /// and WriteStringUnchecked, while unmatched codes use the checked writes in bgd.
    /// </summary>
    private static void bgi(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator code1Probe = default;
        System.Xml.XPath.XPathNavigator code4Probe = default;
        System.Xml.XPath.XPathNavigator code5Probe = default;
        System.Xml.XPath.XPathNavigator code2Probe = default;
        System.Xml.XPath.XPathNavigator code3Probe = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        code1Probe = SyncToNavigator(code1Probe, node);
        if ((code1Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code1Probe.Value, "1"))) {
            // Ends the attribute part of the open element before the unchecked text write, as in
            // bgg.
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Skal varen seponeres");
            return;
        }
        code4Probe = SyncToNavigator(code4Probe, node);
        if ((code4Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code4Probe.Value, "4"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Annet spørsmål");
            return;
        }
        code5Probe = SyncToNavigator(code5Probe, node);
        if ((code5Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code5Probe.Value, "5"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Beskjed fra lege");
            return;
        }
        code2Probe = SyncToNavigator(code2Probe, node);
        if ((code2Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code2Probe.Value, "2"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Skal varen inkluderes i Legemidler i bruk (LIB)");
            return;
        }
        code3Probe = SyncToNavigator(code3Probe, node);
        if ((code3Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code3Probe.Value, "3"))) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Skal resepten fornyes");
            return;
        }
        // Reached when attribute 8 is missing or holds a value other than "1" to "5".
        bgd(runtime, node);
    }
    
    /// <summary>
    /// Maps the codes "3" to "23" in attribute 8, 21 values in all, to fixed Norwegian role labels.
    /// The codes "1" and "2" are not listed, so they go to bgd along with any other value. The
    /// comparison is exact string equality, so "03" does not match "3".
    /// </summary>
    private static void bgj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.XPath.XPathNavigator code23Probe = default;
        System.Xml.XPath.XPathNavigator code14Probe = default;
        System.Xml.XPath.XPathNavigator code13Probe = default;
        System.Xml.XPath.XPathNavigator code18Probe = default;
        System.Xml.XPath.XPathNavigator code19Probe = default;
        System.Xml.XPath.XPathNavigator code20Probe = default;
        System.Xml.XPath.XPathNavigator code15Probe = default;
        System.Xml.XPath.XPathNavigator code16Probe = default;
        System.Xml.XPath.XPathNavigator code17Probe = default;
        System.Xml.XPath.XPathNavigator code3Probe = default;
        System.Xml.XPath.XPathNavigator code4Probe = default;
        System.Xml.XPath.XPathNavigator code7Probe = default;
        System.Xml.XPath.XPathNavigator code12Probe = default;
        System.Xml.XPath.XPathNavigator code5Probe = default;
        System.Xml.XPath.XPathNavigator code8Probe = default;
        System.Xml.XPath.XPathNavigator code6Probe = default;
        System.Xml.XPath.XPathNavigator code11Probe = default;
        System.Xml.XPath.XPathNavigator code10Probe = default;
        System.Xml.XPath.XPathNavigator code9Probe = default;
        System.Xml.XPath.XPathNavigator code22Probe = default;
        System.Xml.XPath.XPathNavigator code21Probe = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The tests are not in numeric order. Each compare is exact against a distinct string, so
        // the order only affects how many lookups a code needs; for example, "21" is found at the
        // twenty-first test.
        code23Probe = SyncToNavigator(code23Probe, node);
        if ((code23Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code23Probe.Value, "23"))) {
            output.WriteString("Ønsket behandler");
            return;
        }
        code14Probe = SyncToNavigator(code14Probe, node);
        if ((code14Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code14Probe.Value, "14"))) {
            output.WriteString("Ansvarlig jordmor");
            return;
        }
        code13Probe = SyncToNavigator(code13Probe, node);
        if ((code13Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code13Probe.Value, "13"))) {
            output.WriteString("Innleggende lege");
            return;
        }
        code18Probe = SyncToNavigator(code18Probe, node);
        if ((code18Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code18Probe.Value, "18"))) {
            output.WriteString("Koordinator (spesialisthelsetjenesteloven)");
            return;
        }
        code19Probe = SyncToNavigator(code19Probe, node);
        if ((code19Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code19Probe.Value, "19"))) {
            output.WriteString("Kontaktlege");
            return;
        }
        code20Probe = SyncToNavigator(code20Probe, node);
        if ((code20Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code20Probe.Value, "20"))) {
            output.WriteString("Kontaktpsykolog");
            return;
        }
        code15Probe = SyncToNavigator(code15Probe, node);
        if ((code15Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code15Probe.Value, "15"))) {
            output.WriteString("Vikar for fastlege");
            return;
        }
        code16Probe = SyncToNavigator(code16Probe, node);
        if ((code16Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code16Probe.Value, "16"))) {
            output.WriteString("Turnuslege");
            return;
        }
        code17Probe = SyncToNavigator(code17Probe, node);
        if ((code17Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code17Probe.Value, "17"))) {
            output.WriteString("Forløpskoordinator kreft");
            return;
        }
        code3Probe = SyncToNavigator(code3Probe, node);
        if ((code3Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code3Probe.Value, "3"))) {
            output.WriteString("Behandlingsansvarlig lege");
            return;
        }
        code4Probe = SyncToNavigator(code4Probe, node);
        if ((code4Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code4Probe.Value, "4"))) {
            output.WriteString("Journalansvarlig");
            return;
        }
        code7Probe = SyncToNavigator(code7Probe, node);
        if ((code7Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code7Probe.Value, "7"))) {
            output.WriteString("Faglig ansvarlig for vedtak i psykisk helsevern");
            return;
        }
        code12Probe = SyncToNavigator(code12Probe, node);
        if ((code12Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code12Probe.Value, "12"))) {
            output.WriteString("Instituerende lege");
            return;
        }
        code5Probe = SyncToNavigator(code5Probe, node);
        if ((code5Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code5Probe.Value, "5"))) {
            output.WriteString("Informasjonsansvarlig");
            return;
        }
        code8Probe = SyncToNavigator(code8Probe, node);
        if ((code8Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code8Probe.Value, "8"))) {
            output.WriteString("Koordinator Individuell plan");
            return;
        }
        code6Probe = SyncToNavigator(code6Probe, node);
        if ((code6Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code6Probe.Value, "6"))) {
            // This label matches the one bgf writes for "F", but it is reached here through the
            // numeric code "6".
            output.WriteString("Fastlege");
            return;
        }
        code11Probe = SyncToNavigator(code11Probe, node);
        if ((code11Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code11Probe.Value, "11"))) {
            output.WriteString("Utskrivende sykepleier");
            return;
        }
        code10Probe = SyncToNavigator(code10Probe, node);
        if ((code10Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code10Probe.Value, "10"))) {
            output.WriteString("Utskrivende lege");
            return;
        }
        code9Probe = SyncToNavigator(code9Probe, node);
        if ((code9Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code9Probe.Value, "9"))) {
            output.WriteString("Primærkontakt");
            return;
        }
        code22Probe = SyncToNavigator(code22Probe, node);
        if ((code22Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code22Probe.Value, "22"))) {
            output.WriteString("Kontakt i primærhelseteam");
            return;
        }
        code21Probe = SyncToNavigator(code21Probe, node);
        if ((code21Probe.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(code21Probe.Value, "21"))) {
            output.WriteString("Helsefaglig kontakt");
            return;
        }
        // Reached only when attribute 8 is missing or holds none of the 21 codes above.
        bgd(runtime, node);
    }
}

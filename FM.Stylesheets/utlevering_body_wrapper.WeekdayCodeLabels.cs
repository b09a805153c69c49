public static partial class utlevering_body_wrapper {
    
    /// <summary>
    /// Writes the weekday label for the day numbers 1 through 7, using the first number in that
    /// order that matches. Each number is compared with the ukedag sequence. For example, a single
    /// item "3" stops the loop at day 3 and writes "Onsdag". If nothing matches, such as "0", "8"
    /// or an empty sequence, the method writes nothing.
    /// </summary>
    private static void WriteWeekday(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ukedag) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        string[] dayNames = new string[] { @"Mandag", @"Tirsdag", @"Onsdag", @"Torsdag", @"Fredag", @"Lørdag", @"Søndag" };
        // The loop bound follows the array length, so day always stays a valid 1-based position,
        // and day - 1 indexes the array.
        for (int day = 1; day <= dayNames.Length; day++) {
            // The day number becomes its string with the invariant culture, so the digits do not
            // depend on the current locale. That string is wrapped as a one-item atomic sequence
            // for the comparison below.
            System.Xml.Xsl.Runtime.XmlQueryItemSequence dayNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(day.ToString(System.Globalization.CultureInfo.InvariantCulture), 1, runtime))));
            // This is an XPath general comparison, which is true if any item in ukedag equals the
            // number. If ukedag holds both "5" and "2", day 2 is reached first and "Tirsdag" is
            // written.
            if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, dayNumber)) {
                output.WriteString(dayNames[day - 1]);
                // Returning after the first write means at most one label is written.
                return;
            }
        }
    }
    
    /// <summary>
    /// Maps the time-of-day codes "1" through "6" to fixed labels with exact ordinal string
    /// comparison. Padded or differently written values such as "01" or " 1", any other code, and
    /// null all write nothing.
    /// </summary>
    private static void WriteTimeOfDay(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string tidsOmrade) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Every branch marks the start of element content before its unchecked write. The
        // unchecked writer is used only after that step.
        if (string.Equals(tidsOmrade, @"1")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(@"Morgen");
        }
        else {
            if (string.Equals(tidsOmrade, @"2")) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(@"Formiddag");
            }
            else {
                if (string.Equals(tidsOmrade, @"3")) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(@"Midt på dagen");
                }
                else {
                    if (string.Equals(tidsOmrade, @"4")) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked(@"Ettermiddag");
                    }
                    else {
                        if (string.Equals(tidsOmrade, @"5")) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked(@"Kveld");
                        }
                        else {
                            if (string.Equals(tidsOmrade, @"6")) {
                                output.StartElementContentUnchecked();
                                output.WriteStringUnchecked(@"Natt");
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Looks up a description in the kodeverk entries and writes it. An entry matches when three
    /// things hold: its attribute at atomized name 65 converts to a number equal to code, its
    /// attribute 66 equals the context node's attribute 10 as a string, and it has attribute 67.
    /// The text of attribute 67 is written. If no entry qualifies, output falls back to
    /// WriteCodeValue for the same context.
    /// </summary>
    private static void WriteCodeDescription(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, double code) {
        // Each attribute lookup has its own navigator, which is moved back to the entry or the
        // context before each attribute move. A failed or successful move on one lookup therefore
        // never leaves another lookup positioned on the wrong node.
        System.Xml.XPath.XPathNavigator codeAttribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator descriptionAttribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator contextAttribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator valueAttribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> entries = kodeverk(runtime);
        // The text stays empty unless a full match is found, and the fallback below relies on
        // this.
        string text = "";
        // Entries are scanned in order and the loop breaks on the first full match, so later
        // entries with the same code and attribute 66 are ignored.
        for (int index = 0; index < entries.Count; index++) {
            System.Xml.XPath.XPathNavigator entry = entries[index];
            codeAttribute = SyncToNavigator(codeAttribute, entry);
            // The comparison is numeric, so "3", "03" and "3.0" all match a code of 3. A
            // non-numeric attribute converts to NaN and never matches.
            if (codeAttribute.MoveToAttribute(runtime.GetAtomizedName(65), runtime.GetAtomizedName(1)) && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(codeAttribute.Value) == code) {
                descriptionAttribute = SyncToNavigator(descriptionAttribute, entry);
                if (descriptionAttribute.MoveToAttribute(runtime.GetAtomizedName(66), runtime.GetAtomizedName(1))) {
                    contextAttribute = SyncToNavigator(contextAttribute, context);
                    // The check fails, and the entry is skipped, if the context node lacks
                    // attribute 10. The entry is also skipped if the two strings differ in any
                    // way, including case.
                    if (contextAttribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(descriptionAttribute.Value, contextAttribute.Value)) {
                        valueAttribute = SyncToNavigator(valueAttribute, entry);
                        // An entry that matches on code and context but has no attribute 67 does
                        // not stop the scan, so a later entry can still supply the text.
                        if (valueAttribute.MoveToAttribute(runtime.GetAtomizedName(67), runtime.GetAtomizedName(1))) {
                            text = valueAttribute.Value;
                            break;
                        }
                    }
                }
            }
        }
        // The found text is wrapped in a text fragment, and its Value is read back for both the
        // empty check and the write.
        System.Xml.XPath.XPathNavigator fragment = runtime.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xsl");
        // An empty value sends output to WriteCodeValue. This covers both a failed lookup and a
        // matching entry whose attribute 67 is empty.
        if (string.Equals(fragment.Value, @"")) {
            WriteCodeValue(runtime, context);
            return;
        }
        output.WriteString(fragment.Value);
    }
    
    /// <summary>
    /// Fallback writer used by every other lookup here except the weekday and time-of-day methods.
    /// It writes the context's attribute 9 if present, otherwise attribute 8, otherwise the literal
    /// "{ukjent kode}".
    /// </summary>
    private static void WriteCodeValue(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator firstAttribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator secondAttribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        string text;
        firstAttribute = SyncToNavigator(firstAttribute, context);
        // Presence decides, not content. An attribute 9 that exists but is empty is still chosen
        // and writes empty text, and attribute 8 is then never consulted.
        if (firstAttribute.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
            text = firstAttribute.Value;
        }
        else {
            secondAttribute = SyncToNavigator(secondAttribute, context);
            if (secondAttribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
                text = secondAttribute.Value;
            }
            else {
                text = "{ukjent kode}";
            }
        }
        output.WriteString(text);
    }
    
    /// <summary>
    /// Writes "Nei" for attribute 10 equal to "2" and "Ja" for "1". Any other value falls back to
    /// WriteCodeValue.
    /// </summary>
    private static void WriteYesNo(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        attribute = SyncToNavigator(attribute, context);
        // A missing attribute yields null. string.Equals returns false for null against both
        // literals, so that case also reaches the fallback.
        string value = attribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? attribute.Value : null;
        if (string.Equals(value, "2")) {
            output.WriteString(@"Nei");
        }
        else if (string.Equals(value, "1")) {
            output.WriteString(@"Ja");
        }
        else {
            WriteCodeValue(runtime, context);
        }
    }
    
    /// <summary>
    /// Maps the address type codes in attribute 10 to labels by exact, case-sensitive comparison.
    /// For example, "hp" does not match "HP", and a missing attribute gives null, so both go to
    /// WriteCodeValue.
    /// </summary>
    private static void WriteAddressType(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        attribute = SyncToNavigator(attribute, context);
        string value = attribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? attribute.Value : null;
        // The literals are all distinct and compared for full equality, so the order of the checks
        // does not change the result. "H" is never confused with "HP".
        if (string.Equals(value, "BAD")) {
            output.WriteString(@"Ubrukelig adresse");
        }
        else if (string.Equals(value, "HP")) {
            output.WriteString(@"Folkeregisteradresse");
        }
        else if (string.Equals(value, "RES")) {
            output.WriteString(@"Besøksadresse");
        }
        else if (string.Equals(value, "INV")) {
            output.WriteString(@"Faktureringsadresse");
        }
        else if (string.Equals(value, "WP")) {
            output.WriteString(@"Arbeidsadresse");
        }
        else if (string.Equals(value, "HV")) {
            output.WriteString(@"Ferieadresse");
        }
        else if (string.Equals(value, "PST")) {
            output.WriteString(@"Postadresse");
        }
        else if (string.Equals(value, "H")) {
            output.WriteString(@"Bostedsadresse");
        }
        else if (string.Equals(value, "TMP")) {
            output.WriteString(@"Midlertidig adresse");
        }
        else {
            WriteCodeValue(runtime, context);
        }
    }
    
    /// <summary>
    /// Maps the reimbursement codes in attribute 10 to fixed paragraph labels. For example, "602"
    /// writes "§5-14 §6.2", while an unlisted code such as "305" or a missing attribute falls back
    /// to WriteCodeValue.
    /// </summary>
    private static void WriteReimbursementParagraph(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        attribute = SyncToNavigator(attribute, context);
        string value = attribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? attribute.Value : null;
        // Each branch tests one exact string, so the unordered sequence of codes has no effect on
        // which label is chosen. A new code can be added anywhere before the final else.
        if (string.Equals(value, "991")) {
            output.WriteString(@"Oppstartsveiledning");
        }
        else if (string.Equals(value, "510")) {
            output.WriteString(@"§5-14 §5.10");
        }
        else if (string.Equals(value, "600")) {
            output.WriteString(@"§5-14 §6");
        }
        else if (string.Equals(value, "602")) {
            output.WriteString(@"§5-14 §6.2");
        }
        else if (string.Equals(value, "603")) {
            output.WriteString(@"§5-14 §6.3");
        }
        else if (string.Equals(value, "604")) {
            output.WriteString(@"§5-14 §6.4");
        }
        else if (string.Equals(value, "700")) {
            output.WriteString(@"§5-22");
        }
        else if (string.Equals(value, "800")) {
            output.WriteString(@"§5-25");
        }
        else if (string.Equals(value, "509")) {
            output.WriteString(@"§5-14 §5.9");
        }
        else if (string.Equals(value, "512")) {
            output.WriteString(@"§5-14 §5.12");
        }
        else if (string.Equals(value, "703")) {
            output.WriteString(@"§5-22P");
        }
        else if (string.Equals(value, "301")) {
            output.WriteString(@"§5-14 §3a");
        }
        else if (string.Equals(value, "100")) {
            output.WriteString(@"§5-14");
        }
        else if (string.Equals(value, "200")) {
            output.WriteString(@"§5-14 §2");
        }
        else if (string.Equals(value, "601")) {
            output.WriteString(@"§5-14 §6.1");
        }
        else if (string.Equals(value, "508")) {
            output.WriteString(@"§5-14 §5.8");
        }
        else if (string.Equals(value, "300")) {
            output.WriteString(@"§5-14 §3");
        }
        else if (string.Equals(value, "302")) {
            output.WriteString(@"§5-14 §3b");
        }
        else if (string.Equals(value, "400")) {
            output.WriteString(@"§5-14 §4");
        }
        else if (string.Equals(value, "500")) {
            output.WriteString(@"§5-14 §5");
        }
        else if (string.Equals(value, "506")) {
            output.WriteString(@"§5-14 §5.6");
        }
        else if (string.Equals(value, "507")) {
            output.WriteString(@"§5-14 §5.7");
        }
        else if (string.Equals(value, "501")) {
            output.WriteString(@"§5-14 §5.1");
        }
        else if (string.Equals(value, "505")) {
            output.WriteString(@"§5-14 §5.5");
        }
        else if (string.Equals(value, "503")) {
            output.WriteString(@"§5-14 §5.3");
        }
        else if (string.Equals(value, "504")) {
            output.WriteString(@"§5-14 §5.4");
        }
        else if (string.Equals(value, "502")) {
            output.WriteString(@"§5-14 §5.2");
        }
        else if (string.Equals(value, "511")) {
            output.WriteString(@"§5-14 §5.11");
        }
        else if (string.Equals(value, "950")) {
            output.WriteString(@"H-resept");
        }
        else if (string.Equals(value, "990")) {
            output.WriteString(@"Inhalasjonsveiledning");
        }
        else if (string.Equals(value, "514")) {
            output.WriteString(@"§5-14 §5.14");
        }
        else if (string.Equals(value, "513")) {
            output.WriteString(@"§5-14 §5.13");
        }
        else if (string.Equals(value, "900")) {
            output.WriteString(@"§10-7i");
        }
        else {
            // Reached for any code not listed above, so unknown values are still written through
            // the context's own attributes.
            WriteCodeValue(runtime, context);
        }
    }
}

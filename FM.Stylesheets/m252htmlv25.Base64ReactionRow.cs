/*
 * Turns base64 text into characters by way of a bit string, and writes one HTML table row for a
 * context element. DecodeBase64 maps '-' and '_' to '+' and '/' and picks a branch from the
 * trailing '=' padding. For each piece it runs Base64ToBinary inside a result-tree-fragment
 * capture, so the bits it writes can be read back as one string. Base64ToBinary looks each
 * character up in the binarydatamap tables and writes six bits per character through PadBinary.
 * BinaryToText then reads that bit string eight or sixteen characters at a time against the same
 * tables and writes text. WriteReactionRow builds a tr of up to two 20% td cells from child
 * elements, and every method writes to runtime.Output, so call order is output order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Runtime;

public static partial class m252htmlv25 {

    /// <summary>
    /// Base URI given to every StartRtfConstruction call in DecodeBase64, so each captured
    /// bit-string fragment gets the same base.
    /// </summary>
    private const string Base64StylesheetUri = @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl";

    /// <summary>
    /// Reads only the first node of base64String, or empty text if the list is empty, and writes
    /// the decoded text. Empty input passes the first check, and both calls there then write
    /// nothing.
    /// </summary>
    private static void DecodeBase64(XmlQueryRuntime runtime, IList<XPathNavigator> base64String) {
        XmlQueryOutput output = runtime.Output;
        int index = -1;
        index++;
        // XPath translate swaps '-' for '+' and '_' for '/', so text in either base64 alphabet
        // reaches the same lookup keys.
        String text = System.Xml.Xsl.Runtime.XsltFunctions.Translate(index >= base64String.Count ? @"" : base64String[index].Value, @"-_", @"+/");
        XmlQueryNodeSequence bits = null;
        // substring(text, length-1) uses XPath's 1-based positions and yields the last two
        // characters; for a length of 8 it starts at position 7. No '=' among them means no
        // padding, so the whole text is decoded in one pass.
        if (!System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.Substring(text, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(text.Length) - 1)), @"=")) {
            // StartRtfConstruction replaces output with a fragment writer. Everything
            // Base64ToBinary writes until EndRtfConstruction becomes the fragment, whose string
            // value is the bit string handed to BinaryToText.
            runtime.StartRtfConstruction(Base64StylesheetUri, out output);
            Base64ToBinary(runtime, text);
            bits = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bits, runtime.EndRtfConstruction(out output));
            BinaryToText(runtime, bits);
        }
        // Second-to-last and last character of the text; these two values select which of the
        // padded branches below runs.
        String secondLast = System.Xml.Xsl.Runtime.XsltFunctions.Substring(text, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(text.Length) - 1), ((double)1));
        String last = System.Xml.Xsl.Runtime.XsltFunctions.Substring(text, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(text.Length), ((double)1));
        XmlQueryNodeSequence leadingBits = null;
        XmlQueryItemSequence tailBits = null;
        // Exactly one trailing '=': the part before the first '=' is decoded whole, then the end
        // of the text is decoded again on its own.
        if ((!System.String.Equals(secondLast, @"=") && System.String.Equals(last, @"="))) {
            runtime.StartRtfConstruction(Base64StylesheetUri, out output);
            Base64ToBinary(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(text, @"="));
            leadingBits = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(leadingBits, runtime.EndRtfConstruction(out output));
            BinaryToText(runtime, leadingBits);
            runtime.StartRtfConstruction(Base64StylesheetUri, out output);
            // For length n this takes characters n-3 to n-1 (for example positions 9 to 11 of a
            // 12-character text), which leaves out the final '='. Of the 18 bits they give,
            // substring(...,1,6) keeps the first six, and that string goes to BinaryToText as a
            // one-item sequence.
            Base64ToBinary(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(text, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(text.Length) - 3), ((double)3)));
            tailBits = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(tailBits, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(runtime.EndRtfConstruction(out output).Value, 1, 6), 1, runtime));
            BinaryToText(runtime, tailBits);
        }
        XmlQueryNodeSequence paddedLeadingBits = null;
        XmlQueryItemSequence paddedTailBits = null;
        // Two trailing '=': the part before '==' is decoded whole. Then characters n-3 and n-2
        // (for example 5 and 6 of an 8-character text) are decoded again, and the first seven of
        // their twelve bits are passed on.
        if ((System.String.Equals(secondLast, @"=") && System.String.Equals(last, @"="))) {
            runtime.StartRtfConstruction(Base64StylesheetUri, out output);
            Base64ToBinary(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(text, @"=="));
            paddedLeadingBits = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(paddedLeadingBits, runtime.EndRtfConstruction(out output));
            BinaryToText(runtime, paddedLeadingBits);
            runtime.StartRtfConstruction(Base64StylesheetUri, out output);
            Base64ToBinary(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(text, (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(text.Length) - 3), ((double)2)));
            paddedTailBits = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(paddedTailBits, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(runtime.EndRtfConstruction(out output).Value, 1, 7), 1, runtime));
            BinaryToText(runtime, paddedTailBits);
        }
    }

    /// <summary>
    /// Recursive: each call writes the text for the front of the bit string and calls itself on the
    /// rest, stopping once nothing is left. Only the string value of binaryString is used, because
    /// XsltConvert.ToString takes the first item. A 24-character string in which every byte matches
    /// takes three writing calls plus a final empty one.
    /// </summary>
    private static void BinaryToText(XmlQueryRuntime runtime, IList<XPathItem> binaryString) {
        XmlQueryOutput output = runtime.Output;
        // The first eight characters, or fewer at the end of the string; a short remainder such as
        // '00' is still looked up.
        String firstByte = System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), ((double)1), ((double)8));
        if (!System.String.Equals(firstByte, @"")) {
            XmlQueryNodeSequence matches = null;
            matches = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(matches);
            XmlQueryNodeSequence target = matches;
            int mapIndex = -1;
            IList<XPathNavigator> maps = binarydatamap(runtime);
            System.Xml.Xsl.Runtime.ElementContentIterator tables = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator groups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator entries = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator keys = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator values = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Walks the map tables by element names 11, 12 and 3 in namespace 1. For each entry
            // whose child 4 equals firstByte, it clones every child 5 into matches. The break
            // leaves only the key loop, so later entries with the same key add their values too.
            while (maps.Count > (++mapIndex)) {
                XPathNavigator map = maps[mapIndex];
                tables.Create(map, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                while (tables.MoveNext()) {
                    groups.Create(tables.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
                    while (groups.MoveNext()) {
                        entries.Create(groups.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (entries.MoveNext()) {
                            keys.Create(entries.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                            while (keys.MoveNext()) {
                                if (System.String.Equals(keys.Current.Value, firstByte)) {
                                    values.Create(entries.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                                    while (values.MoveNext()) {
                                        target.AddClone(values.Current);
                                        target = matches;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            bool hasText = false;
            int matchIndex = -1;
            // hasText becomes true when at least one collected value is non-empty; with no match
            // at all it stays false.
            while (matches.Count > (++matchIndex)) {
                if (!System.String.Equals(matches[matchIndex].Value, @"")) {
                    hasText = true;
                    break;
                }
            }
            if (hasText) {
                // Writes the value of the first collected node, even when the check above
                // succeeded on a later one. Then it recurses from character 9; for example
                // '0100000101000010' continues with '01000010'.
                output.WriteString(matches[0].Value);
                XmlQueryItemSequence rest = null;
                rest = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(rest, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), ((double)9)), 1, runtime));
                BinaryToText(runtime, rest);
            }
            else {
                // With no non-empty 8-character match, the same tables are searched with the first
                // sixteen characters as the key, and the first child 5 of the first matching entry
                // is kept.
                int wideMapIndex = -1;
                IList<XPathNavigator> wideMaps = binarydatamap(runtime);
                System.Xml.Xsl.Runtime.ElementContentIterator wideTables = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator wideGroups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator wideEntries = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator wideKeys = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                System.Xml.Xsl.Runtime.ElementContentIterator wideValues = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                String character = @"";
                bool found = false;
                // found stops the outer four loops; the inner key loop ends through its own break.
                while (!found && wideMaps.Count > (++wideMapIndex)) {
                    XPathNavigator wideMap = wideMaps[wideMapIndex];
                    wideTables.Create(wideMap, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                    while (!found && wideTables.MoveNext()) {
                        wideGroups.Create(wideTables.Current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(1));
                        while (!found && wideGroups.MoveNext()) {
                            wideEntries.Create(wideGroups.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                            while (!found && wideEntries.MoveNext()) {
                                wideKeys.Create(wideEntries.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                                while (wideKeys.MoveNext()) {
                                    // For a remainder shorter than sixteen characters, the key
                                    // compared is the whole remainder.
                                    if (System.String.Equals(wideKeys.Current.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), ((double)1), ((double)16)))) {
                                        wideValues.Create(wideEntries.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                                        if (wideValues.MoveNext()) {
                                            character = wideValues.Current.Value;
                                            found = true;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Writes the found value, or nothing if no entry matched, and always moves on by
                // sixteen characters. An unmatched tail such as '00' therefore writes no text, and
                // the recursion ends on the next call.
                output.WriteString(character);
                XmlQueryItemSequence wideRest = null;
                wideRest = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(wideRest, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binaryString), ((double)17)), 1, runtime));
                BinaryToText(runtime, wideRest);
            }
        }
    }

    private static void Base64ToBinary(XmlQueryRuntime runtime, String @string) {
        XmlQueryOutput output = runtime.Output;
        String firstCharacter = System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, ((double)1), ((double)1));
        if (!System.String.Equals(firstCharacter, @"")) {
            XmlQueryNodeSequence matches = null;
            matches = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(matches);
            XmlQueryNodeSequence target = matches;
            int mapIndex = -1;
            IList<XPathNavigator> maps = binarydatamap(runtime);
            System.Xml.Xsl.Runtime.ElementContentIterator tables = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator groups = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator entries = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator keys = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator values = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // Looks the character up under element names 11, 13 and 3, with key child 10, and
            // collects every child 4 of the matching entries. A character with no entry leaves
            // matches empty.
            while (maps.Count > (++mapIndex)) {
                XPathNavigator map = maps[mapIndex];
                tables.Create(map, runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
                while (tables.MoveNext()) {
                    groups.Create(tables.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(1));
                    while (groups.MoveNext()) {
                        entries.Create(groups.Current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(1));
                        while (entries.MoveNext()) {
                            keys.Create(entries.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
                            while (keys.MoveNext()) {
                                if (System.String.Equals(keys.Current.Value, firstCharacter)) {
                                    values.Create(entries.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                                    while (values.MoveNext()) {
                                        target.AddClone(values.Current);
                                        target = matches;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Only the first match's length sets the padding count. A 3-character value asks for 3
            // more zeros, and an empty match list asks for six, so an unknown character writes
            // '000000'.
            IList<XPathItem> items = System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(matches);
            int firstIndex = -1;
            firstIndex++;
            String firstValue = firstIndex >= matches.Count ? @"" : matches[firstIndex].Value;
            PadBinary(runtime, items, ((double)6) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(firstValue.Length));
        }
        // Recurses on the text from the second character, one character per call, so recursion
        // depth equals the text length.
        if (!System.String.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, ((double)2)), @"")) {
            Base64ToBinary(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(@string, ((double)2)));
        }
    }

    private static void PadBinary(XmlQueryRuntime runtime, IList<XPathItem> @string, double number) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryItemSequence padded = null;
        if ((number > ((double)0))) {
            // StringToAtomicValue wraps the new string as a one-item sequence, so the recursive
            // call reads it back through XsltConvert.ToString.
            padded = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(padded, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.String.Concat(@"0", System.Xml.Xsl.Runtime.XsltConvert.ToString(@string)), 1, runtime));
            // The next count is computed from the old length plus the added zero, which equals 6
            // minus the new length.
            PadBinary(runtime, padded, ((double)6) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltConvert.ToString(@string).Length) - ((double)1));
        }
        if ((number == ((double)0))) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(@string));
        }
    }

    /// <summary>
    /// Writes nothing unless the context has at least one child element named 14, 16, 17, 18, 19 or
    /// 20 in namespace 15. Otherwise it writes one tr, whose cells depend on which of those
    /// children are present.
    /// </summary>
    private static void WriteReactionRow(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator drugCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator reactionCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator sourceCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator thirdCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator fourthCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator fifthCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator drugColumnCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator drugs = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator productNameCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator productNames = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator atcCodes = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator excipientCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator excipientReactions = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator substanceCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator substances = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator reactionColumnCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator sourceColumnCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator reactions = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator sources = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        XmlQueryNodeSequence substanceList = null;
        XPathNavigator atcNavigator = null;
        XPathNavigator reactionNavigator = null;
        XPathNavigator sourceNavigator = null;
        // The checks run in turn and stop at the first that finds a child; each iterator only
        // tests whether such a child exists.
        drugCheck.Create(context, runtime.GetAtomizedName(14), runtime.GetAtomizedName(15));
        bool hasRow = drugCheck.MoveNext();
        if (!hasRow) {
            reactionCheck.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(15));
            hasRow = reactionCheck.MoveNext();
        }
        if (!hasRow) {
            sourceCheck.Create(context, runtime.GetAtomizedName(17), runtime.GetAtomizedName(15));
            hasRow = sourceCheck.MoveNext();
        }
        if (!hasRow) {
            thirdCheck.Create(context, runtime.GetAtomizedName(18), runtime.GetAtomizedName(15));
            hasRow = thirdCheck.MoveNext();
        }
        if (!hasRow) {
            fourthCheck.Create(context, runtime.GetAtomizedName(19), runtime.GetAtomizedName(15));
            hasRow = fourthCheck.MoveNext();
        }
        if (!hasRow) {
            fifthCheck.Create(context, runtime.GetAtomizedName(20), runtime.GetAtomizedName(15));
            hasRow = fifthCheck.MoveNext();
        }
        if (!hasRow) {
            return;
        }
        // A row that exists only because of children 18, 19 or 20 gets no td from this method;
        // anything inside it then comes from nk.
        output.WriteStartElementLocalName(@"tr");
        drugColumnCheck.Create(context, runtime.GetAtomizedName(14), runtime.GetAtomizedName(15));
        // First cell, present only when there is at least one child 14; it holds one block of divs
        // per child 14, in document order.
        if (drugColumnCheck.MoveNext()) {
            output.WriteStartElementLocalName(@"td");
            output.WriteStartAttributeUnchecked(@"width");
            output.WriteStringUnchecked(@"20%");
            output.WriteEndAttributeUnchecked();
            drugs.Create(context, runtime.GetAtomizedName(14), runtime.GetAtomizedName(15));
            while (drugs.MoveNext()) {
                productNameCheck.Create(drugs.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(15));
                // The Varenavn div appears only when child 21 exists, and it shows the value of
                // the first such child.
                if (productNameCheck.MoveNext()) {
                    output.WriteStartElementLocalName(@"div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked(@"b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(@"Varenavn:");
                    output.WriteEndElementUnchecked(@"b");
                    // After the bold label comes a non-breaking space, then a newline and tabs
                    // written as literal text.
                    output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                    productNames.Create(drugs.Current, runtime.GetAtomizedName(21), runtime.GetAtomizedName(15));
                    output.WriteStringUnchecked(productNames.MoveNext() ? productNames.Current.Value : @"");
                    output.WriteEndElement();
                }
                atcCodes.Create(drugs.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(15));
                // One Atc div per child 22, showing its attribute 8, or empty text when that
                // attribute is missing.
                while (atcCodes.MoveNext()) {
                    output.WriteStartElementLocalName(@"div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked(@"b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(@"Atc:");
                    output.WriteEndElementUnchecked(@"b");
                    output.WriteStringUnchecked("\u00A0");
                    // atcNavigator is reassigned from SyncToNavigator on every iteration, because
                    // a successful MoveToAttribute leaves it on the attribute.
                    atcNavigator = SyncToNavigator(atcNavigator, atcCodes.Current);
                    output.WriteStringUnchecked((atcNavigator.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))
                                ? atcNavigator.Value
                                : @""));
                    output.WriteEndElement();
                }
                excipientCheck.Create(drugs.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(15));
                if (excipientCheck.MoveNext()) {
                    output.WriteStartElementLocalName(@"div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked(@"b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(@"Hjelpestoffreaksjon:");
                    output.WriteEndElementUnchecked(@"b");
                    output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                    // 'Ja' if any child 23 has the exact string value 'true' (case-sensitive,
                    // untrimmed), otherwise 'Nei'; for example, values 'false' and 'true' give
                    // 'Ja'.
                    String excipientReaction = @"Nei";
                    excipientReactions.Create(drugs.Current, runtime.GetAtomizedName(23), runtime.GetAtomizedName(15));
                    while (excipientReactions.MoveNext()) {
                        if (System.String.Equals(excipientReactions.Current.Value, @"true")) {
                            excipientReaction = @"Ja";
                            break;
                        }
                    }
                    output.WriteStringUnchecked(excipientReaction);
                    output.WriteEndElement();
                }
                substanceCheck.Create(drugs.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(15));
                if (substanceCheck.MoveNext()) {
                    output.WriteStartElementLocalName(@"div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked(@"b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(@"Virkestoff:");
                    output.WriteEndElementUnchecked(@"b");
                    output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                    // All child 24 elements are copied into substanceList first, so their count is
                    // known before the names are written.
                    substanceList = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(substanceList);
                    XmlQueryNodeSequence target = substanceList;
                    substances.Create(drugs.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(15));
                    while (substances.MoveNext()) {
                        target.AddClone(substances.Current);
                        target = substanceList;
                    }
                    int position = ((int)0);
                    int substanceIndex = -1;
                    while (substanceList.Count > (++substanceIndex)) {
                        XPathNavigator substance = substanceList[substanceIndex];
                        position = (position + 1);
                        output.WriteStringUnchecked(substance.Value);
                        // A comma and non-breaking space follow every name except the last: with
                        // three names, positions 1 and 2 get one and position 3 does not.
                        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(substanceList.Count)) {
                            output.WriteStringUnchecked(",\u00A0");
                        }
                    }
                    output.WriteEndElement();
                }
            }
            // Closes the first td after the blocks for all child 14 elements.
            output.WriteEndElement();
        }
        // The second cell appears when the context has a child 16 or a child 17.
        reactionColumnCheck.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(15));
        bool hasDetails = reactionColumnCheck.MoveNext();
        if (!hasDetails) {
            sourceColumnCheck.Create(context, runtime.GetAtomizedName(17), runtime.GetAtomizedName(15));
            hasDetails = sourceColumnCheck.MoveNext();
        }
        if (hasDetails) {
            output.WriteStartElementLocalName(@"td");
            output.WriteStartAttributeUnchecked(@"width");
            output.WriteStringUnchecked(@"20%");
            output.WriteEndAttributeUnchecked();
            reactions.Create(context, runtime.GetAtomizedName(16), runtime.GetAtomizedName(15));
            while (reactions.MoveNext()) {
                output.WriteStartElementLocalName(@"div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked(@"b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(@"Reaksjon:");
                output.WriteEndElementUnchecked(@"b");
                output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
                reactionNavigator = SyncToNavigator(reactionNavigator, reactions.Current);
                // Attribute 25 is written directly when present; otherwise the reaction element is
                // handed to ks.
                if (reactionNavigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
                    output.WriteStringUnchecked(reactionNavigator.Value);
                }
                else {
                    ks(runtime, reactions.Current);
                }
                output.WriteEndElement();
            }
            sources.Create(context, runtime.GetAtomizedName(17), runtime.GetAtomizedName(15));
            while (sources.MoveNext()) {
                output.WriteStartElementLocalName(@"div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked(@"b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(@"Kilde:");
                output.WriteEndElementUnchecked(@"b");
                output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
                sourceNavigator = SyncToNavigator(sourceNavigator, sources.Current);
                // Same pattern as the reaction divs, with kt taking source elements that lack
                // attribute 25.
                if (sourceNavigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
                    output.WriteStringUnchecked(sourceNavigator.Value);
                }
                else {
                    kt(runtime, sources.Current);
                }
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        // nk runs for every row that passed the existence check, after both cells and before the
        // row is closed, so anything it writes lands inside the tr.
        nk(runtime, context);
        output.WriteEndElement();
    }
}

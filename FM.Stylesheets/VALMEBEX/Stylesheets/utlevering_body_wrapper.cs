/*
 * Renders parts of an XML document as HTML fragments through the runtime's XmlQueryOutput. aqh
 * searches the whole document for nodes matching name filter 90 and writes them into one div,
 * choosing a format from the substring found in each node's attribute 142. It then always calls
 * aqi, which writes a second div for nodes matching name filter 91. aqj and aqk each write a
 * header row and a value row of table cells, with one column for each optional child element that
 * is present. The remaining helpers read attributes through a reused navigator and query direct
 * children or grandchildren by atomized name.
 */
#pragma warning disable 1591

namespace VALMEBEX.Stylesheets {
    using System;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class utlevering_body_wrapper {
        
        /// <summary>
        /// Checks for matches with a separate probe iterator so that the div opens only when at
        /// least one matching node exists. A second iterator drives the loop because the probe has
        /// already advanced past the first match. One attribute navigator is shared by every read
        /// in the loop.
        /// </summary>
        private static void aqh(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            XPathNavigator rootNavigator = null;
            rootNavigator = SyncToNavigator(rootNavigator, n);
            // Moving to the root makes the descendant search cover the whole document, not only
            // the subtree under n.
            rootNavigator.MoveToRoot();
            DescendantIterator probe = default(DescendantIterator);
            probe.Create(rootNavigator, m.GetNameFilter(90), false);
            if (probe.MoveNext()) {
                output.WriteStartElementLocalName("div");
                DescendantIterator entries = default(DescendantIterator);
                entries.Create(rootNavigator, m.GetNameFilter(90), false);
                XPathNavigator attribute = null;
                XPathNavigator documentRoot = null;
                while (entries.MoveNext()) {
                    XPathNavigator entry = entries.Current;
                    // A missing attribute becomes "", so none of the Contains tests match and the
                    // entry falls to the final else branch. Because these are substring tests
                    // checked in order, a value containing both "7170" and "7110" takes the first
                    // branch.
                    string codeSystem = ReadAttributeValue(m, ref attribute, entry, 142) ?? "";
                    if (XsltFunctions.Contains(codeSystem, "7170")) {
                        // For example, code "R05" with no other attributes produces "R05", a
                        // non-breaking space and "(ICPC-2)".
                        WriteCodedEntry(m, output, ref attribute, entry, "\u00A0(ICPC-2)");
                    }
                    else if (XsltFunctions.Contains(codeSystem, "7110")) {
                        WriteCodedEntry(m, output, ref attribute, entry, "\u00A0(ICD-10)");
                    }
                    else if (XsltFunctions.Contains(codeSystem, "7434")) {
                        // Uses a fallback chain in which the first present source wins: attribute
                        // 9 as plain text, then attribute 8 with a "Fritekst:" label, then every
                        // name-filter-91 node passed to ake.
                        string text = ReadAttributeValue(m, ref attribute, entry, 9);
                        if (text != null) {
                            output.WriteString(text);
                        }
                        else {
                            string freeText = ReadAttributeValue(m, ref attribute, entry, 8);
                            if (freeText != null) {
                                WriteStrongFreeText(output, freeText);
                            }
                            else {
                                // The search starts again from the document root, not from the
                                // entry. As a result, every entry that reaches this point passes
                                // the same set of nodes to ake.
                                documentRoot = SyncToNavigator(documentRoot, entry);
                                documentRoot.MoveToRoot();
                                DescendantIterator details = default(DescendantIterator);
                                details.Create(documentRoot, m.GetNameFilter(91), false);
                                while (details.MoveNext()) {
                                    ake(m, details.Current);
                                }
                            }
                        }
                    }
                    else if (XsltFunctions.Contains(codeSystem, "7435")) {
                        // Uses the same fallback chain as the "7434" branch, except that the last
                        // step passes the nodes to akf.
                        string text = ReadAttributeValue(m, ref attribute, entry, 9);
                        if (text != null) {
                            output.WriteString(text);
                        }
                        else {
                            string freeText = ReadAttributeValue(m, ref attribute, entry, 8);
                            if (freeText != null) {
                                WriteStrongFreeText(output, freeText);
                            }
                            else {
                                documentRoot = SyncToNavigator(documentRoot, entry);
                                documentRoot.MoveToRoot();
                                DescendantIterator details = default(DescendantIterator);
                                details.Create(documentRoot, m.GetNameFilter(91), false);
                                while (details.MoveNext()) {
                                    akf(m, details.Current);
                                }
                            }
                        }
                    }
                    else {
                        string text = ReadAttributeValue(m, ref attribute, entry, 9);
                        if (text != null) {
                            output.WriteString(text);
                        }
                        else {
                            string freeText = ReadAttributeValue(m, ref attribute, entry, 8);
                            if (freeText != null) {
                                WriteStrongFreeText(output, freeText);
                            }
                            else {
                                // This is the last fallback. When attribute 10 is also missing, an
                                // empty string is written, so the entry adds no visible text.
                                output.WriteString(ReadAttributeValue(m, ref attribute, entry, 10) ?? "");
                            }
                        }
                    }
                }
                output.WriteEndElement();
            }
            // Runs whether or not the div above was written.
            aqi(m, n);
        }
        
        /// <summary>
        /// Returns without any output when the document has no name-filter-91 node.
        /// </summary>
        private static void aqi(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            XPathNavigator rootNavigator = null;
            rootNavigator = SyncToNavigator(rootNavigator, n);
            rootNavigator.MoveToRoot();
            DescendantIterator probe = default(DescendantIterator);
            probe.Create(rootNavigator, m.GetNameFilter(91), false);
            if (!probe.MoveNext()) {
                return;
            }
            output.WriteStartElementLocalName("div");
            string text = null;
            XPathNavigator attribute = null;
            DescendantIterator details = default(DescendantIterator);
            details.Create(rootNavigator, m.GetNameFilter(91), false);
            // Stops at the first node that carries attribute 9. For example, with nodes A (no
            // attribute), B (attribute "x") and C (attribute "y"), only "x" is written and C is
            // never read.
            while (text == null && details.MoveNext()) {
                text = ReadAttributeValue(m, ref attribute, details.Current, 9);
            }
            if (text != null) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(text);
            }
            else {
                // Runs only when no node carries attribute 9. In that case every matching node, in
                // document order, is passed to akd.
                DescendantIterator allDetails = default(DescendantIterator);
                allDetails.Create(rootNavigator, m.GetNameFilter(91), false);
                while (allDetails.MoveNext()) {
                    akd(m, allDetails.Current);
                }
            }
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Each presence flag is computed once, so the header row and the value row always have the
        /// same columns in the same order. Nothing is written when none of the four children exist.
        /// </summary>
        private static void aqj(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            bool hasInstitution = HasChildElement(m, n, 51);
            bool hasDepartment = HasChildElement(m, n, 52);
            bool hasNordic = HasChildElement(m, n, 143);
            bool hasInstitutionId = HasChildElement(m, n, 144);
            if (!(hasInstitution || hasDepartment || hasNordic || hasInstitutionId)) {
                return;
            }
            output.WriteStartElementLocalName("tr");
            if (hasInstitution) {
                // Only the institution column is written with firstInRow set to true. When that
                // column is absent, the first cell written takes the checked path.
                WriteWideCell(output, "th", "Institusjon", true);
            }
            if (hasDepartment) {
                WriteWideCell(output, "th", "Avdeling", false);
            }
            if (hasNordic) {
                WriteWideCell(output, "th", "Nordisk/eøs", false);
            }
            if (hasInstitutionId) {
                WriteWideCell(output, "th", "InstitusjonsID", false);
            }
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            if (hasInstitution) {
                WriteWideCell(output, "td", FirstChildValue(m, n, 51), true);
            }
            if (hasDepartment) {
                WriteWideCell(output, "td", FirstChildValue(m, n, 52), false);
            }
            if (hasNordic) {
                WriteWideCell(output, "td", YesOrNo(m, n, 143), false);
            }
            if (hasInstitutionId) {
                // Scans all children named 144 for attribute 8 before it tries attribute 9 on any
                // of them, and uses "" when neither is found.
                string institutionId = FirstChildAttributeValue(m, n, 144, 8) ?? FirstChildAttributeValue(m, n, 144, 9) ?? "";
                WriteWideCell(output, "td", institutionId, false);
            }
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Follows the same two-row layout as aqj for three optional children. The table is skipped
        /// when all three are absent.
        /// </summary>
        private static void aqk(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            bool hasConferred = HasChildElement(m, n, 145);
            bool hasDoctor = HasChildElement(m, n, 146);
            bool hasReason = HasChildElement(m, n, 105);
            if (!(hasConferred || hasDoctor || hasReason)) {
                return;
            }
            output.WriteStartElementLocalName("tr");
            if (hasConferred) {
                WriteWideCell(output, "th", "Konferert med kunde", true);
            }
            if (hasDoctor) {
                // The header contains attribute 10 of the first matching grandchild, for example
                // "Legens Id (123)". When that attribute is missing, the helper returns "" and the
                // header reads "Legens Id ()".
                WriteWideCell(output, "th", "Legens Id (" + FirstGrandchildAttributeValue(m, n, 146, 13, 10) + ")", false);
            }
            if (hasReason) {
                WriteWideCell(output, "th", "Begrunnelse", false);
            }
            output.WriteEndElement();
            output.WriteStartElementLocalName("tr");
            if (hasConferred) {
                WriteWideCell(output, "td", YesOrNo(m, n, 145), true);
            }
            if (hasDoctor) {
                WriteWideCell(output, "td", FirstGrandchildValue(m, n, 146, 15), false);
            }
            if (hasReason) {
                WriteWideCell(output, "td", FirstChildValue(m, n, 105), false);
            }
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Moves the caller's navigator to current and then onto the named attribute, with
        /// namespace index 1. A successful move leaves the navigator on the attribute, which is why
        /// each call syncs it again first. The method returns null when the attribute is absent, so
        /// callers can tell an absent attribute from an empty one.
        /// </summary>
        private static string ReadAttributeValue(XmlQueryRuntime m, ref XPathNavigator navigator, XPathNavigator current, int localNameIndex) {
            navigator = SyncToNavigator(navigator, current);
            return navigator.MoveToAttribute(m.GetAtomizedName(localNameIndex), m.GetAtomizedName(1)) ? navigator.Value : null;
        }
        
        /// <summary>
        /// Unlike the fallback chains in aqh, this writes every part that is present, in a fixed
        /// order: the code with its suffix, the text followed by a non-breaking space, and then a
        /// bold "Fritekst:" label followed by the free text.
        /// </summary>
        private static void WriteCodedEntry(XmlQueryRuntime m, XmlQueryOutput output, ref XPathNavigator attribute, XPathNavigator entry, string codeSuffix) {
            string code = ReadAttributeValue(m, ref attribute, entry, 10);
            if (code != null) {
                output.WriteString(code);
                output.WriteStringUnchecked(codeSuffix);
            }
            string text = ReadAttributeValue(m, ref attribute, entry, 9);
            if (text != null) {
                output.WriteString(text);
                output.WriteStringUnchecked("\u00A0");
            }
            string freeText = ReadAttributeValue(m, ref attribute, entry, 8);
            if (freeText != null) {
                output.WriteStartElementLocalName("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Fritekst:\u00A0");
                output.WriteEndElement();
                output.WriteStringUnchecked(freeText);
            }
        }
        
        /// <summary>
        /// The label is wrapped in a span with class "strong", and the span closes before the free
        /// text. This means the free text is written as a sibling of the span, not inside it.
        /// </summary>
        private static void WriteStrongFreeText(XmlQueryOutput output, string freeText) {
            output.WriteStartElementLocalName("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fritekst:\u00A0");
            output.WriteEndElement();
            output.WriteStringUnchecked(freeText);
        }
        
        /// <summary>
        /// Every cell gets a width of 25%, so four columns fill the row. The firstInRow path first
        /// calls StartElementContentUnchecked to end the start tag of the row just opened, then
        /// writes the cell with the unchecked element calls.
        /// </summary>
        private static void WriteWideCell(XmlQueryOutput output, string elementName, string text, bool firstInRow) {
            if (firstInRow) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked(elementName);
            }
            else {
                output.WriteStartElementLocalName(elementName);
            }
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(text);
            if (firstInRow) {
                output.WriteEndElementUnchecked(elementName);
            }
            else {
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Looks only at direct element children with the given local name and namespace index 4.
        /// It returns true as soon as one child is found.
        /// </summary>
        private static bool HasChildElement(XmlQueryRuntime m, XPathNavigator parent, int localNameIndex) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(parent, m.GetAtomizedName(localNameIndex), m.GetAtomizedName(4));
            return children.MoveNext();
        }
        
        /// <summary>
        /// Returns the string value of the first matching child, or "" when there is none.
        /// </summary>
        private static string FirstChildValue(XmlQueryRuntime m, XPathNavigator parent, int localNameIndex) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(parent, m.GetAtomizedName(localNameIndex), m.GetAtomizedName(4));
            return children.MoveNext() ? children.Current.Value : "";
        }
        
        /// <summary>
        /// Returns "Ja" if any matching child's value is exactly "true". The comparison is ordinal
        /// and the value is not trimmed, so "True" or " true" gives "Nei". The method also returns
        /// "Nei" when no child exists.
        /// </summary>
        private static string YesOrNo(XmlQueryRuntime m, XPathNavigator parent, int localNameIndex) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(parent, m.GetAtomizedName(localNameIndex), m.GetAtomizedName(4));
            while (children.MoveNext()) {
                if (string.Equals(children.Current.Value, "true")) {
                    return "Ja";
                }
            }
            return "Nei";
        }
        
        /// <summary>
        /// Returns the attribute from the first child, in document order, that has it. It returns
        /// null, not "", so callers can chain the result with ??.
        /// </summary>
        private static string FirstChildAttributeValue(XmlQueryRuntime m, XPathNavigator parent, int childNameIndex, int attributeNameIndex) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(parent, m.GetAtomizedName(childNameIndex), m.GetAtomizedName(4));
            XPathNavigator attribute = null;
            while (children.MoveNext()) {
                string value = ReadAttributeValue(m, ref attribute, children.Current, attributeNameIndex);
                if (value != null) {
                    return value;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Grandchildren are matched with namespace index 14, not 4. Unlike
        /// FirstChildAttributeValue, this returns "" when no grandchild carries the attribute.
        /// </summary>
        private static string FirstGrandchildAttributeValue(XmlQueryRuntime m, XPathNavigator parent, int childNameIndex, int grandchildNameIndex, int attributeNameIndex) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(parent, m.GetAtomizedName(childNameIndex), m.GetAtomizedName(4));
            XPathNavigator attribute = null;
            while (children.MoveNext()) {
                ElementContentIterator grandchildren = default(ElementContentIterator);
                grandchildren.Create(children.Current, m.GetAtomizedName(grandchildNameIndex), m.GetAtomizedName(14));
                while (grandchildren.MoveNext()) {
                    string value = ReadAttributeValue(m, ref attribute, grandchildren.Current, attributeNameIndex);
                    if (value != null) {
                        return value;
                    }
                }
            }
            return "";
        }
        
        /// <summary>
        /// Skips children that have no matching grandchild and returns the value of the first
        /// grandchild found under the earliest child that has one.
        /// </summary>
        private static string FirstGrandchildValue(XmlQueryRuntime m, XPathNavigator parent, int childNameIndex, int grandchildNameIndex) {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(parent, m.GetAtomizedName(childNameIndex), m.GetAtomizedName(4));
            while (children.MoveNext()) {
                ElementContentIterator grandchildren = default(ElementContentIterator);
                grandchildren.Create(children.Current, m.GetAtomizedName(grandchildNameIndex), m.GetAtomizedName(14));
                if (grandchildren.MoveNext()) {
                    return grandchildren.Current.Value;
                }
            }
            return "";
        }
    }
}

#pragma warning restore 1591

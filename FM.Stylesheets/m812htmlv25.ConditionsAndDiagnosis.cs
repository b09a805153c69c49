/*
 * Renders HTML fragments from XML documents through the XSLT query runtime. One method turns up to
 * three optional child elements of a context node into a two-row table fragment. The other two
 * render descendant elements found anywhere in the context's document. Elements are picked by
 * names the runtime resolves from numeric indexes, and every method writes directly to the
 * runtime's shared output. The code-listing method always ends by calling the specification
 * method, which writes its own div or nothing.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {
    /// <summary>
    /// Builds a header row and a value row from up to three child elements of context, all in
    /// namespace index 14 and told apart by name indexes 152, 153 and 154. Each child that is
    /// present adds one 25%-wide column to both rows, so with all three present the columns cover
    /// 75% of the width. When none is present, nothing is written. The tr elements go into whatever
    /// element the caller has open.
    /// </summary>
    private static void ayq(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator earliestCheck = default(ElementContentIterator);
        // Each ElementContentIterator is a struct that walks the children once, so the code
        // creates a new one for every test or pass. The nested checks stop at the first name that
        // has a match.
        earliestCheck.Create(context, runtime.GetAtomizedName(152), runtime.GetAtomizedName(14));
        if (!earliestCheck.MoveNext()) {
            ElementContentIterator dischargedCheck = default(ElementContentIterator);
            dischargedCheck.Create(context, runtime.GetAtomizedName(153), runtime.GetAtomizedName(14));
            if (!dischargedCheck.MoveNext()) {
                ElementContentIterator lockedCheck = default(ElementContentIterator);
                lockedCheck.Create(context, runtime.GetAtomizedName(154), runtime.GetAtomizedName(14));
                if (!lockedCheck.MoveNext()) {
                    // Reached only when none of the three children exist; returning here keeps
                    // empty tr elements out of the output.
                    return;
                }
            }
        }

        // Header row: one th for each present child, in the fixed order 152, 153, 154, each
        // holding a fixed label string.
        output.WriteStartElementLocalName("tr");
        ElementContentIterator earliestHeader = default(ElementContentIterator);
        earliestHeader.Create(context, runtime.GetAtomizedName(152), runtime.GetAtomizedName(14));
        if (earliestHeader.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tidligste tillate utlevering");
            output.WriteEndElementUnchecked("th");
        }
        ElementContentIterator dischargedHeader = default(ElementContentIterator);
        dischargedHeader.Create(context, runtime.GetAtomizedName(153), runtime.GetAtomizedName(14));
        if (dischargedHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utskrevet fra sykehus");
            output.WriteEndElement();
        }
        ElementContentIterator lockedHeader = default(ElementContentIterator);
        lockedHeader.Create(context, runtime.GetAtomizedName(154), runtime.GetAtomizedName(14));
        if (lockedHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Låst resept");
            output.WriteEndElement();
        }
        output.WriteEndElement();

        // Value row: uses the same presence tests in the same order as the header row, so each td
        // lines up under its th.
        output.WriteStartElementLocalName("tr");
        ElementContentIterator earliestCell = default(ElementContentIterator);
        earliestCell.Create(context, runtime.GetAtomizedName(152), runtime.GetAtomizedName(14));
        if (earliestCell.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Every matching child, not just the first, is cloned into the sequence, and arh gets
            // the whole sequence while this td is still open.
            XmlQueryNodeSequence earliestNodes = XmlQueryNodeSequence.CreateOrReuse(null);
            ElementContentIterator earliestValues = default(ElementContentIterator);
            earliestValues.Create(context, runtime.GetAtomizedName(152), runtime.GetAtomizedName(14));
            while (earliestValues.MoveNext()) {
                earliestNodes.AddClone(earliestValues.Current);
            }
            arh(runtime, earliestNodes);
            output.WriteEndElement();
        }

        ElementContentIterator dischargedCell = default(ElementContentIterator);
        dischargedCell.Create(context, runtime.GetAtomizedName(153), runtime.GetAtomizedName(14));
        if (dischargedCell.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // The cell reads "Ja" if any matching child's string value is exactly "true", or else
            // "Nei" if any is exactly "false". The comparison is ordinal and case-sensitive, so
            // values such as "True" or " true" leave the td empty. With children "false" then
            // "true", the first scan finds "true" and writes "Ja".
            ElementContentIterator dischargedTrue = default(ElementContentIterator);
            dischargedTrue.Create(context, runtime.GetAtomizedName(153), runtime.GetAtomizedName(14));
            bool isDischarged = false;
            while (dischargedTrue.MoveNext()) {
                if (string.Equals(dischargedTrue.Current.Value, "true")) {
                    isDischarged = true;
                    break;
                }
            }
            if (isDischarged) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                // This second pass runs only when no child equals "true", so "Ja" and "Nei" are
                // never both written.
                ElementContentIterator dischargedFalse = default(ElementContentIterator);
                dischargedFalse.Create(context, runtime.GetAtomizedName(153), runtime.GetAtomizedName(14));
                bool isNotDischarged = false;
                while (dischargedFalse.MoveNext()) {
                    if (string.Equals(dischargedFalse.Current.Value, "false")) {
                        isNotDischarged = true;
                        break;
                    }
                }
                if (isNotDischarged) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }

        ElementContentIterator lockedCell = default(ElementContentIterator);
        lockedCell.Create(context, runtime.GetAtomizedName(154), runtime.GetAtomizedName(14));
        if (lockedCell.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Applies the same true/false rule as the previous cell to the children named by index
            // 154; a td with neither match stays empty.
            ElementContentIterator lockedTrue = default(ElementContentIterator);
            lockedTrue.Create(context, runtime.GetAtomizedName(154), runtime.GetAtomizedName(14));
            bool isLocked = false;
            while (lockedTrue.MoveNext()) {
                if (string.Equals(lockedTrue.Current.Value, "true")) {
                    isLocked = true;
                    break;
                }
            }
            if (isLocked) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                ElementContentIterator lockedFalse = default(ElementContentIterator);
                lockedFalse.Create(context, runtime.GetAtomizedName(154), runtime.GetAtomizedName(14));
                bool isNotLocked = false;
                while (lockedFalse.MoveNext()) {
                    if (string.Equals(lockedFalse.Current.Value, "false")) {
                        isNotLocked = true;
                        break;
                    }
                }
                if (isNotLocked) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Closes the value row, which has one td for each th written in the header row.
        output.WriteEndElement();
    }

    /// <summary>
    /// Lists, inside one div, every descendant in the context's whole document that matches name
    /// filter 65, not only those under context. It then always calls ays, so the specification
    /// section is written whether or not any code was found.
    /// </summary>
    private static void ayr(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator checkRoot = null;
        checkRoot = SyncToNavigator(checkRoot, context);
        // Moving the synced navigator to the root makes the descendant search cover the whole
        // document rather than the subtree under context.
        checkRoot.MoveToRoot();
        DescendantIterator codeCheck = default(DescendantIterator);
        codeCheck.Create(checkRoot, runtime.GetNameFilter(65), false);
        // This first iterator only tests for a match; a second iterator is created for the listing
        // so that it starts again from the first match.
        if (codeCheck.MoveNext()) {
            output.WriteStartElementLocalName("div");
            XPathNavigator codesRoot = null;
            codesRoot = SyncToNavigator(codesRoot, context);
            codesRoot.MoveToRoot();
            DescendantIterator codes = default(DescendantIterator);
            codes.Create(codesRoot, runtime.GetNameFilter(65), false);
            XPathNavigator attribute = null;
            XPathNavigator specificationRoot = null;
            DescendantIterator specifications = default(DescendantIterator);
            // attribute, specificationRoot and specifications are declared once and reused for
            // every code element.
            while (codes.MoveNext()) {
                XPathNavigator code = codes.Current;

                // The shared attribute navigator is synced back to the code element before each
                // lookup. A successful MoveToAttribute leaves it on an attribute node, and the
                // next attribute lookup from there would fail. A missing attribute yields an empty
                // string and a false flag.
                attribute = SyncToNavigator(attribute, code);
                string codeSystem = attribute.MoveToAttribute(runtime.GetAtomizedName(155), runtime.GetAtomizedName(1)) ? attribute.Value : "";

                attribute = SyncToNavigator(attribute, code);
                bool hasDisplayName = attribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
                string displayName = hasDisplayName ? attribute.Value : "";

                attribute = SyncToNavigator(attribute, code);
                bool hasCode = attribute.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
                string codeValue = hasCode ? attribute.Value : "";

                attribute = SyncToNavigator(attribute, code);
                bool hasFreeText = attribute.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1));
                string freeText = hasFreeText ? attribute.Value : "";

                // The branches are tested in order with a substring match on the value read into
                // codeSystem, so a value containing both "7170" and "7110" takes this first
                // branch. A missing attribute gives "", which matches none of them and falls
                // through to the last branch.
                if (XsltFunctions.Contains(codeSystem, "7170")) {
                    // In this branch and the next, every present part is written in this order:
                    // display name with its label, then code, then bold free text. With display
                    // name "X" and code "Y", the text is X, a no-break space, "(ICPC-2)", Y, then
                    // another no-break space.
                    if (hasDisplayName) {
                        output.WriteString(displayName);
                        output.WriteStringUnchecked("\u00A0(ICPC-2)");
                    }
                    if (hasCode) {
                        output.WriteString(codeValue);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    if (hasFreeText) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                }
                else if (XsltFunctions.Contains(codeSystem, "7110")) {
                    if (hasDisplayName) {
                        output.WriteString(displayName);
                        output.WriteStringUnchecked("\u00A0(ICD-10)");
                    }
                    if (hasCode) {
                        output.WriteString(codeValue);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    if (hasFreeText) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                }
                else if (XsltFunctions.Contains(codeSystem, "7434")) {
                    // From here on, only one part is written for each code, in the order code,
                    // then free text, then a fallback. Free text is labelled with a span of class
                    // "strong" instead of the b element used by the first two branches.
                    if (hasCode) {
                        output.WriteString(codeValue);
                    }
                    else if (hasFreeText) {
                        output.WriteStartElementLocalName("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                    else {
                        // With neither code nor free text, the fallback searches from the document
                        // root, not from this code element. Every filter-66 descendant in the
                        // document goes to aui, and this repeats for each code that reaches this
                        // point.
                        specificationRoot = SyncToNavigator(specificationRoot, code);
                        specificationRoot.MoveToRoot();
                        specifications.Create(specificationRoot, runtime.GetNameFilter(66), false);
                        while (specifications.MoveNext()) {
                            aui(runtime, specifications.Current);
                        }
                    }
                }
                else if (XsltFunctions.Contains(codeSystem, "7435")) {
                    if (hasCode) {
                        output.WriteString(codeValue);
                    }
                    else if (hasFreeText) {
                        output.WriteStartElementLocalName("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                    else {
                        // Uses the same document-wide fallback as the branch above, but passes
                        // each match to auj.
                        specificationRoot = SyncToNavigator(specificationRoot, code);
                        specificationRoot.MoveToRoot();
                        specifications.Create(specificationRoot, runtime.GetNameFilter(66), false);
                        while (specifications.MoveNext()) {
                            auj(runtime, specifications.Current);
                        }
                    }
                }
                else {
                    if (hasCode) {
                        output.WriteString(codeValue);
                    }
                    else if (hasFreeText) {
                        output.WriteStartElementLocalName("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                    else {
                        // displayName is "" when its attribute is missing, so a code with none of
                        // the three attributes adds no text.
                        output.WriteString(displayName);
                    }
                }
            }
            output.WriteEndElement();
        }
        // Called after the div is closed, and also when no code matched, so the specification
        // section follows the code list as a sibling and not inside it.
        ays(runtime, context);
    }

    /// <summary>
    /// Writes a div for the filter-66 descendants of the context's document. If none of them
    /// carries the attribute at name index 36, each element is passed to auh. Otherwise, only the
    /// value of that attribute on the first element that has it is written as text. When no such
    /// descendant exists, nothing is written.
    /// </summary>
    private static void ays(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        XPathNavigator checkRoot = null;
        checkRoot = SyncToNavigator(checkRoot, context);
        checkRoot.MoveToRoot();
        DescendantIterator specificationCheck = default(DescendantIterator);
        specificationCheck.Create(checkRoot, runtime.GetNameFilter(66), false);
        if (!specificationCheck.MoveNext()) {
            return;
        }

        output.WriteStartElementLocalName("div");
        XPathNavigator searchRoot = null;
        searchRoot = SyncToNavigator(searchRoot, context);
        searchRoot.MoveToRoot();
        DescendantIterator codeSearch = default(DescendantIterator);
        codeSearch.Create(searchRoot, runtime.GetNameFilter(66), false);
        XPathNavigator attribute = null;
        // This scan only chooses the mode; it stops at the first element that carries the
        // attribute.
        bool anyHasCode = false;
        while (codeSearch.MoveNext()) {
            attribute = SyncToNavigator(attribute, codeSearch.Current);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                anyHasCode = true;
                break;
            }
        }

        if (!anyHasCode) {
            XPathNavigator listRoot = null;
            listRoot = SyncToNavigator(listRoot, context);
            listRoot.MoveToRoot();
            DescendantIterator specifications = default(DescendantIterator);
            specifications.Create(listRoot, runtime.GetNameFilter(66), false);
            while (specifications.MoveNext()) {
                // In this mode no element carries the attribute, so all of them are passed to auh
                // in document order.
                auh(runtime, specifications.Current);
            }
        }
        else {
            // The scan below repeats the earlier one to fetch the value. With three elements where
            // the second has "A" and the third has "B", only "A" is written. codeValue stays ""
            // only if the attribute that was found is itself empty.
            output.StartElementContentUnchecked();
            XPathNavigator valueRoot = null;
            valueRoot = SyncToNavigator(valueRoot, context);
            valueRoot.MoveToRoot();
            DescendantIterator valueSearch = default(DescendantIterator);
            valueSearch.Create(valueRoot, runtime.GetNameFilter(66), false);
            XPathNavigator valueAttribute = null;
            string codeValue = "";
            while (valueSearch.MoveNext()) {
                valueAttribute = SyncToNavigator(valueAttribute, valueSearch.Current);
                if (valueAttribute.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                    codeValue = valueAttribute.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(codeValue);
        }
        output.WriteEndElement();
    }
}

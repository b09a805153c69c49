/*
 * Builds pieces of an HTML preview by reading the current node and the whole document through
 * XPath navigators and writing through the XmlQueryRuntime output writer. azo collects attribute
 * and text values from nested child elements into result tree fragments, then passes them all in
 * one call to atv. azp writes table rows for a group column and a number column, each only if such
 * an element exists anywhere in the document, and then a usage-guide row taken from the current
 * node. azq opens one table row, writes a code or strength cell, lets azr write into that same
 * open row, and then closes it. All three methods write through the writer that `runtime.Output`
 * holds, and the fragment calls in azo swap that writer in and out.
 */
#pragma warning disable 1591
namespace FM.Stylesheets {
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    using System;


    public static partial class m812htmlv25 {
        
        /// <summary>
        /// Turns the current node into a set of fragments and hands them, with the position and
        /// last values, to atv. Each fragment falls back to "0" when its source value is missing,
        /// so atv always receives a value for each fragment argument.
        /// </summary>
        private static void azo(XmlQueryRuntime runtime, XPathNavigator current, double position, double last, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {
            // The iterators are structs, so these default values only reserve storage, and each
            // one is set up by Create before it is read.
            XmlQueryNodeSequence firstNodes = default(XmlQueryNodeSequence);
            ElementContentIterator firstIterator = default(ElementContentIterator);
            XPathNavigator firstNavigator = default(XPathNavigator);
            XmlQueryNodeSequence secondNodes = default(XmlQueryNodeSequence);
            ElementContentIterator secondIterator = default(ElementContentIterator);
            XPathNavigator secondNavigator = default(XPathNavigator);
            ElementContentIterator valueParents = default(ElementContentIterator);
            ElementContentIterator valueChildren = default(ElementContentIterator);
            XPathNavigator valueNavigator = default(XPathNavigator);
            ElementContentIterator unitParents = default(ElementContentIterator);
            ElementContentIterator unitChildren = default(ElementContentIterator);
            XPathNavigator unitNavigator = default(XPathNavigator);
            ElementContentIterator firstDoseParents = default(ElementContentIterator);
            ElementContentIterator firstDoseGroups = default(ElementContentIterator);
            ElementContentIterator firstDoseValues = default(ElementContentIterator);
            ElementContentIterator secondDoseParents = default(ElementContentIterator);
            ElementContentIterator secondDoseGroups = default(ElementContentIterator);
            ElementContentIterator secondDoseValues = default(ElementContentIterator);
            ElementContentIterator timeParents = default(ElementContentIterator);
            ElementContentIterator timeGroups = default(ElementContentIterator);
            ElementContentIterator timeValues = default(ElementContentIterator);
            DescendantIterator timeIterator = default(DescendantIterator);
            XPathNavigator timeNavigator = default(XPathNavigator);
            XmlQueryItemSequence oneSequence = default(XmlQueryItemSequence);
            // StartRtfConstruction swaps `output` for a writer into a new fragment, and
            // EndRtfConstruction hands the outer writer back. Each Start must be closed by its End
            // before anything is written for the outer result, or that text would land inside the
            // fragment.
            XmlQueryOutput output = runtime.Output;
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" +
                    "", out output);
            // With a default (null) argument this creates a fresh sequence rather than reusing
            // one.
            firstNodes = XmlQueryNodeSequence.CreateOrReuse(firstNodes);
            // Walks the element children of current with one name and namespace, and keeps the
            // attribute of each child that has it. Children without the attribute are skipped, so
            // the sequence can be empty.
            firstIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(84));
            while (firstIterator.MoveNext()) {
                // MoveToAttribute on the previous pass left the navigator on an attribute, so it
                // is re-synced to the next child before the attribute test.
                firstNavigator = SyncToNavigator(firstNavigator, firstIterator.Current);
                if (firstNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                    // AddClone stores a copy because the same navigator is moved on the next pass
                    // and would otherwise change the stored item.
                    firstNodes.AddClone(firstNavigator);
                }
            }
            // Whatever `are` writes for the collected attributes goes into the open fragment, not
            // into the page output.
            are(runtime, firstNodes, 0);
            XPathNavigator firstFragment = runtime.EndRtfConstruction(out output);
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" +
                    "", out output);
            secondNodes = XmlQueryNodeSequence.CreateOrReuse(secondNodes);
            // Same gathering as the first fragment, but over children with a different element
            // name.
            secondIterator.Create(current, runtime.GetAtomizedName(122), runtime.GetAtomizedName(84));
            while (secondIterator.MoveNext()) {
                secondNavigator = SyncToNavigator(secondNavigator, secondIterator.Current);
                if (secondNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                    secondNodes.AddClone(secondNavigator);
                }
            }
            are(runtime, secondNodes, 0);
            XPathNavigator secondFragment = runtime.EndRtfConstruction(out output);
            // Step values of 1 are passed to atv alongside the fragments they sit next to in the
            // argument list.
            double firstStep = 1;
            string firstValue = null;
            // Finds the first grandchild (child name 78, then 96) that carries attribute 34 and
            // takes its value. The outer loop test on firstValue stops the scan once the inner
            // break has found it.
            valueParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
            while (firstValue == null && valueParents.MoveNext()) {
                valueChildren.Create(valueParents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(84));
                while (valueChildren.MoveNext()) {
                    valueNavigator = SyncToNavigator(valueNavigator, valueChildren.Current);
                    if (valueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                        firstValue = valueNavigator.Value;
                        break;
                    }
                }
            }
            bool isDaily = false;
            // The unit check runs only when a value was found. It sets isDaily if any grandchild
            // on the same path has attribute 58 equal to "Døgn", which need not be the grandchild
            // that supplied the value. The test is an exact ordinal match, so case or spacing
            // differences do not count.
            if (firstValue != null) {
                unitParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
                while (!isDaily && unitParents.MoveNext()) {
                    unitChildren.Create(unitParents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(84));
                    while (unitChildren.MoveNext()) {
                        unitNavigator = SyncToNavigator(unitNavigator, unitChildren.Current);
                        if (unitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1)) && string.Equals(unitNavigator.Value, "Døgn")) {
                            isDaily = true;
                            break;
                        }
                    }
                }
            }
            // Example: value "2" with a unit of "Døgn" gives "2". The same value with any other
            // unit, or no value at all, gives "0".
            string dayText = isDaily ? firstValue : "0";
            // TextRtfConstruction wraps a plain string as a fragment without opening a writer, so
            // `output` is unchanged here.
            XPathNavigator dayFragment = runtime.TextRtfConstruction(dayText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" +
                    "");
            double secondStep = 1;
            // Takes the string value of the first element named 98 under any group 97 under child
            // 78, or "0" if there is none. The string value is all of that element's text, not one
            // attribute.
            string firstDoseText = "0";
            bool hasFirstDose = false;
            firstDoseParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
            while (!hasFirstDose && firstDoseParents.MoveNext()) {
                firstDoseGroups.Create(firstDoseParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(84));
                while (firstDoseGroups.MoveNext()) {
                    firstDoseValues.Create(firstDoseGroups.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(84));
                    if (firstDoseValues.MoveNext()) {
                        firstDoseText = firstDoseValues.Current.Value;
                        hasFirstDose = true;
                        break;
                    }
                }
            }
            XPathNavigator firstDoseFragment = runtime.TextRtfConstruction(firstDoseText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" +
                    "");
            // Same search as the first dose but for elements named 99, with the same "0" default.
            string secondDoseText = "0";
            bool hasSecondDose = false;
            secondDoseParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
            while (!hasSecondDose && secondDoseParents.MoveNext()) {
                secondDoseGroups.Create(secondDoseParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(84));
                while (secondDoseGroups.MoveNext()) {
                    secondDoseValues.Create(secondDoseGroups.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(84));
                    if (secondDoseValues.MoveNext()) {
                        secondDoseText = secondDoseValues.Current.Value;
                        hasSecondDose = true;
                        break;
                    }
                }
            }
            XPathNavigator secondDoseFragment = runtime.TextRtfConstruction(secondDoseText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" +
                    "");
            // The time fragment is built with writer calls because it may hold the text of many
            // nodes.
            runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" +
                    "", out output);
            // This scan only tests whether any element named 94 exists on the child 78, group 97
            // path; its text is not read.
            bool hasTimes = false;
            timeParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(84));
            while (!hasTimes && timeParents.MoveNext()) {
                timeGroups.Create(timeParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(84));
                while (timeGroups.MoveNext()) {
                    timeValues.Create(timeGroups.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(84));
                    if (timeValues.MoveNext()) {
                        hasTimes = true;
                        break;
                    }
                }
            }
            if (hasTimes) {
                // The false argument excludes current itself. All descendants matching filter 68
                // are read, not only those on the 78/97/94 path found above.
                timeIterator.Create(current, runtime.GetNameFilter(68), false);
                while (timeIterator.MoveNext()) {
                    timeNavigator = SyncToNavigator(timeNavigator, timeIterator.Current);
                    // Attribute values are concatenated with no separator, and a matching
                    // descendant without the attribute adds an empty string. Example: two matches
                    // with values "08" and "20" give "0820".
                    output.WriteStringUnchecked(timeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? timeNavigator.Value : "");
                }
            }
            else {
                // With no time elements found, the fragment holds "0", like the other defaults.
                output.WriteStringUnchecked("0");
            }
            XPathNavigator timeFragment = runtime.EndRtfConstruction(out output);
            // Builds a one-item sequence that holds the number 1 as an atomic value.
            oneSequence = XmlQueryItemSequence.CreateOrReuse(oneSequence, XmlILStorageConverter.DoubleToAtomicValue(1, 2, runtime));
            atv(runtime, current, position, last, firstFragment, secondFragment, firstStep, dayFragment, secondStep, firstDoseFragment, secondDoseFragment, timeFragment, oneSequence);
        }
        
        /// <summary>
        /// Writes the group/number rows and the usage-guide rows for the current node.
        /// </summary>
        private static void azp(XmlQueryRuntime runtime, XPathNavigator current) {
            XPathNavigator root = default(XPathNavigator);
            DescendantIterator groupIterator = default(DescendantIterator);
            DescendantIterator numberIterator = default(DescendantIterator);
            DescendantIterator groupNameIterator = default(DescendantIterator);
            XPathNavigator groupNameNavigator = default(XPathNavigator);
            DescendantIterator groupCodeIterator = default(DescendantIterator);
            XPathNavigator groupCodeNavigator = default(XPathNavigator);
            ElementContentIterator guideIterator = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            // The navigator is copied from current and moved to the root, so the group and number
            // tests below search the whole document rather than only the subtree of current.
            root = SyncToNavigator(root, current);
            root.MoveToRoot();
            groupIterator.Create(root, runtime.GetNameFilter(40), false);
            // Only existence is kept for the group element; its attributes are read again further
            // down with fresh iterators.
            bool hasGroup = groupIterator.MoveNext();
            numberIterator.Create(root, runtime.GetNameFilter(82), false);
            // numberIterator is left on its first match and is not moved again, so its Current is
            // still that first match when the number cell reads it later.
            bool hasNumber = numberIterator.MoveNext();
            // When neither element exists, no header or data row is written, and only the
            // usage-guide section below can produce output.
            if (hasGroup || hasNumber) {
                output.WriteStartElementLocalName("tr");
                if (hasGroup) {
                    // The unchecked calls are used where the writer state is fixed. The number
                    // cell uses the checked WriteStartElementLocalName because it may directly
                    // follow the open row start or a closed group cell.
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The header and data rows put their cells in the same order, group first, so
                    // each column lines up when only one of the two exists.
                    output.WriteStringUnchecked("Reseptgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                if (hasNumber) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Varenummer");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                if (hasGroup) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    string groupName = null;
                    // Takes attribute 36 from the first filter-40 descendant that has it, which
                    // may not be the first such descendant in the document.
                    groupNameIterator.Create(root, runtime.GetNameFilter(40), false);
                    while (groupNameIterator.MoveNext()) {
                        groupNameNavigator = SyncToNavigator(groupNameNavigator, groupNameIterator.Current);
                        if (groupNameNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                            groupName = groupNameNavigator.Value;
                            break;
                        }
                    }
                    if (groupName != null) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked(groupName);
                    }
                    else {
                        // With no attribute 36 anywhere, the cell shows a bold "Kodet: " label
                        // followed by attribute 34 of the first matching element that has it, or
                        // just the label if none has it.
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kodet: ");
                        output.WriteEndElementUnchecked("b");
                        string groupCode = "";
                        groupCodeIterator.Create(root, runtime.GetNameFilter(40), false);
                        while (groupCodeIterator.MoveNext()) {
                            groupCodeNavigator = SyncToNavigator(groupCodeNavigator, groupCodeIterator.Current);
                            if (groupCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                                groupCode = groupCodeNavigator.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(groupCode);
                    }
                    output.WriteEndElementUnchecked("td");
                }
                if (hasNumber) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Writes the full string value of the first number element in document order.
                    output.WriteStringUnchecked(numberIterator.Current.Value);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            // Looks only at direct element children of current with this name. Only the first
            // child found is written, even if there are more.
            guideIterator.Create(current, runtime.GetAtomizedName(128), runtime.GetAtomizedName(15));
            if (guideIterator.MoveNext()) {
                // The guide produces a one-cell header row and a one-cell data row, and does not
                // depend on whether the group/number rows were written.
                output.WriteStartElementLocalName("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bruksveiledning");
                output.WriteEndElementUnchecked("th");
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(guideIterator.Current.Value);
                output.WriteEndElementUnchecked("td");
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes one table row for the current node. The row stays open while azr runs, so
        /// anything azr writes becomes part of this row.
        /// </summary>
        private static void azq(XmlQueryRuntime runtime, XPathNavigator current) {
            ElementContentIterator codeIterator = default(ElementContentIterator);
            XPathNavigator root = default(XPathNavigator);
            DescendantIterator strengthIterator = default(DescendantIterator);
            ElementContentIterator attributeIterator = default(ElementContentIterator);
            XPathNavigator attributeNavigator = default(XPathNavigator);
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("tr");
            // hasCode only records whether a child element named 54 exists. The three scans below
            // then read that child's attributes.
            codeIterator.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
            bool hasCode = codeIterator.MoveNext();
            // Strength is searched from the document root, so a strength element anywhere in the
            // document is used, even outside current.
            root = SyncToNavigator(root, current);
            root.MoveToRoot();
            strengthIterator.Create(root, runtime.GetNameFilter(37), false);
            bool hasStrength = strengthIterator.MoveNext();
            // Each of the three scans re-creates attributeIterator over the same children and
            // keeps the first child carrying its attribute. Attribute 36 and attribute 83 stay
            // null when absent, while attribute 34 defaults to "".
            string displayText = null;
            attributeIterator.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
            while (attributeIterator.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, attributeIterator.Current);
                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                    displayText = attributeNavigator.Value;
                    break;
                }
            }
            string freeText = null;
            attributeIterator.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
            while (attributeIterator.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, attributeIterator.Current);
                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1))) {
                    freeText = attributeNavigator.Value;
                    break;
                }
            }
            string codeValue = "";
            attributeIterator.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
            while (attributeIterator.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, attributeIterator.Current);
                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                    codeValue = attributeNavigator.Value;
                    break;
                }
            }
            // Text is chosen in this order: attribute 36, then attribute 83 with a "Fritekst:"
            // label, then attribute 34 with a "Kodet:" label. Only one of the three is written.
            if (hasCode) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                if (displayText != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(displayText);
                }
                else if (freeText != null) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("strong");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The non-breaking space keeps the label on the same line as the text that
                    // follows it.
                    output.WriteStringUnchecked("Fritekst:\u00A0");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStringUnchecked(freeText);
                }
                else {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("strong");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kodet:\u00A0");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStringUnchecked(codeValue);
                }
                if (hasStrength) {
                    // The newline and indentation collapse to a single space when the HTML is
                    // shown. Example: display "Tablett" with strength "10 mg" appears as "Tablett
                    // /10 mg".
                    output.WriteStringUnchecked("\n              /");
                    output.WriteStringUnchecked(strengthIterator.Current.Value);
                }
                output.WriteEndElementUnchecked("td");
            }
            // With no code child, the strength alone fills the cell. With neither present, no cell
            // is written, but the row is still opened and azr still runs.
            if (!hasCode && hasStrength) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(strengthIterator.Current.Value);
                output.WriteEndElement();
            }
            azr(runtime, current);
            // The row opened at the start is closed only after azr has written its part.
            output.WriteEndElement();
        }
    }
}
#pragma warning restore 1591

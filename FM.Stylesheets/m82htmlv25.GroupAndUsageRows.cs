/*
 * Builds HTML table rows and gathers rendering inputs from an XML document using the
 * System.Xml.Xsl query runtime. adp reads values from the children, grandchildren and
 * great-grandchildren of the current node and wraps each one as a result tree fragment or a text
 * fragment. It then hands them, together with position, last and fixed numbers, to zi. adq writes
 * a header row and a value row for two columns, but only when matching nodes exist anywhere in the
 * document; it then writes an instruction pair of rows when current has the matching child. adr
 * writes one row holding either a combined label-and-suffix cell or separate label and suffix
 * cells, then calls ads before closing that row. The methods share only the runtime and its output
 * writer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;

public static partial class m82htmlv25
{
    /// <summary>
    /// Collects three node-derived fragments and three text fragments, then passes them to zi in a
    /// fixed order along with two factors of 1.0 and a one-item number sequence. Every write in
    /// this body happens while a fragment is open, so nothing goes to the caller's output from
    /// here.
    /// </summary>
    private static void adp(XmlQueryRuntime runtime, XPathNavigator current, double position, double last, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK)
    {
        // The iterators start as default values and are set up by their Create calls. Each lookup
        // has its own iterator and navigator, so one walk never repositions another.
        XmlQueryNodeSequence firstCodes = default(XmlQueryNodeSequence);
        ElementContentIterator firstCodeElements = default(ElementContentIterator);
        XPathNavigator firstCodeNavigator = default(XPathNavigator);
        XmlQueryNodeSequence secondCodes = default(XmlQueryNodeSequence);
        ElementContentIterator secondCodeElements = default(ElementContentIterator);
        XPathNavigator secondCodeNavigator = default(XPathNavigator);
        ElementContentIterator codeParents = default(ElementContentIterator), codeChildren = default(ElementContentIterator);
        XPathNavigator codeNavigator = default(XPathNavigator);
        ElementContentIterator dayParents = default(ElementContentIterator), dayChildren = default(ElementContentIterator);
        XPathNavigator dayNavigator = default(XPathNavigator);
        ElementContentIterator dailyParents = default(ElementContentIterator), dailyChildren = default(ElementContentIterator);
        XPathNavigator dailyNavigator = default(XPathNavigator);
        ElementContentIterator firstCheckParents = default(ElementContentIterator), firstCheckChildren = default(ElementContentIterator), firstCheckValues = default(ElementContentIterator);
        ElementContentIterator firstParents = default(ElementContentIterator), firstChildren = default(ElementContentIterator), firstValues = default(ElementContentIterator);
        ElementContentIterator secondCheckParents = default(ElementContentIterator), secondCheckChildren = default(ElementContentIterator), secondCheckValues = default(ElementContentIterator);
        ElementContentIterator secondParents = default(ElementContentIterator), secondChildren = default(ElementContentIterator), secondValues = default(ElementContentIterator);
        ElementContentIterator listCheckParents = default(ElementContentIterator), listCheckChildren = default(ElementContentIterator), listCheckValues = default(ElementContentIterator);
        DescendantIterator listItems = default(DescendantIterator);
        XPathNavigator listItemNavigator = default(XPathNavigator);
        XmlQueryItemSequence oneValue = default(XmlQueryItemSequence);
        // This is replaced through the out parameter of each fragment start and end call, so
        // writes always go to whichever writer is currently active.
        XmlQueryOutput output = runtime.Output;

        // Redirects output into a new fragment. Everything written until EndRtfConstruction
        // becomes the content of firstCodesTree instead of the enclosing result.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
        // With a default argument this yields a fresh empty sequence on each call of adp.
        firstCodes = XmlQueryNodeSequence.CreateOrReuse(firstCodes);
        // Walks only the direct element children of current that have atomized local name 74 in
        // namespace 41.
        firstCodeElements.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
        while (firstCodeElements.MoveNext())
        {
            firstCodeNavigator = SyncToNavigator(firstCodeNavigator, firstCodeElements.Current);
            // Only children that carry attribute 34 contribute, and the navigator is left on that
            // attribute when it is added. If no child has it, the sequence stays empty.
            if (firstCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
            {
                firstCodes.AddClone(firstCodeNavigator);
            }
        }

        // The collected attributes and 0 go to wr while the fragment is open, so anything written
        // during the call forms the fragment's content.
        wr(runtime, firstCodes, 0.0d);
        // Closes the fragment and returns a navigator over it; the out parameter gives back the
        // writer that was active before the start call.
        XPathNavigator firstCodesTree = runtime.EndRtfConstruction(out output);

        // Same pattern as the first fragment, but for children with atomized name 122.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
        secondCodes = XmlQueryNodeSequence.CreateOrReuse(secondCodes);
        secondCodeElements.Create(current, runtime.GetAtomizedName(122), runtime.GetAtomizedName(41));
        while (secondCodeElements.MoveNext())
        {
            secondCodeNavigator = SyncToNavigator(secondCodeNavigator, secondCodeElements.Current);
            if (secondCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
            {
                secondCodes.AddClone(secondCodeNavigator);
            }
        }

        wr(runtime, secondCodes, 0.0d);
        XPathNavigator secondCodesTree = runtime.EndRtfConstruction(out output);

        // Fixed at 1.0 and never changed; it reaches zi unchanged.
        double firstFactor = 1.0d;
        // Stays "0" unless a daily code is found. For example, if some grandchild has attribute 34
        // but none has attribute 58 equal to "Døgn", the result is still "0".
        string dailyCodeText = "0";
        bool hasCode = false;
        // First pass: does any grandchild of current (name 78, then name 96) carry attribute 34?
        // The inner break together with the !hasCode outer test stops the walk at the first hit.
        codeParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        while (!hasCode && codeParents.MoveNext())
        {
            codeChildren.Create(codeParents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
            while (codeChildren.MoveNext())
            {
                codeNavigator = SyncToNavigator(codeNavigator, codeChildren.Current);
                if (codeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
                {
                    hasCode = true;
                    break;
                }
            }
        }

        if (hasCode)
        {
            // Second pass, reached only when a code exists: requires some such grandchild whose
            // attribute 58 is exactly "Døgn".
            bool isDaily = false;
            dayParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!isDaily && dayParents.MoveNext())
            {
                dayChildren.Create(dayParents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
                while (dayChildren.MoveNext())
                {
                    dayNavigator = SyncToNavigator(dayNavigator, dayChildren.Current);
                    // string.Equals is an exact ordinal comparison, so case, accents and
                    // surrounding whitespace must all match.
                    if (dayNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1)) && string.Equals(dayNavigator.Value, "Døgn"))
                    {
                        isDaily = true;
                        break;
                    }
                }
            }

            if (isDaily)
            {
                // Cleared and then always overwritten, because hasCode already proved that an
                // attribute 34 exists under the same path.
                dailyCodeText = "";
                bool found = false;
                dailyParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
                while (!found && dailyParents.MoveNext())
                {
                    dailyChildren.Create(dailyParents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
                    while (dailyChildren.MoveNext())
                    {
                        dailyNavigator = SyncToNavigator(dailyNavigator, dailyChildren.Current);
                        if (dailyNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
                        {
                            // Taken from the first grandchild in document order that has attribute
                            // 34. That need not be the element that carries the "Døgn" marker.
                            dailyCodeText = dailyNavigator.Value;
                            found = true;
                            break;
                        }
                    }
                }
            }
        }

        // Wraps the plain string as a text-only fragment, so zi receives it in the same form as
        // the other tree arguments.
        XPathNavigator dailyCodeTree = runtime.TextRtfConstruction(dailyCodeText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");

        // Also fixed at 1.0 and passed to zi unchanged.
        double secondFactor = 1.0d;
        // Defaults to "0" when no great-grandchild of current along names 78, 97 and 98 exists.
        string firstQuantityText = "0";
        bool hasFirstQuantity = false;
        firstCheckParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        while (!hasFirstQuantity && firstCheckParents.MoveNext())
        {
            firstCheckChildren.Create(firstCheckParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
            while (firstCheckChildren.MoveNext())
            {
                // Re-created for each name-97 element; a single MoveNext only tests whether a
                // name-98 child exists.
                firstCheckValues.Create(firstCheckChildren.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(41));
                if (firstCheckValues.MoveNext())
                {
                    hasFirstQuantity = true;
                    break;
                }
            }
        }

        // Because the check above already succeeded, found always becomes true here. An existing
        // but empty name-98 element therefore yields "", not "0".
        if (hasFirstQuantity)
        {
            firstQuantityText = "";
            bool found = false;
            firstParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && firstParents.MoveNext())
            {
                firstChildren.Create(firstParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                while (firstChildren.MoveNext())
                {
                    firstValues.Create(firstChildren.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(41));
                    if (firstValues.MoveNext())
                    {
                        // Value is the element's string value, which concatenates all text beneath
                        // it.
                        firstQuantityText = firstValues.Current.Value;
                        found = true;
                        break;
                    }
                }
            }
        }

        XPathNavigator firstQuantityTree = runtime.TextRtfConstruction(firstQuantityText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");

        // Same two-pass lookup as the first quantity, but for the name-99 great-grandchild.
        string secondQuantityText = "0";
        bool hasSecondQuantity = false;
        secondCheckParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        while (!hasSecondQuantity && secondCheckParents.MoveNext())
        {
            secondCheckChildren.Create(secondCheckParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
            while (secondCheckChildren.MoveNext())
            {
                secondCheckValues.Create(secondCheckChildren.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(41));
                if (secondCheckValues.MoveNext())
                {
                    hasSecondQuantity = true;
                    break;
                }
            }
        }

        if (hasSecondQuantity)
        {
            secondQuantityText = "";
            bool found = false;
            secondParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && secondParents.MoveNext())
            {
                secondChildren.Create(secondParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                while (secondChildren.MoveNext())
                {
                    secondValues.Create(secondChildren.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(41));
                    if (secondValues.MoveNext())
                    {
                        secondQuantityText = secondValues.Current.Value;
                        found = true;
                        break;
                    }
                }
            }
        }

        XPathNavigator secondQuantityTree = runtime.TextRtfConstruction(secondQuantityText, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");

        // The list fragment contains either "0" or the concatenated list values.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
        bool hasListValue = false;
        listCheckParents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        while (!hasListValue && listCheckParents.MoveNext())
        {
            listCheckChildren.Create(listCheckParents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
            while (listCheckChildren.MoveNext())
            {
                // This existence test on name-94 great-grandchildren only chooses between "0" and
                // the list output. The list content itself comes from a separate walk below.
                listCheckValues.Create(listCheckChildren.Current, runtime.GetAtomizedName(94), runtime.GetAtomizedName(41));
                if (listCheckValues.MoveNext())
                {
                    hasListValue = true;
                    break;
                }
            }
        }

        if (!hasListValue)
        {
            // When no such element exists, the fragment holds just the text "0".
            output.WriteStringUnchecked("0");
        }
        else
        {
            // With false, current itself is excluded. Every descendant matching name filter 43 is
            // visited at any depth, in document order.
            listItems.Create(current, runtime.GetNameFilter(43), false);
            while (listItems.MoveNext())
            {
                listItemNavigator = SyncToNavigator(listItemNavigator, listItems.Current);
                // Values are written back to back with no separator; for example, items with "A"
                // and "B" give "AB". Items without attribute 34 add an empty string, so they add
                // nothing.
                output.WriteStringUnchecked(listItemNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? listItemNavigator.Value : "");
            }
        }

        XPathNavigator listTree = runtime.EndRtfConstruction(out output);
        // A one-item sequence holding the number 1.0, built fresh on each call because oneValue
        // starts as default.
        oneValue = XmlQueryItemSequence.CreateOrReuse(oneValue, XmlILStorageConverter.DoubleToAtomicValue(1.0d, 2, runtime));
        // Argument order matters: the two code fragments, the first factor, the daily code, the
        // second factor, the two quantities, the list, then the number sequence.
        zi(runtime, current, position, last, firstCodesTree, secondCodesTree, firstFactor, dailyCodeTree, secondFactor, firstQuantityTree, secondQuantityTree, listTree, oneValue);
    }

    /// <summary>
    /// Writes a header row and a value row for the group and item-number columns when either kind
    /// of node exists in the document. It then writes an instruction header row and value row when
    /// current has the instruction child. The two parts are independent, so either can appear
    /// alone.
    /// </summary>
    private static void adq(XmlQueryRuntime runtime, XPathNavigator current)
    {
        DescendantIterator groupCheckItems = default(DescendantIterator);
        XPathNavigator groupCheckRoot = default(XPathNavigator);
        DescendantIterator itemCheckItems = default(DescendantIterator);
        XPathNavigator itemCheckRoot = default(XPathNavigator);
        DescendantIterator groupHeaderItems = default(DescendantIterator);
        XPathNavigator groupHeaderRoot = default(XPathNavigator);
        DescendantIterator itemHeaderItems = default(DescendantIterator);
        XPathNavigator itemHeaderRoot = default(XPathNavigator);
        DescendantIterator groupCellItems = default(DescendantIterator);
        XPathNavigator groupCellRoot = default(XPathNavigator);
        DescendantIterator groupNameItems = default(DescendantIterator);
        XPathNavigator groupNameRoot = default(XPathNavigator), groupNameNavigator = default(XPathNavigator);
        DescendantIterator groupCodeItems = default(DescendantIterator);
        XPathNavigator groupCodeRoot = default(XPathNavigator), groupCodeNavigator = default(XPathNavigator);
        DescendantIterator groupNameValueItems = default(DescendantIterator);
        XPathNavigator groupNameValueRoot = default(XPathNavigator), groupNameValueNavigator = default(XPathNavigator);
        DescendantIterator itemCellItems = default(DescendantIterator);
        XPathNavigator itemCellRoot = default(XPathNavigator);
        DescendantIterator itemValueItems = default(DescendantIterator);
        XPathNavigator itemValueRoot = default(XPathNavigator);
        ElementContentIterator instructionItems = default(ElementContentIterator), instructionValueItems = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;

        // Every lookup here restarts from the document root. The columns therefore depend on the
        // whole document, not on where current sits.
        groupCheckRoot = SyncToNavigator(groupCheckRoot, current);
        groupCheckRoot.MoveToRoot();
        // Descendants of the root matching name filter 21; a single MoveNext tells whether at
        // least one exists.
        groupCheckItems.Create(groupCheckRoot, runtime.GetNameFilter(21), false);
        bool showTable = groupCheckItems.MoveNext();
        // The item check runs only when no group node was found. Either kind is enough to show the
        // two rows.
        if (!showTable)
        {
            itemCheckRoot = SyncToNavigator(itemCheckRoot, current);
            itemCheckRoot.MoveToRoot();
            itemCheckItems.Create(itemCheckRoot, runtime.GetNameFilter(54), false);
            showTable = itemCheckItems.MoveNext();
        }

        if (showTable)
        {
            // Header row. Its columns match the value row below, so both rows have the same cells.
            output.WriteStartElementLocalName("tr");
            groupHeaderRoot = SyncToNavigator(groupHeaderRoot, current);
            groupHeaderRoot.MoveToRoot();
            groupHeaderItems.Create(groupHeaderRoot, runtime.GetNameFilter(21), false);
            if (groupHeaderItems.MoveNext())
            {
                // Opens the row's content before the unchecked th writer is used. This only
                // happens in this branch.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Reseptgruppe");
                output.WriteEndElementUnchecked("th");
            }

            itemHeaderRoot = SyncToNavigator(itemHeaderRoot, current);
            itemHeaderRoot.MoveToRoot();
            itemHeaderItems.Create(itemHeaderRoot, runtime.GetNameFilter(54), false);
            if (itemHeaderItems.MoveNext())
            {
                // The checked writer is used here because the row's content may not have been
                // started yet when the group header was skipped.
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Varenummer");
                output.WriteEndElement();
            }

            // Closes the header row.
            output.WriteEndElement();
            // Value row. A group cell appears only when a group header was written, and an item
            // cell only when an item header was written.
            output.WriteStartElementLocalName("tr");
            groupCellRoot = SyncToNavigator(groupCellRoot, current);
            groupCellRoot.MoveToRoot();
            groupCellItems.Create(groupCellRoot, runtime.GetNameFilter(21), false);
            if (groupCellItems.MoveNext())
            {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();

                // Attribute 36 is searched across every filter-21 node, and the first one carrying
                // it wins. For example, if the first lacks it and the second has "X", the cell
                // shows "X".
                bool hasGroupName = false;
                groupNameRoot = SyncToNavigator(groupNameRoot, current);
                groupNameRoot.MoveToRoot();
                groupNameItems.Create(groupNameRoot, runtime.GetNameFilter(21), false);
                while (groupNameItems.MoveNext())
                {
                    groupNameNavigator = SyncToNavigator(groupNameNavigator, groupNameItems.Current);
                    if (groupNameNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
                    {
                        hasGroupName = true;
                        break;
                    }
                }

                // Fallback: a bold "Kodet: " label followed by attribute 34 of the first filter-21
                // node that has it. If none has it, the label is followed by nothing.
                if (hasGroupName)
                {
                    output.StartElementContentUnchecked();
                    string groupName = "";
                    groupNameValueRoot = SyncToNavigator(groupNameValueRoot, current);
                    groupNameValueRoot.MoveToRoot();
                    groupNameValueItems.Create(groupNameValueRoot, runtime.GetNameFilter(21), false);
                    while (groupNameValueItems.MoveNext())
                    {
                        groupNameValueNavigator = SyncToNavigator(groupNameValueNavigator, groupNameValueItems.Current);
                        if (groupNameValueNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
                        {
                            groupName = groupNameValueNavigator.Value;
                            break;
                        }
                    }

                    output.WriteStringUnchecked(groupName);
                }
                else
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kodet: ");
                    output.WriteEndElementUnchecked("b");
                    string groupCode = "";
                    groupCodeRoot = SyncToNavigator(groupCodeRoot, current);
                    groupCodeRoot.MoveToRoot();
                    groupCodeItems.Create(groupCodeRoot, runtime.GetNameFilter(21), false);
                    while (groupCodeItems.MoveNext())
                    {
                        groupCodeNavigator = SyncToNavigator(groupCodeNavigator, groupCodeItems.Current);
                        if (groupCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
                        {
                            groupCode = groupCodeNavigator.Value;
                            break;
                        }
                    }

                    output.WriteStringUnchecked(groupCode);
                }

                output.WriteEndElementUnchecked("td");
            }

            // Item cell, written only when a filter-54 node exists.
            itemCellRoot = SyncToNavigator(itemCellRoot, current);
            itemCellRoot.MoveToRoot();
            itemCellItems.Create(itemCellRoot, runtime.GetNameFilter(54), false);
            if (itemCellItems.MoveNext())
            {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                itemValueRoot = SyncToNavigator(itemValueRoot, current);
                itemValueRoot.MoveToRoot();
                itemValueItems.Create(itemValueRoot, runtime.GetNameFilter(54), false);
                // Shows the string value of the first filter-54 node in document order.
                output.WriteStringUnchecked(itemValueItems.MoveNext() ? itemValueItems.Current.Value : "");
                output.WriteEndElement();
            }

            // Closes the value row.
            output.WriteEndElement();
        }

        // Looks only at direct children of current with name 128 in namespace 14. This is
        // independent of showTable.
        instructionItems.Create(current, runtime.GetAtomizedName(128), runtime.GetAtomizedName(14));
        if (instructionItems.MoveNext())
        {
            // Writes two single-cell rows: a "Bruksveiledning" header row and a row holding the
            // instruction text.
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
            instructionValueItems.Create(current, runtime.GetAtomizedName(128), runtime.GetAtomizedName(14));
            // Only the first matching child is shown; any further ones are ignored.
            output.WriteStringUnchecked(instructionValueItems.MoveNext() ? instructionValueItems.Current.Value : "");
            output.WriteEndElementUnchecked("td");
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one table row. When current has a coded child and the document has a suffix node,
    /// both go into a single combined cell. Otherwise they go into separate cells, each only when
    /// present. ads is called before the row closes.
    /// </summary>
    private static void adr(XmlQueryRuntime runtime, XPathNavigator current)
    {
        ElementContentIterator codedItems = default(ElementContentIterator);
        DescendantIterator suffixItems = default(DescendantIterator);
        XPathNavigator suffixRoot = default(XPathNavigator);
        ElementContentIterator nameItems = default(ElementContentIterator);
        XPathNavigator nameNavigator = default(XPathNavigator);
        ElementContentIterator freeTextItems = default(ElementContentIterator);
        XPathNavigator freeTextNavigator = default(XPathNavigator);
        ElementContentIterator codeValueItems = default(ElementContentIterator);
        XPathNavigator codeValueNavigator = default(XPathNavigator);
        ElementContentIterator freeTextValueItems = default(ElementContentIterator);
        XPathNavigator freeTextValueNavigator = default(XPathNavigator);
        ElementContentIterator nameValueItems = default(ElementContentIterator);
        XPathNavigator nameValueNavigator = default(XPathNavigator);
        DescendantIterator suffixValueItems = default(DescendantIterator);
        XPathNavigator suffixValueRoot = default(XPathNavigator);
        ElementContentIterator codedOnlyItems = default(ElementContentIterator), otherNameItems = default(ElementContentIterator);
        XPathNavigator otherNameNavigator = default(XPathNavigator);
        ElementContentIterator otherFreeTextItems = default(ElementContentIterator);
        XPathNavigator otherFreeTextNavigator = default(XPathNavigator);
        ElementContentIterator otherCodeValueItems = default(ElementContentIterator);
        XPathNavigator otherCodeValueNavigator = default(XPathNavigator);
        ElementContentIterator otherFreeTextValueItems = default(ElementContentIterator);
        XPathNavigator otherFreeTextValueNavigator = default(XPathNavigator);
        ElementContentIterator otherNameValueItems = default(ElementContentIterator);
        XPathNavigator otherNameValueNavigator = default(XPathNavigator);
        DescendantIterator suffixOnlyItems = default(DescendantIterator);
        XPathNavigator suffixOnlyRoot = default(XPathNavigator);
        DescendantIterator suffixOnlyValueItems = default(DescendantIterator);
        XPathNavigator suffixOnlyValueRoot = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        // The row is opened before any branch and closed at the end, so every path leaves exactly
        // one row.
        output.WriteStartElementLocalName("tr");

        // Records whether the combined cell was written, so the separate-cells path is skipped
        // afterwards.
        bool combinedCell = false;
        // Direct children of current with name 54 in namespace 14.
        codedItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
        if (codedItems.MoveNext())
        {
            suffixRoot = SyncToNavigator(suffixRoot, current);
            suffixRoot.MoveToRoot();
            // The suffix search runs over the whole document from its root, using name filter 18.
            suffixItems.Create(suffixRoot, runtime.GetNameFilter(18), false);
            if (suffixItems.MoveNext())
            {
                combinedCell = true;
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();

                // Label priority: attribute 36 as plain text, then attribute 83 with a "Fritekst:"
                // prefix, then attribute 34 with a "Kodet:" prefix. Each takes the first child
                // that has the attribute. For example, a child with only attribute 83 = "abc"
                // gives "Fritekst:" plus a no-break space plus "abc".
                bool hasName = false;
                nameItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                while (nameItems.MoveNext())
                {
                    nameNavigator = SyncToNavigator(nameNavigator, nameItems.Current);
                    if (nameNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
                    {
                        hasName = true;
                        break;
                    }
                }

                if (hasName)
                {
                    output.StartElementContentUnchecked();
                    string name = "";
                    nameValueItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                    while (nameValueItems.MoveNext())
                    {
                        nameValueNavigator = SyncToNavigator(nameValueNavigator, nameValueItems.Current);
                        if (nameValueNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
                        {
                            name = nameValueNavigator.Value;
                            break;
                        }
                    }

                    output.WriteStringUnchecked(name);
                }
                else
                {
                    bool hasFreeText = false;
                    freeTextItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                    while (freeTextItems.MoveNext())
                    {
                        freeTextNavigator = SyncToNavigator(freeTextNavigator, freeTextItems.Current);
                        if (freeTextNavigator.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1)))
                        {
                            hasFreeText = true;
                            break;
                        }
                    }

                    if (hasFreeText)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        // The no-break space keeps the label and its value from being split when
                        // the line wraps.
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElementUnchecked("span");
                        string freeText = "";
                        freeTextValueItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                        while (freeTextValueItems.MoveNext())
                        {
                            freeTextValueNavigator = SyncToNavigator(freeTextValueNavigator, freeTextValueItems.Current);
                            if (freeTextValueNavigator.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1)))
                            {
                                freeText = freeTextValueNavigator.Value;
                                break;
                            }
                        }

                        output.WriteStringUnchecked(freeText);
                    }
                    else
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kodet:\u00A0");
                        output.WriteEndElementUnchecked("span");
                        // If no child has attribute 34 either, the "Kodet:" label is followed by
                        // nothing.
                        string code = "";
                        codeValueItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                        while (codeValueItems.MoveNext())
                        {
                            codeValueNavigator = SyncToNavigator(codeValueNavigator, codeValueItems.Current);
                            if (codeValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
                            {
                                code = codeValueNavigator.Value;
                                break;
                            }
                        }

                        output.WriteStringUnchecked(code);
                    }
                }

                // HTML rendering collapses the newline and spaces to a single space. A name "N"
                // with suffix "S" therefore reads "N /S".
                output.WriteStringUnchecked("\n              /");
                suffixValueRoot = SyncToNavigator(suffixValueRoot, current);
                suffixValueRoot.MoveToRoot();
                suffixValueItems.Create(suffixValueRoot, runtime.GetNameFilter(18), false);
                // The suffix is the string value of the first filter-18 node in the document.
                output.WriteStringUnchecked(suffixValueItems.MoveNext() ? suffixValueItems.Current.Value : "");
                output.WriteEndElementUnchecked("td");
            }
        }

        // Separate-cells path. It runs when current has no coded child or the document has no
        // suffix node.
        if (!combinedCell)
        {
            codedOnlyItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
            // When there is no coded child, the row gets no label cell here.
            if (codedOnlyItems.MoveNext())
            {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();

                // Same label priority and first-match rule as in the combined cell.
                bool hasName = false;
                otherNameItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                while (otherNameItems.MoveNext())
                {
                    otherNameNavigator = SyncToNavigator(otherNameNavigator, otherNameItems.Current);
                    if (otherNameNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
                    {
                        hasName = true;
                        break;
                    }
                }

                if (hasName)
                {
                    output.StartElementContentUnchecked();
                    string name = "";
                    otherNameValueItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                    while (otherNameValueItems.MoveNext())
                    {
                        otherNameValueNavigator = SyncToNavigator(otherNameValueNavigator, otherNameValueItems.Current);
                        if (otherNameValueNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
                        {
                            name = otherNameValueNavigator.Value;
                            break;
                        }
                    }

                    output.WriteStringUnchecked(name);
                }
                else
                {
                    bool hasFreeText = false;
                    otherFreeTextItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                    while (otherFreeTextItems.MoveNext())
                    {
                        otherFreeTextNavigator = SyncToNavigator(otherFreeTextNavigator, otherFreeTextItems.Current);
                        if (otherFreeTextNavigator.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1)))
                        {
                            hasFreeText = true;
                            break;
                        }
                    }

                    if (hasFreeText)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElementUnchecked("span");
                        string freeText = "";
                        otherFreeTextValueItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                        while (otherFreeTextValueItems.MoveNext())
                        {
                            otherFreeTextValueNavigator = SyncToNavigator(otherFreeTextValueNavigator, otherFreeTextValueItems.Current);
                            if (otherFreeTextValueNavigator.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1)))
                            {
                                freeText = otherFreeTextValueNavigator.Value;
                                break;
                            }
                        }

                        output.WriteStringUnchecked(freeText);
                    }
                    else
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kodet:\u00A0");
                        output.WriteEndElementUnchecked("span");
                        string code = "";
                        otherCodeValueItems.Create(current, runtime.GetAtomizedName(54), runtime.GetAtomizedName(14));
                        while (otherCodeValueItems.MoveNext())
                        {
                            otherCodeValueNavigator = SyncToNavigator(otherCodeValueNavigator, otherCodeValueItems.Current);
                            if (otherCodeValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
                            {
                                code = otherCodeValueNavigator.Value;
                                break;
                            }
                        }

                        output.WriteStringUnchecked(code);
                    }
                }

                output.WriteEndElementUnchecked("td");
            }

            // Reaching here with a suffix present means current had no coded child, so the suffix
            // gets a cell of its own.
            suffixOnlyRoot = SyncToNavigator(suffixOnlyRoot, current);
            suffixOnlyRoot.MoveToRoot();
            suffixOnlyItems.Create(suffixOnlyRoot, runtime.GetNameFilter(18), false);
            if (suffixOnlyItems.MoveNext())
            {
                // The checked writer is used because the row's content may not have been started
                // when no label cell was written.
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                suffixOnlyValueRoot = SyncToNavigator(suffixOnlyValueRoot, current);
                suffixOnlyValueRoot.MoveToRoot();
                suffixOnlyValueItems.Create(suffixOnlyValueRoot, runtime.GetNameFilter(18), false);
                output.WriteStringUnchecked(suffixOnlyValueItems.MoveNext() ? suffixOnlyValueItems.Current.Value : "");
                output.WriteEndElement();
            }
        }

        // ads receives runtime and current after the cells and before the row closes, so anything
        // written during that call falls inside this row.
        ads(runtime, current);
        // Closes the row opened at the start of adr.
        output.WriteEndElement();
    }
}

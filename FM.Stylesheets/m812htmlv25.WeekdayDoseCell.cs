using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;

[GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m812htmlv25
{
    private static void axi(XmlQueryRuntime m, XPathNavigator n, XPathNavigator kolonner, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, IList<XPathItem> allFyll, IList<XPathItem> fyll, IList<XPathItem> teller, IList<XPathItem> ukedag)
    {
        DescendantIterator dayCheck = default(DescendantIterator), groupCheck = default(DescendantIterator);
        ElementContentIterator rows = default(ElementContentIterator);
        XmlQueryNodeSequence days = default(XmlQueryNodeSequence);
        DescendantIterator dayNodes = default(DescendantIterator);
        XPathNavigator dayNavigator = null;
        ElementContentIterator matchCheck = default(ElementContentIterator), matchNodes = default(ElementContentIterator);
        XPathNavigator matchNavigator = null;
        ElementContentIterator textNodes = default(ElementContentIterator);
        XPathNavigator textNavigator = null;
        ElementContentIterator exactNodes = default(ElementContentIterator);
        XmlQueryNodeSequence sortedRows = default(XmlQueryNodeSequence);
        XmlSortKeyAccumulator sortKeys = default(XmlSortKeyAccumulator);
        ElementContentIterator sortNodes = default(ElementContentIterator);
        XPathNavigator sortNavigator = null;
        XmlQueryItemSequence position = default(XmlQueryItemSequence);
        XmlQueryOutput output = m.Output;
        if (XsltConvert.ToBoolean(allFyll))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(XsltConvert.ToString(fyll));
            return;
        }

        dayCheck.Create(n, m.GetNameFilter(43), false);
        if (dayCheck.MoveNext())
        {
            groupCheck.Create(n, m.GetNameFilter(44), false);
            if (groupCheck.MoveNext())
            {
                bool areaFound = false;
                rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!areaFound && rows.MoveNext())
                {
                    days = XmlQueryNodeSequence.CreateOrReuse(days);
                    dayNodes.Create(rows.Current, m.GetNameFilter(43), false);
                    while (dayNodes.MoveNext())
                    {
                        dayNavigator = SyncToNavigator(dayNavigator, dayNodes.Current);
                        if (dayNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                            days.AddClone(dayNavigator);
                    }
                    if (!m.XsltFunctions.EqualityOperator(0, days, ukedag)) continue;
                    matchCheck.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                    if (!matchCheck.MoveNext()) continue;
                    matchNodes.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                    while (matchNodes.MoveNext())
                    {
                        matchNavigator = SyncToNavigator(matchNavigator, matchNodes.Current);
                        if (matchNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))
                            && string.Equals(matchNavigator.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1)))
                        {
                            areaFound = true;
                            break;
                        }
                    }
                }
                if (!areaFound)
                {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("0");
                    return;
                }

                rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (rows.MoveNext())
                {
                    days = XmlQueryNodeSequence.CreateOrReuse(days);
                    dayNodes.Create(rows.Current, m.GetNameFilter(43), false);
                    while (dayNodes.MoveNext())
                    {
                        dayNavigator = SyncToNavigator(dayNavigator, dayNodes.Current);
                        if (dayNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                            days.AddClone(dayNavigator);
                    }
                    if (!m.XsltFunctions.EqualityOperator(0, days, ukedag)) continue;
                    matchCheck.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                    if (!matchCheck.MoveNext()) continue;
                    bool matched = false;
                    matchNodes.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                    while (matchNodes.MoveNext())
                    {
                        matchNavigator = SyncToNavigator(matchNavigator, matchNodes.Current);
                        if (matchNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))
                            && string.Equals(matchNavigator.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1)))
                        {
                            matched = true;
                            break;
                        }
                    }
                    if (!matched) continue;
                    string text = "";
                    textNodes.Create(rows.Current, m.GetAtomizedName(48), m.GetAtomizedName(41));
                    while (textNodes.MoveNext())
                    {
                        textNavigator = SyncToNavigator(textNavigator, textNodes.Current);
                        if (textNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                        {
                            text = textNavigator.Value;
                            break;
                        }
                    }
                    output.WriteString(text);
                    output.WriteString("\u00A0\n                  ");
                    exactNodes.Create(rows.Current, m.GetAtomizedName(95), m.GetAtomizedName(41));
                    while (exactNodes.MoveNext())
                    {
                        if (string.Equals(exactNodes.Current.Value, "true"))
                        {
                            output.WriteString("Eksakt\u00A0tidspunkt");
                            break;
                        }
                    }
                }
                return;
            }
        }

        dayCheck.Create(n, m.GetNameFilter(43), false);
        if (dayCheck.MoveNext())
        {
            groupCheck.Create(n, m.GetNameFilter(45), false);
            if (groupCheck.MoveNext())
            {
                bool timeFound = false;
                rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!timeFound && rows.MoveNext())
                {
                    days = XmlQueryNodeSequence.CreateOrReuse(days);
                    dayNodes.Create(rows.Current, m.GetNameFilter(43), false);
                    while (dayNodes.MoveNext())
                    {
                        dayNavigator = SyncToNavigator(dayNavigator, dayNodes.Current);
                        if (dayNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                            days.AddClone(dayNavigator);
                    }
                    if (!m.XsltFunctions.EqualityOperator(0, days, ukedag)) continue;
                    matchCheck.Create(rows.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                    if (!matchCheck.MoveNext()) continue;
                    matchNodes.Create(rows.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                    if (string.Equals(XsltFunctions.Substring(matchNodes.MoveNext() ? matchNodes.Current.Value : "", 1, 5d), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8 - 4, 5d)))
                        timeFound = true;
                }
                if (!timeFound)
                {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("0");
                    return;
                }

                rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (rows.MoveNext())
                {
                    days = XmlQueryNodeSequence.CreateOrReuse(days);
                    dayNodes.Create(rows.Current, m.GetNameFilter(43), false);
                    while (dayNodes.MoveNext())
                    {
                        dayNavigator = SyncToNavigator(dayNavigator, dayNodes.Current);
                        if (dayNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                            days.AddClone(dayNavigator);
                    }
                    if (!m.XsltFunctions.EqualityOperator(0, days, ukedag)) continue;
                    matchCheck.Create(rows.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                    if (!matchCheck.MoveNext()) continue;
                    matchNodes.Create(rows.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                    if (!string.Equals(XsltFunctions.Substring(matchNodes.MoveNext() ? matchNodes.Current.Value : "", 1, 5d), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8 - 4, 5d)))
                        continue;
                    string text = "";
                    textNodes.Create(rows.Current, m.GetAtomizedName(48), m.GetAtomizedName(41));
                    while (textNodes.MoveNext())
                    {
                        textNavigator = SyncToNavigator(textNavigator, textNodes.Current);
                        if (textNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                        {
                            text = textNavigator.Value;
                            break;
                        }
                    }
                    output.WriteString(text);
                    output.WriteString("\u00A0\n                  ");
                    exactNodes.Create(rows.Current, m.GetAtomizedName(95), m.GetAtomizedName(41));
                    while (exactNodes.MoveNext())
                    {
                        if (string.Equals(exactNodes.Current.Value, "true"))
                        {
                            output.WriteString("Eksakt\u00A0tidspunkt");
                            break;
                        }
                    }
                }
                return;
            }
        }

        int counter = 0;
        sortedRows = XmlQueryNodeSequence.CreateOrReuse(sortedRows);
        sortKeys.Create();
        rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
        while (rows.MoveNext())
        {
            sortedRows.AddClone(rows.Current);
            XmlCollation collation = m.GetCollation(0);
            string key = "";
            sortNodes.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
            while (sortNodes.MoveNext())
            {
                sortNavigator = SyncToNavigator(sortNavigator, sortNodes.Current);
                if (sortNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                {
                    key = sortNavigator.Value;
                    break;
                }
            }
            sortKeys.AddStringSortKey(collation, key);
            sortKeys.FinishSortKeys();
        }
        sortedRows.SortByKeys(sortKeys.Keys);
        for (int index = 0; index < sortedRows.Count; index++)
        {
            XPathNavigator row = sortedRows[index];
            counter++;
            position = XmlQueryItemSequence.CreateOrReuse(position, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(counter), 2, m));
            if (m.XsltFunctions.EqualityOperator(0, position, teller))
            {
                string text = "";
                textNodes.Create(row, m.GetAtomizedName(48), m.GetAtomizedName(41));
                while (textNodes.MoveNext())
                {
                    textNavigator = SyncToNavigator(textNavigator, textNodes.Current);
                    if (textNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                    {
                        text = textNavigator.Value;
                        break;
                    }
                }
                output.WriteString(text);
                output.WriteString("\u00A0\n                ");
                exactNodes.Create(row, m.GetAtomizedName(95), m.GetAtomizedName(41));
                while (exactNodes.MoveNext())
                {
                    if (string.Equals(exactNodes.Current.Value, "true"))
                    {
                        output.WriteString("Eksakt\u00A0tidspunkt");
                        break;
                    }
                }
            }
        }
    }
}

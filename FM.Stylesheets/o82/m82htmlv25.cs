namespace o82 {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.Schema;
    
    
    [GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m82htmlv25 {
        
        private static void aej(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator kolonner, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> allFyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ukedag) {
            XmlQueryOutput output = m.Output;
            if (XsltConvert.ToBoolean(allFyll)) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(XsltConvert.ToString(fyll));
                return;
            }

            DescendantIterator filterCheck = new DescendantIterator();
            DescendantIterator dayIterator = new DescendantIterator();
            ElementContentIterator rows = new ElementContentIterator();
            ElementContentIterator children = new ElementContentIterator();
            XmlQueryNodeSequence days = null;
            XPathNavigator attribute = null;

            bool byArea = false;
            bool byTime = false;
            filterCheck.Create(n, m.GetNameFilter(68), false);
            if (filterCheck.MoveNext()) {
                filterCheck.Create(n, m.GetNameFilter(69), false);
                byArea = filterCheck.MoveNext();
                if (!byArea) {
                    filterCheck.Create(n, m.GetNameFilter(70), false);
                    byTime = filterCheck.MoveNext();
                }
            }

            if (byArea || byTime) {
                for (int pass = 0; pass < 2; pass++) {
                    bool writeRows = pass == 1;
                    bool anyMatch = false;
                    rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (rows.MoveNext()) {
                        days = XmlQueryNodeSequence.CreateOrReuse(days);
                        dayIterator.Create(rows.Current, m.GetNameFilter(68), false);
                        while (dayIterator.MoveNext()) {
                            attribute = SyncToNavigator(attribute, dayIterator.Current);
                            if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                days.AddClone(attribute);
                            }
                        }

                        bool matches = false;
                        if (m.XsltFunctions.EqualityOperator(0d, (IList<XPathItem>)days, ukedag)) {
                            if (byArea) {
                                children.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                                while (!matches && children.MoveNext()) {
                                    attribute = SyncToNavigator(attribute, children.Current);
                                    matches = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))
                                        && string.Equals(attribute.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1d));
                                }
                            }
                            else {
                                children.Create(rows.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                                if (children.MoveNext()) {
                                    matches = string.Equals(XsltFunctions.Substring(children.Current.Value, 1d, 5d), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8d - 4d, 5d));
                                }
                            }
                        }

                        if (!matches) {
                            continue;
                        }
                        anyMatch = true;
                        if (!writeRows) {
                            break;
                        }

                        string name = "";
                        children.Create(rows.Current, m.GetAtomizedName(48), m.GetAtomizedName(84));
                        while (children.MoveNext()) {
                            attribute = SyncToNavigator(attribute, children.Current);
                            if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                name = attribute.Value;
                                break;
                            }
                        }
                        output.WriteString(name);
                        output.WriteString("\u00A0\n                  ");
                        children.Create(rows.Current, m.GetAtomizedName(95), m.GetAtomizedName(84));
                        while (children.MoveNext()) {
                            if (string.Equals(children.Current.Value, "true")) {
                                output.WriteString("Eksakt\u00A0tidspunkt");
                                break;
                            }
                        }
                    }

                    if (!writeRows && !anyMatch) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("0");
                        break;
                    }
                }
            }
            else {
                XmlQueryNodeSequence sorted = null;
                sorted = XmlQueryNodeSequence.CreateOrReuse(sorted);
                XmlSortKeyAccumulator sortKeys = new XmlSortKeyAccumulator();
                sortKeys.Create();
                rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (rows.MoveNext()) {
                    sorted.AddClone(rows.Current);
                    XmlCollation collation = m.GetCollation(0);
                    string area = "";
                    children.Create(rows.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (children.MoveNext()) {
                        attribute = SyncToNavigator(attribute, children.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            area = attribute.Value;
                            break;
                        }
                    }
                    sortKeys.AddStringSortKey(collation, area);
                    sortKeys.FinishSortKeys();
                }
                sorted.SortByKeys(sortKeys.Keys);

                XmlQueryItemSequence position = null;
                int count = 0;
                for (int index = 0; index < ((ICollection<XPathNavigator>)sorted).Count; index++) {
                    XPathNavigator row = ((IList<XPathNavigator>)sorted)[index];
                    count++;
                    position = XmlQueryItemSequence.CreateOrReuse(position, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(count), 2, m));
                    if (m.XsltFunctions.EqualityOperator(0d, (IList<XPathItem>)position, teller)) {
                        string name = "";
                        children.Create(row, m.GetAtomizedName(48), m.GetAtomizedName(84));
                        while (children.MoveNext()) {
                            attribute = SyncToNavigator(attribute, children.Current);
                            if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                name = attribute.Value;
                                break;
                            }
                        }
                        output.WriteString(name);
                        output.WriteString("\u00A0\n                ");
                        children.Create(row, m.GetAtomizedName(95), m.GetAtomizedName(84));
                        while (children.MoveNext()) {
                            if (string.Equals(children.Current.Value, "true")) {
                                output.WriteString("Eksakt\u00A0tidspunkt");
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m82htmlv25 {
    private static void agg(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator supplierIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator supplierOrgIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator remarkIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator conditionIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Utleverer");
        output.WriteEndElementUnchecked("th");
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Orgnr. utlev.");
        output.WriteEndElementUnchecked("th");
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        
        supplierIterator.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(15));
        output.WriteStringUnchecked((supplierIterator.MoveNext() ? supplierIterator.Current.Value : ""));
        output.WriteEndElementUnchecked("td");
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        
        supplierOrgIterator.Create(n, m.GetAtomizedName(112), m.GetAtomizedName(15));
        output.WriteStringUnchecked((supplierOrgIterator.MoveNext() ? supplierOrgIterator.Current.Value : ""));
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
        
        remarkIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));
        if (!remarkIterator.MoveNext())
            return;
        
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("colspan");
        output.WriteStringUnchecked("3");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Merknad");
        output.WriteEndElementUnchecked("th");
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        
        conditionIterator.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("colspan");
        output.WriteStringUnchecked(conditionIterator.MoveNext() ? "3" : "2");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        
        remarkIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(15));
        output.WriteStringUnchecked((remarkIterator.MoveNext() ? remarkIterator.Current.Value : ""));
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
    }

    private static void agh(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator personIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator childIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator attributeNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        
        personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
        if (!personIterator.MoveNext()) {
            return;
        }
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("HPR-id");
        output.WriteEndElementUnchecked("th");
        
        bool hasFirstName = false;
        personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
        while (!hasFirstName && personIterator.MoveNext()) {
            childIterator.Create(personIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));
            hasFirstName = childIterator.MoveNext();
        }
        bool hasLastName = false;
        if (!hasFirstName) {
            personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
            while (!hasLastName && personIterator.MoveNext()) {
                childIterator.Create(personIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));
                hasLastName = childIterator.MoveNext();
            }
        }
        bool hasName = hasFirstName || hasLastName;
        if (hasName) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Navn");
            output.WriteEndElementUnchecked("th");
        }
        
        bool hasSpeciality = false;
        personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
        while (!hasSpeciality && personIterator.MoveNext()) {
            childIterator.Create(personIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
            hasSpeciality = childIterator.MoveNext();
        }
        if (hasSpeciality) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Spesialitet");
            output.WriteEndElementUnchecked("th");
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        
        string hprId = "";
        bool idFound = false;
        personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
        while (!idFound && personIterator.MoveNext()) {
            childIterator.Create(personIterator.Current, m.GetAtomizedName(115), m.GetAtomizedName(15));
            while (!idFound && childIterator.MoveNext()) {
                valueIterator.Create(childIterator.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                if (valueIterator.MoveNext()) {
                    hprId = valueIterator.Current.Value;
                    idFound = true;
                }
            }
        }
        output.WriteStringUnchecked(hprId);
        output.WriteEndElementUnchecked("td");
        
        if (hasName) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            
            string firstName = "";
            personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
            while (personIterator.MoveNext()) {
                childIterator.Create(personIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(15));
                if (childIterator.MoveNext()) {
                    firstName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(firstName);
            output.WriteStringUnchecked("\u00A0");
            
            string lastName = "";
            personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
            while (personIterator.MoveNext()) {
                childIterator.Create(personIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(15));
                if (childIterator.MoveNext()) {
                    lastName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(lastName);
            output.WriteEndElementUnchecked("td");
        }
        
        if (hasSpeciality) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            
            string specialityText = null;
            personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
            while (specialityText == null && personIterator.MoveNext()) {
                childIterator.Create(personIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                while (childIterator.MoveNext()) {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        specialityText = attributeNavigator.Value;
                        break;
                    }
                }
            }
            output.StartElementContentUnchecked();
            if (specialityText != null) {
                output.WriteStringUnchecked(specialityText);
            }
            else {
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kodet: ");
                output.WriteEndElementUnchecked("b");
                
                string specialityCode = null;
                personIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(15));
                while (specialityCode == null && personIterator.MoveNext()) {
                    childIterator.Create(personIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(15));
                    while (childIterator.MoveNext()) {
                        attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            specialityCode = attributeNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(specialityCode ?? "");
            }
            output.WriteEndElementUnchecked("td");
        }
        output.WriteEndElement();
    }

    private static void agk(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence elements = null;
        System.Xml.Xsl.Runtime.DescendantIterator elementIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.XPath.XPathNavigator rootNavigator = null;
        System.Xml.Xsl.Runtime.ElementContentIterator entryIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator timeIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator timeNavigator = null;
        System.Xml.Xsl.Runtime.PrecedingSiblingIterator previousIterator = new System.Xml.Xsl.Runtime.PrecedingSiblingIterator();
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sortedByTime = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sortedByValue = null;
        System.Xml.Xsl.Runtime.XmlSortKeyAccumulator sortKeys = new System.Xml.Xsl.Runtime.XmlSortKeyAccumulator();
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence omradeArgument = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence valueArgument = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence klokkeArgument = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence unikOmradeArgument = null;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence unikKlokkeArgument = null;
        System.Xml.Xsl.Runtime.ElementContentIterator dateIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator infusionRateIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.Xsl.Runtime.DescendantIterator omradeIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.Xsl.Runtime.DescendantIterator klokkeIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        
        elements = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(elements);
        rootNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(rootNavigator, n);
        rootNavigator.MoveToRoot();
        elementIterator.Create(rootNavigator, m.GetNameFilter(32), false);
        while (elementIterator.MoveNext()) {
            elements.AddClone(elementIterator.Current);
        }
        
        int position = 0;
        for (int index = 0; index < elements.Count; index++) {
            System.Xml.XPath.XPathNavigator element = elements[index];
            position++;
            entryIterator.Create(element, m.GetAtomizedName(78), m.GetAtomizedName(84));
            if (entryIterator.MoveNext()) {
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                entryIterator.Create(element, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (entryIterator.MoveNext()) {
                    string timeCode = "";
                    timeIterator.Create(entryIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (timeIterator.MoveNext()) {
                        timeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(timeNavigator, timeIterator.Current);
                        if (timeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            timeCode = timeNavigator.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(timeCode);
                    valueIterator.Create(entryIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                    output.WriteStringUnchecked((valueIterator.MoveNext() ? valueIterator.Current.Value : ""));
                }
                System.Xml.XPath.XPathNavigator currentTimeDose = m.EndRtfConstruction(out output);
                
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                previousIterator.Create(element, m.GetNameFilter(32));
                if (previousIterator.MoveNext()) {
                    entryIterator.Create(previousIterator.Current, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (entryIterator.MoveNext()) {
                        string timeCode = "";
                        timeIterator.Create(entryIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                        while (timeIterator.MoveNext()) {
                            timeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(timeNavigator, timeIterator.Current);
                            if (timeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                timeCode = timeNavigator.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(timeCode);
                        valueIterator.Create(entryIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                        output.WriteStringUnchecked((valueIterator.MoveNext() ? valueIterator.Current.Value : ""));
                    }
                }
                System.Xml.XPath.XPathNavigator previousTimeDose = m.EndRtfConstruction(out output);
                
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                sortedByTime = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sortedByTime);
                sortKeys.Create();
                entryIterator.Create(element, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (entryIterator.MoveNext()) {
                    sortedByTime.AddClone(entryIterator.Current);
                    System.Xml.Xsl.Runtime.XmlCollation collation = m.GetCollation(0);
                    string timeCode = "";
                    timeIterator.Create(entryIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (timeIterator.MoveNext()) {
                        timeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(timeNavigator, timeIterator.Current);
                        if (timeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            timeCode = timeNavigator.Value;
                            break;
                        }
                    }
                    sortKeys.AddStringSortKey(collation, timeCode);
                    sortKeys.FinishSortKeys();
                }
                sortedByTime.SortByKeys(sortKeys.Keys);
                for (int sortedIndex = 0; sortedIndex < sortedByTime.Count; sortedIndex++) {
                    System.Xml.XPath.XPathNavigator sortedEntry = sortedByTime[sortedIndex];
                    string timeCode = "";
                    timeIterator.Create(sortedEntry, m.GetAtomizedName(79), m.GetAtomizedName(84));
                    while (timeIterator.MoveNext()) {
                        timeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(timeNavigator, timeIterator.Current);
                        if (timeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            timeCode = timeNavigator.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(timeCode);
                }
                System.Xml.XPath.XPathNavigator unionOmrade = m.EndRtfConstruction(out output);
                
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                omradeArgument = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(omradeArgument, unionOmrade);
                zk(m, omradeArgument);
                System.Xml.XPath.XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out output);
                
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                sortedByValue = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(sortedByValue);
                sortKeys.Create();
                entryIterator.Create(element, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (entryIterator.MoveNext()) {
                    sortedByValue.AddClone(entryIterator.Current);
                    System.Xml.Xsl.Runtime.XmlCollation collation = m.GetCollation(0);
                    valueIterator.Create(entryIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                    sortKeys.AddStringSortKey(collation, (valueIterator.MoveNext() ? valueIterator.Current.Value : ""));
                    sortKeys.FinishSortKeys();
                }
                sortedByValue.SortByKeys(sortKeys.Keys);
                for (int sortedIndex = 0; sortedIndex < sortedByValue.Count; sortedIndex++) {
                    System.Xml.XPath.XPathNavigator sortedEntry = sortedByValue[sortedIndex];
                    valueIterator.Create(sortedEntry, m.GetAtomizedName(80), m.GetAtomizedName(84));
                    while (valueIterator.MoveNext()) {
                        System.Xml.Xsl.Runtime.XmlQueryOutput outerOutput = output;
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                        valueArgument = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(valueArgument, valueIterator.Current);
                        wv(m, valueArgument);
                        outerOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out output).Value));
                    }
                }
                System.Xml.XPath.XPathNavigator unionKlokke = m.EndRtfConstruction(out output);
                
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                klokkeArgument = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(klokkeArgument, unionKlokke);
                zm(m, klokkeArgument);
                System.Xml.XPath.XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out output);
                
                if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value)) {
                    output.WriteStartElementLocalName("tr");
                    dateIterator.Create(element, m.GetAtomizedName(74), m.GetAtomizedName(84));
                    if (dateIterator.MoveNext()) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Dato");
                        output.WriteEndElementUnchecked("th");
                    }
                    infusionRateIterator.Create(element, m.GetNameFilter(71), false);
                    if (infusionRateIterator.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Infusjonshastighet");
                        output.WriteEndElement();
                    }
                    omradeIterator.Create(element, m.GetNameFilter(69), false);
                    if (omradeIterator.MoveNext()) {
                        unikOmradeArgument = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unikOmradeArgument, unionUnikOmrade);
                        zl(m, unikOmradeArgument);
                    }
                    klokkeIterator.Create(element, m.GetNameFilter(70), false);
                    if (klokkeIterator.MoveNext()) {
                        unikKlokkeArgument = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(unikKlokkeArgument, unionUnikKlokke);
                        zn(m, unikKlokkeArgument);
                    }
                    output.WriteEndElement();
                }
                agm(m, element, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position), System.Xml.Xsl.Runtime.XsltConvert.ToDouble(elements.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
            }
            agl(m, element, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position), doseringOK);
        }
    }

    private static void agl(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double position, System.Xml.XPath.XPathNavigator doseringOK) {
        agn(m, n, position, doseringOK);
    }

    private static void agm(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double position, double last, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Xml.XPath.XPathNavigator previousTimeDose, System.Xml.XPath.XPathNavigator currentTimeDose, System.Xml.XPath.XPathNavigator doseringOK) {
        ags(m, n, position, last, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
    }
}

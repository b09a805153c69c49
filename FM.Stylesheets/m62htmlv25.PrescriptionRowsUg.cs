#pragma warning disable 1591

namespace FM.Stylesheets
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m62htmlv25
    {
        
        private static void ug(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool showRows;
            System.Xml.Xsl.Runtime.ElementContentIterator dateCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            dateCheck.Create(n, m.GetAtomizedName(129), m.GetAtomizedName(80));
            if (dateCheck.MoveNext())
            {
                showRows = true;
            }
            else
            {
                System.Xml.Xsl.Runtime.ElementContentIterator expiryCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                expiryCheck.Create(n, m.GetAtomizedName(130), m.GetAtomizedName(80));
                if (expiryCheck.MoveNext())
                {
                    showRows = true;
                }
                else
                {
                    System.Xml.XPath.XPathNavigator codeRoot = default(System.Xml.XPath.XPathNavigator);
                    codeRoot = SyncToNavigator(codeRoot, n);
                    codeRoot.MoveToRoot();
                    System.Xml.Xsl.Runtime.DescendantIterator codeCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                    codeCheck.Create(codeRoot, m.GetNameFilter(67), false);
                    if (codeCheck.MoveNext())
                    {
                        showRows = true;
                    }
                    else
                    {
                        System.Xml.XPath.XPathNavigator basisRoot = default(System.Xml.XPath.XPathNavigator);
                        basisRoot = SyncToNavigator(basisRoot, n);
                        basisRoot.MoveToRoot();
                        System.Xml.Xsl.Runtime.DescendantIterator basisCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                        basisCheck.Create(basisRoot, m.GetNameFilter(68), false);
                        showRows = basisCheck.MoveNext();
                    }
                }
            }
            if (showRows)
            {
                output.WriteStartElementLocalName("tr");
                System.Xml.Xsl.Runtime.ElementContentIterator dateHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                dateHeader.Create(n, m.GetAtomizedName(129), m.GetAtomizedName(80));
                if (dateHeader.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Forskrivningsdato");
                    output.WriteEndElementUnchecked("th");
                }
                System.Xml.Xsl.Runtime.ElementContentIterator expiryHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                expiryHeader.Create(n, m.GetAtomizedName(130), m.GetAtomizedName(80));
                if (expiryHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Utløper");
                    output.WriteEndElement();
                }
                bool showCodeHeader;
                System.Xml.XPath.XPathNavigator codeHeaderRoot = default(System.Xml.XPath.XPathNavigator);
                codeHeaderRoot = SyncToNavigator(codeHeaderRoot, n);
                codeHeaderRoot.MoveToRoot();
                System.Xml.Xsl.Runtime.DescendantIterator codeHeaderCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                codeHeaderCheck.Create(codeHeaderRoot, m.GetNameFilter(67), false);
                if (codeHeaderCheck.MoveNext())
                {
                    showCodeHeader = true;
                }
                else
                {
                    System.Xml.XPath.XPathNavigator basisHeaderRoot = default(System.Xml.XPath.XPathNavigator);
                    basisHeaderRoot = SyncToNavigator(basisHeaderRoot, n);
                    basisHeaderRoot.MoveToRoot();
                    System.Xml.Xsl.Runtime.DescendantIterator basisHeaderCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                    basisHeaderCheck.Create(basisHeaderRoot, m.GetNameFilter(68), false);
                    showCodeHeader = basisHeaderCheck.MoveNext();
                }
                if (showCodeHeader)
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    string headerText;
                    System.Xml.XPath.XPathNavigator codeTextRoot = default(System.Xml.XPath.XPathNavigator);
                    codeTextRoot = SyncToNavigator(codeTextRoot, n);
                    codeTextRoot.MoveToRoot();
                    System.Xml.Xsl.Runtime.DescendantIterator codeText = default(System.Xml.Xsl.Runtime.DescendantIterator);
                    codeText.Create(codeTextRoot, m.GetNameFilter(67), false);
                    System.Xml.XPath.XPathNavigator basisTextRoot = default(System.Xml.XPath.XPathNavigator);
                    basisTextRoot = SyncToNavigator(basisTextRoot, n);
                    basisTextRoot.MoveToRoot();
                    System.Xml.Xsl.Runtime.DescendantIterator basisText = default(System.Xml.Xsl.Runtime.DescendantIterator);
                    if (codeText.MoveNext())
                    {
                        basisText.Create(basisTextRoot, m.GetNameFilter(68), false);
                        headerText = basisText.MoveNext() ? "Refusjonskode og ref.hjemmel" : "Refusjonskode";
                    }
                    else
                    {
                        basisText.Create(basisTextRoot, m.GetNameFilter(68), false);
                        headerText = basisText.MoveNext() ? "Ref.hjemmel" : "Refusjonskode og ref.hjemmel";
                    }
                    output.WriteStringUnchecked(headerText);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                System.Xml.Xsl.Runtime.ElementContentIterator dateCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                dateCell.Create(n, m.GetAtomizedName(129), m.GetAtomizedName(80));
                if (dateCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence dates = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
                    dates = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dates);
                    System.Xml.Xsl.Runtime.ElementContentIterator dateValues = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    dateValues.Create(n, m.GetAtomizedName(129), m.GetAtomizedName(80));
                    while (dateValues.MoveNext()) {
                        dates.AddClone(dateValues.Current);
                    }
                    ol(m, dates);
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator expiryCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                expiryCell.Create(n, m.GetAtomizedName(130), m.GetAtomizedName(80));
                if (expiryCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence expiries = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
                    expiries = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(expiries);
                    System.Xml.Xsl.Runtime.ElementContentIterator expiryValues = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    expiryValues.Create(n, m.GetAtomizedName(130), m.GetAtomizedName(80));
                    while (expiryValues.MoveNext()) {
                        expiries.AddClone(expiryValues.Current);
                    }
                    ol(m, expiries);
                    output.WriteEndElement();
                }
                bool showCodeCell;
                System.Xml.XPath.XPathNavigator codeCellRoot = default(System.Xml.XPath.XPathNavigator);
                codeCellRoot = SyncToNavigator(codeCellRoot, n);
                codeCellRoot.MoveToRoot();
                System.Xml.Xsl.Runtime.DescendantIterator codeCellCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                codeCellCheck.Create(codeCellRoot, m.GetNameFilter(67), false);
                if (codeCellCheck.MoveNext())
                {
                    showCodeCell = true;
                }
                else
                {
                    System.Xml.XPath.XPathNavigator basisCellRoot = default(System.Xml.XPath.XPathNavigator);
                    basisCellRoot = SyncToNavigator(basisCellRoot, n);
                    basisCellRoot.MoveToRoot();
                    System.Xml.Xsl.Runtime.DescendantIterator basisCellCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
                    basisCellCheck.Create(basisCellRoot, m.GetNameFilter(68), false);
                    showCodeCell = basisCellCheck.MoveNext();
                }
                if (showCodeCell)
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    uk(m, n);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            uh(m, n);
        }
        
        private static void uh(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool showRows;
            System.Xml.XPath.XPathNavigator substitutionRoot = default(System.Xml.XPath.XPathNavigator);
            substitutionRoot = SyncToNavigator(substitutionRoot, n);
            substitutionRoot.MoveToRoot();
            System.Xml.Xsl.Runtime.DescendantIterator substitutionCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            substitutionCheck.Create(substitutionRoot, m.GetNameFilter(69), false);
            if (substitutionCheck.MoveNext())
            {
                showRows = true;
            }
            else
            {
                System.Xml.Xsl.Runtime.ElementContentIterator guardianCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                guardianCheck.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(80));
                if (guardianCheck.MoveNext())
                {
                    showRows = true;
                }
                else
                {
                    System.Xml.Xsl.Runtime.ElementContentIterator doctorNameCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    doctorNameCheck.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(80));
                    if (doctorNameCheck.MoveNext())
                    {
                        showRows = true;
                    }
                    else
                    {
                        System.Xml.Xsl.Runtime.ElementContentIterator referenceCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        referenceCheck.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(80));
                        showRows = referenceCheck.MoveNext();
                    }
                }
            }
            if (showRows)
            {
                output.WriteStartElementLocalName("tr");
                System.Xml.XPath.XPathNavigator substitutionHeaderRoot = default(System.Xml.XPath.XPathNavigator);
                substitutionHeaderRoot = SyncToNavigator(substitutionHeaderRoot, n);
                substitutionHeaderRoot.MoveToRoot();
                System.Xml.Xsl.Runtime.DescendantIterator substitutionHeader = default(System.Xml.Xsl.Runtime.DescendantIterator);
                substitutionHeader.Create(substitutionHeaderRoot, m.GetNameFilter(69), false);
                if (substitutionHeader.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Bytteres. rekvirent");
                    output.WriteEndElementUnchecked("th");
                }
                System.Xml.Xsl.Runtime.ElementContentIterator guardianHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                guardianHeader.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(80));
                if (guardianHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Vergeinnsynsres.");
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator doctorNameHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                doctorNameHeader.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(80));
                if (doctorNameHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Rekv. i legens navn");
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator referenceHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                referenceHeader.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(80));
                if (referenceHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ref.nr.");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                System.Xml.XPath.XPathNavigator substitutionCellRoot = default(System.Xml.XPath.XPathNavigator);
                substitutionCellRoot = SyncToNavigator(substitutionCellRoot, n);
                substitutionCellRoot.MoveToRoot();
                System.Xml.Xsl.Runtime.DescendantIterator substitutionCell = default(System.Xml.Xsl.Runtime.DescendantIterator);
                substitutionCell.Create(substitutionCellRoot, m.GetNameFilter(69), false);
                if (substitutionCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool hasAttribute = false;
                    System.Xml.XPath.XPathNavigator attributeScanRoot = default(System.Xml.XPath.XPathNavigator);
                    attributeScanRoot = SyncToNavigator(attributeScanRoot, n);
                    attributeScanRoot.MoveToRoot();
                    System.Xml.Xsl.Runtime.DescendantIterator attributeScan = default(System.Xml.Xsl.Runtime.DescendantIterator);
                    attributeScan.Create(attributeScanRoot, m.GetNameFilter(69), false);
                    System.Xml.XPath.XPathNavigator attributeNavigator = default(System.Xml.XPath.XPathNavigator);
                    while (attributeScan.MoveNext())
                    {
                        attributeNavigator = SyncToNavigator(attributeNavigator, attributeScan.Current);
                        if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
                        {
                            hasAttribute = true;
                            break;
                        }
                    }
                    if (hasAttribute)
                    {
                        output.StartElementContentUnchecked();
                        string attributeValue = "";
                        System.Xml.XPath.XPathNavigator valueScanRoot = default(System.Xml.XPath.XPathNavigator);
                        valueScanRoot = SyncToNavigator(valueScanRoot, n);
                        valueScanRoot.MoveToRoot();
                        System.Xml.Xsl.Runtime.DescendantIterator valueScan = default(System.Xml.Xsl.Runtime.DescendantIterator);
                        valueScan.Create(valueScanRoot, m.GetNameFilter(69), false);
                        System.Xml.XPath.XPathNavigator valueNavigator = default(System.Xml.XPath.XPathNavigator);
                        while (valueScan.MoveNext())
                        {
                            valueNavigator = SyncToNavigator(valueNavigator, valueScan.Current);
                            if (valueNavigator.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
                            {
                                attributeValue = valueNavigator.Value;
                                break;
                            }
                        }
                        output.WriteStringUnchecked(attributeValue);
                    }
                    else
                    {
                        System.Xml.XPath.XPathNavigator elementScanRoot = default(System.Xml.XPath.XPathNavigator);
                        elementScanRoot = SyncToNavigator(elementScanRoot, n);
                        elementScanRoot.MoveToRoot();
                        System.Xml.Xsl.Runtime.DescendantIterator elementScan = default(System.Xml.Xsl.Runtime.DescendantIterator);
                        elementScan.Create(elementScanRoot, m.GetNameFilter(69), false);
                        while (elementScan.MoveNext())
                        {
                            rp(m, elementScan.Current);
                        }
                    }
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator guardianCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                guardianCell.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(80));
                if (guardianCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool guardianTrue = false;
                    System.Xml.Xsl.Runtime.ElementContentIterator guardianTrueScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    guardianTrueScan.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(80));
                    while (guardianTrueScan.MoveNext())
                    {
                        if (string.Equals(guardianTrueScan.Current.Value, "true")) {
                            guardianTrue = true;
                            break;
                        }
                    }
                    if (guardianTrue)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else
                    {
                        bool guardianFalse = false;
                        System.Xml.Xsl.Runtime.ElementContentIterator guardianFalseScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        guardianFalseScan.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(80));
                        while (guardianFalseScan.MoveNext())
                        {
                            if (string.Equals(guardianFalseScan.Current.Value, "false")) {
                                guardianFalse = true;
                                break;
                            }
                        }
                        if (guardianFalse)
                        {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator doctorNameCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                doctorNameCell.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(80));
                if (doctorNameCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool doctorNameTrue = false;
                    System.Xml.Xsl.Runtime.ElementContentIterator doctorNameTrueScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    doctorNameTrueScan.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(80));
                    while (doctorNameTrueScan.MoveNext())
                    {
                        if (string.Equals(doctorNameTrueScan.Current.Value, "true")) {
                            doctorNameTrue = true;
                            break;
                        }
                    }
                    if (doctorNameTrue)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else
                    {
                        bool doctorNameFalse = false;
                        System.Xml.Xsl.Runtime.ElementContentIterator doctorNameFalseScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        doctorNameFalseScan.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(80));
                        while (doctorNameFalseScan.MoveNext())
                        {
                            if (string.Equals(doctorNameFalseScan.Current.Value, "false")) {
                                doctorNameFalse = true;
                                break;
                            }
                        }
                        if (doctorNameFalse)
                        {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator referenceCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                referenceCell.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(80));
                if (referenceCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.ElementContentIterator referenceValue = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    referenceValue.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(80));
                    output.WriteStringUnchecked(!referenceValue.MoveNext() ? "" : referenceValue.Current.Value);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            ui(m, n);
        }
        
        private static void ui(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool showRows;
            System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            ownPracticeCheck.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(80));
            if (ownPracticeCheck.MoveNext())
            {
                showRows = true;
            }
            else
            {
                System.Xml.Xsl.Runtime.ElementContentIterator exemptionCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                exemptionCheck.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(80));
                if (exemptionCheck.MoveNext())
                {
                    showRows = true;
                }
                else
                {
                    System.Xml.Xsl.Runtime.ElementContentIterator militaryCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    militaryCheck.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(80));
                    if (militaryCheck.MoveNext())
                    {
                        showRows = true;
                    }
                    else
                    {
                        System.Xml.Xsl.Runtime.ElementContentIterator individualCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        individualCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(80));
                        showRows = individualCheck.MoveNext();
                    }
                }
            }
            if (showRows)
            {
                output.WriteStartElementLocalName("tr");
                System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                ownPracticeHeader.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(80));
                if (ownPracticeHeader.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Til egen praksis");
                    output.WriteEndElementUnchecked("th");
                }
                System.Xml.Xsl.Runtime.ElementContentIterator exemptionHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                exemptionHeader.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(80));
                if (exemptionHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Frikort");
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator militaryHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                militaryHeader.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(80));
                if (militaryHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Verneplikt");
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator individualHeader = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                individualHeader.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(80));
                if (individualHeader.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Søkt Individrefusjon");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                ownPracticeCell.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(80));
                if (ownPracticeCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool ownPracticeTrue = false;
                    System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeTrueScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    ownPracticeTrueScan.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(80));
                    while (ownPracticeTrueScan.MoveNext())
                    {
                        if (string.Equals(ownPracticeTrueScan.Current.Value, "true")) {
                            ownPracticeTrue = true;
                            break;
                        }
                    }
                    if (ownPracticeTrue)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else
                    {
                        bool ownPracticeFalse = false;
                        System.Xml.Xsl.Runtime.ElementContentIterator ownPracticeFalseScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        ownPracticeFalseScan.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(80));
                        while (ownPracticeFalseScan.MoveNext())
                        {
                            if (string.Equals(ownPracticeFalseScan.Current.Value, "false")) {
                                ownPracticeFalse = true;
                                break;
                            }
                        }
                        if (ownPracticeFalse)
                        {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator exemptionCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                exemptionCell.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(80));
                if (exemptionCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool exemptionTrue = false;
                    System.Xml.Xsl.Runtime.ElementContentIterator exemptionTrueScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    exemptionTrueScan.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(80));
                    while (exemptionTrueScan.MoveNext())
                    {
                        if (string.Equals(exemptionTrueScan.Current.Value, "true")) {
                            exemptionTrue = true;
                            break;
                        }
                    }
                    if (exemptionTrue)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else
                    {
                        bool exemptionFalse = false;
                        System.Xml.Xsl.Runtime.ElementContentIterator exemptionFalseScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        exemptionFalseScan.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(80));
                        while (exemptionFalseScan.MoveNext())
                        {
                            if (string.Equals(exemptionFalseScan.Current.Value, "false")) {
                                exemptionFalse = true;
                                break;
                            }
                        }
                        if (exemptionFalse)
                        {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator militaryCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                militaryCell.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(80));
                if (militaryCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool militaryTrue = false;
                    System.Xml.Xsl.Runtime.ElementContentIterator militaryTrueScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    militaryTrueScan.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(80));
                    while (militaryTrueScan.MoveNext())
                    {
                        if (string.Equals(militaryTrueScan.Current.Value, "true")) {
                            militaryTrue = true;
                            break;
                        }
                    }
                    if (militaryTrue)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else
                    {
                        bool militaryFalse = false;
                        System.Xml.Xsl.Runtime.ElementContentIterator militaryFalseScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        militaryFalseScan.Create(n, m.GetAtomizedName(139), m.GetAtomizedName(80));
                        while (militaryFalseScan.MoveNext())
                        {
                            if (string.Equals(militaryFalseScan.Current.Value, "false")) {
                                militaryFalse = true;
                                break;
                            }
                        }
                        if (militaryFalse)
                        {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                System.Xml.Xsl.Runtime.ElementContentIterator individualCell = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                individualCell.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(80));
                if (individualCell.MoveNext())
                {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool individualTrue = false;
                    System.Xml.Xsl.Runtime.ElementContentIterator individualTrueScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                    individualTrueScan.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(80));
                    while (individualTrueScan.MoveNext())
                    {
                        if (string.Equals(individualTrueScan.Current.Value, "true")) {
                            individualTrue = true;
                            break;
                        }
                    }
                    if (individualTrue)
                    {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else
                    {
                        bool individualFalse = false;
                        System.Xml.Xsl.Runtime.ElementContentIterator individualFalseScan = default(System.Xml.Xsl.Runtime.ElementContentIterator);
                        individualFalseScan.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(80));
                        while (individualFalseScan.MoveNext())
                        {
                            if (string.Equals(individualFalseScan.Current.Value, "false")) {
                                individualFalse = true;
                                break;
                            }
                        }
                        if (individualFalse)
                        {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            uj(m, n);
        }
    }
}

#pragma warning restore 1591

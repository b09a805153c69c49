#pragma warning disable 1591

namespace FM.Stylesheets {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m812htmlv25 {
        
        // Writes the prescription date, expiry and reimbursement rows
        private static void bdc(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.ElementContentIterator dateCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator expiryCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator codeCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator codeRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator basisCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator basisRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator dateHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator expiryHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator refundHeaderCodeCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator refundHeaderCodeRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator refundHeaderBasisCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator refundHeaderBasisRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator codeOnlyCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator codeOnlyRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator codeOnlyBasisCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator codeOnlyBasisRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator basisOnlyCodeCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator basisOnlyCodeRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator basisOnlyCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator basisOnlyRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator dateCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence dateNodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.ElementContentIterator dateNodeIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator expiryCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence expiryNodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.ElementContentIterator expiryNodeIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator refundCellCodeCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator refundCellCodeRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator refundCellBasisCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator refundCellBasisRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool hasContent;
            dateCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
            if (dateCheck.MoveNext()) {
                hasContent = true;
            }
            else {
                expiryCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
                if (expiryCheck.MoveNext()) {
                    hasContent = true;
                }
                else {
                    codeRoot = SyncToNavigator(codeRoot, n);
                    codeRoot.MoveToRoot();
                    codeCheck.Create(codeRoot, m.GetNameFilter(65), false);
                    if (codeCheck.MoveNext()) {
                        hasContent = true;
                    }
                    else {
                        basisRoot = SyncToNavigator(basisRoot, n);
                        basisRoot.MoveToRoot();
                        basisCheck.Create(basisRoot, m.GetNameFilter(66), false);
                        hasContent = basisCheck.MoveNext();
                    }
                }
            }
            if (hasContent) {
                // Header row
                output.WriteStartElementLocalName("tr");
                dateHeaderCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
                if (dateHeaderCheck.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Forskrivningsdato");
                    output.WriteEndElementUnchecked("th");
                }
                expiryHeaderCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
                if (expiryHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Utløper");
                    output.WriteEndElement();
                }
                bool hasRefund;
                refundHeaderCodeRoot = SyncToNavigator(refundHeaderCodeRoot, n);
                refundHeaderCodeRoot.MoveToRoot();
                refundHeaderCodeCheck.Create(refundHeaderCodeRoot, m.GetNameFilter(65), false);
                if (refundHeaderCodeCheck.MoveNext()) {
                    hasRefund = true;
                }
                else {
                    refundHeaderBasisRoot = SyncToNavigator(refundHeaderBasisRoot, n);
                    refundHeaderBasisRoot.MoveToRoot();
                    refundHeaderBasisCheck.Create(refundHeaderBasisRoot, m.GetNameFilter(66), false);
                    hasRefund = refundHeaderBasisCheck.MoveNext();
                }
                if (hasRefund) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput headerOutput = output;
                    string header = null;
                    codeOnlyRoot = SyncToNavigator(codeOnlyRoot, n);
                    codeOnlyRoot.MoveToRoot();
                    codeOnlyCheck.Create(codeOnlyRoot, m.GetNameFilter(65), false);
                    if (codeOnlyCheck.MoveNext()) {
                        codeOnlyBasisRoot = SyncToNavigator(codeOnlyBasisRoot, n);
                        codeOnlyBasisRoot.MoveToRoot();
                        codeOnlyBasisCheck.Create(codeOnlyBasisRoot, m.GetNameFilter(66), false);
                        if (!codeOnlyBasisCheck.MoveNext()) {
                            header = "Refusjonskode";
                        }
                    }
                    if (header == null) {
                        basisOnlyCodeRoot = SyncToNavigator(basisOnlyCodeRoot, n);
                        basisOnlyCodeRoot.MoveToRoot();
                        basisOnlyCodeCheck.Create(basisOnlyCodeRoot, m.GetNameFilter(65), false);
                        if (basisOnlyCodeCheck.MoveNext()) {
                            header = "Refusjonskode og ref.hjemmel";
                        }
                        else {
                            basisOnlyRoot = SyncToNavigator(basisOnlyRoot, n);
                            basisOnlyRoot.MoveToRoot();
                            basisOnlyCheck.Create(basisOnlyRoot, m.GetNameFilter(66), false);
                            header = basisOnlyCheck.MoveNext() ? "Ref.hjemmel" : "Refusjonskode og ref.hjemmel";
                        }
                    }
                    headerOutput.WriteStringUnchecked(header);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                // Value row
                output.WriteStartElementLocalName("tr");
                dateCellCheck.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
                if (dateCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryRuntime dateRuntime = m;
                    dateNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dateNodes);
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence dateSequence = dateNodes;
                    dateNodeIterator.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(14));
                    while (dateNodeIterator.MoveNext()) {
                        dateSequence.AddClone(dateNodeIterator.Current);
                        dateSequence = dateNodes;
                    }
                    arh(dateRuntime, dateNodes);
                    output.WriteEndElement();
                }
                expiryCellCheck.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
                if (expiryCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryRuntime expiryRuntime = m;
                    expiryNodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(expiryNodes);
                    System.Xml.Xsl.Runtime.XmlQueryNodeSequence expirySequence = expiryNodes;
                    expiryNodeIterator.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(14));
                    while (expiryNodeIterator.MoveNext()) {
                        expirySequence.AddClone(expiryNodeIterator.Current);
                        expirySequence = expiryNodes;
                    }
                    arh(expiryRuntime, expiryNodes);
                    output.WriteEndElement();
                }
                bool hasRefundCell;
                refundCellCodeRoot = SyncToNavigator(refundCellCodeRoot, n);
                refundCellCodeRoot.MoveToRoot();
                refundCellCodeCheck.Create(refundCellCodeRoot, m.GetNameFilter(65), false);
                if (refundCellCodeCheck.MoveNext()) {
                    hasRefundCell = true;
                }
                else {
                    refundCellBasisRoot = SyncToNavigator(refundCellBasisRoot, n);
                    refundCellBasisRoot.MoveToRoot();
                    refundCellBasisCheck.Create(refundCellBasisRoot, m.GetNameFilter(66), false);
                    hasRefundCell = refundCellBasisCheck.MoveNext();
                }
                if (hasRefundCell) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bdg(m, n);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            bdd(m, n);
        }
        
        // Writes the substitution reservation, guardian access, on-behalf and reference rows
        private static void bdd(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.DescendantIterator reservationCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator reservationRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator guardianCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator onBehalfCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator referenceCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator reservationHeaderCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator reservationHeaderRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator guardianHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator onBehalfHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator referenceHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator reservationCellCheck = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator reservationCellRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator attributeSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator attributeSearchRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator attributeSearchNode = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator fallbackIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator fallbackRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.DescendantIterator attributeValueSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator attributeValueRoot = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator attributeValueNode = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator guardianCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator guardianTrueSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator guardianFalseSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator onBehalfCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator onBehalfTrueSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator onBehalfFalseSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator referenceCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator referenceValue = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool hasContent;
            reservationRoot = SyncToNavigator(reservationRoot, n);
            reservationRoot.MoveToRoot();
            reservationCheck.Create(reservationRoot, m.GetNameFilter(67), false);
            if (reservationCheck.MoveNext()) {
                hasContent = true;
            }
            else {
                guardianCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                if (guardianCheck.MoveNext()) {
                    hasContent = true;
                }
                else {
                    onBehalfCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                    if (onBehalfCheck.MoveNext()) {
                        hasContent = true;
                    }
                    else {
                        referenceCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
                        hasContent = referenceCheck.MoveNext();
                    }
                }
            }
            if (hasContent) {
                // Header row
                output.WriteStartElementLocalName("tr");
                reservationHeaderRoot = SyncToNavigator(reservationHeaderRoot, n);
                reservationHeaderRoot.MoveToRoot();
                reservationHeaderCheck.Create(reservationHeaderRoot, m.GetNameFilter(67), false);
                if (reservationHeaderCheck.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Bytteres. rekvirent");
                    output.WriteEndElementUnchecked("th");
                }
                guardianHeaderCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                if (guardianHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Vergeinnsynsres.");
                    output.WriteEndElement();
                }
                onBehalfHeaderCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                if (onBehalfHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Rekv. i legens navn");
                    output.WriteEndElement();
                }
                referenceHeaderCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
                if (referenceHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ref.nr.");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                // Value row
                output.WriteStartElementLocalName("tr");
                reservationCellRoot = SyncToNavigator(reservationCellRoot, n);
                reservationCellRoot.MoveToRoot();
                reservationCellCheck.Create(reservationCellRoot, m.GetNameFilter(67), false);
                if (reservationCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool hasAttribute = false;
                    attributeSearchRoot = SyncToNavigator(attributeSearchRoot, n);
                    attributeSearchRoot.MoveToRoot();
                    attributeSearch.Create(attributeSearchRoot, m.GetNameFilter(67), false);
                    while (attributeSearch.MoveNext()) {
                        attributeSearchNode = SyncToNavigator(attributeSearchNode, attributeSearch.Current);
                        if (attributeSearchNode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            hasAttribute = true;
                            break;
                        }
                    }
                    if (hasAttribute) {
                        output.StartElementContentUnchecked();
                        System.Xml.Xsl.Runtime.XmlQueryOutput valueOutput = output;
                        string value = "";
                        attributeValueRoot = SyncToNavigator(attributeValueRoot, n);
                        attributeValueRoot.MoveToRoot();
                        attributeValueSearch.Create(attributeValueRoot, m.GetNameFilter(67), false);
                        while (attributeValueSearch.MoveNext()) {
                            attributeValueNode = SyncToNavigator(attributeValueNode, attributeValueSearch.Current);
                            if (attributeValueNode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                value = attributeValueNode.Value;
                                break;
                            }
                        }
                        valueOutput.WriteStringUnchecked(value);
                    }
                    else {
                        fallbackRoot = SyncToNavigator(fallbackRoot, n);
                        fallbackRoot.MoveToRoot();
                        fallbackIterator.Create(fallbackRoot, m.GetNameFilter(67), false);
                        while (fallbackIterator.MoveNext()) {
                            aug(m, fallbackIterator.Current);
                        }
                    }
                    output.WriteEndElement();
                }
                guardianCellCheck.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                if (guardianCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool isTrue = false;
                    guardianTrueSearch.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                    while (guardianTrueSearch.MoveNext()) {
                        if (string.Equals(guardianTrueSearch.Current.Value, "true")) {
                            isTrue = true;
                            break;
                        }
                    }
                    if (isTrue) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else {
                        bool isFalse = false;
                        guardianFalseSearch.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(14));
                        while (guardianFalseSearch.MoveNext()) {
                            if (string.Equals(guardianFalseSearch.Current.Value, "false")) {
                                isFalse = true;
                                break;
                            }
                        }
                        if (isFalse) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                onBehalfCellCheck.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                if (onBehalfCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool isTrue = false;
                    onBehalfTrueSearch.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                    while (onBehalfTrueSearch.MoveNext()) {
                        if (string.Equals(onBehalfTrueSearch.Current.Value, "true")) {
                            isTrue = true;
                            break;
                        }
                    }
                    if (isTrue) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else {
                        bool isFalse = false;
                        onBehalfFalseSearch.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(14));
                        while (onBehalfFalseSearch.MoveNext()) {
                            if (string.Equals(onBehalfFalseSearch.Current.Value, "false")) {
                                isFalse = true;
                                break;
                            }
                        }
                        if (isFalse) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                referenceCellCheck.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
                if (referenceCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput referenceOutput = output;
                    referenceValue.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(14));
                    referenceOutput.WriteStringUnchecked(!referenceValue.MoveNext() ? "" : referenceValue.Current.Value);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            bde(m, n);
        }
        
        // Writes the own practice, exemption card, military service and individual reimbursement rows
        private static void bde(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.ElementContentIterator practiceCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator exemptionCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator militaryCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator individualCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator practiceHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator exemptionHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator militaryHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator individualHeaderCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator practiceCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator practiceTrueSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator practiceFalseSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator exemptionCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator exemptionTrueSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator exemptionFalseSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator militaryCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator militaryTrueSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator militaryFalseSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator individualCellCheck = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator individualTrueSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator individualFalseSearch = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            bool hasContent;
            practiceCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
            if (practiceCheck.MoveNext()) {
                hasContent = true;
            }
            else {
                exemptionCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                if (exemptionCheck.MoveNext()) {
                    hasContent = true;
                }
                else {
                    militaryCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                    if (militaryCheck.MoveNext()) {
                        hasContent = true;
                    }
                    else {
                        individualCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                        hasContent = individualCheck.MoveNext();
                    }
                }
            }
            if (hasContent) {
                // Header row
                output.WriteStartElementLocalName("tr");
                practiceHeaderCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                if (practiceHeaderCheck.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Til egen praksis");
                    output.WriteEndElementUnchecked("th");
                }
                exemptionHeaderCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                if (exemptionHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Frikort");
                    output.WriteEndElement();
                }
                militaryHeaderCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                if (militaryHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Verneplikt");
                    output.WriteEndElement();
                }
                individualHeaderCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                if (individualHeaderCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Søkt Individrefusjon");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                // Value row
                output.WriteStartElementLocalName("tr");
                practiceCellCheck.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                if (practiceCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool isTrue = false;
                    practiceTrueSearch.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                    while (practiceTrueSearch.MoveNext()) {
                        if (string.Equals(practiceTrueSearch.Current.Value, "true")) {
                            isTrue = true;
                            break;
                        }
                    }
                    if (isTrue) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else {
                        bool isFalse = false;
                        practiceFalseSearch.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(14));
                        while (practiceFalseSearch.MoveNext()) {
                            if (string.Equals(practiceFalseSearch.Current.Value, "false")) {
                                isFalse = true;
                                break;
                            }
                        }
                        if (isFalse) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                exemptionCellCheck.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                if (exemptionCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool isTrue = false;
                    exemptionTrueSearch.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                    while (exemptionTrueSearch.MoveNext()) {
                        if (string.Equals(exemptionTrueSearch.Current.Value, "true")) {
                            isTrue = true;
                            break;
                        }
                    }
                    if (isTrue) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else {
                        bool isFalse = false;
                        exemptionFalseSearch.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(14));
                        while (exemptionFalseSearch.MoveNext()) {
                            if (string.Equals(exemptionFalseSearch.Current.Value, "false")) {
                                isFalse = true;
                                break;
                            }
                        }
                        if (isFalse) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                militaryCellCheck.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                if (militaryCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool isTrue = false;
                    militaryTrueSearch.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                    while (militaryTrueSearch.MoveNext()) {
                        if (string.Equals(militaryTrueSearch.Current.Value, "true")) {
                            isTrue = true;
                            break;
                        }
                    }
                    if (isTrue) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else {
                        bool isFalse = false;
                        militaryFalseSearch.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(14));
                        while (militaryFalseSearch.MoveNext()) {
                            if (string.Equals(militaryFalseSearch.Current.Value, "false")) {
                                isFalse = true;
                                break;
                            }
                        }
                        if (isFalse) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                individualCellCheck.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                if (individualCellCheck.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    bool isTrue = false;
                    individualTrueSearch.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                    while (individualTrueSearch.MoveNext()) {
                        if (string.Equals(individualTrueSearch.Current.Value, "true")) {
                            isTrue = true;
                            break;
                        }
                    }
                    if (isTrue) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Ja");
                    }
                    else {
                        bool isFalse = false;
                        individualFalseSearch.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(14));
                        while (individualFalseSearch.MoveNext()) {
                            if (string.Equals(individualFalseSearch.Current.Value, "false")) {
                                isFalse = true;
                                break;
                            }
                        }
                        if (isFalse) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Nei");
                        }
                    }
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            bdf(m, n);
        }
    }
}

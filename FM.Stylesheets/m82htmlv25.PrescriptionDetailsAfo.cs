using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

/// <summary>
///     Compiled representation of XSLT stylesheet.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m82htmlv25 {
    private static void afo(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;

        XPathNavigator iter = XmlQueryRuntime.SyncToNavigator(null, n);
        iter.MoveToRoot();
        DescendantIterator descendantIterator = new DescendantIterator();
        descendantIterator.Create(iter, m.GetNameFilter(93), false);
        bool hasFirstKind = descendantIterator.MoveNext();

        XPathNavigator iter2 = XmlQueryRuntime.SyncToNavigator(null, n);
        iter2.MoveToRoot();
        DescendantIterator descendantIterator2 = new DescendantIterator();
        descendantIterator2.Create(iter2, m.GetNameFilter(94), false);
        bool hasSecondKind = descendantIterator2.MoveNext();

        ElementContentIterator elementContentIterator = new ElementContentIterator();
        elementContentIterator.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
        bool hasDate = elementContentIterator.MoveNext();

        ElementContentIterator elementContentIterator2 = new ElementContentIterator();
        elementContentIterator2.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
        bool hasExpiry = elementContentIterator2.MoveNext();

        if (hasDate || hasExpiry || hasFirstKind || hasSecondKind) {
            output.WriteStartElementLocalName("tr");
            if (hasDate) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Forskrivningsdato");
                output.WriteEndElementUnchecked("th");
            }
            if (hasExpiry) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Utløper");
                output.WriteEndElement();
            }
            if (hasFirstKind || hasSecondKind) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                XmlQueryOutput xmlQueryOutput = output;
                string label;
                if (hasFirstKind && !hasSecondKind) {
                    label = "Refusjonskode";
                } else if (!hasFirstKind && hasSecondKind) {
                    label = "Ref.hjemmel";
                } else {
                    label = "Refusjonskode og ref.hjemmel";
                }
                xmlQueryOutput.WriteStringUnchecked(label);
                output.WriteEndElement();
            }
            output.WriteEndElement();

            output.WriteStartElementLocalName("tr");
            if (hasDate) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence dateSequence = XmlQueryNodeSequence.CreateOrReuse(null);
                ElementContentIterator elementContentIterator7 = new ElementContentIterator();
                elementContentIterator7.Create(n, m.GetAtomizedName(140), m.GetAtomizedName(15));
                while (elementContentIterator7.MoveNext()) {
                    dateSequence.AddClone(elementContentIterator7.Current);
                }
                wu(m, dateSequence);
                output.WriteEndElement();
            }
            if (hasExpiry) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence expirySequence = XmlQueryNodeSequence.CreateOrReuse(null);
                ElementContentIterator elementContentIterator9 = new ElementContentIterator();
                elementContentIterator9.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(15));
                while (elementContentIterator9.MoveNext()) {
                    expirySequence.AddClone(elementContentIterator9.Current);
                }
                wu(m, expirySequence);
                output.WriteEndElement();
            }
            if (hasFirstKind || hasSecondKind) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                afr(m, n);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        afp(m, n);
    }

    private static void afp(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;

        XPathNavigator iter17 = XmlQueryRuntime.SyncToNavigator(null, n);
        iter17.MoveToRoot();
        DescendantIterator descendantIterator = new DescendantIterator();
        descendantIterator.Create(iter17, m.GetNameFilter(95), false);
        bool hasRequester = descendantIterator.MoveNext();

        ElementContentIterator elementContentIterator = new ElementContentIterator();
        elementContentIterator.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
        bool hasGuardian = elementContentIterator.MoveNext();

        ElementContentIterator elementContentIterator2 = new ElementContentIterator();
        elementContentIterator2.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
        bool hasDoctorName = elementContentIterator2.MoveNext();

        ElementContentIterator elementContentIterator3 = new ElementContentIterator();
        elementContentIterator3.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
        bool hasReference = elementContentIterator3.MoveNext();

        if (hasRequester || hasGuardian || hasDoctorName || hasReference) {
            output.WriteStartElementLocalName("tr");
            if (hasRequester) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bytteres. rekvirent");
                output.WriteEndElementUnchecked("th");
            }
            if (hasGuardian) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Vergeinnsynsres.");
                output.WriteEndElement();
            }
            if (hasDoctorName) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Rekv. i legens navn");
                output.WriteEndElement();
            }
            if (hasReference) {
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
            if (hasRequester) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XPathNavigator iter21 = XmlQueryRuntime.SyncToNavigator(null, n);
                iter21.MoveToRoot();
                DescendantIterator descendantIterator7 = new DescendantIterator();
                descendantIterator7.Create(iter21, m.GetNameFilter(95), false);
                XPathNavigator attribute = null;
                bool hasAttribute = false;
                while (descendantIterator7.MoveNext()) {
                    attribute = XmlQueryRuntime.SyncToNavigator(attribute, descendantIterator7.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasAttribute = true;
                        break;
                    }
                }
                if (hasAttribute) {
                    output.StartElementContentUnchecked();
                    XmlQueryOutput xmlQueryOutput = output;
                    xmlQueryOutput.WriteStringUnchecked(attribute.Value);
                } else {
                    XPathNavigator iter22 = XmlQueryRuntime.SyncToNavigator(null, n);
                    iter22.MoveToRoot();
                    DescendantIterator descendantIterator8 = new DescendantIterator();
                    descendantIterator8.Create(iter22, m.GetNameFilter(95), false);
                    while (descendantIterator8.MoveNext()) {
                        zt(m, descendantIterator8.Current);
                    }
                }
                output.WriteEndElement();
            }
            if (hasGuardian) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                ElementContentIterator elementContentIterator11 = new ElementContentIterator();
                elementContentIterator11.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
                bool isTrue = false;
                while (elementContentIterator11.MoveNext()) {
                    if (string.Equals(elementContentIterator11.Current.Value, "true")) {
                        isTrue = true;
                        break;
                    }
                }
                if (isTrue) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    ElementContentIterator elementContentIterator12 = new ElementContentIterator();
                    elementContentIterator12.Create(n, m.GetAtomizedName(145), m.GetAtomizedName(15));
                    bool flag = false;
                    while (elementContentIterator12.MoveNext()) {
                        if (string.Equals(elementContentIterator12.Current.Value, "false")) {
                            flag = true;
                            break;
                        }
                    }
                    if (flag) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            if (hasDoctorName) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                ElementContentIterator elementContentIterator14 = new ElementContentIterator();
                elementContentIterator14.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
                bool isTrue2 = false;
                while (elementContentIterator14.MoveNext()) {
                    if (string.Equals(elementContentIterator14.Current.Value, "true")) {
                        isTrue2 = true;
                        break;
                    }
                }
                if (isTrue2) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Ja");
                } else {
                    ElementContentIterator elementContentIterator15 = new ElementContentIterator();
                    elementContentIterator15.Create(n, m.GetAtomizedName(146), m.GetAtomizedName(15));
                    bool flag2 = false;
                    while (elementContentIterator15.MoveNext()) {
                        if (string.Equals(elementContentIterator15.Current.Value, "false")) {
                            flag2 = true;
                            break;
                        }
                    }
                    if (flag2) {
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Nei");
                    }
                }
                output.WriteEndElement();
            }
            if (hasReference) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                XmlQueryOutput xmlQueryOutput2 = output;
                ElementContentIterator elementContentIterator17 = new ElementContentIterator();
                elementContentIterator17.Create(n, m.GetAtomizedName(147), m.GetAtomizedName(15));
                xmlQueryOutput2.WriteStringUnchecked((!elementContentIterator17.MoveNext()) ? "" : elementContentIterator17.Current.Value);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        afq(m, n);
    }

    private static void afq(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;

        ElementContentIterator elementContentIterator = new ElementContentIterator();
        elementContentIterator.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
        bool hasOwnPractice = elementContentIterator.MoveNext();

        ElementContentIterator elementContentIterator2 = new ElementContentIterator();
        elementContentIterator2.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
        bool hasExemptionCard = elementContentIterator2.MoveNext();

        ElementContentIterator elementContentIterator3 = new ElementContentIterator();
        elementContentIterator3.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
        bool hasMilitaryService = elementContentIterator3.MoveNext();

        ElementContentIterator elementContentIterator4 = new ElementContentIterator();
        elementContentIterator4.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
        bool hasIndividualRefund = elementContentIterator4.MoveNext();

        if (!hasOwnPractice && !hasExemptionCard && !hasMilitaryService && !hasIndividualRefund) {
            return;
        }

        output.WriteStartElementLocalName("tr");
        if (hasOwnPractice) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Til egen praksis");
            output.WriteEndElementUnchecked("th");
        }
        if (hasExemptionCard) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Frikort");
            output.WriteEndElement();
        }
        if (hasMilitaryService) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Verneplikt");
            output.WriteEndElement();
        }
        if (hasIndividualRefund) {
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
        if (hasOwnPractice) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            ElementContentIterator elementContentIterator10 = new ElementContentIterator();
            elementContentIterator10.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
            bool isTrue = false;
            while (elementContentIterator10.MoveNext()) {
                if (string.Equals(elementContentIterator10.Current.Value, "true")) {
                    isTrue = true;
                    break;
                }
            }
            if (isTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator elementContentIterator11 = new ElementContentIterator();
                elementContentIterator11.Create(n, m.GetAtomizedName(148), m.GetAtomizedName(15));
                bool flag = false;
                while (elementContentIterator11.MoveNext()) {
                    if (string.Equals(elementContentIterator11.Current.Value, "false")) {
                        flag = true;
                        break;
                    }
                }
                if (flag) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        if (hasExemptionCard) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            ElementContentIterator elementContentIterator13 = new ElementContentIterator();
            elementContentIterator13.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
            bool isTrue2 = false;
            while (elementContentIterator13.MoveNext()) {
                if (string.Equals(elementContentIterator13.Current.Value, "true")) {
                    isTrue2 = true;
                    break;
                }
            }
            if (isTrue2) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator elementContentIterator14 = new ElementContentIterator();
                elementContentIterator14.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(15));
                bool flag2 = false;
                while (elementContentIterator14.MoveNext()) {
                    if (string.Equals(elementContentIterator14.Current.Value, "false")) {
                        flag2 = true;
                        break;
                    }
                }
                if (flag2) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        if (hasMilitaryService) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            ElementContentIterator elementContentIterator16 = new ElementContentIterator();
            elementContentIterator16.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
            bool isTrue3 = false;
            while (elementContentIterator16.MoveNext()) {
                if (string.Equals(elementContentIterator16.Current.Value, "true")) {
                    isTrue3 = true;
                    break;
                }
            }
            if (isTrue3) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator elementContentIterator17 = new ElementContentIterator();
                elementContentIterator17.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(15));
                bool flag3 = false;
                while (elementContentIterator17.MoveNext()) {
                    if (string.Equals(elementContentIterator17.Current.Value, "false")) {
                        flag3 = true;
                        break;
                    }
                }
                if (flag3) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        if (hasIndividualRefund) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            ElementContentIterator elementContentIterator19 = new ElementContentIterator();
            elementContentIterator19.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
            bool isTrue4 = false;
            while (elementContentIterator19.MoveNext()) {
                if (string.Equals(elementContentIterator19.Current.Value, "true")) {
                    isTrue4 = true;
                    break;
                }
            }
            if (isTrue4) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            } else {
                ElementContentIterator elementContentIterator20 = new ElementContentIterator();
                elementContentIterator20.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(15));
                bool flag4 = false;
                while (elementContentIterator20.MoveNext()) {
                    if (string.Equals(elementContentIterator20.Current.Value, "false")) {
                        flag4 = true;
                        break;
                    }
                }
                if (flag4) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }
}

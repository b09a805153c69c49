#pragma warning disable 1591

namespace FM.Stylesheets
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m812htmlv25
    {
        
        private static void bah(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.ElementContentIterator probe38in14=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter38in14=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator probe39in14=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter39in14=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator probe38in15=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter38in15=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator probe39in15=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter39in15=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator anyBatch=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator anyCancelled=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator anyClosed=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator anyReservation=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator batchHeader=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator cancelledHeader=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator closedHeader=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator reservationHeader=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator batchCell=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator batchValue=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator cancelledCell=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator cancelledValues=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator closedCell=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator closedValues=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator closedNavigator=default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator reservationCell=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator reservationValues=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            probe38in14.Create(context, runtime.GetAtomizedName(38), runtime.GetAtomizedName(14));
            if (probe38in14.MoveNext()) {
                iter38in14.Create(context, runtime.GetAtomizedName(38), runtime.GetAtomizedName(14));
                while (iter38in14.MoveNext()) {
                    bdl(runtime, iter38in14.Current);
                }
            }
            probe39in14.Create(context, runtime.GetAtomizedName(39), runtime.GetAtomizedName(14));
            if (probe39in14.MoveNext()) {
                iter39in14.Create(context, runtime.GetAtomizedName(39), runtime.GetAtomizedName(14));
                while (iter39in14.MoveNext()) {
                    bdl(runtime, iter39in14.Current);
                }
            }
            probe38in15.Create(context, runtime.GetAtomizedName(38), runtime.GetAtomizedName(15));
            if (probe38in15.MoveNext()) {
                iter38in15.Create(context, runtime.GetAtomizedName(38), runtime.GetAtomizedName(15));
                while (iter38in15.MoveNext()) {
                    bdl(runtime, iter38in15.Current);
                }
            }
            probe39in15.Create(context, runtime.GetAtomizedName(39), runtime.GetAtomizedName(15));
            if (probe39in15.MoveNext()) {
                iter39in15.Create(context, runtime.GetAtomizedName(39), runtime.GetAtomizedName(15));
                while (iter39in15.MoveNext()) {
                    bdl(runtime, iter39in15.Current);
                }
            }
            bool hasRows;
            anyBatch.Create(context, runtime.GetAtomizedName(160), runtime.GetAtomizedName(9));
            if (anyBatch.MoveNext()) {
                hasRows = true;
            } else {
                anyCancelled.Create(context, runtime.GetAtomizedName(161), runtime.GetAtomizedName(9));
                hasRows = anyCancelled.MoveNext();
                if (!hasRows) {
                    anyClosed.Create(context, runtime.GetAtomizedName(162), runtime.GetAtomizedName(9));
                    hasRows = anyClosed.MoveNext();
                }
                if (!hasRows) {
                    anyReservation.Create(context, runtime.GetAtomizedName(163), runtime.GetAtomizedName(9));
                    hasRows = anyReservation.MoveNext();
                }
            }
            if (hasRows) {
                output.WriteStartElementLocalName("tr");
                batchHeader.Create(context, runtime.GetAtomizedName(160), runtime.GetAtomizedName(9));
                if (batchHeader.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Batchnummer\u00A0på\u00A0pakning");
                    output.WriteEndElementUnchecked("th");
                }
                cancelledHeader.Create(context, runtime.GetAtomizedName(161), runtime.GetAtomizedName(9));
                if (cancelledHeader.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Annullert");
                    output.WriteEndElement();
                }
                closedHeader.Create(context, runtime.GetAtomizedName(162), runtime.GetAtomizedName(9));
                if (closedHeader.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Avsluttet");
                    output.WriteEndElement();
                }
                reservationHeader.Create(context, runtime.GetAtomizedName(163), runtime.GetAtomizedName(9));
                if (reservationHeader.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Byttereservasjon");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                batchCell.Create(context, runtime.GetAtomizedName(160), runtime.GetAtomizedName(9));
                if (batchCell.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput batchOutput = output;
                    batchValue.Create(context, runtime.GetAtomizedName(160), runtime.GetAtomizedName(9));
                    batchOutput.WriteStringUnchecked(batchValue.MoveNext() ? batchValue.Current.Value : "");
                    output.WriteEndElementUnchecked("td");
                }
                cancelledCell.Create(context, runtime.GetAtomizedName(161), runtime.GetAtomizedName(9));
                if (cancelledCell.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput cancelledOutput = output;
                    cancelledValues.Create(context, runtime.GetAtomizedName(161), runtime.GetAtomizedName(9));
                    string cancelledText = "Nei";
                    while (cancelledValues.MoveNext()) {
                        if (System.String.Equals(cancelledValues.Current.Value, "true")) {
                            cancelledText = "Ja";
                            break;
                        }
                    }
                    cancelledOutput.WriteStringUnchecked(cancelledText);
                    output.WriteEndElement();
                }
                closedCell.Create(context, runtime.GetAtomizedName(162), runtime.GetAtomizedName(9));
                if (closedCell.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput closedOutput = output;
                    closedValues.Create(context, runtime.GetAtomizedName(162), runtime.GetAtomizedName(9));
                    string closedText = "Nei";
                    while (closedValues.MoveNext()) {
                        closedNavigator = SyncToNavigator(closedNavigator, closedValues.Current);
                        if (closedNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && System.String.Equals(closedNavigator.Value, "1")) {
                            closedText = "Ja";
                            break;
                        }
                    }
                    closedOutput.WriteStringUnchecked(closedText);
                    output.WriteEndElement();
                }
                reservationCell.Create(context, runtime.GetAtomizedName(163), runtime.GetAtomizedName(9));
                if (reservationCell.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput reservationOutput = output;
                    reservationValues.Create(context, runtime.GetAtomizedName(163), runtime.GetAtomizedName(9));
                    string reservationText = "Nei";
                    while (reservationValues.MoveNext()) {
                        if (System.String.Equals(reservationValues.Current.Value, "true")) {
                            reservationText = "Ja";
                            break;
                        }
                    }
                    reservationOutput.WriteStringUnchecked(reservationText);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            output.WriteEndElement();
            output.WriteEndElement();
            bai(runtime, context);
        }
        
        private static void bai(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
            System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            System.Xml.Xsl.Runtime.ElementContentIterator first=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator second=default(System.Xml.Xsl.Runtime.ElementContentIterator);
            first.Create(context, runtime.GetAtomizedName(164), runtime.GetAtomizedName(9));
            while (first.MoveNext()) {
                bdl(runtime, first.Current);
            }
            second.Create(context, runtime.GetAtomizedName(111), runtime.GetAtomizedName(9));
            while (second.MoveNext()) {
                bdl(runtime, second.Current);
            }
        }
    }
}

#pragma warning restore 1591

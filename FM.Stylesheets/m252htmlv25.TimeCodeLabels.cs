using System.Xml;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m252htmlv25 {
    
    private static void mg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> value) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence remainder = null;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T")) {
            remainder = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(remainder, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T"), 1, runtime))));
            mg(runtime, remainder);
            return;
        }
        if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 3d, 1d), ":")) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 4d, 2d));
        }
    }
    
    private static void mh(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> value) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence remainder = null;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T")) {
            remainder = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(remainder, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), "T"), 1, runtime))));
            mh(runtime, remainder);
            return;
        }
        if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 3d, 1d), ":")) {
            string seconds = System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(value), 7d);
            output.WriteString((System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "Z") ? System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "Z") : (System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "+") ? System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "+") : (System.Xml.Xsl.Runtime.XsltFunctions.Contains(seconds, "-") ? System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(seconds, "-") : seconds))));
        }
    }
    
    private static void mi(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string value) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "Z")) {
            output.WriteString("Z");
        }
        else {
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "T")) {
                mi(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "T"));
                return;
            }
            if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(value, 3d, 1d), ":")) {
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "+")) {
                    output.WriteString("+");
                    output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "+"));
                }
                else {
                    if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(value, "-")) {
                        output.WriteString("-");
                        output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "-"));
                    }
                }
            }
            else {
                output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(value, "-"), 6d));
            }
        }
    }
    
    private static void mj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node, double code) {
        System.Xml.XPath.XPathNavigator codeSystem = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator entryValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nodeValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator entryText = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> entries = kodeverk(runtime);
        string text = "";
        for (int index = 0; index < entries.Count; index++) {
            System.Xml.XPath.XPathNavigator entry = entries[index];
            codeSystem = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(codeSystem, entry);
            if (!codeSystem.MoveToAttribute(runtime.GetAtomizedName(26), runtime.GetAtomizedName(1))) {
                continue;
            }
            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(codeSystem.Value) != code) {
                continue;
            }
            entryValue = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(entryValue, entry);
            if (!entryValue.MoveToAttribute(runtime.GetAtomizedName(27), runtime.GetAtomizedName(1))) {
                continue;
            }
            nodeValue = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(nodeValue, node);
            if (!nodeValue.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
                continue;
            }
            if (!string.Equals(entryValue.Value, nodeValue.Value)) {
                continue;
            }
            entryText = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(entryText, entry);
            if (entryText.MoveToAttribute(runtime.GetAtomizedName(28), runtime.GetAtomizedName(1))) {
                text = entryText.Value;
                break;
            }
        }
        System.Xml.XPath.XPathNavigator fragment = runtime.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xsl");
        if (string.Equals(fragment.Value, "")) {
            mk(runtime, node);
            return;
        }
        output.WriteString(fragment.Value);
    }
    
    private static void mk(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator displayName = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        string text;
        if (displayName.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
            System.Xml.XPath.XPathNavigator displayNameValue = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
            text = (displayNameValue.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)) == false) ? "" : displayNameValue.Value;
        }
        else {
            System.Xml.XPath.XPathNavigator originalText = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
            if (originalText.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1))) {
                System.Xml.XPath.XPathNavigator originalTextValue = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
                text = (originalTextValue.MoveToAttribute(runtime.GetAtomizedName(29), runtime.GetAtomizedName(1)) == false) ? "" : originalTextValue.Value;
            }
            else {
                text = "{ukjent kode}";
            }
        }
        output.WriteString(text);
    }
    
    private static void ml(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator typeBad = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeBad.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeBad.Value, "BAD")) {
            output.WriteString("Ubrukelig adresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeHp = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeHp.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeHp.Value, "HP")) {
            output.WriteString("Folkeregisteradresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeRes = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeRes.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeRes.Value, "RES")) {
            output.WriteString("Besøksadresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeInv = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeInv.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeInv.Value, "INV")) {
            output.WriteString("Faktureringsadresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeWp = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeWp.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeWp.Value, "WP")) {
            output.WriteString("Arbeidsadresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeHv = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeHv.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeHv.Value, "HV")) {
            output.WriteString("Ferieadresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typePst = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typePst.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typePst.Value, "PST")) {
            output.WriteString("Postadresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeH = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeH.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeH.Value, "H")) {
            output.WriteString("Bostedsadresse");
            return;
        }
        System.Xml.XPath.XPathNavigator typeTmp = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (typeTmp.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(typeTmp.Value, "TMP")) {
            output.WriteString("Midlertidig adresse");
            return;
        }
        mk(runtime, node);
    }
    
    private static void mm(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator roleR = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleR.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleR.Value, "R")) {
            output.WriteString("Rekvirent");
            return;
        }
        System.Xml.XPath.XPathNavigator roleA = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleA.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleA.Value, "A")) {
            output.WriteString("Ansvarlig farmasøyt");
            return;
        }
        System.Xml.XPath.XPathNavigator roleF = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleF.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleF.Value, "F")) {
            output.WriteString("Fastlege");
            return;
        }
        System.Xml.XPath.XPathNavigator roleP = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleP.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleP.Value, "P")) {
            output.WriteString("PLO-kontakt");
            return;
        }
        System.Xml.XPath.XPathNavigator roleM = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleM.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleM.Value, "M")) {
            output.WriteString("Multidoseansvarlig lege");
            return;
        }
        System.Xml.XPath.XPathNavigator roleI = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleI.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleI.Value, "I")) {
            output.WriteString("Instituert av");
            return;
        }
        System.Xml.XPath.XPathNavigator roleL = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleL.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleL.Value, "L")) {
            output.WriteString("LIB-ansvarlig lege");
            return;
        }
        System.Xml.XPath.XPathNavigator roleS = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (roleS.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(roleS.Value, "S")) {
            output.WriteString("Seponert av");
            return;
        }
        mk(runtime, node);
    }
    
    private static void mn(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator answer5 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer5.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer5.Value, "5")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept er fornyet");
            return;
        }
        System.Xml.XPath.XPathNavigator answer1 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer1.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer1.Value, "1")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen seponeres");
            return;
        }
        System.Xml.XPath.XPathNavigator answer2 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer2.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer2.Value, "2")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen seponeres ikke");
            return;
        }
        System.Xml.XPath.XPathNavigator answer4 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer4.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer4.Value, "4")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen inkluderes ikke i Legemidler i bruk (LIB)");
            return;
        }
        System.Xml.XPath.XPathNavigator answer6 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer6.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer6.Value, "6")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept skal ikke fornyes");
            return;
        }
        System.Xml.XPath.XPathNavigator answer3 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer3.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer3.Value, "3")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Varen inkluderes i Legemidler i bruk (LIB)");
            return;
        }
        System.Xml.XPath.XPathNavigator answer8 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer8.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer8.Value, "8")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Beskjed mottatt");
            return;
        }
        System.Xml.XPath.XPathNavigator answer7 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (answer7.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(answer7.Value, "7")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Svar på annet spørsmål");
            return;
        }
        mk(runtime, node);
    }
    
    private static void mo(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator reasonA = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (reasonA.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(reasonA.Value, "A")) {
            output.WriteString("Avsluttet behandling");
            return;
        }
        System.Xml.XPath.XPathNavigator reasonI = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (reasonI.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(reasonI.Value, "I")) {
            output.WriteString("Interaksjon med annet legemiddel");
            return;
        }
        System.Xml.XPath.XPathNavigator reasonX = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (reasonX.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(reasonX.Value, "X")) {
            output.WriteString("Annen årsak");
            return;
        }
        System.Xml.XPath.XPathNavigator reasonM = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (reasonM.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(reasonM.Value, "M")) {
            output.WriteString("Manglende effekt");
            return;
        }
        System.Xml.XPath.XPathNavigator reasonL = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (reasonL.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(reasonL.Value, "L")) {
            output.WriteString("Legemiddelreaksjon");
            return;
        }
        mk(runtime, node);
    }
    
    private static void mp(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator question1 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (question1.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(question1.Value, "1")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Skal varen seponeres");
            return;
        }
        System.Xml.XPath.XPathNavigator question4 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (question4.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(question4.Value, "4")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Annet spørsmål");
            return;
        }
        System.Xml.XPath.XPathNavigator question5 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (question5.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(question5.Value, "5")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Beskjed fra lege");
            return;
        }
        System.Xml.XPath.XPathNavigator question2 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (question2.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(question2.Value, "2")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Skal varen inkluderes i Legemidler i bruk (LIB)");
            return;
        }
        System.Xml.XPath.XPathNavigator question3 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (question3.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(question3.Value, "3")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Skal resepten fornyes");
            return;
        }
        mk(runtime, node);
    }
    
    private static void mq(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator node) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.XPath.XPathNavigator role23 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role23.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role23.Value, "23")) {
            output.WriteString("Ønsket behandler");
            return;
        }
        System.Xml.XPath.XPathNavigator role14 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role14.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role14.Value, "14")) {
            output.WriteString("Ansvarlig jordmor");
            return;
        }
        System.Xml.XPath.XPathNavigator role13 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role13.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role13.Value, "13")) {
            output.WriteString("Innleggende lege");
            return;
        }
        System.Xml.XPath.XPathNavigator role18 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role18.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role18.Value, "18")) {
            output.WriteString("Koordinator (spesialisthelsetjenesteloven)");
            return;
        }
        System.Xml.XPath.XPathNavigator role19 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role19.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role19.Value, "19")) {
            output.WriteString("Kontaktlege");
            return;
        }
        System.Xml.XPath.XPathNavigator role20 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role20.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role20.Value, "20")) {
            output.WriteString("Kontaktpsykolog");
            return;
        }
        System.Xml.XPath.XPathNavigator role15 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role15.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role15.Value, "15")) {
            output.WriteString("Vikar for fastlege");
            return;
        }
        System.Xml.XPath.XPathNavigator role16 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role16.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role16.Value, "16")) {
            output.WriteString("Turnuslege");
            return;
        }
        System.Xml.XPath.XPathNavigator role17 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role17.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role17.Value, "17")) {
            output.WriteString("Forløpskoordinator kreft");
            return;
        }
        System.Xml.XPath.XPathNavigator role3 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role3.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role3.Value, "3")) {
            output.WriteString("Behandlingsansvarlig lege");
            return;
        }
        System.Xml.XPath.XPathNavigator role4 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role4.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role4.Value, "4")) {
            output.WriteString("Journalansvarlig");
            return;
        }
        System.Xml.XPath.XPathNavigator role7 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role7.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role7.Value, "7")) {
            output.WriteString("Faglig ansvarlig for vedtak i psykisk helsevern");
            return;
        }
        System.Xml.XPath.XPathNavigator role12 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role12.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role12.Value, "12")) {
            output.WriteString("Instituerende lege");
            return;
        }
        System.Xml.XPath.XPathNavigator role5 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role5.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role5.Value, "5")) {
            output.WriteString("Informasjonsansvarlig");
            return;
        }
        System.Xml.XPath.XPathNavigator role8 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role8.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role8.Value, "8")) {
            output.WriteString("Koordinator Individuell plan");
            return;
        }
        System.Xml.XPath.XPathNavigator role6 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role6.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role6.Value, "6")) {
            output.WriteString("Fastlege");
            return;
        }
        System.Xml.XPath.XPathNavigator role11 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role11.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role11.Value, "11")) {
            output.WriteString("Utskrivende sykepleier");
            return;
        }
        System.Xml.XPath.XPathNavigator role10 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role10.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role10.Value, "10")) {
            output.WriteString("Utskrivende lege");
            return;
        }
        System.Xml.XPath.XPathNavigator role9 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role9.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role9.Value, "9")) {
            output.WriteString("Primærkontakt");
            return;
        }
        System.Xml.XPath.XPathNavigator role22 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role22.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role22.Value, "22")) {
            output.WriteString("Kontakt i primærhelseteam");
            return;
        }
        System.Xml.XPath.XPathNavigator role21 = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, node);
        if (role21.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && string.Equals(role21.Value, "21")) {
            output.WriteString("Helsefaglig kontakt");
            return;
        }
        mk(runtime, node);
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.Xsl.Runtime;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m25MedicationReview2htmlv25 {
    
    private static System.Type[] ebTypes;
    
    private static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorThat) {
        if ((navigatorThis != null)) {
            if (navigatorThis.MoveTo(navigatorThat)) {
                return navigatorThis;
            }
        }
        return navigatorThat.Clone();
    }
    
    private static void Execute(XmlQueryRuntime runtime) {
        Root(runtime);
        return;
    }
    
    private static void Root(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        bhu(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
        return;
    }
    
    private static IList<XPathNavigator> LookupKeyIndex0(XmlQueryRuntime runtime, XPathNavigator context, string key) {
        DescendantIterator descendants = default(DescendantIterator);
        XPathNavigator navigator = default(XPathNavigator);
        ElementContentIterator keyValues = default(ElementContentIterator);
        XmlILIndex index;
        if (!runtime.FindIndex(context, 0, out index)) {
            XmlQueryRuntime indexRuntime = runtime;
            XPathNavigator indexContext = context;
            int indexId = 0;
            XmlILIndex newIndex = index;
            navigator = SyncToNavigator(navigator, context);
            navigator.MoveToRoot();
            descendants.Create(navigator, runtime.GetNameFilter(0), false);
            while (descendants.MoveNext()) {
                keyValues.Create(descendants.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (keyValues.MoveNext()) {
                    newIndex.Add(keyValues.Current.Value, descendants.Current);
                    newIndex = index;
                }
            }
            indexRuntime.AddNewIndex(indexContext, indexId, newIndex);
        }
        return index.Lookup(key);
    }
    
    private static IList<XPathNavigator> LookupKeyIndex1(XmlQueryRuntime runtime, XPathNavigator context, string key) {
        DescendantIterator descendants = default(DescendantIterator);
        XPathNavigator navigator = default(XPathNavigator);
        ElementContentIterator keyValues = default(ElementContentIterator);
        XmlILIndex index;
        if (!runtime.FindIndex(context, 1, out index)) {
            XmlQueryRuntime indexRuntime = runtime;
            XPathNavigator indexContext = context;
            int indexId = 1;
            XmlILIndex newIndex = index;
            navigator = SyncToNavigator(navigator, context);
            navigator.MoveToRoot();
            descendants.Create(navigator, runtime.GetNameFilter(0), false);
            while (descendants.MoveNext()) {
                keyValues.Create(descendants.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                while (keyValues.MoveNext()) {
                    newIndex.Add(keyValues.Current.Value, descendants.Current);
                    newIndex = index;
                }
            }
            indexRuntime.AddNewIndex(indexContext, indexId, newIndex);
        }
        return index.Lookup(key);
    }
    
    private static void WriteHtmlDocument(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("html");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("LegemidlerIBruk");
        output.WriteEndElementUnchecked("title");
        output.WriteStartElementUnchecked("meta");
        output.WriteStartAttributeUnchecked("http-equiv");
        output.WriteStringUnchecked("content-type");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("content");
        output.WriteStringUnchecked("text/html; charset=utf-8");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("meta");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryOutput kithOutput = output;
        XPathNavigator kithCss = runtime.ExternalContext.GetDataSource(@"KITH-visning.css", @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl");
        kithOutput.WriteRawUnchecked(((kithCss != null) ? kithCss.Value : ""));
        output.WriteEndElementUnchecked("style");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryOutput ehelseOutput = output;
        XPathNavigator ehelseCss = runtime.ExternalContext.GetDataSource(@"ehelse-visning.css", @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl");
        ehelseOutput.WriteRawUnchecked(((ehelseCss != null) ? ehelseCss.Value : ""));
        output.WriteEndElementUnchecked("style");
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryOutput smoothOutput = output;
        XPathNavigator smoothCss = runtime.ExternalContext.GetDataSource(@"smooth-visning.css", @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl");
        smoothOutput.WriteRawUnchecked(((smoothCss != null) ? smoothCss.Value : ""));
        output.WriteEndElementUnchecked("style");
        output.WriteEndElementUnchecked("head");
        output.WriteStartElementLocalName("body");
        ElementContentIterator bodyContent = default(ElementContentIterator);
        bodyContent.Create(context, runtime.GetAtomizedName(6), runtime.GetAtomizedName(7));
        for (;;) {
            if (!bodyContent.MoveNext()) {
                break;
            }
            bhu(runtime, bodyContent.Current);
        }
        output.WriteEndElement();
        output.WriteEndElement();
        return;
    }
    
    private static void ApplyMainTemplates(XmlQueryRuntime runtime, XPathNavigator context) {
        XmlQueryOutput output = runtime.Output;
        bds(runtime, context);
        bgn(runtime, context, stil(runtime));
        return;
    }
    
    private static void WriteNavigationMenu(XmlQueryRuntime runtime, XPathNavigator context, double position, bool boolSeponert) {
        NodeKindContentIterator roleCheck = default(NodeKindContentIterator);
        NodeKindContentIterator entries = default(NodeKindContentIterator);
        NodeKindContentIterator entryChildren = default(NodeKindContentIterator);
        NodeKindContentIterator dispensedEntries = default(NodeKindContentIterator);
        NodeKindContentIterator dispensedChildren = default(NodeKindContentIterator);
        NodeKindContentIterator roles = default(NodeKindContentIterator);
        XmlQueryOutput output = runtime.Output;
        if (!boolSeponert) {
            bool hasRole = false;
            roleCheck.Create(context, XPathNodeType.Element);
            while (roleCheck.MoveNext()) {
                if (string.Equals(roleCheck.Current.LocalName, "Rolle")) {
                    hasRole = true;
                    break;
                }
            }
            if (!hasRole) {
                return;
            }
        }
        output.WriteStartElementLocalName("div");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("NoPrint");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("div");
        output.WriteStartAttributeUnchecked("id");
        output.WriteStringUnchecked("FellesMeny");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("FellesMeny");
        output.WriteEndAttributeUnchecked();
        output.WriteStartElementLocalName("ul");
        bool hasActiveEntry = false;
        entries.Create(context, XPathNodeType.Element);
        while (!hasActiveEntry && entries.MoveNext()) {
            if (string.Equals(entries.Current.LocalName, "EnkeltoppforingLIB")) {
                bool isDiscontinued = false;
                entryChildren.Create(entries.Current, XPathNodeType.Element);
                while (entryChildren.MoveNext()) {
                    if (string.Equals(entryChildren.Current.LocalName, "Seponering")) {
                        isDiscontinued = true;
                        break;
                    }
                }
                hasActiveEntry = !isDiscontinued;
            }
        }
        if (hasActiveEntry) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked(string.Concat("Legemidler", XsltConvert.ToString(position)));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Legemidler");
            output.WriteEndElementUnchecked("a");
            output.WriteEndElementUnchecked("li");
        }
        if (boolSeponert) {
            output.WriteStartElementLocalName("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked(string.Concat("SeponerteLegemidler", XsltConvert.ToString(position)));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Seponerte\u00A0legemidler");
            output.WriteEndElementUnchecked("a");
            output.WriteEndElement();
        }
        bool hasDispensing = false;
        dispensedEntries.Create(context, XPathNodeType.Element);
        while (!hasDispensing && dispensedEntries.MoveNext()) {
            if (string.Equals(dispensedEntries.Current.LocalName, "EnkeltoppforingLIB")) {
                dispensedChildren.Create(dispensedEntries.Current, XPathNodeType.Element);
                while (dispensedChildren.MoveNext()) {
                    if (string.Equals(dispensedChildren.Current.LocalName, "UtleveringB64")) {
                        hasDispensing = true;
                        break;
                    }
                }
            }
        }
        if (hasDispensing) {
            output.WriteStartElementLocalName("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked(string.Concat("Utleveringer", XsltConvert.ToString(position)));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utleveringer");
            output.WriteEndElementUnchecked("a");
            output.WriteEndElement();
        }
        bool hasRoles = false;
        roles.Create(context, XPathNodeType.Element);
        while (roles.MoveNext()) {
            if (string.Equals(roles.Current.LocalName, "Rolle")) {
                hasRoles = true;
                break;
            }
        }
        if (hasRoles) {
            output.WriteStartElementLocalName("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked(string.Concat("Rolle", XsltConvert.ToString(position)));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Roller");
            output.WriteEndElementUnchecked("a");
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteEndElementUnchecked("div");
        output.WriteEndElement();
        return;
    }
    
    private static void WriteEntryRows(XmlQueryRuntime runtime, XPathNavigator context) {
        NodeKindContentIterator discontinuationCheck = default(NodeKindContentIterator);
        NodeKindContentIterator discontinuations = default(NodeKindContentIterator);
        NodeKindContentIterator timeCheck = default(NodeKindContentIterator);
        XmlQueryNodeSequence timeSequence = default(XmlQueryNodeSequence);
        NodeKindContentIterator times = default(NodeKindContentIterator);
        NodeKindContentIterator reasonCheck = default(NodeKindContentIterator);
        NodeKindContentIterator reasons = default(NodeKindContentIterator);
        NodeKindContentIterator noteCheck = default(NodeKindContentIterator);
        NodeKindContentIterator notes = default(NodeKindContentIterator);
        NodeKindContentIterator questionCheck = default(NodeKindContentIterator);
        NodeKindContentIterator questionCellCheck = default(NodeKindContentIterator);
        NodeKindContentIterator questions = default(NodeKindContentIterator);
        NodeKindContentIterator questionCodeCheck = default(NodeKindContentIterator);
        NodeKindContentIterator questionCodes = default(NodeKindContentIterator);
        NodeKindContentIterator questionNoteCheck = default(NodeKindContentIterator);
        NodeKindContentIterator questionNoteLength = default(NodeKindContentIterator);
        NodeKindContentIterator questionNotes = default(NodeKindContentIterator);
        NodeKindContentIterator answers = default(NodeKindContentIterator);
        NodeKindContentIterator answerCodeCheck = default(NodeKindContentIterator);
        NodeKindContentIterator answerCodes = default(NodeKindContentIterator);
        NodeKindContentIterator answerNoteCheck = default(NodeKindContentIterator);
        NodeKindContentIterator answerNoteLength = default(NodeKindContentIterator);
        NodeKindContentIterator answerNotes = default(NodeKindContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("tr");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        bool hasDiscontinuation = false;
        discontinuationCheck.Create(context, XPathNodeType.Element);
        while (discontinuationCheck.MoveNext()) {
            if (string.Equals(discontinuationCheck.Current.LocalName, "Seponering")) {
                hasDiscontinuation = true;
                break;
            }
        }
        if (!hasDiscontinuation) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0");
        }
        else {
            discontinuations.Create(context, XPathNodeType.Element);
            while (discontinuations.MoveNext()) {
                if (!string.Equals(discontinuations.Current.LocalName, "Seponering")) {
                    continue;
                }
                bool hasTime = false;
                timeCheck.Create(discontinuations.Current, XPathNodeType.Element);
                while (timeCheck.MoveNext()) {
                    if (string.Equals(timeCheck.Current.LocalName, "Tidspunkt")) {
                        hasTime = true;
                        break;
                    }
                }
                if (hasTime) {
                    output.WriteStartElementLocalName("div");
                    XmlQueryRuntime timeRuntime = runtime;
                    timeSequence = XmlQueryNodeSequence.CreateOrReuse(timeSequence);
                    XmlQueryNodeSequence timeTarget = timeSequence;
                    times.Create(discontinuations.Current, XPathNodeType.Element);
                    while (times.MoveNext()) {
                        if (string.Equals(times.Current.LocalName, "Tidspunkt")) {
                            timeTarget.AddClone(times.Current);
                            timeTarget = timeSequence;
                        }
                    }
                    bet(timeRuntime, timeSequence);
                    output.WriteString("\u00A0\u00A0\n\t\t\t\t\t\t\t\t");
                    output.WriteEndElement();
                }
                bool hasReason = false;
                reasonCheck.Create(discontinuations.Current, XPathNodeType.Element);
                while (reasonCheck.MoveNext()) {
                    if (string.Equals(reasonCheck.Current.LocalName, "Arsak")) {
                        hasReason = true;
                        break;
                    }
                }
                if (hasReason) {
                    output.WriteStartElementLocalName("div");
                    reasons.Create(discontinuations.Current, XPathNodeType.Element);
                    while (reasons.MoveNext()) {
                        if (string.Equals(reasons.Current.LocalName, "Arsak")) {
                            bgh(runtime, reasons.Current);
                        }
                    }
                    output.WriteEndElement();
                }
                bool hasNote = false;
                noteCheck.Create(discontinuations.Current, XPathNodeType.Element);
                while (noteCheck.MoveNext()) {
                    if (string.Equals(noteCheck.Current.LocalName, "Merknad")) {
                        hasNote = true;
                        break;
                    }
                }
                if (hasNote) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("strong");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Merknad");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStringUnchecked(":\u00A0");
                    XmlQueryOutput noteOutput = output;
                    notes.Create(discontinuations.Current, XPathNodeType.Element);
                    string noteText = "";
                    while (notes.MoveNext()) {
                        if (string.Equals(notes.Current.LocalName, "Merknad")) {
                            noteText = notes.Current.Value;
                            break;
                        }
                    }
                    noteOutput.WriteStringUnchecked(noteText);
                    output.WriteEndElement();
                }
            }
        }
        output.WriteEndElement();
        bhl(runtime, context);
        output.WriteEndElement();
        bool hasQuestion = false;
        questionCheck.Create(context, XPathNodeType.Element);
        while (questionCheck.MoveNext()) {
            if (string.Equals(questionCheck.Current.LocalName, "Sporsmal")) {
                hasQuestion = true;
                break;
            }
        }
        if (hasQuestion) {
            output.WriteStartElementLocalName("tr");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("No-line-doc");
            output.WriteEndAttributeUnchecked();
            bool hasQuestionCell = false;
            questionCellCheck.Create(context, XPathNodeType.Element);
            while (questionCellCheck.MoveNext()) {
                if (string.Equals(questionCellCheck.Current.LocalName, "Sporsmal")) {
                    hasQuestionCell = true;
                    break;
                }
            }
            if (hasQuestionCell) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("colspan");
                output.WriteStringUnchecked("11");
                output.WriteEndAttributeUnchecked();
                questions.Create(context, XPathNodeType.Element);
                while (questions.MoveNext()) {
                    if (!string.Equals(questions.Current.LocalName, "Sporsmal")) {
                        continue;
                    }
                    bool hasQuestionCode = false;
                    questionCodeCheck.Create(questions.Current, XPathNodeType.Element);
                    while (questionCodeCheck.MoveNext()) {
                        if (string.Equals(questionCodeCheck.Current.LocalName, "Kode")) {
                            hasQuestionCode = true;
                            break;
                        }
                    }
                    if (hasQuestionCode) {
                        questionCodes.Create(questions.Current, XPathNodeType.Element);
                        while (questionCodes.MoveNext()) {
                            if (string.Equals(questionCodes.Current.LocalName, "Kode")) {
                                output.WriteStartElementLocalName("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("strong");
                                output.WriteEndAttributeUnchecked();
                                bgi(runtime, questionCodes.Current);
                                output.WriteEndElement();
                            }
                        }
                        bool hasQuestionNote = false;
                        questionNoteCheck.Create(questions.Current, XPathNodeType.Element);
                        while (questionNoteCheck.MoveNext()) {
                            if (string.Equals(questionNoteCheck.Current.LocalName, "Merknad")) {
                                hasQuestionNote = true;
                                break;
                            }
                        }
                        if (hasQuestionNote) {
                            questionNoteLength.Create(questions.Current, XPathNodeType.Element);
                            string questionNoteValue = "";
                            while (questionNoteLength.MoveNext()) {
                                if (string.Equals(questionNoteLength.Current.LocalName, "Merknad")) {
                                    questionNoteValue = questionNoteLength.Current.Value;
                                    break;
                                }
                            }
                            if ((questionNoteValue.Length > 0)) {
                                output.WriteString("\n:\u00A0");
                                XmlQueryOutput questionNoteOutput = output;
                                questionNotes.Create(questions.Current, XPathNodeType.Element);
                                string questionNoteText = "";
                                while (questionNotes.MoveNext()) {
                                    if (string.Equals(questionNotes.Current.LocalName, "Merknad")) {
                                        questionNoteText = questionNotes.Current.Value;
                                        break;
                                    }
                                }
                                questionNoteOutput.WriteStringUnchecked(questionNoteText);
                            }
                        }
                        output.WriteStartElementLocalName("br");
                        output.WriteEndElement();
                    }
                    answers.Create(questions.Current, XPathNodeType.Element);
                    while (answers.MoveNext()) {
                        if (!string.Equals(answers.Current.LocalName, "Svar")) {
                            continue;
                        }
                        bool hasAnswerCode = false;
                        answerCodeCheck.Create(answers.Current, XPathNodeType.Element);
                        while (answerCodeCheck.MoveNext()) {
                            if (string.Equals(answerCodeCheck.Current.LocalName, "Kode")) {
                                hasAnswerCode = true;
                                break;
                            }
                        }
                        if (!hasAnswerCode) {
                            continue;
                        }
                        answerCodes.Create(answers.Current, XPathNodeType.Element);
                        while (answerCodes.MoveNext()) {
                            if (string.Equals(answerCodes.Current.LocalName, "Kode")) {
                                output.WriteStartElementLocalName("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("strong");
                                output.WriteEndAttributeUnchecked();
                                bgg(runtime, answerCodes.Current);
                                output.WriteEndElement();
                            }
                        }
                        bool hasAnswerNote = false;
                        answerNoteCheck.Create(answers.Current, XPathNodeType.Element);
                        while (answerNoteCheck.MoveNext()) {
                            if (string.Equals(answerNoteCheck.Current.LocalName, "Merknad")) {
                                hasAnswerNote = true;
                                break;
                            }
                        }
                        if (hasAnswerNote) {
                            answerNoteLength.Create(answers.Current, XPathNodeType.Element);
                            string answerNoteValue = "";
                            while (answerNoteLength.MoveNext()) {
                                if (string.Equals(answerNoteLength.Current.LocalName, "Merknad")) {
                                    answerNoteValue = answerNoteLength.Current.Value;
                                    break;
                                }
                            }
                            if ((answerNoteValue.Length > 0)) {
                                output.WriteString("\n:\u00A0");
                                XmlQueryOutput answerNoteOutput = output;
                                answerNotes.Create(answers.Current, XPathNodeType.Element);
                                string answerNoteText = "";
                                while (answerNotes.MoveNext()) {
                                    if (string.Equals(answerNotes.Current.LocalName, "Merknad")) {
                                        answerNoteText = answerNotes.Current.Value;
                                        break;
                                    }
                                }
                                answerNoteOutput.WriteStringUnchecked(answerNoteText);
                            }
                        }
                        output.WriteStartElementLocalName("br");
                        output.WriteEndElement();
                    }
                }
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        bdu(runtime, context);
        return;
    }
}

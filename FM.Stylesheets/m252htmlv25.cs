using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections;
using System.Runtime.CompilerServices;


[GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m252htmlv25 {

    private static Type[] ebTypes;

    static private XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorToThis) {
      if (navigatorThis != null && navigatorThis.MoveTo(navigatorToThis)) return navigatorThis;
      return navigatorToThis.Clone();
    }

    static private void Execute(XmlQueryRuntime runtime) {
        m252htmlv25.Root(runtime);
    }

    static private void Root(XmlQueryRuntime runtime) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        {
            XPathNavigator source = runtime.ExternalContext.DefaultDataSource;
            m252htmlv25.od(runtime, source);
        }
        output.WriteEndRoot();
    }

    static private IList<XPathNavigator> lookup1(XmlQueryRuntime runtime, XPathNavigator context, string key) {
        XmlILIndex index;
        if (!runtime.FindIndex(context, 0, out index)) {
            XPathNavigator root = SyncToNavigator(null, context);
            root.MoveToRoot();
            DescendantIterator elements = default(DescendantIterator);
            elements.Create(root, runtime.GetNameFilter(0), false);
            while (elements.MoveNext()) {
                ElementContentIterator values = default(ElementContentIterator);
                values.Create(elements.Current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
                while (values.MoveNext()) {
                    index.Add(values.Current.Value, elements.Current);
                }
            }
            runtime.AddNewIndex(context, 0, index);
        }
        return index.Lookup(key);
    }

    static private IList<XPathNavigator> lookup2(XmlQueryRuntime runtime, XPathNavigator context, string key) {
        XmlILIndex index;
        if (!runtime.FindIndex(context, 1, out index)) {
            XPathNavigator root = SyncToNavigator(null, context);
            root.MoveToRoot();
            DescendantIterator elements = default(DescendantIterator);
            elements.Create(root, runtime.GetNameFilter(0), false);
            while (elements.MoveNext()) {
                ElementContentIterator values = default(ElementContentIterator);
                values.Create(elements.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
                while (values.MoveNext()) {
                    index.Add(values.Current.Value, elements.Current);
                }
            }
            runtime.AddNewIndex(context, 1, index);
        }
        return index.Lookup(key);
    }

    static private void tmplHtmlDocument(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("html");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("head");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("title");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("LegemidlerIBruk");
        output.WriteEndElementUnchecked("title"); // title
        output.WriteStartElementUnchecked("meta");
        output.WriteStartAttributeUnchecked("http-equiv");
        output.WriteStringUnchecked("content-type");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("content");
        output.WriteStringUnchecked("text/html; charset=utf-8");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("meta"); // meta
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        {
            XPathNavigator css = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl");
            output.WriteRawUnchecked((css == null) ? "" : css.Value);
        }
        output.WriteEndElementUnchecked("style"); // style
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        {
            XPathNavigator css = runtime.ExternalContext.GetDataSource("ehelse-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl");
            output.WriteRawUnchecked((css == null) ? "" : css.Value);
        }
        output.WriteEndElementUnchecked("style"); // style
        output.WriteStartElementUnchecked("style");
        output.WriteStartAttributeUnchecked("type");
        output.WriteStringUnchecked("text/css");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        {
            XPathNavigator css = runtime.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl");
            output.WriteRawUnchecked((css == null) ? "" : css.Value);
        }
        output.WriteEndElementUnchecked("style"); // style
        output.WriteEndElementUnchecked("head"); // head
        output.WriteStartElementLocalName("body");
        {
            ElementContentIterator children = default(ElementContentIterator);
            children.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(7));
            while (children.MoveNext()) {
                m252htmlv25.od(runtime, children.Current);
            }
        }
        output.WriteEndElement(); // body
        output.WriteEndElement(); // html
    }

    static private void tmpl01(XmlQueryRuntime runtime, XPathNavigator current) {
        m252htmlv25.mu(runtime, current);
        m252htmlv25.jz(runtime, current);
        m252htmlv25.mv(runtime, current, m252htmlv25.stil(runtime));
    }

    static private void tmpl02(XmlQueryRuntime runtime, XPathNavigator current, double position, bool boolSeponert) {
        XmlQueryOutput output = runtime.Output;
        if (boolSeponert == false) {
            bool hasRole = false;
            NodeKindContentIterator roleCheck = default(NodeKindContentIterator);
            for (
                roleCheck.Create(current, XPathNodeType.Element);

                roleCheck.MoveNext();
            ) {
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
        NodeKindContentIterator entries = default(NodeKindContentIterator);
        for (
            entries.Create(current, XPathNodeType.Element);

            entries.MoveNext();
        ) {
            if (string.Equals(entries.Current.LocalName, "EnkeltoppforingLIB")) {
                bool isDiscontinued = false;
                NodeKindContentIterator entryChildren = default(NodeKindContentIterator);
                for (
                    entryChildren.Create(entries.Current, XPathNodeType.Element);

                    entryChildren.MoveNext();
                ) {
                    if (string.Equals(entryChildren.Current.LocalName, "Seponering")) {
                        isDiscontinued = true;
                        break;
                    }
                }
                if (!isDiscontinued) {
                    hasActiveEntry = true;
                    break;
                }
            }
        }
        if (hasActiveEntry) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked("Legemidler" + XsltConvert.ToString(position));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Legemidler");
            output.WriteEndElementUnchecked("a"); // a
            output.WriteEndElementUnchecked("li"); // li
        }
        if (boolSeponert != false) {
            output.WriteStartElementLocalName("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked("SeponerteLegemidler" + XsltConvert.ToString(position));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Seponerte\u00A0legemidler");
            output.WriteEndElementUnchecked("a"); // a
            output.WriteEndElement(); // li
        }
        bool hasDispensing = false;
        NodeKindContentIterator dispensingEntries = default(NodeKindContentIterator);
        for (
            dispensingEntries.Create(current, XPathNodeType.Element);

            dispensingEntries.MoveNext();
        ) {
            if (string.Equals(dispensingEntries.Current.LocalName, "EnkeltoppforingLIB")) {
                NodeKindContentIterator dispensingChildren = default(NodeKindContentIterator);
                for (
                    dispensingChildren.Create(dispensingEntries.Current, XPathNodeType.Element);

                    dispensingChildren.MoveNext();
                ) {
                    if (string.Equals(dispensingChildren.Current.LocalName, "UtleveringB64")) {
                        hasDispensing = true;
                        break;
                    }
                }
                if (hasDispensing) {
                    break;
                }
            }
        }
        if (hasDispensing) {
            output.WriteStartElementLocalName("li");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("a");
            output.WriteStartAttributeUnchecked("href");
            output.WriteStringUnchecked("#");
            output.WriteStringUnchecked("Utleveringer" + XsltConvert.ToString(position));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utleveringer");
            output.WriteEndElementUnchecked("a"); // a
            output.WriteEndElement(); // li
        }
        bool hasRoles = false;
        NodeKindContentIterator roles = default(NodeKindContentIterator);
        for (
            roles.Create(current, XPathNodeType.Element);

            roles.MoveNext();
        ) {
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
            output.WriteStringUnchecked("Rolle" + XsltConvert.ToString(position));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Roller");
            output.WriteEndElementUnchecked("a"); // a
            output.WriteEndElement(); // li
        }
        output.WriteEndElement(); // ul
        output.WriteEndElementUnchecked("div"); // div
        output.WriteEndElement(); // div
    }

    static private void tmpl03(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        XmlQueryNodeSequence times = null;
        output.WriteStartElementLocalName("tr");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        bool hasDiscontinuation = false;
        NodeKindContentIterator discontinuationCheck = default(NodeKindContentIterator);
        for (
            discontinuationCheck.Create(current, XPathNodeType.Element);

            discontinuationCheck.MoveNext();
        ) {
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
            NodeKindContentIterator discontinuations = default(NodeKindContentIterator);
            for (
                discontinuations.Create(current, XPathNodeType.Element);

                discontinuations.MoveNext();
            ) {
                if (!string.Equals(discontinuations.Current.LocalName, "Seponering")) {
                    continue;
                }
                XPathNavigator discontinuation = discontinuations.Current;

                bool hasTime = false;
                NodeKindContentIterator timeCheck = default(NodeKindContentIterator);
                for (
                    timeCheck.Create(discontinuation, XPathNodeType.Element);

                    timeCheck.MoveNext();
                ) {
                    if (string.Equals(timeCheck.Current.LocalName, "Tidspunkt")) {
                        hasTime = true;
                        break;
                    }
                }
                if (hasTime) {
                    output.WriteStartElementLocalName("div");
                    times = XmlQueryNodeSequence.CreateOrReuse(times);
                    NodeKindContentIterator timeNodes = default(NodeKindContentIterator);
                    for (
                        timeNodes.Create(discontinuation, XPathNodeType.Element);

                        timeNodes.MoveNext();
                    ) {
                        if (string.Equals(timeNodes.Current.LocalName, "Tidspunkt")) {
                            times.AddClone(timeNodes.Current);
                        }
                    }
                    m252htmlv25.la(runtime, times);
                    output.WriteString("\u00A0\u00A0\n\t\t\t\t\t\t\t\t");
                    output.WriteEndElement(); // div
                }

                bool hasReason = false;
                NodeKindContentIterator reasonCheck = default(NodeKindContentIterator);
                for (
                    reasonCheck.Create(discontinuation, XPathNodeType.Element);

                    reasonCheck.MoveNext();
                ) {
                    if (string.Equals(reasonCheck.Current.LocalName, "Arsak")) {
                        hasReason = true;
                        break;
                    }
                }
                if (hasReason) {
                    output.WriteStartElementLocalName("div");
                    NodeKindContentIterator reasons = default(NodeKindContentIterator);
                    for (
                        reasons.Create(discontinuation, XPathNodeType.Element);

                        reasons.MoveNext();
                    ) {
                        if (string.Equals(reasons.Current.LocalName, "Arsak")) {
                            m252htmlv25.mo(runtime, reasons.Current);
                        }
                    }
                    output.WriteEndElement(); // div
                }

                bool hasRemark = false;
                NodeKindContentIterator remarkCheck = default(NodeKindContentIterator);
                for (
                    remarkCheck.Create(discontinuation, XPathNodeType.Element);

                    remarkCheck.MoveNext();
                ) {
                    if (string.Equals(remarkCheck.Current.LocalName, "Merknad")) {
                        hasRemark = true;
                        break;
                    }
                }
                if (hasRemark) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("strong");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Merknad");
                    output.WriteEndElementUnchecked("span"); // span
                    output.WriteStringUnchecked(":\u00A0");
                    string remark = "";
                    NodeKindContentIterator remarks = default(NodeKindContentIterator);
                    for (
                        remarks.Create(discontinuation, XPathNodeType.Element);

                        remarks.MoveNext();
                    ) {
                        if (string.Equals(remarks.Current.LocalName, "Merknad")) {
                            remark = remarks.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(remark);
                    output.WriteEndElement(); // div
                }
            }
        }
        output.WriteEndElement(); // td
        m252htmlv25.nu(runtime, current);
        output.WriteEndElement(); // tr

        bool hasQuestion = false;
        NodeKindContentIterator questionCheck = default(NodeKindContentIterator);
        for (
            questionCheck.Create(current, XPathNodeType.Element);

            questionCheck.MoveNext();
        ) {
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
            NodeKindContentIterator questionCellCheck = default(NodeKindContentIterator);
            for (
                questionCellCheck.Create(current, XPathNodeType.Element);

                questionCellCheck.MoveNext();
            ) {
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
                NodeKindContentIterator questions = default(NodeKindContentIterator);
                for (
                    questions.Create(current, XPathNodeType.Element);

                    questions.MoveNext();
                ) {
                    if (!string.Equals(questions.Current.LocalName, "Sporsmal")) {
                        continue;
                    }
                    XPathNavigator question = questions.Current;

                    bool hasQuestionCode = false;
                    NodeKindContentIterator questionCodeCheck = default(NodeKindContentIterator);
                    for (
                        questionCodeCheck.Create(question, XPathNodeType.Element);

                        questionCodeCheck.MoveNext();
                    ) {
                        if (string.Equals(questionCodeCheck.Current.LocalName, "Kode")) {
                            hasQuestionCode = true;
                            break;
                        }
                    }
                    if (hasQuestionCode) {
                        NodeKindContentIterator questionCodes = default(NodeKindContentIterator);
                        for (
                            questionCodes.Create(question, XPathNodeType.Element);

                            questionCodes.MoveNext();
                        ) {
                            if (string.Equals(questionCodes.Current.LocalName, "Kode")) {
                                output.WriteStartElementLocalName("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("strong");
                                output.WriteEndAttributeUnchecked();
                                m252htmlv25.mp(runtime, questionCodes.Current);
                                output.WriteEndElement(); // span
                            }
                        }
                        string questionRemark = null;
                        NodeKindContentIterator questionRemarks = default(NodeKindContentIterator);
                        for (
                            questionRemarks.Create(question, XPathNodeType.Element);

                            questionRemarks.MoveNext();
                        ) {
                            if (string.Equals(questionRemarks.Current.LocalName, "Merknad")) {
                                questionRemark = questionRemarks.Current.Value;
                                break;
                            }
                        }
                        if (questionRemark != null && questionRemark.Length > 0) {
                            output.WriteString("\n:\u00A0");
                            output.WriteStringUnchecked(questionRemark);
                        }
                        output.WriteStartElementLocalName("br");
                        output.WriteEndElement(); // br
                    }

                    NodeKindContentIterator answers = default(NodeKindContentIterator);
                    for (
                        answers.Create(question, XPathNodeType.Element);

                        answers.MoveNext();
                    ) {
                        if (!string.Equals(answers.Current.LocalName, "Svar")) {
                            continue;
                        }
                        XPathNavigator answer = answers.Current;

                        bool hasAnswerCode = false;
                        NodeKindContentIterator answerCodeCheck = default(NodeKindContentIterator);
                        for (
                            answerCodeCheck.Create(answer, XPathNodeType.Element);

                            answerCodeCheck.MoveNext();
                        ) {
                            if (string.Equals(answerCodeCheck.Current.LocalName, "Kode")) {
                                hasAnswerCode = true;
                                break;
                            }
                        }
                        if (!hasAnswerCode) {
                            continue;
                        }
                        NodeKindContentIterator answerCodes = default(NodeKindContentIterator);
                        for (
                            answerCodes.Create(answer, XPathNodeType.Element);

                            answerCodes.MoveNext();
                        ) {
                            if (string.Equals(answerCodes.Current.LocalName, "Kode")) {
                                output.WriteStartElementLocalName("span");
                                output.WriteStartAttributeUnchecked("class");
                                output.WriteStringUnchecked("strong");
                                output.WriteEndAttributeUnchecked();
                                m252htmlv25.mn(runtime, answerCodes.Current);
                                output.WriteEndElement(); // span
                            }
                        }
                        string answerRemark = null;
                        NodeKindContentIterator answerRemarks = default(NodeKindContentIterator);
                        for (
                            answerRemarks.Create(answer, XPathNodeType.Element);

                            answerRemarks.MoveNext();
                        ) {
                            if (string.Equals(answerRemarks.Current.LocalName, "Merknad")) {
                                answerRemark = answerRemarks.Current.Value;
                                break;
                            }
                        }
                        if (answerRemark != null && answerRemark.Length > 0) {
                            output.WriteString("\n:\u00A0");
                            output.WriteStringUnchecked(answerRemark);
                        }
                        output.WriteStartElementLocalName("br");
                        output.WriteEndElement(); // br
                    }
                }
                output.WriteEndElement(); // td
            }
            output.WriteEndElement(); // tr
        }
        m252htmlv25.kb(runtime, current);
    }
}

using System.CodeDom.Compiler;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

[GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class utlevering_body_wrapper
{
    private static void WriteDispensingRows(XmlQueryRuntime runtime, XPathNavigator navCtx) {
        XmlQueryOutput output = runtime.Output;
        ElementContentIterator ei = default(ElementContentIterator);
        XmlQueryNodeSequence seq = null;

        ei.Create(navCtx, runtime.GetAtomizedName(139), runtime.GetAtomizedName(78));
        if (!ei.MoveNext()) {
            ei.Create(navCtx, runtime.GetAtomizedName(140), runtime.GetAtomizedName(78));
            if (!ei.MoveNext()) {
                ei.Create(navCtx, runtime.GetAtomizedName(141), runtime.GetAtomizedName(78));
                if (!ei.MoveNext()) {
                    return;
                }
            }
        }

        output.WriteStartElementLocalName("tr");
        ei.Create(navCtx, runtime.GetAtomizedName(139), runtime.GetAtomizedName(78));
        if (ei.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tidligste tillate utlevering");
            output.WriteEndElementUnchecked("th");
        }
        ei.Create(navCtx, runtime.GetAtomizedName(140), runtime.GetAtomizedName(78));
        if (ei.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utskrevet fra sykehus");
            output.WriteEndElement();
        }
        ei.Create(navCtx, runtime.GetAtomizedName(141), runtime.GetAtomizedName(78));
        if (ei.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Låst resept");
            output.WriteEndElement();
        }
        output.WriteEndElement();

        output.WriteStartElementLocalName("tr");
        ei.Create(navCtx, runtime.GetAtomizedName(139), runtime.GetAtomizedName(78));
        if (ei.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            seq = XmlQueryNodeSequence.CreateOrReuse(seq);
            ei.Create(navCtx, runtime.GetAtomizedName(139), runtime.GetAtomizedName(78));
            while (ei.MoveNext()) {
                seq.AddClone(ei.Current);
            }
            akp(runtime, seq);
            output.WriteEndElement();
        }
        ei.Create(navCtx, runtime.GetAtomizedName(140), runtime.GetAtomizedName(78));
        if (ei.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            bool isTrue = false;
            ei.Create(navCtx, runtime.GetAtomizedName(140), runtime.GetAtomizedName(78));
            while (ei.MoveNext()) {
                if (string.Equals(ei.Current.Value, "true")) {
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
                ei.Create(navCtx, runtime.GetAtomizedName(140), runtime.GetAtomizedName(78));
                while (ei.MoveNext()) {
                    if (string.Equals(ei.Current.Value, "false")) {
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
        ei.Create(navCtx, runtime.GetAtomizedName(141), runtime.GetAtomizedName(78));
        if (ei.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            bool isTrue = false;
            ei.Create(navCtx, runtime.GetAtomizedName(141), runtime.GetAtomizedName(78));
            while (ei.MoveNext()) {
                if (string.Equals(ei.Current.Value, "true")) {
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
                ei.Create(navCtx, runtime.GetAtomizedName(141), runtime.GetAtomizedName(78));
                while (ei.MoveNext()) {
                    if (string.Equals(ei.Current.Value, "false")) {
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

    private static void WriteDiagnosisDiv(XmlQueryRuntime runtime, XPathNavigator navCtx) {
        XmlQueryOutput output = runtime.Output;
        DescendantIterator checkIterator = default(DescendantIterator);
        DescendantIterator itemIterator = default(DescendantIterator);
        DescendantIterator innerIterator = default(DescendantIterator);
        XPathNavigator ctx_outer_nav = null;
        XPathNavigator itemRoot = null;
        XPathNavigator attribute = null;
        XPathNavigator innerRoot = null;

        ctx_outer_nav = SyncToNavigator(ctx_outer_nav, navCtx);
        ctx_outer_nav.MoveToRoot();
        checkIterator.Create(ctx_outer_nav, runtime.GetNameFilter(66), false);
        if (checkIterator.MoveNext()) {
            output.WriteStartElementLocalName("div");
            itemRoot = SyncToNavigator(itemRoot, navCtx);
            itemRoot.MoveToRoot();
            itemIterator.Create(itemRoot, runtime.GetNameFilter(66), false);
            while (itemIterator.MoveNext()) {
                XPathNavigator current = itemIterator.Current;

                attribute = SyncToNavigator(attribute, current);
                string code = attribute.MoveToAttribute(runtime.GetAtomizedName(142), runtime.GetAtomizedName(1)) ? attribute.Value : string.Empty;
                attribute = SyncToNavigator(attribute, current);
                string description = attribute.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) ? attribute.Value : null;
                attribute = SyncToNavigator(attribute, current);
                string codeValue = attribute.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1)) ? attribute.Value : null;
                attribute = SyncToNavigator(attribute, current);
                string freeText = attribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) ? attribute.Value : null;

                if (XsltFunctions.Contains(code, "7170")) {
                    if (description != null) {
                        output.WriteString(description);
                        output.WriteStringUnchecked("\u00A0(ICPC-2)");
                    }
                    if (codeValue != null) {
                        output.WriteString(codeValue);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    if (freeText != null) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                }
                else if (XsltFunctions.Contains(code, "7110")) {
                    if (description != null) {
                        output.WriteString(description);
                        output.WriteStringUnchecked("\u00A0(ICD-10)");
                    }
                    if (codeValue != null) {
                        output.WriteString(codeValue);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    if (freeText != null) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                }
                else if (XsltFunctions.Contains(code, "7434")) {
                    if (codeValue != null) {
                        output.WriteString(codeValue);
                    }
                    else if (freeText != null) {
                        output.WriteStartElementLocalName("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                    else {
                        innerRoot = SyncToNavigator(innerRoot, current);
                        innerRoot.MoveToRoot();
                        innerIterator.Create(innerRoot, runtime.GetNameFilter(67), false);
                        while (innerIterator.MoveNext()) {
                            ake(runtime, innerIterator.Current);
                        }
                    }
                }
                else if (XsltFunctions.Contains(code, "7435")) {
                    if (codeValue != null) {
                        output.WriteString(codeValue);
                    }
                    else if (freeText != null) {
                        output.WriteStartElementLocalName("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                    else {
                        innerRoot = SyncToNavigator(innerRoot, current);
                        innerRoot.MoveToRoot();
                        innerIterator.Create(innerRoot, runtime.GetNameFilter(67), false);
                        while (innerIterator.MoveNext()) {
                            akf(runtime, innerIterator.Current);
                        }
                    }
                }
                else {
                    if (codeValue != null) {
                        output.WriteString(codeValue);
                    }
                    else if (freeText != null) {
                        output.WriteStartElementLocalName("span");
                        output.WriteStartAttributeUnchecked("class");
                        output.WriteStringUnchecked("strong");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(freeText);
                    }
                    else {
                        output.WriteString(description ?? string.Empty);
                    }
                }
            }
            output.WriteEndElement();
        }
        WriteCodeValueDiv(runtime, navCtx);
    }

    private static void WriteCodeValueDiv(XmlQueryRuntime runtime, XPathNavigator navCtx) {
        XmlQueryOutput output = runtime.Output;
        DescendantIterator checkIterator = default(DescendantIterator);
        DescendantIterator searchIterator = default(DescendantIterator);
        DescendantIterator templateIterator = default(DescendantIterator);
        XPathNavigator ctx_outer_nav = null;
        XPathNavigator searchRoot = null;
        XPathNavigator attribute = null;
        XPathNavigator templateRoot = null;

        ctx_outer_nav = SyncToNavigator(ctx_outer_nav, navCtx);
        ctx_outer_nav.MoveToRoot();
        checkIterator.Create(ctx_outer_nav, runtime.GetNameFilter(67), false);
        if (!checkIterator.MoveNext()) {
            return;
        }
        output.WriteStartElementLocalName("div");

        string codeValue = null;
        searchRoot = SyncToNavigator(searchRoot, navCtx);
        searchRoot.MoveToRoot();
        searchIterator.Create(searchRoot, runtime.GetNameFilter(67), false);
        while (searchIterator.MoveNext()) {
            attribute = SyncToNavigator(attribute, searchIterator.Current);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
                codeValue = attribute.Value;
                break;
            }
        }

        if (codeValue == null) {
            templateRoot = SyncToNavigator(templateRoot, navCtx);
            templateRoot.MoveToRoot();
            templateIterator.Create(templateRoot, runtime.GetNameFilter(67), false);
            while (templateIterator.MoveNext()) {
                akd(runtime, templateIterator.Current);
            }
        }
        else {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(codeValue);
        }
        output.WriteEndElement();
    }
}

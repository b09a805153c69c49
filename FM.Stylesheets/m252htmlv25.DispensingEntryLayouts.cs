/*
 * Builds rows and cells of an HTML dispensing table by cutting fields out of the text in
 * konvertertBase64.Value with XPath-style substring-before/after calls, not by parsing it as XML.
 * nq writes one tr with six fixed cells and then calls nr, which calls ns to append four more
 * cells to the same row. nt writes up to five labelled cells with eh-row-1, eh-label and eh-field
 * classes, and each of them appears only when its field is found. All three write through
 * m.Output, so each must be called where a td or tr may open in the current output. The date cells
 * read DatoForsteDose and DatoSisteDose child elements of n, not the string.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Data.SqlTypes;
using System.Diagnostics.Tracing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m252htmlv25 {
    
    /// <summary>
    /// Writes a whole tr and always ten cells: six here and four from ns through nr. An empty field
    /// still produces its td, so the columns keep their place. Every field is found by text search
    /// in konvertertBase64.Value, and a search that fails yields an empty string rather than an
    /// error.
    /// </summary>
    private static void nq(XmlQueryRuntime m, XPathNavigator n, XPathNavigator konvertertBase64) {
        XmlQueryOutput output = m.Output;
        // The b64 namespace declaration goes on the row element, right after the tr start tag and
        // before its content begins.
        output.WriteStartElementLocalName("tr");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        XmlQueryItemSequence variable0 = null;
        // The date is the text between the first ">" after "Utleveringsdato" and the next "</".
        // For example, Utleveringsdato>2020-01-02</Utleveringsdato> gives 2020-01-02. That value
        // is wrapped in a one-item sequence and handed to ky. When the name is absent, ky is not
        // called and the cell holds only the trailing space.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Utleveringsdato")) {
            XmlQueryRuntime tmp0 = m;
            variable0 = XmlQueryItemSequence.CreateOrReuse(variable0, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleveringsdato"), ">"), "</"), 1, m));
            ky(tmp0, variable0);
        }
        // This non-breaking space and its indentation are written before the first cell closes,
        // so they stay inside it. Adding or removing them changes the row's text content.
        output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
        output.WriteEndElementUnchecked("td");
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // StartElementContentUnchecked runs only inside this branch. When "Bruk " is missing, the
        // td still has only its start tag and attribute open.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Bruk ")) {
            output.StartElementContentUnchecked();
            // The DN attribute is taken from the text between "Bruk " and the first "/". For
            // example, Bruk V="1" DN="Fast"/> cuts to V="1" DN="Fast", then to Fast" and finally
            // to Fast. If no DN=" comes before that "/", the cell text is empty.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Bruk "), "/"), "DN=\""), "\""));
        }
        // This uses the checked WriteString because the branch above may not have started element
        // content. The checked call can move the output from attribute state into content itself.
        output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
        output.WriteEndElementUnchecked("td");
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // kd gets everything after the first "Atc ", up to the end of the value, and writes
        // whatever it produces into this cell.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Atc ")) {
            kd(m, XsltFunctions.SubstringAfter(konvertertBase64.Value, "Atc "));
        }
        // The checked WriteEndElement closes this td whether or not kd or the branch opened
        // content.
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        if (XsltFunctions.Contains(konvertertBase64.Value, "NavnFormStyrke")) {
            output.StartElementContentUnchecked();
            // The first line of the cell is the text after the tag's ">" up to the first space.
            // For example, >Paracet tablett 500 mg< gives Paracet. The search for the space does
            // not stop at the closing tag, so a one-word value takes text from further along.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            // The second part runs from just after that first space up to the next "</". For the
            // example above that is tablett 500 mg. It is written after a separator that contains
            // a non-breaking space.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "), "</"));
        }
        // The second test only looks at the text between "<Atc " and the next "/". If "<Atc " is
        // not present, that text is empty, the DN test fails and no div is written.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Atc") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0\u00A0\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\t");
            output.WriteStartElementUnchecked("em");
            output.StartElementContentUnchecked();
            // The same DN cut as the Bruk cell, applied to the Atc start tag. Its value is shown
            // in an em inside a div below the name, in the same td.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN=\""), "\""));
            output.WriteEndElementUnchecked("em");
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        if (XsltFunctions.Contains(konvertertBase64.Value, "DosVeiledEnkel")) {
            output.StartElementContentUnchecked();
            // DosVeiledEnkel is split like NavnFormStyrke: its first word, a separator, then the
            // rest up to "</".
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "), "</"));
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        if (XsltFunctions.Contains(konvertertBase64.Value, "Pakningsstr")) {
            output.StartElementContentUnchecked();
            // Pakningsstr is split the same way, into its first word and the remainder before
            // "</".
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "), "</"));
        }
        // This branch is gated on "EnhetPakning" being present as well as on a DN inside the
        // EnhetPakning start tag.
        if (XsltFunctions.Contains(konvertertBase64.Value, "EnhetPakning") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN")) {
            // This uses the checked WriteString because, when Pakningsstr is missing, the td
            // content has not been started yet. The DN is cut from the EnhetPakning start tag just
            // as for Bruk and Atc.
            output.WriteString("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0\n\t\t\t\t\t\t\t\t\t\t\t");
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN=\""), "\""));
        }
        output.WriteEndElement();
        // nr must run before the tr end tag below. Its cells then land inside the same row, after
        // the six written here.
        nr(m, n, konvertertBase64);
        // Closes the tr opened at the start of nq.
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Only forwards to ns with the same arguments; the output variable is not used.
    /// </summary>
    private static void nr(XmlQueryRuntime m, XPathNavigator n, XPathNavigator konvertertBase64) {
        XmlQueryOutput output = m.Output;
        ns(m, n, konvertertBase64);
    }
    
    /// <summary>
    /// Appends four td cells to a row that is already open: the Utleverer name, the first-dose
    /// date, the last-dose date and the HerId value. Each cell is written even when its data is
    /// missing. Each td declares the b64 namespace again.
    /// </summary>
    private static void ns(XmlQueryRuntime m, XPathNavigator n, XPathNavigator konvertertBase64) {
        NodeKindContentIterator iterator = default(NodeKindContentIterator);
        XmlQueryNodeSequence variable0 = null;
        NodeKindContentIterator iterator0 = default(NodeKindContentIterator);
        NodeKindContentIterator iterator1 = default(NodeKindContentIterator);
        XmlQueryNodeSequence variable1 = null;
        NodeKindContentIterator iterator2 = default(NodeKindContentIterator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        if (XsltFunctions.Contains(konvertertBase64.Value, "Utleverer")) {
            output.StartElementContentUnchecked();
            // The first word after the ">" that follows "Utleverer" goes on the first line, the
            // same as for NavnFormStyrke.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), " "));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            // The name is cut from the first "Navn" after that ">". The code takes the text up to
            // the next "</" and then drops everything through the first ">". For example,
            // Navn>Apotek X</Navn> becomes >Apotek X and then Apotek X. This order also strips any
            // attributes that sit between Navn and ">".
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), "Navn"), "</"), ">"));
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // The outer loop only checks whether n has at least one DatoForsteDose child element. The
        // break after the first match keeps the cell from being filled twice.
        iterator.Create(n, XPathNodeType.Element);
        while (iterator.MoveNext()) {
            if (string.Equals(iterator.Current.LocalName, "DatoForsteDose")) {
                XmlQueryRuntime tmp0 = m;
                variable0 = XmlQueryNodeSequence.CreateOrReuse(variable0);
                XmlQueryNodeSequence bindingSequence0 = variable0;
                // The inner loop collects clones of every DatoForsteDose child of n, in document
                // order, and hands them all to ky at once. With two such children, ky receives
                // both in one sequence.
                iterator0.Create(n, XPathNodeType.Element);
                while (iterator0.MoveNext()) {
                    if (string.Equals(iterator0.Current.LocalName, "DatoForsteDose")) {
                        bindingSequence0.AddClone(iterator0.Current);
                        bindingSequence0 = variable0;
                    }
                }
                ky(tmp0, variable0);
                // Padding is written only when a date element was found. Without one, the td
                // closes empty.
                output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
                break;
            }
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // Same pattern as the first-dose cell, for DatoSisteDose children of n.
        iterator1.Create(n, XPathNodeType.Element);
        while (iterator1.MoveNext()) {
            if (string.Equals(iterator1.Current.LocalName, "DatoSisteDose")) {
                XmlQueryRuntime tmp1 = m;
                variable1 = XmlQueryNodeSequence.CreateOrReuse(variable1);
                XmlQueryNodeSequence bindingSequence1 = variable1;
                iterator2.Create(n, XPathNodeType.Element);
                while (iterator2.MoveNext()) {
                    if (string.Equals(iterator2.Current.LocalName, "DatoSisteDose")) {
                        bindingSequence1.AddClone(iterator2.Current);
                        bindingSequence1 = variable1;
                    }
                }
                ky(tmp1, variable1);
                output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
                break;
            }
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // Unlike nt, this test matches "HerId" with no trailing space.
        if (XsltFunctions.Contains(konvertertBase64.Value, "HerId")) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            // After the ">" that follows "HerId", the text is cut at the first space. It is then
            // taken up to the next "</", and everything up to and including the first ">" is
            // dropped. For example, >a b>123</ goes to b>123</, then b>123 and finally 123.
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "HerId"), ">"), " "), "</"), ">"));
        }
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes labelled td cells one after another, with no enclosing tr. Unlike ns, a cell is
    /// written only when its field or child element exists, so it writes between zero and five
    /// cells. Each cell holds a div.eh-row-1 with a bold label span and a nested div holding the
    /// eh-field span.
    /// </summary>
    private static void nt(XmlQueryRuntime m, XPathNavigator n, XPathNavigator konvertertBase64) {
        NodeKindContentIterator iterator = default(NodeKindContentIterator);
        XmlQueryNodeSequence variable0 = null;
        NodeKindContentIterator iterator0 = default(NodeKindContentIterator);
        NodeKindContentIterator iterator1 = default(NodeKindContentIterator);
        XmlQueryNodeSequence variable1 = null;
        NodeKindContentIterator iterator2 = default(NodeKindContentIterator);
        XmlQueryOutput output = m.Output;
        // The label text Pakningsinformasjon is fixed. The field repeats the Pakningsstr split
        // used in nq, but without the EnhetPakning DN.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Pakningsstr")) {
            output.WriteStartElementLocalName("td");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-row-1");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-label eh-strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Pakningsinformasjon");
            output.WriteEndElementUnchecked("span");
            output.WriteStartElementUnchecked("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-field");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "), "</"));
            // The trailing padding stays inside the eh-field span, because it is written before
            // the span closes.
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
            output.WriteEndElementUnchecked("span");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElement();
        }
        // Uses the same Utleverer word-and-name cuts as ns, under the fixed label Utlevert av.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Utleverer")) {
            output.WriteStartElementLocalName("td");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-row-1");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-label eh-strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utlevert\u00A0av");
            output.WriteEndElementUnchecked("span");
            output.WriteStartElementUnchecked("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-field");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), " "));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), "Navn"), "</"), ">"));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
            output.WriteEndElementUnchecked("span");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElement();
        }
        // The cell opens only after a DatoForsteDose child is found, so a missing date leaves no
        // td at all. The break keeps it to one cell even when there are several such children.
        iterator.Create(n, XPathNodeType.Element);
        while (iterator.MoveNext()) {
            if (string.Equals(iterator.Current.LocalName, "DatoForsteDose")) {
                output.WriteStartElementLocalName("td");
                output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("eh-row-1");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("span");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("eh-label eh-strong");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Dato\u00A0første\u00A0dose");
                output.WriteEndElementUnchecked("span");
                output.WriteStartElementUnchecked("div");
                // The checked span start is what closes the start tag of the div above, which had
                // no StartElementContentUnchecked call of its own.
                output.WriteStartElementLocalName("span");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("eh-field");
                output.WriteEndAttributeUnchecked();
                XmlQueryRuntime tmp0 = m;
                variable0 = XmlQueryNodeSequence.CreateOrReuse(variable0);
                XmlQueryNodeSequence bindingSequence0 = variable0;
                iterator0.Create(n, XPathNodeType.Element);
                while (iterator0.MoveNext()) {
                    if (string.Equals(iterator0.Current.LocalName, "DatoForsteDose")) {
                        // As in ns, every DatoForsteDose child is cloned into one sequence for ky,
                        // not only the first one found.
                        bindingSequence0.AddClone(iterator0.Current);
                        bindingSequence0 = variable0;
                    }
                }
                ky(tmp0, variable0);
                output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
                // The checked end closes the eh-field span, then the two divs and the td close in
                // that order.
                output.WriteEndElement();
                output.WriteEndElementUnchecked("div");
                output.WriteEndElementUnchecked("div");
                output.WriteEndElement();
                break;
            }
        }
        // Mirrors the first-dose cell for DatoSisteDose, under its own fixed label.
        iterator1.Create(n, XPathNodeType.Element);
        while (iterator1.MoveNext()) {
            if (string.Equals(iterator1.Current.LocalName, "DatoSisteDose")) {
                output.WriteStartElementLocalName("td");
                output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("eh-row-1");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("span");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("eh-label eh-strong");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Dato\u00A0siste\u00A0dose");
                output.WriteEndElementUnchecked("span");
                output.WriteStartElementUnchecked("div");
                output.WriteStartElementLocalName("span");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("eh-field");
                output.WriteEndAttributeUnchecked();
                XmlQueryRuntime tmp1 = m;
                variable1 = XmlQueryNodeSequence.CreateOrReuse(variable1);
                XmlQueryNodeSequence bindingSequence1 = variable1;
                iterator2.Create(n, XPathNodeType.Element);
                while (iterator2.MoveNext()) {
                    if (string.Equals(iterator2.Current.LocalName, "DatoSisteDose")) {
                        bindingSequence1.AddClone(iterator2.Current);
                        bindingSequence1 = variable1;
                    }
                }
                ky(tmp1, variable1);
                output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
                output.WriteEndElement();
                output.WriteEndElementUnchecked("div");
                output.WriteEndElementUnchecked("div");
                output.WriteEndElement();
                break;
            }
        }
        // Requires "HerId " with a trailing space. Text that holds HerId only as a bare tag, such
        // as "<HerId>", does not match, so no HER-id cell is written.
        if (XsltFunctions.Contains(konvertertBase64.Value, "HerId ")) {
            output.WriteStartElementLocalName("td");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-row-1");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-label eh-strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("HER-id");
            output.WriteEndElementUnchecked("span");
            output.WriteStartElementUnchecked("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("eh-field");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Uses the same HerId cut as ns: after ">", then after the first space, up to "</",
            // then after the first ">".
            output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "HerId"), ">"), " "), "</"), ">"));
            output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
            output.WriteEndElementUnchecked("span");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElementUnchecked("div");
            output.WriteEndElement();
        }
    }
}

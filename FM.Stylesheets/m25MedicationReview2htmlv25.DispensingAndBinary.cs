public static partial class m25MedicationReview2htmlv25 {
    /// <summary>
    /// For each SisteUtlevering child of n that has at least one UtleveringB64 child, builds a
    /// temporary tree with beg and reads its string value as text that contains tag markup. It then
    /// writes one tr with a td for each marker found in that text, in the fixed order
    /// Utleveringsdato, Bruk, Atc, NavnFormStyrke, DosVeiledEnkel, followed by whatever bhk writes.
    /// A SisteUtlevering without UtleveringB64 produces no row, and other children of n are
    /// ignored.
    /// </summary>
    private static void bdu(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator children = default, dispenseChildren = default;
        global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence dispenseNodes = default;
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator copyChildren = default;
        global::System.Xml.Xsl.Runtime.XmlQueryItemSequence dateItems = default;
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        children.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while(children.MoveNext()) {
            if(string.Equals(children.Current.LocalName, "SisteUtlevering")) {
                dispenseChildren.Create(children.Current, global::System.Xml.XPath.XPathNodeType.Element);
                // This scan only decides whether a row is needed. It stops at the first
                // UtleveringB64 match, so the nodes themselves are gathered in a second pass
                // below.
                bool hasDispense = false;
                while(dispenseChildren.MoveNext()) {
                    if(string.Equals(dispenseChildren.Current.LocalName, "UtleveringB64")) {
                        hasDispense = true;
                        break;
                    }
                }
                if(!hasDispense) continue;
                // Until EndRtfConstruction, output goes to a temporary result tree fragment
                // instead of the page, and the local output is swapped to that writer through the
                // out parameter. The tr must not be started before the fragment is ended, or its
                // markup would land inside the fragment.
                m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl", out output);
                // The same node sequence is reused for every SisteUtlevering. CreateOrReuse
                // empties it so nodes from a previous row do not carry over.
                dispenseNodes = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dispenseNodes);
                // Collects every UtleveringB64 child, not just the first, so beg receives all of
                // them in document order.
                copyChildren.Create(children.Current, global::System.Xml.XPath.XPathNodeType.Element);
                while(copyChildren.MoveNext()) {
                    if(string.Equals(copyChildren.Current.LocalName, "UtleveringB64")) {
                        dispenseNodes.AddClone(copyChildren.Current);
                    }
                }
                beg(m, dispenseNodes);
                // Ends the fragment, puts the page writer back into output and returns the
                // fragment's root. dispense.Value is the concatenated text of everything beg
                // wrote, and the checks below search it with substring functions rather than by
                // navigating elements.
                global::System.Xml.XPath.XPathNavigator dispense = m.EndRtfConstruction(out output);
                output.WriteStartElementLocalName("tr");
                output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
                // Each cell is written only when its marker text occurs somewhere in the decoded
                // value. A missing marker leaves the cell out, so rows can hold different numbers
                // of td cells.
                if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(dispense.Value, "Utleveringsdato")) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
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
                    output.WriteStringUnchecked("Utleveringsdato");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStartElementUnchecked("div");
                    output.WriteStartElementLocalName("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("eh-field");
                    output.WriteEndAttributeUnchecked();
                    // Takes the text between the first '>' after the first "Utleveringsdato" and
                    // the next "</". For "<Utleveringsdato>abc</Utleveringsdato>..." the steps
                    // give ">abc</Utleveringsdato>...", then "abc</Utleveringsdato>...", then
                    // "abc". That string is wrapped as a one-item sequence and handed to ber for
                    // rendering.
                    dateItems = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(dateItems, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "Utleveringsdato"), ">"), "</"), 1, m));
                    ber(m, dateItems);
                    // The non-breaking space gives the field visible content even when ber writes
                    // nothing.
                    output.WriteString("\t\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElement();
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("td");
                }
                if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(dispense.Value, "Bruk")) {
                    output.WriteStartElementLocalName("td");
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
                    output.WriteStringUnchecked("Bruk");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStartElementUnchecked("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("eh-field");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Reads the DN attribute of the element text that follows the first "Bruk ".
                    // For 'Bruk V="1" DN="Fast"/>' the steps give 'V="1" DN="Fast"/>', then 'V="1"
                    // DN="Fast"' (cut at the first '/'), then 'Fast"', then 'Fast'. If no DN
                    // appears before that '/', substring-after yields an empty string and only the
                    // spacing is written.
                    output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "Bruk "), "/"), "DN=\""), "\""));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElementUnchecked("span");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(dispense.Value, "Atc ")) {
                    output.WriteStartElementLocalName("td");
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
                    output.WriteStringUnchecked("ATC");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStartElementUnchecked("div");
                    output.WriteStartElementLocalName("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("eh-field");
                    output.WriteEndAttributeUnchecked();
                    // Passes everything after the first "Atc " to bdw. bdw writes one div per Atc
                    // element from there to the end of the decoded text, so several codes all
                    // appear in this single cell.
                    bdw(m, global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "Atc "));
                    output.WriteString("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElement();
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(dispense.Value, "NavnFormStyrke")) {
                    output.WriteStartElementLocalName("td");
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
                    output.WriteStringUnchecked("NavnFormStyrke/Virkestoff");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStartElementUnchecked("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("eh-field");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Splits the NavnFormStyrke content at its first space. This line writes the
                    // part before the space, and the next extraction writes the part from that
                    // space up to the next "</", with a non-breaking space between them. For
                    // "<NavnFormStyrke>Abc 10 mg</NavnFormStyrke>" the output is "Abc", then "10
                    // mg".
                    output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "NavnFormStyrke"), ">"), " "));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
                    output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "NavnFormStyrke"), ">"), " "), "</"));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElementUnchecked("span");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(dispense.Value, "DosVeiledEnkel")) {
                    output.WriteStartElementLocalName("td");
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
                    output.WriteStringUnchecked("Bruksområde/Dosering");
                    output.WriteEndElementUnchecked("span");
                    output.WriteStartElementUnchecked("div");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("eh-field");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Uses the same first-space split as the NavnFormStyrke cell, applied after
                    // the first "DosVeiledEnkel" marker. For "<DosVeiledEnkel>1 tablett
                    // daglig</DosVeiledEnkel>" it writes "1", then "tablett daglig".
                    output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "DosVeiledEnkel"), ">"), " "));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
                    output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(dispense.Value, "DosVeiledEnkel"), ">"), " "), "</"));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElementUnchecked("span");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                // bhk is called while the tr is still open and receives both the SisteUtlevering
                // element and the decoded fragment. Anything it writes follows the cells inside
                // the same row.
                bhk(m, children.Current, dispense);
                output.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes one table row for n. The row starts with a th that holds either the bgf rendering of
    /// the Rolle children or the text "Rolle ikke oppgitt", followed by whatever bhd writes for n.
    /// </summary>
    private static void bdv(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator roleCheck = default, roleChildren = default;
        global::System.Xml.XPath.XPathNavigator roleNavigator = default;
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator applyChildren = default;
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("tr");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartElementLocalName("th");
        bool hasRole = false;
        roleCheck.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while(roleCheck.MoveNext()) {
            if(string.Equals(roleCheck.Current.LocalName, "Rolle")) {
                hasRole = true;
                break;
            }
        }
        // role stays empty when n has no Rolle child, when no Rolle child carries the attribute
        // looked up below, or when that attribute is present but empty. All three cases fall
        // through to the fallback text.
        string role = "";
        if(hasRole) {
            roleChildren.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
            while(roleChildren.MoveNext()) {
                if(string.Equals(roleChildren.Current.LocalName, "Rolle")) {
                    // SyncToNavigator places a reusable navigator on the current Rolle, so
                    // MoveToAttribute can move it without disturbing the iterator. The loop stops
                    // at the first Rolle that has the attribute.
                    roleNavigator = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(roleNavigator, roleChildren.Current);
                    if(roleNavigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1))) {
                        role = roleNavigator.Value;
                        break;
                    }
                }
            }
        }
        // Once the attribute has been found, every Rolle child is passed to bgf, including any
        // that lack the attribute.
        if(role.Length != 0) {
            applyChildren.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
            while(applyChildren.MoveNext()) {
                if(string.Equals(applyChildren.Current.LocalName, "Rolle")) {
                    bgf(m, applyChildren.Current);
                }
            }
        } else {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Rolle ikke oppgitt");
        }
        output.WriteEndElement();
        bhd(m, n);
        output.WriteEndElement();
    }
    /// <summary>
    /// Writes one div holding the V attribute value from the Atc element text at the start of
    /// tekst.
    /// </summary>
    private static void bdw(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, string tekst) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.StartElementContentUnchecked();
        // For 'V="X1" DN="Y"/> ...' the steps give 'V="X1" DN="Y"' (cut at the first '/'), then
        // 'X1" DN="Y"', then 'X1'. With no V before that '/', the div is empty.
        output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "/"), "V=\""), "\""));
        output.WriteEndElement();
        // The recursion continues only when another "Atc " appears later in tekst. The
        // string shrinks at every call, so the recursion ends.
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "Atc ")) {
            bdw(m, global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "Atc "));
        }
    }
    /// <summary>
    /// Renders successive BestanddelLegemiddel parts found in tekst, where the markup is handled as
    /// plain text. For the current part it writes a div with the first word of NavnFormStyrke in a
    /// strong span and the remainder after a non-breaking space. If the first Atc element carries
    /// DN, it adds an indented div with that DN in em. It then recurses on the text after the first
    /// "&lt;/BestanddelLegemiddel&gt;".
    /// </summary>
    private static void bdx(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, string tekst) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "NavnFormStyrke")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Cutting tekst at the first "</NavnFormStyrke>" confines the first-space split to
            // this element's content. For '<NavnFormStyrke V="1">Abc 10 mg</NavnFormStyrke>' the
            // text after '>' is "Abc 10 mg", which gives "Abc" here and "10 mg" below.
            output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteEndElementUnchecked("span");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteStringUnchecked("\u00A0\n\t\t\t");
            output.WriteEndElement();
        }
        // The DN test looks only inside the first "<Atc " element of tekst, up to its first '/'.
        // An Atc element without DN there produces no div.
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "Atc") && global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
            output.WriteStartElementUnchecked("em");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN=\""), "\""));
            output.WriteEndElementUnchecked("em");
            output.WriteEndElement();
        }
        // Recursion happens only when the text after the first closing tag still contains
        // "BestanddelLegemiddel", meaning another part follows. Each call gets a strictly shorter
        // suffix. Without a closing tag, substring-after yields an empty string, so the recursion
        // ends.
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelLegemiddel>"), "BestanddelLegemiddel")) {
            bdx(m, global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelLegemiddel>"));
        }
    }
    /// <summary>
    /// Renders BestanddelAnnet parts in the same way as bdx does for BestanddelLegemiddel. The part
    /// boundary and the recursion step use "&lt;/BestanddelAnnet&gt;" instead.
    /// </summary>
    private static void bdy(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, string tekst) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "NavnFormStyrke")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteEndElementUnchecked("span");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteStringUnchecked("\u00A0\n\t\t\t");
            output.WriteEndElement();
        }
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "Atc") && global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
            output.WriteStartElementUnchecked("em");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN=\""), "\""));
            output.WriteEndElementUnchecked("em");
            output.WriteEndElement();
        }
        // Each recursive step starts just after a closing tag, so each following BestanddelAnnet
        // part is rendered once, in document order.
        if(global::System.Xml.Xsl.Runtime.XsltFunctions.Contains(global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelAnnet>"), "BestanddelAnnet")) {
            bdy(m, global::System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelAnnet>"));
        }
    }
    /// <summary>
    /// Passes the same gittDato navigators to six helpers in a fixed order, and the order of the
    /// calls is the order of their output. Each call converts the navigator list to an item list
    /// again.
    /// </summary>
    private static void bdz(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathNavigator> gittDato) {
        bfv(m, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        bfw(m, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        bfx(m, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        bfy(m, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        bfz(m, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        bga(m, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
    }
    /// <summary>
    /// Splits the string value of binary into consecutive six-character chunks and passes each
    /// chunk to beb together with padding, four chunks per call. It then recurses on whatever
    /// follows the first 24 characters. Positions are 1-based XPath positions.
    /// </summary>
    private static void bea(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> binary, global::System.Collections.Generic.IList<global::System.Xml.XPath.XPathItem> padding) {
        beb(m, global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 1, 6), padding);
        beb(m, global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 7, 6), padding);
        beb(m, global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 13, 6), padding);
        beb(m, global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 19, 6), padding);
        // For a 30-character string, this call handles characters 1 to 24 and rest is characters
        // 25 to 30. The recursive call passes those six as one chunk, passes empty strings as its
        // other three chunks, and then stops because its own rest is empty.
        string rest = global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 25);
        global::System.Xml.Xsl.Runtime.XmlQueryItemSequence restItems = default;
        if(!string.Equals(rest, "")) {
            // Wrapping rest as a one-item sequence gives the recursive call the same parameter
            // shape as the original.
            restItems = global::System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(restItems, global::System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(rest, 1, m));
            bea(m, restItems, padding);
        }
    }
    /// <summary>
    /// Converts a string of binary digits to decimal by consuming it from the right. Each step
    /// multiplies the last digit by 2^index, adds the product to sum, and recurses with that digit
    /// removed and index raised by one. When the string is empty, it writes sum. Starting from sum
    /// 0 and index 0, "101" gives 1×1 = 1 with "10" left, then 0×2 keeps 1 with "1" left, then 1×4
    /// gives 5 with "" left, so "5" is written.
    /// </summary>
    private static void bec(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, string binary, double sum, double index) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // A substring from position length−1 is empty only when binary is empty. For a
        // one-character string the start is 0, which still covers the whole string, so this acts
        // as a non-empty test.
        if(!string.Equals(global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1), "")) {
            string rest = global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, 1, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1);
            double lastDigit = global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length)));
            // bed computes the power of two into a temporary fragment, which is read back as a
            // number. EndRtfConstruction runs while the recursive call's arguments are evaluated,
            // so the fragment is closed and output restored before the next step writes anything.
            m.StartRtfConstruction("file:///c:/Trunk/eResept/VALMEBEX.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            bed(m, 2, index, 1);
            bec(m, rest, sum + lastDigit * global::System.Xml.Xsl.Runtime.XsltConvert.ToDouble(m.EndRtfConstruction(out output).Value), index + 1);
        } else {
            output.WriteString(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(sum));
        }
    }
    /// <summary>
    /// Computes baseValue^exponent × result by recursion, multiplying result by baseValue once per
    /// step and writing the product as text when exponent reaches 0. For base 2, exponent 3 and
    /// result 1, result goes 1, 2, 4, 8, and "8" is written. exponent must be a non-negative whole
    /// number for the count-down to reach exactly 0.
    /// </summary>
    private static void bed(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double baseValue, double exponent, double result) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if(exponent == 0) {
            output.WriteString(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(result));
        } else {
            bed(runtime, baseValue, exponent - 1, result * baseValue);
        }
    }
    /// <summary>
    /// For a non-negative whole number, writes its binary digits by repeated halving, prepending
    /// each remainder to the digits already collected in prev. For 6 with empty prev: quotient 3
    /// and remainder 0 recurse with "0"; then quotient 1 and remainder 1 write "1" and "10", giving
    /// "110". For 1 and 0 the quotient is 0, so only "1" or "0" is written.
    /// </summary>
    private static void bef(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, double @decimal, string prev) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        double quotient = global::System.Math.Floor(@decimal / 2);
        double remainder = @decimal % 2;
        // A negative input gives a negative quotient, matches none of the three branches and
        // writes nothing.
        if(quotient > 1) {
            bef(m, quotient, string.Concat(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder), prev));
        } else if(quotient == 0) {
            output.WriteString(string.Concat(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder), prev));
        } else if(quotient == 1) {
            output.WriteString("1");
            output.WriteString(string.Concat(global::System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder), prev));
        }
    }
}

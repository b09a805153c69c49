public static partial class m252htmlv25 {

    /// <summary>
    /// For each child element of current named SisteUtlevering that has at least one UtleveringB64
    /// child, writes one tr row. The UtleveringB64 children are handed to kn while output is
    /// redirected into a temporary tree, and the text of that tree is kept as utlevering. Each td
    /// cell is then written only when its marker text occurs somewhere in that string, and its
    /// value is cut out of the string with substring-before/after searches rather than read from
    /// nodes. Child elements with any other name, and SisteUtlevering elements without an
    /// UtleveringB64 child, produce no output.
    /// </summary>
    private static void kb(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        System.Xml.Xsl.Runtime.NodeKindContentIterator elements = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        System.Xml.Xsl.Runtime.NodeKindContentIterator children = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence b64Nodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.NodeKindContentIterator b64Elements = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence dateItems = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Only element children are visited, so text, comment and attribute nodes of current never
        // reach the name test below.
        elements.Create(current, System.Xml.XPath.XPathNodeType.Element);
        while (true) {
            if (!elements.MoveNext()) {
                break;
            }
            if (string.Equals(elements.Current.LocalName, "SisteUtlevering")) {
                children.Create(elements.Current, System.Xml.XPath.XPathNodeType.Element);
                // This first pass only checks whether an UtleveringB64 child exists, and stops at
                // the first one it meets. Without it, an element with no such child would still
                // get an empty row.
                bool hasB64 = false;
                while (children.MoveNext()) {
                    if (string.Equals(children.Current.LocalName, "UtleveringB64")) {
                        hasB64 = true;
                        break;
                    }
                }
                if (!hasB64) {
                    continue;
                }
                // From here until EndRtfConstruction, output points at a temporary tree instead of
                // the real result. Everything kn writes is therefore captured rather than emitted,
                // and the out parameter has to be reassigned again at EndRtfConstruction to
                // restore the real writer.
                runtime.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl", out output);
                System.Xml.Xsl.Runtime.XmlQueryRuntime decodeRuntime = runtime;
                // CreateOrReuse clears and reuses the sequence from an earlier SisteUtlevering in
                // this loop instead of allocating a new one. It then collects clones of every
                // UtleveringB64 child, in document order.
                b64Nodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(b64Nodes);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence target = b64Nodes;
                b64Elements.Create(elements.Current, System.Xml.XPath.XPathNodeType.Element);
                while (true) {
                    if (!b64Elements.MoveNext()) {
                        break;
                    }
                    if (string.Equals(b64Elements.Current.LocalName, "UtleveringB64")) {
                        target.AddClone(b64Elements.Current);
                        target = b64Nodes;
                    }
                }
                // kn receives all UtleveringB64 children together, and its output is the only
                // content of the temporary tree.
                kn(decodeRuntime, b64Nodes);
                // The returned navigator's Value is the concatenated text of everything kn wrote,
                // and every cell below searches this one string.
                System.Xml.XPath.XPathNavigator utlevering = runtime.EndRtfConstruction(out output);
                // The b64 namespace declaration is written on the row element, so the prefix is
                // declared in the emitted HTML.
                output.WriteStartElementLocalName("tr");
                output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
                // This is the only cell written with the unchecked start call right after the
                // row's namespace declaration, because it is always the first content of the tr.
                // The later cells use WriteStartElementLocalName, which closes whatever start tag
                // is still open, since they cannot know whether an earlier cell was written.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(utlevering.Value, "Utleveringsdato")) {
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
                    // The span is opened with the checked writer call because its content comes
                    // from ky. The closing WriteEndElement calls after it are checked as well,
                    // since the writer's state after ky is not tracked here.
                    output.WriteStartElementUnchecked("div");
                    output.WriteStartElementLocalName("span");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("eh-field");
                    output.WriteEndAttributeUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryRuntime dateRuntime = runtime;
                    // Takes the text after the first "Utleveringsdato", then after the next ">",
                    // then before the next "</". For "<Utleveringsdato>X</Utleveringsdato>" this
                    // gives "X". The result is wrapped as a one-item string sequence, which is the
                    // form ky takes.
                    dateItems = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(dateItems, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "Utleveringsdato"), ">"), "</"), 1, runtime));
                    ky(dateRuntime, dateItems);
                    // Trailing whitespace with a no-break space, written after the date inside the
                    // same span.
                    output.WriteString("\t\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElement();
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("td");
                }
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(utlevering.Value, "Bruk")) {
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
                    // Takes the text after "Bruk ", cuts it at the first "/" (the end of a
                    // self-closing tag), then takes the DN attribute value between its quotes. For
                    // 'Bruk V="1" DN="Tekst"/>' the steps give 'V="1" DN="Tekst"/>', then 'V="1"
                    // DN="Tekst"', and finally "Tekst".
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "Bruk "), "/"), "DN=\""), "\""));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElementUnchecked("span");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                // Testing with the trailing space matches only an opening Atc tag, not "</Atc>".
                // kd receives everything after the first such tag and writes one div per Atc tag
                // it finds.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(utlevering.Value, "Atc ")) {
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
                    kd(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "Atc "));
                    output.WriteString("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElement();
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                // The field shows the first word of the NavnFormStyrke element content, then a
                // no-break space, then the rest up to the next "</".
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(utlevering.Value, "NavnFormStyrke")) {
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
                    // After the first "NavnFormStyrke", then after ">", and finally before the
                    // first space. For ">Abc tablett 10 mg</NavnFormStyrke>" this gives "Abc". If
                    // the content has no space, the result is empty.
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "NavnFormStyrke"), ">"), " "));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
                    // Same start, but takes what follows the first space and stops at "</". In the
                    // example above this gives "tablett 10 mg". A one-word content makes both
                    // parts empty, so the cell shows only whitespace.
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "NavnFormStyrke"), ">"), " "), "</"));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElementUnchecked("span");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                // This cell is built exactly like the NavnFormStyrke cell, but keyed on
                // DosVeiledEnkel: first word, no-break space, then the remaining words up to "</".
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(utlevering.Value, "DosVeiledEnkel")) {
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
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "DosVeiledEnkel"), ">"), " "));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
                    output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(utlevering.Value, "DosVeiledEnkel"), ">"), " "), "</"));
                    output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
                    output.WriteEndElementUnchecked("span");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElementUnchecked("div");
                    output.WriteEndElement();
                }
                // nt is given both the SisteUtlevering element and the captured text. Its output
                // lands inside the same tr, because the row is closed only on the next line.
                nt(runtime, elements.Current, utlevering);
                output.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes one tr whose th cell holds either the output of mm for each Rolle child of current or
    /// the text "Rolle ikke oppgitt", followed by whatever nl writes for current.
    /// </summary>
    private static void kc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        System.Xml.Xsl.Runtime.NodeKindContentIterator elements = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        System.Xml.Xsl.Runtime.NodeKindContentIterator roles = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.NodeKindContentIterator roleElements = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("tr");
        output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartElementLocalName("th");
        // Stays false unless at least one Rolle child exists and a non-empty attribute value was
        // found on one of them. It decides whether the fallback text is written.
        bool rolesWritten = false;
        elements.Create(current, System.Xml.XPath.XPathNodeType.Element);
        while (true) {
            if (!elements.MoveNext()) {
                break;
            }
            // The outer loop only looks for the first Rolle child. The unconditional break below
            // means it never runs its body twice, so it works as an existence check.
            if (!string.Equals(elements.Current.LocalName, "Rolle")) {
                continue;
            }
            System.String roleValue = System.String.Empty;
            // This scan starts again from current, not from the Rolle just found. roleValue comes
            // from the first Rolle child that carries the attribute, even if earlier Rolle
            // elements lack it.
            roles.Create(current, System.Xml.XPath.XPathNodeType.Element);
            while (roles.MoveNext()) {
                if (string.Equals(roles.Current.LocalName, "Rolle")) {
                    // SyncToNavigator reuses the attribute navigator where it can, rather than
                    // cloning, and positions it on the Rolle element before the attribute lookup.
                    attribute = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attribute, roles.Current);
                    if (attribute.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
                        roleValue = attribute.Value;
                        break;
                    }
                }
            }
            // An attribute that is present but empty counts as missing. Because the scan stopped
            // at that element, a later Rolle with a value does not rescue the row from the
            // fallback text.
            if (roleValue.Length != 0) {
                // When the test passes, every Rolle child is passed to mm in document order,
                // including ones without the attribute.
                roleElements.Create(current, System.Xml.XPath.XPathNodeType.Element);
                while (true) {
                    if (!roleElements.MoveNext()) {
                        break;
                    }
                    if (string.Equals(roleElements.Current.LocalName, "Rolle")) {
                        mm(runtime, roleElements.Current);
                    }
                }
                rolesWritten = true;
            }
            break;
        }
        // The explicit StartElementContentUnchecked is needed because the th start tag is still
        // open when nothing has been written into it.
        if (!rolesWritten) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Rolle ikke oppgitt");
        }
        // The th is closed before nl runs, so nl's output becomes further children of the tr
        // rather than of the header cell.
        output.WriteEndElement();
        nl(runtime, current);
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a div holding the V attribute value of the Atc tag at the start of tekst, then
    /// recurses on the text after the next "Atc ". Each opening Atc tag in the original string
    /// therefore yields one div, in order.
    /// </summary>
    private static void kd(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string tekst) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        output.WriteStartElementLocalName("div");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.StartElementContentUnchecked();
        // The text is cut at the first "/", then the value after 'V="' up to the next quote is
        // taken. For 'V="A01" DN="x"/></Atc>' this yields "A01". If no 'V="' occurs before the
        // slash, the div is written empty.
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "/"), "V=\""), "\""));
        output.WriteEndElement();
        // It recurses only if another "Atc " appears later in tekst, so one tag never
        // produces two divs. The search for "Atc " skips "</Atc>", because that text has no space
        // after the name, and so lands on the next opening tag.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "Atc ")) {
            kd(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "Atc "));
        }
    }

    /// <summary>
    /// Walks a text holding repeated BestanddelLegemiddel components. For the first component it
    /// writes a div with the name split into a bold first word and the rest, then an italic div
    /// with the Atc DN value. It then recurses on the text after the first closing
    /// "&lt;/BestanddelLegemiddel&gt;" while another component name follows.
    /// </summary>
    private static void ke(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string tekst) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "NavnFormStyrke")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The text is limited first to what comes before "</NavnFormStyrke>", so only the
            // first NavnFormStyrke element is read. For '<NavnFormStyrke V="x">Abc tablett 10 mg'
            // the steps give ' V="x">Abc tablett 10 mg', then 'Abc tablett 10 mg', and the bold
            // part is "Abc".
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteEndElementUnchecked("span");
            output.WriteStringUnchecked("\u00A0");
            // No closing "</" needs to be stripped here, because the text was already cut before
            // the closing tag. In the example this yields "tablett 10 mg". A content with no space
            // yields an empty string.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteStringUnchecked("\u00A0\n\t\t\t");
            output.WriteEndElement();
        }
        // The "Atc" test alone is not enough. The second test looks only inside the first opening
        // Atc tag, up to its "/", so a text without '<Atc ' gives an empty string there and no div
        // is written.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "Atc") && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
            output.WriteStartElementUnchecked("em");
            output.StartElementContentUnchecked();
            // Same extraction as the Bruk field in kb: it takes the DN attribute value from the
            // first '<Atc ' tag, between its quotes.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN=\""), "\""));
            output.WriteEndElementUnchecked("em");
            output.WriteEndElement();
        }
        // Recursion continues only while the part after the first closing tag still contains the
        // component name. Each call works on a strictly shorter suffix, so it ends. If no closing
        // tag exists, the suffix is empty and nothing more is written.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelLegemiddel>"), "BestanddelLegemiddel")) {
            ke(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelLegemiddel>"));
        }
    }

    /// <summary>
    /// Same logic as ke, but it steps through BestanddelAnnet components instead of
    /// BestanddelLegemiddel. The name, Atc and recursion rules are identical.
    /// </summary>
    private static void kf(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string tekst) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "NavnFormStyrke")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteEndElementUnchecked("span");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(tekst, "</NavnFormStyrke>"), "<NavnFormStyrke"), ">"), " "));
            output.WriteStringUnchecked("\u00A0\n\t\t\t");
            output.WriteEndElement();
        }
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(tekst, "Atc") && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN")) {
            output.WriteStartElementLocalName("div");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
            output.WriteStartElementUnchecked("em");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "<Atc "), "/"), "DN=\""), "\""));
            output.WriteEndElementUnchecked("em");
            output.WriteEndElement();
        }
        // Stops once no further BestanddelAnnet name occurs after the first closing
        // "</BestanddelAnnet>". As in ke, each call works on a shorter suffix.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelAnnet>"), "BestanddelAnnet")) {
            kf(runtime, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(tekst, "</BestanddelAnnet>"));
        }
    }

    /// <summary>
    /// Hands the same navigator list to mc, md, me, mf, mg and mh, in that fixed order. The list is
    /// converted to an item list freshly for each call rather than once.
    /// </summary>
    private static void kg(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> gittDato) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        mc(runtime, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        md(runtime, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        me(runtime, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        mf(runtime, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        mg(runtime, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
        mh(runtime, System.Xml.Xsl.Runtime.XmlILStorageConverter.NavigatorsToItems(gittDato));
    }

    /// <summary>
    /// Turns the sequence into one string and passes its first 24 characters to ki as four
    /// consecutive 6-character slices, 1-6, 7-12, 13-18 and 19-24 (XPath substring positions start
    /// at 1). It then recurses on everything from character 25.
    /// </summary>
    private static void kh(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> binary, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> padding) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The slices are not padded. For a 30-character string the first call sends four full
        // slices, and the recursive call sends characters 25-30 followed by three empty strings.
        ki(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 1, 6), padding);
        ki(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 7, 6), padding);
        ki(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 13, 6), padding);
        ki(runtime, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 19, 6), padding);
        // Substring with only a start position returns everything from character 25 to the end, or
        // the empty string when the input has 24 characters or fewer.
        System.String rest = System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(binary), 25);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence restItems = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // An empty remainder ends the recursion. Otherwise it is rewrapped as a one-item string
        // sequence, so it matches the binary parameter type of the recursive call.
        if (!string.Equals(rest, "")) {
            restItems = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(restItems, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(rest, 1, runtime));
            kh(runtime, restItems, padding);
        }
    }

    /// <summary>
    /// Converts a string of binary digits to a number, reading digits from the last to the first.
    /// index is the power of two for the current digit, and sum is the running total. The total is
    /// written as a string once no digits remain.
    /// </summary>
    private static void kj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string binary, double sum, double index) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // XPath substring from position length-1 is non-empty for any non-empty string (for length
        // 1 the start is 0, which still yields the whole string). The branch is therefore skipped
        // only when binary is empty, which is the base case.
        if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1), "")) {
            // Drops the last character. The remaining prefix is handled by the recursive call with
            // the next higher power.
            string remaining = System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, 1, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length) - 1);
            // Substring from position length yields just the last character, which is then
            // converted to 0 or 1.
            double digit = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(binary, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(binary.Length)));
            // kk writes its result to output, so output is redirected to a temporary tree here and
            // its text is read back as a number. Without the redirection, the power would be
            // written into the real result.
            runtime.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl", out output);
            kk(runtime, 2, index, 1);
            double power = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value);
            // Trace for "101" with sum 0 and index 0: 1*1 gives sum 1, then "10" with digit 0*2
            // keeps 1, then "1" with 1*4 gives 5. The empty string then writes "5".
            kj(runtime, remaining, sum + digit * power, index + 1);
            return;
        }
        output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(sum));
    }

    /// <summary>
    /// Raises baseValue to exponent by repeated multiplication, carrying the partial product in
    /// result, and writes the final product as a string. Called with (2, 3, 1), the steps are
    /// (2,2,2), (2,1,4), (2,0,8), and it writes "8".
    /// </summary>
    private static void kk(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double baseValue, double exponent, double result) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Only an exact zero stops the recursion, so the exponent must be a whole number of zero
        // or more for the countdown to reach it.
        if (exponent == 0) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(result));
        } else {
            kk(runtime, baseValue, exponent - 1, result * baseValue);
        }
    }

    /// <summary>
    /// Writes the binary digits of decimal as a string. It repeatedly halves the number and
    /// prepends each remainder to prev, which holds the lower-order digits found so far.
    /// </summary>
    private static void km(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double @decimal, string prev) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // For 6: quotient 3, remainder 0. The recursive call gets 3 with prev "0", giving quotient
        // 1 and remainder 1, so "1" and then "10" are written, for "110" in total.
        System.Double quotient = System.Math.Floor(@decimal / 2);
        System.Double remainder = @decimal % 2;
        // The recursion stops one step early, once the quotient is 0 or 1, and that leading
        // quotient is written directly below rather than halved again.
        if (quotient > 1) {
            km(runtime, quotient, System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev);
            return;
        }
        // A quotient of 0 means decimal was 0 or 1, so only the remainder and prev are written. An
        // input of 0 with empty prev writes "0", and 1 writes "1".
        if (quotient == 0) {
            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev);
        } else if (quotient == 1) {
            output.WriteString("1");
            output.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(remainder) + prev);
        }
    }
}

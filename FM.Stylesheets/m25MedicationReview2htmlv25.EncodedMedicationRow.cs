public static partial class m25MedicationReview2htmlv25 {
    private static void bhh(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator konvertertBase64) {
        System.Xml.Xsl.Runtime.XmlQueryOutput @__v = m.Output;
        @__v.WriteStartElementLocalName("tr");
        @__v.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        @__v.StartElementContentUnchecked();
        // The first cell holds the dispense date when one is present. It is always written, so it
        // keeps the later cells in their column positions.
        @__v.WriteStartElementUnchecked("td");
        // Every cell in these rows gets valign="top". The attribute must be written before the
        // cell's content is started, so the attribute calls always come straight after the start
        // tag.
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        @__v.StartElementContentUnchecked();
        // __a starts as null, so CreateOrReuse builds a fresh one-item sequence holding the
        // extracted string.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence __a = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // Contains is a plain substring test. The word anywhere in the text, including inside a
        // longer name or an attribute value, turns this branch on.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Utleveringsdato")) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime lm = m;
            // The value is the text after the first '>' that follows the first "Utleveringsdato",
            // up to the next "</". For example, '<Utleveringsdato>ABC</Utleveringsdato>' gives
            // '>ABC</…' after the name, 'ABC</…' after '>', then ABC. If a marker is missing,
            // substring-after yields the empty string.
            __a = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(__a, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleveringsdato"), ">"), "</"), 1, m))));
            // The td is closed only after this call, so whatever facetteDato writes for this
            // one-item sequence ends up inside the first cell.
            facetteDato(lm, __a);
        }
        // This text is emitted before the first cell closes, so it stays inside the first cell.
        @__v.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
        @__v.WriteEndElementUnchecked("td");
        @__v.WriteStartElementUnchecked("td");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // The cell takes the DN attribute of Bruk. It reads the text after the first "Bruk ", cuts
        // it at the next '/', then takes what lies between DN=" and the next quote. 'Bruk V="1"
        // DN="Abc"/>' gives Abc. With no DN=" before the '/', the result is empty.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Bruk ")) {
            // Content is started only inside this branch. When the branch is skipped, the checked
            // WriteString below starts it instead.
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Bruk "), "/"), "DN=\""), "\""));
        }
        // This is a checked write, unlike the Unchecked one in the first cell, because this point
        // is reached both with and without element content already started.
        @__v.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
        @__v.WriteEndElementUnchecked("td");
        @__v.WriteStartElementLocalName("td");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // Everything after the first "Atc " is handed to m04_eh_icpcSetningPrinter while this
        // third cell is still open, with no content start here. Without that marker the cell stays
        // empty.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Atc ")) {
            m04_eh_icpcSetningPrinter(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Atc "));
        }
        // The checked end closes the cell correctly whether or not anything was written into it.
        @__v.WriteEndElement();
        @__v.WriteStartElementLocalName("td");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // The fourth cell holds the first word of the NavnFormStyrke text, then a line break and a
        // non-breaking space, then the rest of that text.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "NavnFormStyrke")) {
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "), "</"));
        }
        // The test looks for "Atc" with no space, but the value is read from "<Atc " onward. The
        // block runs only when the slice between "<Atc " and the next '/' contains DN, so an Atc
        // element without a DN attribute adds nothing.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Atc") && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN")) {
            // The div sits inside the fourth cell, after the name text. It is started with the
            // checked call because content may not have begun yet.
            @__v.WriteStartElementLocalName("div");
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("\u00A0\u00A0\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\t");
            @__v.WriteStartElementUnchecked("em");
            @__v.StartElementContentUnchecked();
            // This is the same DN extraction as for Bruk, applied from "<Atc ". The value is shown
            // in em, under the name.
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN=\""), "\""));
            @__v.WriteEndElementUnchecked("em");
            @__v.WriteEndElement();
        }
        @__v.WriteEndElement();
        @__v.WriteStartElementLocalName("td");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // The fifth cell splits the DosVeiledEnkel text into first word and rest, exactly as the
        // name cell does.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "DosVeiledEnkel")) {
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "), "</"));
        }
        @__v.WriteEndElement();
        @__v.WriteStartElementLocalName("td");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // The sixth cell shows the Pakningsstr text split the same way, followed by the DN of
        // EnhetPakning when the next block finds one.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Pakningsstr")) {
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "), "</"));
        }
        // Only the slice from "<EnhetPakning " to the next '/' is searched for DN. A DN further on
        // in the text does not count.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "EnhetPakning") && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN")) {
            // This is a checked write because this branch can run even when the Pakningsstr branch
            // did not start content.
            @__v.WriteString("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0\n\t\t\t\t\t\t\t\t\t\t\t");
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN=\""), "\""));
        }
        @__v.WriteEndElement();
        // This call comes before the tr is closed, so the cells written by bhi and bhj land in
        // this same row.
        bhi(m, n, konvertertBase64);
        // This closes the tr opened at the start, after all ten cells: six here and four from bhj.
        @__v.WriteEndElement();
    }

    /// <summary>
    /// Forwards all three arguments to bhj unchanged and writes nothing itself.
    /// </summary>
    private static void bhi(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator konvertertBase64) {
        System.Xml.Xsl.Runtime.XmlQueryOutput @__v = m.Output;
        bhj(m, n, konvertertBase64);
    }

    /// <summary>
    /// Writes four more cells for the row begun in bhh: the Utleverer name, the DatoForsteDose and
    /// DatoSisteDose children of n, and HerId. As in bhh, each cell is written even when empty, so
    /// the column count stays fixed. Each td repeats the b64 declaration.
    /// </summary>
    private static void bhj(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator konvertertBase64) {
        System.Xml.Xsl.Runtime.XmlQueryOutput @__v = m.Output;
        @__v.WriteStartElementLocalName("td");
        @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Utleverer")) {
            @__v.StartElementContentUnchecked();
            // The first part is the text after the first '>' that follows "Utleverer", up to the
            // first space.
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), " "));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            // The second part is the text of the first Navn tag after Utleverer. For
            // '<Utleverer><Navn>Alpha Beta</Navn>' the chain gives '>Alpha Beta</Navn>…' after
            // "Navn", then '>Alpha Beta' before "</", then Alpha Beta after '>'.
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), "Navn"), "</"), ">"));
        }
        @__v.WriteEndElement();
        @__v.WriteStartElementLocalName("td");
        @__v.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // First pass: it scans only the element children of n and stops at the first one whose
        // local name is DatoForsteDose. Namespaces are not compared. This pass only decides
        // whether the cell gets content.
        System.Xml.Xsl.Runtime.NodeKindContentIterator @__i = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        @__i.Create(n, System.Xml.XPath.XPathNodeType.Element);
        bool hasFirstDose = false;
        while (@__i.MoveNext()) {
            if (string.Equals(@__i.Current.LocalName, "DatoForsteDose")) {
                hasFirstDose = true;
                break;
            }
        }
        if (hasFirstDose) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime lm = m;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstDoses = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            // Second pass: it collects every matching child in document order, not just the first.
            firstDoses = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstDoses);
            System.Xml.Xsl.Runtime.NodeKindContentIterator @__i1 = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            @__i1.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (@__i1.MoveNext()) {
                if (string.Equals(@__i1.Current.LocalName, "DatoForsteDose")) {
                    // AddClone stores a copy of the navigator, because the iterator moves Current
                    // on to the next child.
                    firstDoses.AddClone(@__i1.Current);
                }
            }
            // Whatever facetteDato writes for the collected nodes goes into this still-open cell.
            facetteDato(lm, firstDoses);
            // The trailing spacing is written only when a date child was found, so a record
            // without DatoForsteDose gives an empty cell.
            @__v.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
        }
        @__v.WriteEndElement();
        @__v.WriteStartElementLocalName("td");
        @__v.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // This is the same two-pass pattern as the first-dose cell, applied here to DatoSisteDose.
        System.Xml.Xsl.Runtime.NodeKindContentIterator @__i0 = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        @__i0.Create(n, System.Xml.XPath.XPathNodeType.Element);
        bool hasLastDose = false;
        while (@__i0.MoveNext()) {
            if (string.Equals(@__i0.Current.LocalName, "DatoSisteDose")) {
                hasLastDose = true;
                break;
            }
        }
        if (hasLastDose) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime lm = m;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence lastDoses = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            lastDoses = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(lastDoses);
            System.Xml.Xsl.Runtime.NodeKindContentIterator @__i2 = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            @__i2.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (@__i2.MoveNext()) {
                if (string.Equals(@__i2.Current.LocalName, "DatoSisteDose")) {
                    lastDoses.AddClone(@__i2.Current);
                }
            }
            // The nodes are passed to facetteDato only after the scan has finished, so every
            // DatoSisteDose child is included.
            facetteDato(lm, lastDoses);
            @__v.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
        }
        @__v.WriteEndElement();
        @__v.WriteStartElementLocalName("td");
        @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        @__v.WriteStartAttributeUnchecked("valign");
        @__v.WriteStringUnchecked("top");
        @__v.WriteEndAttributeUnchecked();
        // Unlike the test in bhk, this one needs no space after HerId.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "HerId")) {
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            // Reads the text of the first child tag after HerId and relies on a space before that
            // tag. '<HerId>\n <Id>100</Id>' gives '\n <Id>100</Id>' after '>', then '<Id>100</Id>'
            // after the space, then '<Id>100' before "</", then 100 after '>'.
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "HerId"), ">"), " "), "</"), ">"));
        }
        @__v.WriteEndElement();
    }

    /// <summary>
    /// Writes the same fields as bhj, plus the package size, as labelled cells. Each one is a td
    /// holding a div.eh-row-1 with a bold label span and a value in span.eh-field. Unlike in bhh
    /// and bhj, a td is written only when its field is present, so the number of cells varies with
    /// the data. n is used only to find the dose-date children.
    /// </summary>
    private static void bhk(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator konvertertBase64) {
        System.Xml.Xsl.Runtime.XmlQueryOutput @__v = m.Output;
        // This is the same Pakningsstr split as in bhh, but without the EnhetPakning DN.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Pakningsstr")) {
            @__v.WriteStartElementLocalName("td");
            @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            @__v.StartElementContentUnchecked();
            // The label span and the value span sit inside one div, so each labelled cell is a
            // single td.
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-row-1");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-label eh-strong");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("Pakningsinformasjon");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteStartElementUnchecked("div");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-field");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "), "</"));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElement();
        }
        // This is the same two-part Utleverer extraction as in bhj, shown under its own label.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Utleverer")) {
            @__v.WriteStartElementLocalName("td");
            @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-row-1");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-label eh-strong");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("Utlevert\u00A0av");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteStartElementUnchecked("div");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-field");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), " "));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), "Navn"), "</"), ">"));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElement();
        }
        // The existence check runs first, so the whole td, label included, is left out when n has
        // no DatoForsteDose child.
        System.Xml.Xsl.Runtime.NodeKindContentIterator @__i = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        @__i.Create(n, System.Xml.XPath.XPathNodeType.Element);
        bool hasFirstDose = false;
        while (@__i.MoveNext()) {
            if (string.Equals(@__i.Current.LocalName, "DatoForsteDose")) {
                hasFirstDose = true;
                break;
            }
        }
        if (hasFirstDose) {
            @__v.WriteStartElementLocalName("td");
            @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-row-1");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-label eh-strong");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("Dato\u00A0første\u00A0dose");
            @__v.WriteEndElementUnchecked("span");
            // This div gets no explicit content start. The checked WriteStartElementLocalName on
            // the next line closes its start tag first.
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartElementLocalName("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-field");
            @__v.WriteEndAttributeUnchecked();
            // Collects every DatoForsteDose child, as in bhj, and hands them to facetteDato inside
            // the open eh-field span.
            System.Xml.Xsl.Runtime.XmlQueryRuntime lm = m;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstDoses = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            firstDoses = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstDoses);
            System.Xml.Xsl.Runtime.NodeKindContentIterator @__i1 = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            @__i1.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (@__i1.MoveNext()) {
                if (string.Equals(@__i1.Current.LocalName, "DatoForsteDose")) {
                    firstDoses.AddClone(@__i1.Current);
                }
            }
            facetteDato(lm, firstDoses);
            // The trailing text and the span's end use checked calls because they follow
            // facetteDato's output.
            @__v.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
            @__v.WriteEndElement();
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElement();
        }
        // This block repeats the first-dose logic for DatoSisteDose, under its own label.
        System.Xml.Xsl.Runtime.NodeKindContentIterator @__i0 = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        @__i0.Create(n, System.Xml.XPath.XPathNodeType.Element);
        bool hasLastDose = false;
        while (@__i0.MoveNext()) {
            if (string.Equals(@__i0.Current.LocalName, "DatoSisteDose")) {
                hasLastDose = true;
                break;
            }
        }
        if (hasLastDose) {
            @__v.WriteStartElementLocalName("td");
            @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-row-1");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-label eh-strong");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("Dato\u00A0siste\u00A0dose");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartElementLocalName("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-field");
            @__v.WriteEndAttributeUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryRuntime lm = m;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence lastDoses = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            lastDoses = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(lastDoses);
            System.Xml.Xsl.Runtime.NodeKindContentIterator @__i2 = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            @__i2.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (@__i2.MoveNext()) {
                if (string.Equals(@__i2.Current.LocalName, "DatoSisteDose")) {
                    lastDoses.AddClone(@__i2.Current);
                }
            }
            facetteDato(lm, lastDoses);
            @__v.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
            @__v.WriteEndElement();
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElement();
        }
        // This test requires a space after HerId, unlike the one in bhj. Text where HerId is
        // followed straight by '>' leaves this cell out, even though bhj would show its value.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "HerId ")) {
            @__v.WriteStartElementLocalName("td");
            @__v.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("div");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-row-1");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-label eh-strong");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            @__v.WriteStringUnchecked("HER-id");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteStartElementUnchecked("div");
            @__v.StartElementContentUnchecked();
            @__v.WriteStartElementUnchecked("span");
            @__v.WriteStartAttributeUnchecked("class");
            @__v.WriteStringUnchecked("eh-field");
            @__v.WriteEndAttributeUnchecked();
            @__v.StartElementContentUnchecked();
            // This is the same extraction as in bhj, so it also depends on a space before the
            // child tag that holds the value.
            @__v.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "HerId"), ">"), " "), "</"), ">"));
            @__v.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\u00A0\t\n\t\t\t\t\t\t\t\t\t");
            @__v.WriteEndElementUnchecked("span");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElementUnchecked("div");
            @__v.WriteEndElement();
        }
    }
}

/*
 * Writes the HTML table cells for one medication entry under n, followed by its issuer, requester
 * and expiry cells, all into the output of m. bhl first checks whether any ReseptDokLegemiddelB64
 * child of n has element children. If none does, those children are handed to beg inside a
 * temporary fragment, and the use, Atc and name cells are cut out of that fragment's flat text,
 * with the name cell written by bhn. Otherwise bhl reads Bruk, Atc, NavnFormStyrke and
 * Legemiddelblanding elements directly for each ReseptDokLegemiddelB64 child and calls bhp after
 * each one. Both paths end in bhm, which adds three cells built from the Rolle and
 * UtlopsdatoResept children of n. Cells are written strictly in call order, so reordering calls
 * reorders the columns.
 */
#pragma warning disable 1591

namespace FM.Stylesheets {
    
    public static partial class m25MedicationReview2htmlv25 {
        /// <summary>
        /// n is the node whose ReseptDokLegemiddelB64 children hold the medication. Every write
        /// goes to m.Output, and the last step on either path passes n on to bhm.
        /// </summary>
        private static void bhl(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            // The iterators are structs declared once. Each Create call resets one to a new start
            // node, so the inner ones are reused for every medication without allocating.
            System.Xml.Xsl.Runtime.NodeKindContentIterator _encodedSearch = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _encodedContent = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _encodedSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _encodedItems = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _medications = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _useSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _uses = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _atcCodes = default(System.Xml.Xsl.Runtime.DescendantIterator);
            // Navigator locals that start as null are scratch navigators. SyncToNavigator places
            // one on an iterator's current node so that MoveToAttribute can move it without
            // disturbing the iterator.
            System.Xml.XPath.XPathNavigator _atcCode = null;
            System.Xml.Xsl.Runtime.DescendantIterator _mixtureSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _nameSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _nameFirst = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _nameRest = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _atcTextSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _atcTextSearchNode = null;
            System.Xml.Xsl.Runtime.DescendantIterator _atcTexts = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _atcTextNode = null;
            System.Xml.Xsl.Runtime.DescendantIterator _mixtures = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _mixtureNames = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _components = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _componentNameSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _componentNameFirst = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _componentNameRest = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _componentAtcSearch = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _componentAtcSearchNode = null;
            System.Xml.Xsl.Runtime.DescendantIterator _componentAtcTexts = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _componentAtcTextNode = null;
            // _output starts as the runtime's current writer. The fragment path swaps it out and
            // back through the out parameters of the RTF calls.
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            // Becomes true only when some ReseptDokLegemiddelB64 child has at least one element
            // child. Text-only content leaves it false and selects the string-slicing path.
            System.Boolean _hasStructuredContent = false;
            // Scans the element children of n and stops at the first ReseptDokLegemiddelB64 that
            // has an element child. For example,
            // <ReseptDokLegemiddelB64>text</ReseptDokLegemiddelB64> leaves the flag false, while
            // one containing <Bruk/> sets it.
            _encodedSearch.Create(n, System.Xml.XPath.XPathNodeType.Element);
            for (;;) {
                if ((_encodedSearch.MoveNext() == false)) {
                    break;
                }
                if (System.String.Equals(_encodedSearch.Current.LocalName, "ReseptDokLegemiddelB64")) {
                    // Any element child counts, whatever its name. One successful MoveNext is
                    // enough to show the child list is not empty.
                    _encodedContent.Create(_encodedSearch.Current, System.Xml.XPath.XPathNodeType.Element);
                    if (_encodedContent.MoveNext()) {
                        _hasStructuredContent = true;
                        break;
                    }
                }
            }
            // Fragment path: the medication is only text, so the cells are cut from a string
            // instead of being read from elements.
            if ((_hasStructuredContent == false)) {
                // Redirects m's output into a new result tree fragment and returns that writer
                // through _output. Until EndRtfConstruction restores the outer writer, nothing
                // written here reaches the table.
                m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25MedicationReview-2html-v2.5.xsl", out _output);
                System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = m;
                // Collects every ReseptDokLegemiddelB64 child of n into one node sequence, in
                // document order, so beg receives them all in a single call.
                _encodedSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_encodedSequence);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence _sequence = _encodedSequence;
                _encodedItems.Create(n, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_encodedItems.MoveNext() == false)) {
                        break;
                    }
                    if (System.String.Equals(_encodedItems.Current.LocalName, "ReseptDokLegemiddelB64")) {
                        _sequence.AddClone(_encodedItems.Current);
                        _sequence = _encodedSequence;
                    }
                }
                // beg writes into the fragment opened above. The cells below read only the text of
                // that fragment.
                beg(_runtime, _encodedSequence);
                // Closes the fragment and puts the outer writer back into _output. The returned
                // navigator's Value is all text beg produced, concatenated.
                System.Xml.XPath.XPathNavigator _decoded = m.EndRtfConstruction(out _output);
                // Use cell. Every td carries the b64 namespace declaration and valign=top, so
                // cells of different heights line up at the top.
                _output.WriteStartElementLocalName("td");
                _output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                _output.WriteStartAttributeUnchecked("valign");
                _output.WriteStringUnchecked("top");
                _output.WriteEndAttributeUnchecked();
                // Extracts the DN value from the text after the first "Bruk ". The text is cut
                // before the next slash, then between DN=" and the following quote. For text
                // holding <Bruk V="1" DN="Fast"/>, the steps give V="1" DN="Fast"/>, then V="1"
                // DN="Fast", then Fast" and finally Fast. If no DN=" appears before the slash, the
                // result is empty. Content is started by hand only here because the following
                // write is unchecked.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(_decoded.Value, "Bruk ")) {
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_decoded.Value, "Bruk "), "/"), "DN=\""), "\""));
                }
                // The checked WriteString starts element content itself when the branch above was
                // skipped. The non-breaking space keeps the cell from being empty when no use text
                // was found.
                _output.WriteString("\u00A0\n\t\t\t\t\t");
                _output.WriteEndElement();
                _output.WriteStartElementLocalName("td");
                _output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
                _output.WriteStartAttributeUnchecked("valign");
                _output.WriteStringUnchecked("top");
                _output.WriteEndAttributeUnchecked();
                // Atc cell: everything after the first "Atc " is passed to bdw. When that
                // substring is absent, the cell holds no content at all.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(_decoded.Value, "Atc ")) {
                    bdw(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_decoded.Value, "Atc "));
                }
                // Closes the Atc cell before bhn opens its own td, so bhn writes the next column
                // instead of nesting inside this one.
                _output.WriteEndElement();
                bhn(m, _decoded);
            }
            else {
                // Structured path: each ReseptDokLegemiddelB64 child of n gets a use, Atc and name
                // cell, followed by whatever bhp writes. Two such children therefore produce this
                // sequence twice, one after the other.
                _medications.Create(n, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_medications.MoveNext() == false)) {
                        break;
                    }
                    // Other children of n are skipped and produce no output.
                    if ((System.String.Equals(_medications.Current.LocalName, "ReseptDokLegemiddelB64") == false)) {
                        continue;
                    }
                    _output.WriteStartElementLocalName("td");
                    _output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
                    _output.WriteStartAttributeUnchecked("valign");
                    _output.WriteStringUnchecked("top");
                    _output.WriteEndAttributeUnchecked();
                    // Checks whether any descendant of the medication is named Bruk. The final
                    // false argument excludes the element itself. Only then does the code walk the
                    // descendants again and call bgm for each Bruk.
                    System.Boolean _hasUse = false;
                    _useSearch.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                    for (;;) {
                        if ((_useSearch.MoveNext() == false)) {
                            break;
                        }
                        if (System.String.Equals(_useSearch.Current.LocalName, "Bruk")) {
                            _hasUse = true;
                            break;
                        }
                    }
                    if (_hasUse) {
                        _uses.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                        for (;;) {
                            if ((_uses.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_uses.Current.LocalName, "Bruk")) {
                                // Each Bruk node goes to bgm in document order, and all results
                                // land in the same cell back to back.
                                bgm(m, _uses.Current);
                            }
                        }
                    }
                    // Written with the checked WriteString, which starts element content when bgm
                    // wrote nothing. The trailing non-breaking space keeps the cell non-empty.
                    _output.WriteString("\u00A0\n\t\t\t\t\t\t");
                    _output.WriteEndElement();
                    _output.WriteStartElementLocalName("td");
                    _output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                    _output.WriteStartAttributeUnchecked("valign");
                    _output.WriteStringUnchecked("top");
                    _output.WriteEndAttributeUnchecked();
                    // Writes one div per Atc descendant in document order, so a medication with
                    // two Atc elements shows two lines in this cell.
                    _atcCodes.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                    for (;;) {
                        if ((_atcCodes.MoveNext() == false)) {
                            break;
                        }
                        if (System.String.Equals(_atcCodes.Current.LocalName, "Atc")) {
                            _output.WriteStartElementLocalName("div");
                            _output.StartElementContentUnchecked();
                            System.Xml.Xsl.Runtime.XmlQueryOutput _atcOutput = _output;
                            // The scratch navigator is moved instead of the iterator's own
                            // Current. MoveToAttribute changes position, and the iterator must
                            // keep walking from the element.
                            _atcCode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_atcCode, _atcCodes.Current);
                            // Writes the attribute chosen by atomized names 8 and 1, or nothing
                            // inside the div when the Atc element lacks that attribute.
                            _atcOutput.WriteStringUnchecked(((_atcCode.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) == false) ? "" : _atcCode.Value));
                            _output.WriteEndElement();
                        }
                    }
                    _output.WriteString("\u00A0\n\t\t\t\t\t\t");
                    _output.WriteEndElement();
                    _output.WriteStartElementLocalName("td");
                    _output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
                    _output.WriteStartAttributeUnchecked("valign");
                    _output.WriteStringUnchecked("top");
                    _output.WriteEndAttributeUnchecked();
                    // Any Legemiddelblanding below the medication switches the name cell from the
                    // single-product layout to the per-component layout.
                    System.Boolean _hasMixture = false;
                    _mixtureSearch.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                    for (;;) {
                        if ((_mixtureSearch.MoveNext() == false)) {
                            break;
                        }
                        if (System.String.Equals(_mixtureSearch.Current.LocalName, "Legemiddelblanding")) {
                            _hasMixture = true;
                            break;
                        }
                    }
                    if ((_hasMixture == false)) {
                        System.Boolean _hasName = false;
                        _nameSearch.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                        for (;;) {
                            if ((_nameSearch.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_nameSearch.Current.LocalName, "NavnFormStyrke")) {
                                _hasName = true;
                                break;
                            }
                        }
                        // The first NavnFormStyrke text is split at its first space: the part
                        // before goes into a strong span, and the rest follows after a
                        // non-breaking space. "Paracet tab 500 mg" gives a bold "Paracet" and then
                        // "tab 500 mg". A text with no space makes both substring calls return
                        // empty, so no name text appears.
                        if (_hasName) {
                            _output.StartElementContentUnchecked();
                            _output.WriteStartElementUnchecked("span");
                            _output.WriteStartAttributeUnchecked("class");
                            _output.WriteStringUnchecked("strong");
                            _output.WriteEndAttributeUnchecked();
                            _output.StartElementContentUnchecked();
                            System.Xml.Xsl.Runtime.XmlQueryOutput _nameFirstOutput = _output;
                            // Both lookups stop at the first NavnFormStyrke descendant, so any
                            // later NavnFormStyrke elements are never shown.
                            _nameFirst.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                            System.String _nameFirstValue = "";
                            for (;;) {
                                if ((_nameFirst.MoveNext() == false)) {
                                    break;
                                }
                                if (System.String.Equals(_nameFirst.Current.LocalName, "NavnFormStyrke")) {
                                    _nameFirstValue = _nameFirst.Current.Value;
                                    break;
                                }
                            }
                            _nameFirstOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(_nameFirstValue, " "));
                            _output.WriteEndElementUnchecked("span");
                            _output.WriteStringUnchecked("\u00A0");
                            System.Xml.Xsl.Runtime.XmlQueryOutput _nameRestOutput = _output;
                            _nameRest.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                            System.String _nameRestValue = "";
                            for (;;) {
                                if ((_nameRest.MoveNext() == false)) {
                                    break;
                                }
                                if (System.String.Equals(_nameRest.Current.LocalName, "NavnFormStyrke")) {
                                    _nameRestValue = _nameRest.Current.Value;
                                    break;
                                }
                            }
                            _nameRestOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_nameRestValue, " "));
                            _output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
                        }
                        // This checked write starts element content when the name branch was
                        // skipped, which makes the following unchecked writes valid in both cases.
                        // It also keeps the cell non-empty.
                        _output.WriteString("\u00A0");
                        // Only an Atc descendant carrying the attribute chosen by atomized names
                        // 25 and 1 counts. An Atc without it is passed over, and the search moves
                        // on to the next one.
                        System.Boolean _hasAtcText = false;
                        _atcTextSearch.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                        for (;;) {
                            if ((_atcTextSearch.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_atcTextSearch.Current.LocalName, "Atc")) {
                                _atcTextSearchNode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_atcTextSearchNode, _atcTextSearch.Current);
                                if (_atcTextSearchNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                    _hasAtcText = true;
                                    break;
                                }
                            }
                        }
                        // The first such attribute value is written in an em inside its own div,
                        // indented by three non-breaking spaces beneath the name.
                        if (_hasAtcText) {
                            _output.WriteStartElementUnchecked("div");
                            _output.StartElementContentUnchecked();
                            _output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
                            _output.WriteStartElementUnchecked("em");
                            _output.StartElementContentUnchecked();
                            System.Xml.Xsl.Runtime.XmlQueryOutput _atcTextOutput = _output;
                            // Repeats the existence scan with the same test, so it picks the same
                            // Atc element and reads its attribute value.
                            _atcTexts.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                            System.String _atcTextValue = "";
                            for (;;) {
                                if ((_atcTexts.MoveNext() == false)) {
                                    break;
                                }
                                if (System.String.Equals(_atcTexts.Current.LocalName, "Atc")) {
                                    _atcTextNode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_atcTextNode, _atcTexts.Current);
                                    if (_atcTextNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                        _atcTextValue = _atcTextNode.Value;
                                        break;
                                    }
                                }
                            }
                            _atcTextOutput.WriteStringUnchecked(_atcTextValue);
                            _output.WriteEndElementUnchecked("em");
                            _output.WriteEndElementUnchecked("div");
                        }
                    }
                    else {
                        // Per-component layout: each Legemiddelblanding descendant writes its name
                        // followed by one block per component.
                        _mixtures.Create(_medications.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                        for (;;) {
                            if ((_mixtures.MoveNext() == false)) {
                                break;
                            }
                            if ((System.String.Equals(_mixtures.Current.LocalName, "Legemiddelblanding") == false)) {
                                continue;
                            }
                            System.Xml.Xsl.Runtime.XmlQueryOutput _mixtureOutput = _output;
                            // Only direct element children named Navn are examined, and only the
                            // first one is used. A mixture without Navn writes an empty string.
                            _mixtureNames.Create(_mixtures.Current, System.Xml.XPath.XPathNodeType.Element);
                            System.String _mixtureName = "";
                            for (;;) {
                                if ((_mixtureNames.MoveNext() == false)) {
                                    break;
                                }
                                if (System.String.Equals(_mixtureNames.Current.LocalName, "Navn")) {
                                    _mixtureName = _mixtureNames.Current.Value;
                                    break;
                                }
                            }
                            // Checked WriteString, because this may be the first content of the
                            // cell and later writes are unchecked. The mixture name is written as
                            // plain text, unlike component names.
                            _mixtureOutput.WriteString(_mixtureName);
                            // Components are direct children named BestanddelLegemiddel or
                            // BestanddelAnnet, handled alike and in document order. Other children
                            // are ignored.
                            _components.Create(_mixtures.Current, System.Xml.XPath.XPathNodeType.Element);
                            for (;;) {
                                if ((_components.MoveNext() == false)) {
                                    break;
                                }
                                if ((System.String.Equals(_components.Current.LocalName, "BestanddelLegemiddel") || System.String.Equals(_components.Current.LocalName, "BestanddelAnnet")) == false) {
                                    continue;
                                }
                                System.Boolean _hasComponentName = false;
                                _componentNameSearch.Create(_components.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                                for (;;) {
                                    if ((_componentNameSearch.MoveNext() == false)) {
                                        break;
                                    }
                                    if (System.String.Equals(_componentNameSearch.Current.LocalName, "NavnFormStyrke")) {
                                        _hasComponentName = true;
                                        break;
                                    }
                                }
                                // Uses the same first-space split as the single-product name, but
                                // each component gets its own div line. A component without
                                // NavnFormStyrke gets no name line, though it can still get an Atc
                                // line below.
                                if (_hasComponentName) {
                                    _output.WriteStartElementUnchecked("div");
                                    _output.StartElementContentUnchecked();
                                    _output.WriteStartElementUnchecked("span");
                                    _output.WriteStartAttributeUnchecked("class");
                                    _output.WriteStringUnchecked("strong");
                                    _output.WriteEndAttributeUnchecked();
                                    _output.StartElementContentUnchecked();
                                    System.Xml.Xsl.Runtime.XmlQueryOutput _componentFirstOutput = _output;
                                    _componentNameFirst.Create(_components.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                                    System.String _componentFirstValue = "";
                                    for (;;) {
                                        if ((_componentNameFirst.MoveNext() == false)) {
                                            break;
                                        }
                                        if (System.String.Equals(_componentNameFirst.Current.LocalName, "NavnFormStyrke")) {
                                            _componentFirstValue = _componentNameFirst.Current.Value;
                                            break;
                                        }
                                    }
                                    _componentFirstOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(_componentFirstValue, " "));
                                    _output.WriteEndElementUnchecked("span");
                                    _output.WriteStringUnchecked("\u00A0");
                                    System.Xml.Xsl.Runtime.XmlQueryOutput _componentRestOutput = _output;
                                    _componentNameRest.Create(_components.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                                    System.String _componentRestValue = "";
                                    for (;;) {
                                        if ((_componentNameRest.MoveNext() == false)) {
                                            break;
                                        }
                                        if (System.String.Equals(_componentNameRest.Current.LocalName, "NavnFormStyrke")) {
                                            _componentRestValue = _componentNameRest.Current.Value;
                                            break;
                                        }
                                    }
                                    _componentRestOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_componentRestValue, " "));
                                    _output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\t");
                                    _output.WriteEndElementUnchecked("div");
                                }
                                // Searches only the component's own descendants for an Atc with
                                // the attribute chosen by atomized names 25 and 1. The value goes
                                // on an indented em line beneath the component name.
                                System.Boolean _hasComponentAtc = false;
                                _componentAtcSearch.Create(_components.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                                for (;;) {
                                    if ((_componentAtcSearch.MoveNext() == false)) {
                                        break;
                                    }
                                    if (System.String.Equals(_componentAtcSearch.Current.LocalName, "Atc")) {
                                        _componentAtcSearchNode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_componentAtcSearchNode, _componentAtcSearch.Current);
                                        if (_componentAtcSearchNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                            _hasComponentAtc = true;
                                            break;
                                        }
                                    }
                                }
                                if (_hasComponentAtc) {
                                    _output.WriteStartElementUnchecked("div");
                                    _output.StartElementContentUnchecked();
                                    _output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
                                    _output.WriteStartElementUnchecked("em");
                                    _output.StartElementContentUnchecked();
                                    System.Xml.Xsl.Runtime.XmlQueryOutput _componentAtcOutput = _output;
                                    _componentAtcTexts.Create(_components.Current, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element), false);
                                    System.String _componentAtcValue = "";
                                    for (;;) {
                                        if ((_componentAtcTexts.MoveNext() == false)) {
                                            break;
                                        }
                                        if (System.String.Equals(_componentAtcTexts.Current.LocalName, "Atc")) {
                                            _componentAtcTextNode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_componentAtcTextNode, _componentAtcTexts.Current);
                                            if (_componentAtcTextNode.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                                _componentAtcValue = _componentAtcTextNode.Value;
                                                break;
                                            }
                                        }
                                    }
                                    _componentAtcOutput.WriteStringUnchecked(_componentAtcValue);
                                    _output.WriteEndElementUnchecked("em");
                                    _output.WriteEndElementUnchecked("div");
                                }
                            }
                        }
                    }
                    // Closes the name cell. bhp runs inside the loop, so its output follows this
                    // medication's cells and comes before the next medication's cells.
                    _output.WriteEndElement();
                    bhp(m, _medications.Current);
                }
            }
            // Reached from both paths, so the issuer, requester and expiry cells always follow the
            // medication cells for n.
            bhm(m, n);
        }
        
        /// <summary>
        /// Writes three cells from the children of n: issuer names, requester names, and an expiry
        /// cell filled by ber. The first two use the same walk and differ in the role code they
        /// match, "I" or "R". Only the issuer cell also lists organisations.
        /// </summary>
        private static void bhm(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerRoles = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerRoleCodes = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator _issuerRoleCode = null;
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerPersons = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerFirstNames = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerLastNames = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerOrganisations = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerInstitutions = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _issuerDepartments = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _requesterRoles = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _requesterRoleCodes = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator _requesterRoleCode = null;
            System.Xml.Xsl.Runtime.NodeKindContentIterator _requesterPersons = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _requesterFirstNames = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _requesterLastNames = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _expirySequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.NodeKindContentIterator _expiryDates = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            _output.WriteStartElementLocalName("td");
            _output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            _output.WriteStartAttributeUnchecked("valign");
            _output.WriteStringUnchecked("top");
            _output.WriteEndAttributeUnchecked();
            // A Rolle child of n qualifies only if it has a child element also named Rolle whose
            // attribute, chosen by atomized names 8 and 1, equals "I" exactly. Another code, a
            // missing attribute or a missing inner Rolle all skip it.
            _issuerRoles.Create(n, System.Xml.XPath.XPathNodeType.Element);
            for (;;) {
                if ((_issuerRoles.MoveNext() == false)) {
                    break;
                }
                if ((System.String.Equals(_issuerRoles.Current.LocalName, "Rolle") == false)) {
                    continue;
                }
                System.Boolean _isIssuer = false;
                _issuerRoleCodes.Create(_issuerRoles.Current, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_issuerRoleCodes.MoveNext() == false)) {
                        break;
                    }
                    if (System.String.Equals(_issuerRoleCodes.Current.LocalName, "Rolle")) {
                        _issuerRoleCode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_issuerRoleCode, _issuerRoleCodes.Current);
                        // The && stops on a missing attribute before Value is read. Otherwise the
                        // navigator would still be on the element and return its text.
                        if (_issuerRoleCode.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && System.String.Equals(_issuerRoleCode.Value, "I")) {
                            _isIssuer = true;
                            break;
                        }
                    }
                }
                if ((_isIssuer == false)) {
                    continue;
                }
                // Every Helseperson child of a qualifying Rolle is written as first name, a
                // non-breaking space, then last name. Several persons, or several qualifying Rolle
                // elements, are joined with no separator, so names A B and C D appear as A BC D.
                _issuerPersons.Create(_issuerRoles.Current, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_issuerPersons.MoveNext() == false)) {
                        break;
                    }
                    if (System.String.Equals(_issuerPersons.Current.LocalName, "Helseperson")) {
                        // Only the first Fornavn child and the first Etternavn child are used. A
                        // missing one writes an empty string and leaves just the space.
                        System.Xml.Xsl.Runtime.XmlQueryOutput _firstNameOutput = _output;
                        _issuerFirstNames.Create(_issuerPersons.Current, System.Xml.XPath.XPathNodeType.Element);
                        System.String _firstName = "";
                        for (;;) {
                            if ((_issuerFirstNames.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_issuerFirstNames.Current.LocalName, "Fornavn")) {
                                _firstName = _issuerFirstNames.Current.Value;
                                break;
                            }
                        }
                        // Checked WriteString because this may be the first content of the cell.
                        // The unchecked writes that follow rely on content having been started.
                        _firstNameOutput.WriteString(_firstName);
                        _output.WriteStringUnchecked("\u00A0");
                        System.Xml.Xsl.Runtime.XmlQueryOutput _lastNameOutput = _output;
                        _issuerLastNames.Create(_issuerPersons.Current, System.Xml.XPath.XPathNodeType.Element);
                        System.String _lastName = "";
                        for (;;) {
                            if ((_issuerLastNames.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_issuerLastNames.Current.LocalName, "Etternavn")) {
                                _lastName = _issuerLastNames.Current.Value;
                                break;
                            }
                        }
                        _lastNameOutput.WriteStringUnchecked(_lastName);
                    }
                }
                // Organisations come after all persons of the same Rolle. Each is written as the
                // first Inst child, a non-breaking space, then the first Dept child.
                _issuerOrganisations.Create(_issuerRoles.Current, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_issuerOrganisations.MoveNext() == false)) {
                        break;
                    }
                    if (System.String.Equals(_issuerOrganisations.Current.LocalName, "Organisasjon")) {
                        System.Xml.Xsl.Runtime.XmlQueryOutput _institutionOutput = _output;
                        _issuerInstitutions.Create(_issuerOrganisations.Current, System.Xml.XPath.XPathNodeType.Element);
                        System.String _institution = "";
                        for (;;) {
                            if ((_issuerInstitutions.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_issuerInstitutions.Current.LocalName, "Inst")) {
                                _institution = _issuerInstitutions.Current.Value;
                                break;
                            }
                        }
                        // Checked again, because when the Rolle had no Helseperson this is the
                        // first content written into the cell.
                        _institutionOutput.WriteString(_institution);
                        _output.WriteStringUnchecked("\u00A0");
                        System.Xml.Xsl.Runtime.XmlQueryOutput _departmentOutput = _output;
                        _issuerDepartments.Create(_issuerOrganisations.Current, System.Xml.XPath.XPathNodeType.Element);
                        System.String _department = "";
                        for (;;) {
                            if ((_issuerDepartments.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_issuerDepartments.Current.LocalName, "Dept")) {
                                _department = _issuerDepartments.Current.Value;
                                break;
                            }
                        }
                        _departmentOutput.WriteStringUnchecked(_department);
                    }
                }
            }
            // Closes the issuer cell. The checked write starts content when no Rolle matched, and
            // the non-breaking space keeps the cell non-empty.
            _output.WriteString("\u00A0\n\t\t\t");
            _output.WriteEndElement();
            _output.WriteStartElementLocalName("td");
            _output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            _output.WriteStartAttributeUnchecked("valign");
            _output.WriteStringUnchecked("top");
            _output.WriteEndAttributeUnchecked();
            // Requester cell: the same walk as the issuer cell, but it matches role code "R" and
            // lists only Helseperson names, not organisations.
            _requesterRoles.Create(n, System.Xml.XPath.XPathNodeType.Element);
            for (;;) {
                if ((_requesterRoles.MoveNext() == false)) {
                    break;
                }
                if ((System.String.Equals(_requesterRoles.Current.LocalName, "Rolle") == false)) {
                    continue;
                }
                System.Boolean _isRequester = false;
                _requesterRoleCodes.Create(_requesterRoles.Current, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_requesterRoleCodes.MoveNext() == false)) {
                        break;
                    }
                    if (System.String.Equals(_requesterRoleCodes.Current.LocalName, "Rolle")) {
                        _requesterRoleCode = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(_requesterRoleCode, _requesterRoleCodes.Current);
                        if (_requesterRoleCode.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && System.String.Equals(_requesterRoleCode.Value, "R")) {
                            _isRequester = true;
                            break;
                        }
                    }
                }
                if ((_isRequester == false)) {
                    continue;
                }
                _requesterPersons.Create(_requesterRoles.Current, System.Xml.XPath.XPathNodeType.Element);
                for (;;) {
                    if ((_requesterPersons.MoveNext() == false)) {
                        break;
                    }
                    if (System.String.Equals(_requesterPersons.Current.LocalName, "Helseperson")) {
                        System.Xml.Xsl.Runtime.XmlQueryOutput _firstNameOutput = _output;
                        _requesterFirstNames.Create(_requesterPersons.Current, System.Xml.XPath.XPathNodeType.Element);
                        System.String _firstName = "";
                        for (;;) {
                            if ((_requesterFirstNames.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_requesterFirstNames.Current.LocalName, "Fornavn")) {
                                _firstName = _requesterFirstNames.Current.Value;
                                break;
                            }
                        }
                        _firstNameOutput.WriteString(_firstName);
                        _output.WriteStringUnchecked("\u00A0");
                        System.Xml.Xsl.Runtime.XmlQueryOutput _lastNameOutput = _output;
                        _requesterLastNames.Create(_requesterPersons.Current, System.Xml.XPath.XPathNodeType.Element);
                        System.String _lastName = "";
                        for (;;) {
                            if ((_requesterLastNames.MoveNext() == false)) {
                                break;
                            }
                            if (System.String.Equals(_requesterLastNames.Current.LocalName, "Etternavn")) {
                                _lastName = _requesterLastNames.Current.Value;
                                break;
                            }
                        }
                        _lastNameOutput.WriteStringUnchecked(_lastName);
                    }
                }
            }
            _output.WriteString("\u00A0\n\t\t\t");
            _output.WriteEndElement();
            _output.WriteStartElementLocalName("td");
            _output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
            _output.WriteStartAttributeUnchecked("valign");
            _output.WriteStringUnchecked("top");
            _output.WriteEndAttributeUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryRuntime _runtime = m;
            // Collects every UtlopsdatoResept child of n into one sequence in document order. ber
            // then writes from it into the current output, inside this open cell.
            _expirySequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_expirySequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _sequence = _expirySequence;
            _expiryDates.Create(n, System.Xml.XPath.XPathNodeType.Element);
            for (;;) {
                if ((_expiryDates.MoveNext() == false)) {
                    break;
                }
                if (System.String.Equals(_expiryDates.Current.LocalName, "UtlopsdatoResept")) {
                    _sequence.AddClone(_expiryDates.Current);
                    _sequence = _expirySequence;
                }
            }
            ber(_runtime, _expirySequence);
            // The checked write makes the trailing non-breaking space valid whether or not ber
            // wrote any content.
            _output.WriteString("\u00A0\n\t\t\t");
            _output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes the name cell on the fragment path by searching konvertertBase64.Value for markup
        /// as literal text instead of walking elements, then calls bho with the same navigator.
        /// Each search uses only the first occurrence of its pattern.
        /// </summary>
        private static void bhn(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator konvertertBase64) {
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            _output.WriteStartElementLocalName("td");
            _output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
            _output.WriteStartAttributeUnchecked("valign");
            _output.WriteStringUnchecked("top");
            _output.WriteEndAttributeUnchecked();
            if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Legemiddelblanding")) {
                // _mixture is the text after the first ">" that follows the first
                // "Legemiddelblanding", so it starts just past that tag.
                System.String _mixture = System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Legemiddelblanding"), ">");
                // Traced for <Legemiddelblanding><Navn>Salve A</Navn>…: _mixture becomes
                // <Navn>Salve A</Navn>…. After "Navn" it is >Salve A</Navn>…, after ">" it is
                // Salve A</Navn>…, and cutting before "</" gives Salve A.
                System.String _mixtureName = System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_mixture, "Navn"), ">"), "</");
                // A name containing a space is split at its first space: "Salve" goes in the
                // strong span, followed by a non-breaking space and "A". A name without a space
                // goes whole into the strong span. Either way it sits in its own div.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(_mixtureName, " ")) {
                    _output.WriteStartElementLocalName("div");
                    _output.StartElementContentUnchecked();
                    _output.WriteStartElementUnchecked("span");
                    _output.WriteStartAttributeUnchecked("class");
                    _output.WriteStringUnchecked("strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(_mixtureName, " "));
                    _output.WriteEndElementUnchecked("span");
                    _output.WriteStringUnchecked("\u00A0");
                    _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_mixtureName, " "));
                    _output.WriteEndElement();
                }
                else {
                    _output.WriteStartElementLocalName("div");
                    _output.StartElementContentUnchecked();
                    _output.WriteStartElementUnchecked("span");
                    _output.WriteStartAttributeUnchecked("class");
                    _output.WriteStringUnchecked("strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(_mixtureName);
                    _output.WriteEndElementUnchecked("span");
                    _output.WriteEndElement();
                }
                // The two component kinds are tested independently, so a mixture can produce
                // output from both bdx and bdy. Each receives all text starting just past the
                // first tag of that name.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(_mixture, "BestanddelLegemiddel")) {
                    bdx(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_mixture, "BestanddelLegemiddel"), ">"));
                }
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(_mixture, "BestanddelAnnet")) {
                    bdy(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(_mixture, "BestanddelAnnet"), ">"));
                }
            }
            else {
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "NavnFormStyrke")) {
                    // Content is started by hand because the writes below are unchecked. When
                    // NavnFormStyrke is absent, the checked WriteString after this block starts
                    // content instead.
                    _output.StartElementContentUnchecked();
                    _output.WriteStartElementUnchecked("span");
                    _output.WriteStartAttributeUnchecked("class");
                    _output.WriteStringUnchecked("strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    // Bold part: the text after the first NavnFormStyrke tag, up to the first
                    // space. For <NavnFormStyrke>Paracet tab 500 mg</NavnFormStyrke> this is
                    // "Paracet".
                    _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "));
                    _output.WriteEndElementUnchecked("span");
                    _output.WriteStringUnchecked("\u00A0");
                    // Remainder: from the same start point, the text past the first space up to
                    // the next "</". In the example this is "tab 500 mg".
                    _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "), "</"));
                }
                _output.WriteString("\u00A0");
                // The Atc line appears only if the text between the first "Atc " and the next
                // slash contains DN. A bare "Atc" without a following space makes that slice empty
                // and skips the line. The em then holds the DN value, cut out as in the use cell,
                // so <Atc V="X" DN="Y"/> gives Y.
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(konvertertBase64.Value, "Atc") && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Atc "), "/"), "DN")) {
                    _output.WriteStartElementUnchecked("div");
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked("\u00A0\u00A0\u00A0");
                    _output.WriteStartElementUnchecked("em");
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(konvertertBase64.Value, "Atc "), "/"), "DN=\""), "\""));
                    _output.WriteEndElementUnchecked("em");
                    _output.WriteEndElementUnchecked("div");
                }
            }
            // Closes the name cell before bho runs, so bho's output follows this cell instead of
            // landing inside it.
            _output.WriteEndElement();
            bho(m, konvertertBase64);
        }
    }
}
#pragma warning restore 1591

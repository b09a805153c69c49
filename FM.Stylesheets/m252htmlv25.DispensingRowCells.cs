/*
 * Builds HTML table markup for a medication table: single td cells from the child elements of a
 * node, and a whole tr whose cells are cut out of the text of a second node. nm opens a tr, fills
 * most of its cells by searching the string value of konvertertBase64 with XPath substring-before
 * and substring-after, and then calls nn, which hands on to np to add the remaining cells before
 * nm closes the row. nk and nl each write one td from the children of n: nk writes labelled divs
 * for up to three named children, and nl writes either health-person or organisation details. All
 * methods write to the shared m.Output, so each must be called where a td (or, for nm, a tr) may
 * start. Each closes every element it opens before it returns.
 */
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System;


public static partial class m252htmlv25 {

    /// <summary>
    /// Writes one td with a labelled div for each of three child names of n, held at atomized
    /// indices 18, 19 and 20 with the namespace at index 15. If none of the three is present,
    /// nothing is written, not even an empty td, so the cell count a caller sees can vary.
    /// </summary>
    private static void nk(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)  {
        // Each probe and each section gets its own iterator because ElementContentIterator is a
        // struct whose position moves with MoveNext, and a probe that has already moved cannot be
        // reused.
        ElementContentIterator _ei_n = default(ElementContentIterator);
        ElementContentIterator _ei_n8 = default(ElementContentIterator);
        ElementContentIterator _ei_n3 = default(ElementContentIterator);
        ElementContentIterator _ei_n4 = default(ElementContentIterator);
        XmlQueryNodeSequence _s_var65 = null;
        ElementContentIterator _ei_var65 = default(ElementContentIterator);
        ElementContentIterator _ei_var5 = default(ElementContentIterator);
        ElementContentIterator _ei_var75 = default(ElementContentIterator);
        ElementContentIterator _ei_var8 = default(ElementContentIterator);
        XmlQueryOutput _output = m.Output;
        // The three names are probed in turn, and probing stops at the first that has a matching
        // child; this only decides whether the td is written at all.
        _ei_n.Create(n, m.GetAtomizedName(18), m.GetAtomizedName(15));
        bool hasContent = _ei_n.MoveNext();
        if (!hasContent) {
            _ei_n8.Create(n, m.GetAtomizedName(19), m.GetAtomizedName(15));
            hasContent = _ei_n8.MoveNext();
        }
        if (!hasContent) {
            _ei_n3.Create(n, m.GetAtomizedName(20), m.GetAtomizedName(15));
            hasContent = _ei_n3.MoveNext();
        }
        if (!hasContent) {
            return;
        }

        _output.WriteStartElementLocalName(@"td");
        // Each section re-creates an iterator for its name, so a section is written whenever its
        // own child exists, whatever the probes above found.
        _ei_n4.Create(n, m.GetAtomizedName(18), m.GetAtomizedName(15));
        if (_ei_n4.MoveNext()) {
            _output.WriteStartElementLocalName(@"div");
            _output.StartElementContentUnchecked();
            _output.WriteStartElementUnchecked(@"b");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(@"Oppdatert:");
            _output.WriteEndElementUnchecked(@"b");
            // A no-break space plus newline and tab indentation separates the bold label from the
            // value; the same separator is used in all three sections.
            _output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
            XmlQueryRuntime _rt_var63 = m;
            // CreateOrReuse with a null sequence builds a new one. AddClone stores a copy of each
            // navigator, so the stored nodes do not move when the iterator advances, and every
            // matching child reaches la, not just the first.
            _s_var65 = XmlQueryNodeSequence.CreateOrReuse(_s_var65);
            XmlQueryNodeSequence _seq_var63 = _s_var65;
            _ei_var65.Create(n, m.GetAtomizedName(18), m.GetAtomizedName(15));
            while (_ei_var65.MoveNext()) {
                _seq_var63.AddClone(_ei_var65.Current);
                _seq_var63 = _s_var65;
            }

            // la is called while the div is still open, so anything it writes lands inside this
            // div before the div is closed.
            la(_rt_var63, _s_var65);
            _output.WriteEndElement();
        }

        _ei_var5.Create(n, m.GetAtomizedName(19), m.GetAtomizedName(15));
        if (_ei_var5.MoveNext()) {
            _output.WriteStartElementLocalName(@"div");
            _output.StartElementContentUnchecked();
            _output.WriteStartElementUnchecked(@"b");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(@"Avkreftet:");
            _output.WriteEndElementUnchecked(@"b");
            _output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
            XmlQueryOutput _output_var73 = _output;
            _ei_var75.Create(n, m.GetAtomizedName(19), m.GetAtomizedName(15));
            // The value starts as "Nei" and becomes "Ja" as soon as any matching child's string
            // value is exactly "true". The comparison is ordinal and case-sensitive, so "True" or
            // " true" leaves "Nei". Example: children valued "false" then "true" give "Ja" on the
            // second pass.
            string _saveResult_var73 = @"Nei";
            while (_ei_var75.MoveNext()) {
                if ((string.Equals(_ei_var75.Current.Value, "true"))) {
                    _saveResult_var73 = @"Ja";
                    break;
                }
            }
            _output_var73.WriteStringUnchecked(_saveResult_var73);
            _output.WriteEndElement();
        }

        _ei_var8.Create(n, m.GetAtomizedName(20), m.GetAtomizedName(15));
        if (_ei_var8.MoveNext()) {
            _output.WriteStartElementLocalName(@"div");
            _output.StartElementContentUnchecked();
            _output.WriteStartElementUnchecked(@"b");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(@"Kommentar:");
            _output.WriteEndElementUnchecked(@"b");
            _output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
            XmlQueryOutput _output_var75 = _output;
            ElementContentIterator _ei_var85 = default(ElementContentIterator);
            _ei_var85.Create(n, m.GetAtomizedName(20), m.GetAtomizedName(15));
            // Only the first matching child's string value is written, and further matches are
            // ignored; the guard above already ensures a match exists.
            _output_var75.WriteStringUnchecked((_ei_var85.MoveNext() ? _ei_var85.Current.Value : @""));
            _output.WriteEndElement();
        }

        _output.WriteEndElement();
    }

    /// <summary>
    /// Writes one td from the direct children of n. If any Helseperson child exists, only person
    /// data is written; otherwise every Organisasjon child is written. Elements are matched by
    /// local name only, so any namespace is accepted.
    /// </summary>
    private static void nl(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)  {
        NodeKindContentIterator _ei_n = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_org = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_inst = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_instValue = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_dept = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_deptValue = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_resh = default(NodeKindContentIterator);
        XPathNavigator __resh = null;
        NodeKindContentIterator _ei_reshValue = default(NodeKindContentIterator);
        XPathNavigator __reshValue = null;
        NodeKindContentIterator _ei_herId = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_herIdValue = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_herIdChild = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_person = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_fornavn = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_fornavnValue = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_etternavn = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_etternavnValue = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_spes = default(NodeKindContentIterator);
        XPathNavigator __spes = null;
        NodeKindContentIterator _ei_spesValue = default(NodeKindContentIterator);
        XPathNavigator __spesValue = null;
        NodeKindContentIterator _ei_hprId = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_hprIdValue = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_hprIdChild = default(NodeKindContentIterator);
        XmlQueryOutput _output = m.Output;
        _output.WriteStartElementLocalName(@"td");
        _output.WriteNamespaceDeclarationUnchecked(@"b64", @"http://ehelse.no/xmlstds/xslt_base64");
        bool hasPerson = false;
        // One Helseperson child is enough to switch the whole cell to the person branch, and
        // organisation data is then ignored entirely.
        _ei_n.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (_ei_n.MoveNext()) {
            if ((string.Equals(_ei_n.Current.LocalName, "Helseperson"))) {
                hasPerson = true;
                break;
            }
        }

        if (!hasPerson) {
            _ei_org.Create(n, System.Xml.XPath.XPathNodeType.Element);
            // Each Organisasjon child appends its parts in order, so with two organisations their
            // texts run together in the same td, separated only by no-break spaces.
            while (_ei_org.MoveNext()) {
                if (!string.Equals(_ei_org.Current.LocalName, "Organisasjon")) {
                    continue;
                }

                bool found = false;
                // Presence and value are found in two passes over the children: the first pass
                // decides whether to write anything, and the second takes the string value of the
                // first Inst.
                _ei_inst.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_inst.MoveNext()) {
                    if (string.Equals(_ei_inst.Current.LocalName, "Inst")) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    string _inst = @"";
                    _ei_instValue.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_instValue.MoveNext()) {
                        if (string.Equals(_ei_instValue.Current.LocalName, "Inst")) {
                            _inst = _ei_instValue.Current.Value;
                            break;
                        }
                    }
                    // Each written part ends with a no-break space, which is the only separator
                    // between parts and between organisations.
                    _output.WriteString(_inst);
                    _output.WriteStringUnchecked("\u00A0");
                }

                found = false;
                _ei_dept.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_dept.MoveNext()) {
                    if (string.Equals(_ei_dept.Current.LocalName, "Dept")) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    string _dept = @"";
                    _ei_deptValue.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_deptValue.MoveNext()) {
                        if (string.Equals(_ei_deptValue.Current.LocalName, "Dept")) {
                            _dept = _ei_deptValue.Current.Value;
                            break;
                        }
                    }
                    _output.WriteString(_dept);
                    _output.WriteStringUnchecked("\u00A0");
                }

                found = false;
                // An InstitusjonsID counts only if it carries the attribute named at atomized
                // indices 25 and 1. One without the attribute is skipped, and the search moves on
                // to the next InstitusjonsID.
                _ei_resh.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_resh.MoveNext()) {
                    if (string.Equals(_ei_resh.Current.LocalName, "InstitusjonsID")) {
                        __resh = SyncToNavigator(__resh, _ei_resh.Current);
                        if (__resh.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            found = true;
                            break;
                        }
                    }
                }
                if (found) {
                    // The RESH label is a span with class "strong", followed by a colon and a
                    // no-break space, and then the attribute value.
                    _output.WriteStartElementLocalName(@"span");
                    _output.WriteStartAttributeUnchecked(@"class");
                    _output.WriteStringUnchecked(@"strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(@"RESH");
                    _output.WriteEndElement();
                    _output.WriteStringUnchecked(":\u00A0");
                    string _resh = @"";
                    // This repeats the search above to read the attribute value, so it reaches the
                    // same first qualifying InstitusjonsID that the presence check found.
                    _ei_reshValue.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_reshValue.MoveNext()) {
                        if (string.Equals(_ei_reshValue.Current.LocalName, "InstitusjonsID")) {
                            __reshValue = SyncToNavigator(__reshValue, _ei_reshValue.Current);
                            if (__reshValue.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                _resh = __reshValue.Value;
                                break;
                            }
                        }
                    }
                    _output.WriteStringUnchecked(_resh);
                    _output.WriteStringUnchecked("\u00A0");
                }

                found = false;
                // The HER label is written whenever any HerId child exists, even one that has no
                // Id child.
                _ei_herId.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_herId.MoveNext()) {
                    if (string.Equals(_ei_herId.Current.LocalName, "HerId")) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    _output.WriteStartElementLocalName(@"span");
                    _output.WriteStartAttributeUnchecked(@"class");
                    _output.WriteStringUnchecked(@"strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(@"HER");
                    _output.WriteEndElement();
                    _output.WriteStringUnchecked(":\u00A0");
                    string _herId = @"";
                    // HerId children are walked until one has an Id child, and that Id's string
                    // value is taken. If none has an Id, _herId stays empty and only the label and
                    // separators appear. Example: a HerId without Id followed by a HerId with Id
                    // 42 yields "42".
                    _ei_herIdValue.Create(_ei_org.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_herIdValue.MoveNext()) {
                        if (!string.Equals(_ei_herIdValue.Current.LocalName, "HerId")) {
                            continue;
                        }
                        bool hasId = false;
                        _ei_herIdChild.Create(_ei_herIdValue.Current, System.Xml.XPath.XPathNodeType.Element);
                        while (_ei_herIdChild.MoveNext()) {
                            if (string.Equals(_ei_herIdChild.Current.LocalName, "Id")) {
                                hasId = true;
                                break;
                            }
                        }
                        if (hasId) {
                            // _ei_herIdChild still sits on the matched Id, because the inner loop
                            // broke there.
                            _herId = _ei_herIdChild.Current.Value;
                            break;
                        }
                    }
                    _output.WriteStringUnchecked(_herId);
                    _output.WriteStringUnchecked("\u00A0");
                }
            }
        }
        else {
            // For each Helseperson, the same two-pass pattern writes Fornavn, Etternavn, the
            // Spesialitet attribute and the Id under HprId, each followed by a no-break space.
            _ei_person.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (_ei_person.MoveNext()) {
                if (!string.Equals(_ei_person.Current.LocalName, "Helseperson")) {
                    continue;
                }

                bool found = false;
                _ei_fornavn.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_fornavn.MoveNext()) {
                    if (string.Equals(_ei_fornavn.Current.LocalName, "Fornavn")) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    string _fornavn = @"";
                    _ei_fornavnValue.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_fornavnValue.MoveNext()) {
                        if (string.Equals(_ei_fornavnValue.Current.LocalName, "Fornavn")) {
                            _fornavn = _ei_fornavnValue.Current.Value;
                            break;
                        }
                    }
                    _output.WriteString(_fornavn);
                    _output.WriteStringUnchecked("\u00A0");
                }

                found = false;
                _ei_etternavn.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_etternavn.MoveNext()) {
                    if (string.Equals(_ei_etternavn.Current.LocalName, "Etternavn")) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    string _etternavn = @"";
                    _ei_etternavnValue.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_etternavnValue.MoveNext()) {
                        if (string.Equals(_ei_etternavnValue.Current.LocalName, "Etternavn")) {
                            _etternavn = _ei_etternavnValue.Current.Value;
                            break;
                        }
                    }
                    _output.WriteString(_etternavn);
                    _output.WriteStringUnchecked("\u00A0");
                }

                found = false;
                // As with InstitusjonsID, a Spesialitet without the attribute named at indices 25
                // and 1 is passed over, and a later Spesialitet may still match.
                _ei_spes.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_spes.MoveNext()) {
                    if (string.Equals(_ei_spes.Current.LocalName, "Spesialitet")) {
                        __spes = SyncToNavigator(__spes, _ei_spes.Current);
                        if (__spes.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            found = true;
                            break;
                        }
                    }
                }
                if (found) {
                    _output.WriteStartElementLocalName(@"span");
                    _output.WriteStartAttributeUnchecked(@"class");
                    _output.WriteStringUnchecked(@"strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(@"Spes");
                    _output.WriteEndElement();
                    _output.WriteStringUnchecked(":\u00A0");
                    string _spes = @"";
                    _ei_spesValue.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_spesValue.MoveNext()) {
                        if (string.Equals(_ei_spesValue.Current.LocalName, "Spesialitet")) {
                            __spesValue = SyncToNavigator(__spesValue, _ei_spesValue.Current);
                            if (__spesValue.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                                _spes = __spesValue.Value;
                                break;
                            }
                        }
                    }
                    _output.WriteStringUnchecked(_spes);
                    _output.WriteStringUnchecked("\u00A0");
                }

                // The HPR label appears whenever an HprId exists. Its value comes from the first
                // HprId that has an Id child, or stays empty if none has one.
                found = false;
                _ei_hprId.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                while (_ei_hprId.MoveNext()) {
                    if (string.Equals(_ei_hprId.Current.LocalName, "HprId")) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    _output.WriteStartElementLocalName(@"span");
                    _output.WriteStartAttributeUnchecked(@"class");
                    _output.WriteStringUnchecked(@"strong");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked(@"HPR");
                    _output.WriteEndElement();
                    _output.WriteStringUnchecked(":\u00A0");
                    string _hprId = @"";
                    _ei_hprIdValue.Create(_ei_person.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (_ei_hprIdValue.MoveNext()) {
                        if (!string.Equals(_ei_hprIdValue.Current.LocalName, "HprId")) {
                            continue;
                        }
                        bool hasId = false;
                        _ei_hprIdChild.Create(_ei_hprIdValue.Current, System.Xml.XPath.XPathNodeType.Element);
                        while (_ei_hprIdChild.MoveNext()) {
                            if (string.Equals(_ei_hprIdChild.Current.LocalName, "Id")) {
                                hasId = true;
                                break;
                            }
                        }
                        if (hasId) {
                            // The inner iterator is still on the Id child that ended its loop, so
                            // its value is the one read.
                            _hprId = _ei_hprIdChild.Current.Value;
                            break;
                        }
                    }
                    _output.WriteStringUnchecked(_hprId);
                    _output.WriteStringUnchecked("\u00A0");
                }
            }
        }

        // Closes the td. When there is neither a Helseperson nor an Organisasjon child, the cell
        // holds only the namespace declaration.
        _output.WriteEndElement();
    }

    /// <summary>
    /// Writes a whole tr. Apart from n, which is only passed on to nn, every cell comes from the
    /// text of konvertertBase64. XPath substring-before and substring-after return an empty string
    /// when the search text is missing, so a missing marker yields an empty piece, not an error.
    /// </summary>
    private static void nm(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, XPathNavigator konvertertBase64)  {
        XmlQueryOutput _output = m.Output;
        _output.WriteStartElementLocalName(@"tr");
        _output.WriteNamespaceDeclaration(@"b64", @"http://ehelse.no/xmlstds/xslt_base64");
        _output.StartElementContentUnchecked();
        _output.WriteStartElementUnchecked(@"td");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        _output.StartElementContentUnchecked();
        // The first td holds the dispense date when one is present.
        XmlQueryItemSequence _v_varKomponent = default(XmlQueryItemSequence);
        if (XsltFunctions.Contains(konvertertBase64.Value, "Utleveringsdato")) {
            XmlQueryRuntime _rt_varKomponent = m;
            // Example: for text containing <Utleveringsdato>X</Utleveringsdato>, taking what
            // follows the name gives ">X</...", then what follows ">" gives "X</...", and cutting
            // before "</" gives "X". That string is wrapped as an atomic value and passed to ky.
            _v_varKomponent = XmlQueryItemSequence.CreateOrReuse(_v_varKomponent, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleveringsdato"), ">"), "</"), 1, m));
            ky(_rt_varKomponent, _v_varKomponent);
        }

        // The no-break space is written whether or not a date was found, so this cell always has
        // some content.
        _output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
        _output.WriteEndElementUnchecked(@"td");
        _output.WriteStartElementUnchecked(@"td");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        // The usage cell takes the DN value from the first "Bruk " tag. The text after "Bruk " is
        // cut at the next "/", and the quoted value after DN=" is then taken. Example: Bruk V="1"
        // DN="Fast"/> becomes V="1" DN="Fast" and then Fast.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Bruk ")) {
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Bruk "), "/"), "DN=\""), "\""));
        }

        // The checked WriteString is used because StartElementContentUnchecked runs only when
        // "Bruk " is found; when it is not, the checked call finishes the start tag itself.
        _output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
        _output.WriteEndElementUnchecked(@"td");
        _output.WriteStartElementLocalName(@"td");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        if (XsltFunctions.Contains(konvertertBase64.Value, "Atc ")) {
            // Everything after the first "Atc " is passed to kd while the third cell is open, so
            // its output goes into that cell.
            kd(m, XsltFunctions.SubstringAfter(konvertertBase64.Value, "Atc "));
        }

        _output.WriteEndElement();
        _output.WriteStartElementLocalName(@"td");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        // The name cell splits the element text at the first space: it writes the first word, a
        // newline and a no-break space, then the rest up to "</". Example: >Abc tablett 10 mg</
        // gives "Abc" and "tablett 10 mg". If no space follows at all, both pieces are empty.
        if (XsltFunctions.Contains(konvertertBase64.Value, "NavnFormStyrke")) {
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "));
            _output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "), "</"));
        }

        // The test looks for "Atc" without a space, but the DN lookup searches "<Atc " and stops
        // at the next "/". The em div therefore appears only when that start tag holds a DN before
        // its slash.
        if ((XsltFunctions.Contains(konvertertBase64.Value, "Atc") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN"))) {
            _output.WriteStartElementLocalName(@"div");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked("\u00A0\u00A0\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\t");
            _output.WriteStartElementUnchecked(@"em");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN=\""), "\""));
            _output.WriteEndElementUnchecked(@"em");
            _output.WriteEndElement();
        }

        _output.WriteEndElement();
        _output.WriteStartElementLocalName(@"td");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        // The DosVeiledEnkel cell uses the same split as the name cell: first word, newline and
        // no-break space, then the rest up to "</".
        if (XsltFunctions.Contains(konvertertBase64.Value, "DosVeiledEnkel")) {
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "));
            _output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "), "</"));
        }

        _output.WriteEndElement();
        _output.WriteStartElementLocalName(@"td");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        // The Pakningsstr cell splits its text the same way, and the EnhetPakning DN below may be
        // added to this same cell.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Pakningsstr")) {
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "));
            _output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "), "</"));
        }

        // The unit-package DN is written only when EnhetPakning appears and a DN is found in its
        // start tag before the next "/".
        if ((XsltFunctions.Contains(konvertertBase64.Value, "EnhetPakning") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN"))) {
            // The checked WriteString finishes the start tag when Pakningsstr was absent, so the
            // DN can still be written into this cell.
            _output.WriteString("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0\n\t\t\t\t\t\t\t\t\t\t\t");
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN=\""), "\""));
        }

        _output.WriteEndElement();
        // nn runs after the last cell here is closed and before the tr is closed, so the cells it
        // produces land in this same row.
        nn(m, n, konvertertBase64);
        _output.WriteEndElement();
    }

    /// <summary>
    /// Passes all three arguments unchanged to np.
    /// </summary>
    private static void nn(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, XPathNavigator konvertertBase64)  {
        XmlQueryOutput _output = m.Output;
        np(m, n, konvertertBase64);
    }

    /// <summary>
    /// Writes the last four cells of the row. Utleverer and HerId are cut from the konvertertBase64
    /// text, and the first and last dose dates come from child elements of n.
    /// </summary>
    private static void np(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, XPathNavigator konvertertBase64)  {
        NodeKindContentIterator _ei_n = default(NodeKindContentIterator);
        XmlQueryNodeSequence _s_var91 = null;
        NodeKindContentIterator _ei_var93 = default(NodeKindContentIterator);
        NodeKindContentIterator _ei_n10 = default(NodeKindContentIterator);
        XmlQueryNodeSequence _s_var10 = null;
        NodeKindContentIterator _ei_var12 = default(NodeKindContentIterator);
        XmlQueryOutput _output = m.Output;
        _output.WriteStartElementLocalName(@"td");
        _output.WriteNamespaceDeclarationUnchecked(@"b64", @"http://ehelse.no/xmlstds/xslt_base64");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        if (XsltFunctions.Contains(konvertertBase64.Value, "Utleverer")) {
            _output.StartElementContentUnchecked();
            // The first piece is the text after the ">" that follows "Utleverer", up to the first
            // space after it.
            _output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), " "));
            _output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            // The second piece takes the text after the next "Navn", cuts it at "</", and keeps
            // what follows ">". Example: Navn>Apotek X</ becomes ">Apotek X" and then "Apotek X".
            _output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), "Navn"), "</"), ">"));
        }

        _output.WriteEndElement();
        _output.WriteStartElementLocalName(@"td");
        _output.WriteNamespaceDeclaration(@"b64", @"http://ehelse.no/xmlstds/xslt_base64");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        bool hasFirstDose = false;
        _ei_n.Create(n, System.Xml.XPath.XPathNodeType.Element);
        // Any direct child element named DatoForsteDose qualifies, matched by local name only,
        // whatever its namespace.
        while (_ei_n.MoveNext()) {
            if ((string.Equals(_ei_n.Current.LocalName, "DatoForsteDose"))) {
                hasFirstDose = true;
                break;
            }
        }
        if (hasFirstDose) {
            XmlQueryRuntime _rt_var93 = m;
            // All DatoForsteDose children are cloned into one sequence and handed to ky in a
            // single call.
            _s_var91 = XmlQueryNodeSequence.CreateOrReuse(_s_var91);
            XmlQueryNodeSequence _seq_var93 = _s_var91;
            _ei_var93.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (_ei_var93.MoveNext()) {
                if ((string.Equals(_ei_var93.Current.LocalName, "DatoForsteDose"))) {
                    _seq_var93.AddClone(_ei_var93.Current);
                    _seq_var93 = _s_var91;
                }
            }

            ky(_rt_var93, _s_var91);
            // The trailing no-break space is written only when a date child exists, so a cell
            // without one stays empty.
            _output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
        }

        _output.WriteEndElement();
        _output.WriteStartElementLocalName(@"td");
        _output.WriteNamespaceDeclaration(@"b64", @"http://ehelse.no/xmlstds/xslt_base64");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        bool hasLastDose = false;
        _ei_n10.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (_ei_n10.MoveNext()) {
            if ((string.Equals(_ei_n10.Current.LocalName, "DatoSisteDose"))) {
                hasLastDose = true;
                break;
            }
        }
        // Same two-pass pattern for DatoSisteDose: presence is checked first, then every match is
        // collected for one ky call.
        if (hasLastDose) {
            XmlQueryRuntime _rt_var12 = m;
            _s_var10 = XmlQueryNodeSequence.CreateOrReuse(_s_var10);
            XmlQueryNodeSequence _seq_var12 = _s_var10;
            _ei_var12.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (_ei_var12.MoveNext()) {
                if ((string.Equals(_ei_var12.Current.LocalName, "DatoSisteDose"))) {
                    _seq_var12.AddClone(_ei_var12.Current);
                    _seq_var12 = _s_var10;
                }
            }

            ky(_rt_var12, _s_var10);
            _output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
        }

        _output.WriteEndElement();
        _output.WriteStartElementLocalName(@"td");
        _output.WriteNamespaceDeclarationUnchecked(@"b64", @"http://ehelse.no/xmlstds/xslt_base64");
        _output.WriteStartAttributeUnchecked(@"valign");
        _output.WriteStringUnchecked(@"top");
        _output.WriteEndAttributeUnchecked();
        // The HerId cell uses the first "HerId" in the text: it takes the part after ">", then
        // after the first space, cuts it at "</", and keeps what follows the last ">". If any
        // marker is missing, the piece is empty and only the no-break space shows.
        if (XsltFunctions.Contains(konvertertBase64.Value, "HerId")) {
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0");
            _output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "HerId"), ">"), " "), "</"), ">"));
        }

        // Closes the HerId cell, which is the last one; nm then closes the tr.
        _output.WriteEndElement();
    }
}

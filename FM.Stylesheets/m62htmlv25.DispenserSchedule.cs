/*
 * Renders parts of an HTML table from an XML document, using the System.Xml.Xsl runtime writer
 * that each routine reads from the XmlQueryRuntime passed as m. ti writes a two-column row pair
 * for a party and adds a remark row only when that remark element exists. tj writes a header row
 * and a data row whose optional columns depend on which child elements are present. tm walks every
 * matching entry in the whole document and builds several result-tree fragments per entry by
 * temporarily redirecting output. It then decides whether to emit a header row and hands the
 * fragments on to to and tn. to and tn only forward their arguments to tu and tp. Element names
 * are chosen by atomized-name and name-filter indexes held by the runtime. Any value that is
 * missing is written as an empty string, so the table keeps its shape.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using XmlQueryRuntime = System.Xml.Xsl.Runtime.XmlQueryRuntime;
using XsltFunctions = System.Xml.Xsl.Runtime.XsltFunctions;
using XsltConvert = System.Xml.Xsl.Runtime.XsltConvert;

public static partial class m62htmlv25 {
    /// <summary>
    /// Writes a header row with two cells, then a data row with the text of the first child element
    /// for each column. A third pair of rows appears only if the child at name index 102 exists.
    /// </summary>
    private static void ti(XmlQueryRuntime m, XPathNavigator n) {
        // These are struct iterators declared with default values. Each Create call below resets
        // one for a new context node, so none of them needs constructing.
        System.Xml.Xsl.Runtime.ElementContentIterator _iter_nd_ce_54_513 = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_na_ce_54_545 = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_da_ce_104_1486 = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_n_ce_107_1545 = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_ms_ce_107_1577 = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_s_ce_117_1738 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput __output = m.Output;
        // The row is opened with the checked writer so the writer can track element state. Its
        // cells then use the unchecked calls, which assume the writer is already in the right
        // state.
        __output.WriteStartElementLocalName("tr");
        __output.StartElementContentUnchecked();
        __output.WriteStartElementUnchecked("th");
        __output.WriteStartAttributeUnchecked("width");
        __output.WriteStringUnchecked("25%");
        __output.WriteEndAttributeUnchecked();
        __output.StartElementContentUnchecked();
        __output.WriteStringUnchecked("Utleverer");
        __output.WriteEndElementUnchecked("th");
        __output.WriteStartElementUnchecked("th");
        __output.WriteStartAttributeUnchecked("width");
        __output.WriteStringUnchecked("25%");
        __output.WriteEndAttributeUnchecked();
        __output.StartElementContentUnchecked();
        __output.WriteStringUnchecked("Orgnr. utlev.");
        __output.WriteEndElementUnchecked("th");
        __output.WriteEndElement();
        __output.WriteStartElementLocalName("tr");
        __output.StartElementContentUnchecked();
        __output.WriteStartElementUnchecked("td");
        __output.WriteStartAttributeUnchecked("width");
        __output.WriteStringUnchecked("25%");
        __output.WriteEndAttributeUnchecked();
        __output.StartElementContentUnchecked();
        // The text is written through an alias of the same writer. Only the first matching child's
        // string value is used, and "" is written when there is none. This keeps the cell present
        // even when the data is absent.
        System.Xml.Xsl.Runtime.XmlQueryOutput __sortOutput1 = __output;
        _iter_nd_ce_54_513.Create(n, m.GetAtomizedName(100), m.GetAtomizedName(80));
        __sortOutput1.WriteStringUnchecked(_iter_nd_ce_54_513.MoveNext() == false ? "" : _iter_nd_ce_54_513.Current.Value);
        __output.WriteEndElementUnchecked("td");
        __output.WriteStartElementUnchecked("td");
        __output.WriteStartAttributeUnchecked("width");
        __output.WriteStringUnchecked("25%");
        __output.WriteEndAttributeUnchecked();
        __output.StartElementContentUnchecked();
        System.Xml.Xsl.Runtime.XmlQueryOutput __output1 = __output;
        // Same pattern as the first cell, reading the child at name index 101 in the same
        // namespace.
        _iter_na_ce_54_545.Create(n, m.GetAtomizedName(101), m.GetAtomizedName(80));
        __output1.WriteStringUnchecked(_iter_na_ce_54_545.MoveNext() == false ? "" : _iter_na_ce_54_545.Current.Value);
        __output.WriteEndElementUnchecked("td");
        __output.WriteEndElement();
        // The remark section is gated on the child at name index 102 existing. With no such child,
        // nothing after the data row is written for this node.
        _iter_da_ce_104_1486.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(80));
        if (_iter_da_ce_104_1486.MoveNext()) {
            __output.WriteStartElementLocalName("tr");
            __output.StartElementContentUnchecked();
            __output.WriteStartElementUnchecked("th");
            __output.WriteStartAttributeUnchecked("colspan");
            __output.WriteStringUnchecked("3");
            __output.WriteEndAttributeUnchecked();
            __output.StartElementContentUnchecked();
            __output.WriteStringUnchecked("Merknad");
            __output.WriteEndElementUnchecked("th");
            __output.WriteEndElement();
            // The row is opened before the branch. Each branch must call
            // StartElementContentUnchecked itself before writing a cell, because an element's
            // attributes would otherwise still be open.
            __output.WriteStartElementLocalName("tr");
            _iter_n_ce_107_1545.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(80));
            // Both branches write the value of the child at name index 102. They differ only in
            // the colspan: 3 when the child at name index 91 exists, 2 otherwise.
            if (_iter_n_ce_107_1545.MoveNext()) {
                __output.StartElementContentUnchecked();
                __output.WriteStartElementUnchecked("td");
                __output.WriteStartAttributeUnchecked("colspan");
                __output.WriteStringUnchecked("3");
                __output.WriteEndAttributeUnchecked();
                __output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput __output3 = __output;
                _iter_s_ce_117_1738.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(80));
                __output3.WriteStringUnchecked(_iter_s_ce_117_1738.MoveNext() == false ? "" : _iter_s_ce_117_1738.Current.Value);
                __output.WriteEndElementUnchecked("td");
            }
            else {
                __output.StartElementContentUnchecked();
                __output.WriteStartElementUnchecked("td");
                __output.WriteStartAttributeUnchecked("colspan");
                __output.WriteStringUnchecked("2");
                __output.WriteEndAttributeUnchecked();
                __output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput __output2 = __output;
                _iter_ms_ce_107_1577.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(80));
                __output2.WriteStringUnchecked(_iter_ms_ce_107_1577.MoveNext() == false ? "" : _iter_ms_ce_107_1577.Current.Value);
                __output.WriteEndElementUnchecked("td");
            }
            // Closes the row opened before the branch, so both paths leave the writer balanced.
            __output.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a header row and a data row for the children at name index 103, but only when at
    /// least one exists. The "Navn" and "Spesialitet" columns are included in both rows only under
    /// the same flags, so header and data cells stay aligned.
    /// </summary>
    private static void tj(XmlQueryRuntime m, XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator _iter_hsa_ce_119_1812 = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_hp = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_hp_child = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_hp_grandchild = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        XPathNavigator _nav_attr = default(XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput __output = m.Output;
        _iter_hsa_ce_119_1812.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
        if (_iter_hsa_ce_119_1812.MoveNext()) {
            __output.WriteStartElementLocalName("tr");
            __output.StartElementContentUnchecked();
            __output.WriteStartElementUnchecked("th");
            __output.WriteStartAttributeUnchecked("width");
            __output.WriteStringUnchecked("25%");
            __output.WriteEndAttributeUnchecked();
            __output.StartElementContentUnchecked();
            __output.WriteStringUnchecked("HPR-id");
            __output.WriteEndElementUnchecked("th");
            // hasName becomes true if any 103 child has a child at index 32. Failing that, it
            // becomes true if any has a child at index 33. Either one is enough to show the name
            // column. Each loop stops at the first hit.
            bool hasName = false;
            _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
            while (hasName == false && _iter_hp.MoveNext()) {
                _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(32), m.GetAtomizedName(80));
                hasName = _iter_hp_child.MoveNext();
            }
            if (hasName == false) {
                // The iterator is re-created because the first scan consumed it. MoveNext cannot
                // rewind, so every later lookup starts with its own Create.
                _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
                while (hasName == false && _iter_hp.MoveNext()) {
                    _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(33), m.GetAtomizedName(80));
                    hasName = _iter_hp_child.MoveNext();
                }
            }
            if (hasName) {
                __output.WriteStartElementUnchecked("th");
                __output.WriteStartAttributeUnchecked("width");
                __output.WriteStringUnchecked("25%");
                __output.WriteEndAttributeUnchecked();
                __output.StartElementContentUnchecked();
                __output.WriteStringUnchecked("Navn");
                __output.WriteEndElementUnchecked("th");
            }
            // hasSpecialty is true as soon as any 103 child has a 34 child. It controls the
            // specialty header here and the matching data cell below.
            bool hasSpecialty = false;
            _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
            while (hasSpecialty == false && _iter_hp.MoveNext()) {
                _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(34), m.GetAtomizedName(80));
                hasSpecialty = _iter_hp_child.MoveNext();
            }
            if (hasSpecialty) {
                __output.WriteStartElementUnchecked("th");
                __output.WriteStartAttributeUnchecked("width");
                __output.WriteStringUnchecked("25%");
                __output.WriteEndAttributeUnchecked();
                __output.StartElementContentUnchecked();
                __output.WriteStringUnchecked("Spesialitet");
                __output.WriteEndElementUnchecked("th");
            }
            __output.WriteEndElement();
            __output.WriteStartElementLocalName("tr");
            __output.StartElementContentUnchecked();
            __output.WriteStartElementUnchecked("td");
            __output.WriteStartAttributeUnchecked("width");
            __output.WriteStringUnchecked("25%");
            __output.WriteEndAttributeUnchecked();
            __output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput __sortOutput1 = __output;
            // Finds the first value of a grandchild at index 30 in namespace index 29. It searches
            // in document order under the 104 children of each 103 child. The outer and inner
            // loops both stop once a value is found. When no match exists, hprId stays null and ""
            // is written.
            string hprId = null;
            _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
            while (hprId == null && _iter_hp.MoveNext()) {
                _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(104), m.GetAtomizedName(80));
                while (hprId == null && _iter_hp_child.MoveNext()) {
                    _iter_hp_grandchild.Create(_iter_hp_child.Current, m.GetAtomizedName(30), m.GetAtomizedName(29));
                    if (_iter_hp_grandchild.MoveNext()) {
                        hprId = _iter_hp_grandchild.Current.Value;
                    }
                }
            }
            __sortOutput1.WriteStringUnchecked(hprId ?? "");
            __output.WriteEndElementUnchecked("td");
            // The name cell is written only under the same flag as its header. Because hasName may
            // be true from a last-name child alone, the first name can be "" here.
            if (hasName) {
                __output.WriteStartElementUnchecked("td");
                __output.WriteStartAttributeUnchecked("width");
                __output.WriteStringUnchecked("25%");
                __output.WriteEndAttributeUnchecked();
                __output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput __output1 = __output;
                // Takes the text of the first 32 child found under any 103 child, not necessarily
                // the same 103 child that supplies the last name below.
                string firstName = null;
                _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
                while (firstName == null && _iter_hp.MoveNext()) {
                    _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(32), m.GetAtomizedName(80));
                    if (_iter_hp_child.MoveNext()) {
                        firstName = _iter_hp_child.Current.Value;
                    }
                }
                __output1.WriteStringUnchecked(firstName ?? "");
                // A non-breaking space separates the two parts. For first name "Ola" and no last
                // name, the cell reads "Ola" plus a trailing non-breaking space.
                __output.WriteStringUnchecked("\u00A0");
                System.Xml.Xsl.Runtime.XmlQueryOutput __output2 = __output;
                string lastName = null;
                _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
                while (lastName == null && _iter_hp.MoveNext()) {
                    _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(33), m.GetAtomizedName(80));
                    if (_iter_hp_child.MoveNext()) {
                        lastName = _iter_hp_child.Current.Value;
                    }
                }
                __output2.WriteStringUnchecked(lastName ?? "");
                __output.WriteEndElementUnchecked("td");
            }
            if (hasSpecialty) {
                __output.WriteStartElementUnchecked("td");
                __output.WriteStartAttributeUnchecked("width");
                __output.WriteStringUnchecked("25%");
                __output.WriteEndAttributeUnchecked();
                // The width attribute is still open here. Both branches below must start element
                // content before writing text or the bold element.
                string specialtyText = null;
                _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
                while (specialtyText == null && _iter_hp.MoveNext()) {
                    _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(34), m.GetAtomizedName(80));
                    while (specialtyText == null && _iter_hp_child.MoveNext()) {
                        // SyncToNavigator reuses one navigator for each 34 child, so
                        // MoveToAttribute can move it without disturbing the iterator's own
                        // position.
                        _nav_attr = XmlQueryRuntime.SyncToNavigator(_nav_attr, _iter_hp_child.Current);
                        if (_nav_attr.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            specialtyText = _nav_attr.Value;
                        }
                    }
                }
                // Text from the attribute at index 21 takes priority. Only when no 34 child
                // carries it does the cell fall back to a bold "Kodet: " label followed by the
                // attribute at index 19.
                if (specialtyText != null) {
                    __output.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput __output3 = __output;
                    __output3.WriteStringUnchecked(specialtyText);
                }
                else {
                    __output.StartElementContentUnchecked();
                    __output.WriteStartElementUnchecked("b");
                    __output.StartElementContentUnchecked();
                    __output.WriteStringUnchecked("Kodet: ");
                    __output.WriteEndElementUnchecked("b");
                    System.Xml.Xsl.Runtime.XmlQueryOutput __output4 = __output;
                    // This repeats the search from the first 103 child, now for the index 19
                    // attribute. It writes "" if none is found, so the label can appear with
                    // nothing after it.
                    string specialtyCode = null;
                    _iter_hp.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(80));
                    while (specialtyCode == null && _iter_hp.MoveNext()) {
                        _iter_hp_child.Create(_iter_hp.Current, m.GetAtomizedName(34), m.GetAtomizedName(80));
                        while (specialtyCode == null && _iter_hp_child.MoveNext()) {
                            _nav_attr = XmlQueryRuntime.SyncToNavigator(_nav_attr, _iter_hp_child.Current);
                            if (_nav_attr.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                specialtyCode = _nav_attr.Value;
                            }
                        }
                    }
                    __output4.WriteStringUnchecked(specialtyCode ?? "");
                }
                __output.WriteEndElementUnchecked("td");
            }
            __output.WriteEndElement();
        }
    }

    /// <summary>
    /// For each entry, it builds text fragments of its dose values, compares them with a preceding
    /// sibling entry, and may emit a header row. It then passes the fragments to to and calls tn.
    /// The entries come from the whole document, because the search starts at the root rather than
    /// at n.
    /// </summary>
    private static void tm(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq_entries = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_areas = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_rg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_clocks = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_om = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_ri = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_rh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), seq_rj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator _iter_entries = default(System.Xml.Xsl.Runtime.DescendantIterator), _iter_desc = default(System.Xml.Xsl.Runtime.DescendantIterator);
        XPathNavigator _nav_root = default(XPathNavigator), _nav_area = default(XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator _iter_dose = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_area = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_clock = default(System.Xml.Xsl.Runtime.ElementContentIterator), _iter_date = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.PrecedingSiblingIterator _iter_prev = default(System.Xml.Xsl.Runtime.PrecedingSiblingIterator);
        System.Xml.Xsl.Runtime.XmlSortKeyAccumulator keys_areas = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator), keys_clocks = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator);
        System.Xml.Xsl.Runtime.XmlQueryOutput __output = m.Output;
        // All entries are collected first as clones, in document order. The list count then gives
        // the total passed to to, and position gives each entry's 1-based index within it.
        seq_entries = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_entries);
        _nav_root = XmlQueryRuntime.SyncToNavigator(_nav_root, n);
        // Moving to the root means the parameter n only fixes which document is searched. Every
        // descendant matching name filter 30 is included, wherever it sits.
        _nav_root.MoveToRoot();
        _iter_entries.Create(_nav_root, m.GetNameFilter(30), false);
        while (_iter_entries.MoveNext()) {
            seq_entries.AddClone(_iter_entries.Current);
        }
        int position = 0;
        for (int i = 0; i < ((System.Collections.Generic.IList<XPathNavigator>)seq_entries).Count; i++) {
            XPathNavigator entry = ((System.Collections.Generic.IList<XPathNavigator>)seq_entries)[i];
            position++;
            // Entries without a 74 child skip all fragment and header work. They still reach the
            // tn call at the end of the loop.
            _iter_dose.Create(entry, m.GetAtomizedName(74), m.GetAtomizedName(81));
            if (_iter_dose.MoveNext()) {
                // StartRtfConstruction redirects __output into a new result-tree fragment.
                // EndRtfConstruction returns that fragment as a navigator and hands back the
                // previous writer. Every Start is matched by an End before anything is written to
                // the real output.
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                _iter_dose.Create(entry, m.GetAtomizedName(74), m.GetAtomizedName(81));
                while (_iter_dose.MoveNext()) {
                    // For each 74 child, this appends the index 19 attribute of the first 75 child
                    // that has one, then the text of the first 76 child. For two doses with areas
                    // "A","B" and clocks "08","20", the fragment's string value is "A08B20".
                    string areaValue = "";
                    _iter_area.Create(_iter_dose.Current, m.GetAtomizedName(75), m.GetAtomizedName(81));
                    while (_iter_area.MoveNext()) {
                        _nav_area = XmlQueryRuntime.SyncToNavigator(_nav_area, _iter_area.Current);
                        if (_nav_area.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            areaValue = _nav_area.Value;
                            break;
                        }
                    }
                    __output.WriteStringUnchecked(areaValue);
                    _iter_clock.Create(_iter_dose.Current, m.GetAtomizedName(76), m.GetAtomizedName(81));
                    __output.WriteStringUnchecked(_iter_clock.MoveNext() == false ? "" : _iter_clock.Current.Value);
                }
                XPathNavigator currentTimeDose = m.EndRtfConstruction(out __output);
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                // Uses the first entry the preceding-sibling iterator yields among siblings
                // matching filter 30. With no such sibling, the fragment stays empty and
                // previousTimeDose.Value is "".
                _iter_prev.Create(entry, m.GetNameFilter(30));
                if (_iter_prev.MoveNext()) {
                    _iter_dose.Create(_iter_prev.Current, m.GetAtomizedName(74), m.GetAtomizedName(81));
                    while (_iter_dose.MoveNext()) {
                        string areaValue = "";
                        _iter_area.Create(_iter_dose.Current, m.GetAtomizedName(75), m.GetAtomizedName(81));
                        while (_iter_area.MoveNext()) {
                            _nav_area = XmlQueryRuntime.SyncToNavigator(_nav_area, _iter_area.Current);
                            if (_nav_area.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                                areaValue = _nav_area.Value;
                                break;
                            }
                        }
                        __output.WriteStringUnchecked(areaValue);
                        _iter_clock.Create(_iter_dose.Current, m.GetAtomizedName(76), m.GetAtomizedName(81));
                        __output.WriteStringUnchecked(_iter_clock.MoveNext() == false ? "" : _iter_clock.Current.Value);
                    }
                }
                XPathNavigator previousTimeDose = m.EndRtfConstruction(out __output);
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                // One sort key is added and finished for each cloned dose. This keeps keys and
                // sequence positions index-aligned for SortByKeys.
                seq_areas = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_areas);
                keys_areas.Create();
                _iter_dose.Create(entry, m.GetAtomizedName(74), m.GetAtomizedName(81));
                while (_iter_dose.MoveNext()) {
                    seq_areas.AddClone(_iter_dose.Current);
                    System.Xml.Xsl.Runtime.XmlCollation collation = m.GetCollation(0);
                    string areaValue = "";
                    _iter_area.Create(_iter_dose.Current, m.GetAtomizedName(75), m.GetAtomizedName(81));
                    while (_iter_area.MoveNext()) {
                        _nav_area = XmlQueryRuntime.SyncToNavigator(_nav_area, _iter_area.Current);
                        if (_nav_area.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            areaValue = _nav_area.Value;
                            break;
                        }
                    }
                    keys_areas.AddStringSortKey(collation, areaValue);
                    keys_areas.FinishSortKeys();
                }
                seq_areas.SortByKeys(keys_areas.Keys);
                // Writes the area values again in sorted order. For areas "B","A" in document
                // order, the fragment reads "AB" under the first collation.
                for (int j = 0; j < ((System.Collections.Generic.IList<XPathNavigator>)seq_areas).Count; j++) {
                    XPathNavigator dose = ((System.Collections.Generic.IList<XPathNavigator>)seq_areas)[j];
                    string areaValue = "";
                    _iter_area.Create(dose, m.GetAtomizedName(75), m.GetAtomizedName(81));
                    while (_iter_area.MoveNext()) {
                        _nav_area = XmlQueryRuntime.SyncToNavigator(_nav_area, _iter_area.Current);
                        if (_nav_area.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            areaValue = _nav_area.Value;
                            break;
                        }
                    }
                    __output.WriteStringUnchecked(areaValue);
                }
                XPathNavigator unionOmrade = m.EndRtfConstruction(out __output);
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                // The sorted area fragment is wrapped as a one-item sequence and passed to rg.
                // Whatever rg writes becomes unionUnikOmrade.
                seq_rg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_rg, unionOmrade);
                rg(m, seq_rg);
                XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out __output);
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                seq_clocks = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_clocks);
                keys_clocks.Create();
                // The doses are sorted by the text of their first 76 child, with "" as the key
                // when that child is missing. Each 76 child of a dose is then rendered below, not
                // just the first one.
                _iter_dose.Create(entry, m.GetAtomizedName(74), m.GetAtomizedName(81));
                while (_iter_dose.MoveNext()) {
                    seq_clocks.AddClone(_iter_dose.Current);
                    System.Xml.Xsl.Runtime.XmlCollation collation = m.GetCollation(0);
                    _iter_clock.Create(_iter_dose.Current, m.GetAtomizedName(76), m.GetAtomizedName(81));
                    keys_clocks.AddStringSortKey(collation, _iter_clock.MoveNext() == false ? "" : _iter_clock.Current.Value);
                    keys_clocks.FinishSortKeys();
                }
                seq_clocks.SortByKeys(keys_clocks.Keys);
                for (int j = 0; j < ((System.Collections.Generic.IList<XPathNavigator>)seq_clocks).Count; j++) {
                    XPathNavigator dose = ((System.Collections.Generic.IList<XPathNavigator>)seq_clocks)[j];
                    _iter_clock.Create(dose, m.GetAtomizedName(76), m.GetAtomizedName(81));
                    while (_iter_clock.MoveNext()) {
                        // The fragment writer is saved before a nested fragment is started for om.
                        // EndRtfConstruction restores __output to it, and the nested result's
                        // space-normalized text is appended to the outer clock fragment.
                        System.Xml.Xsl.Runtime.XmlQueryOutput clockOutput = __output;
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                        seq_om = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_om, _iter_clock.Current);
                        om(m, seq_om);
                        clockOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out __output).Value));
                    }
                }
                XPathNavigator unionKlokke = m.EndRtfConstruction(out __output);
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out __output);
                // The sorted clock fragment goes through ri, and its output is kept as
                // unionUnikKlokke for the header and for to.
                seq_ri = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_ri, unionKlokke);
                ri(m, seq_ri);
                XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out __output);
                // A header row is written only when the current dose text differs from the
                // previous one and is not a prefix of it. If current is "A08" and previous is
                // "A08B20", no header is written. If previous is "", a header is written. An empty
                // current text is a prefix of anything, so it never produces a header.
                if (string.Equals(currentTimeDose.Value, previousTimeDose.Value) == false && XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value) == false) {
                    // All fragments are closed by now, so this row goes to the main output rather
                    // than into a fragment.
                    __output.WriteStartElementLocalName("tr");
                    // The "Dato" cell depends on a direct 70 child. The following cells depend on
                    // descendants anywhere under the entry, matched by name filters 44, 42 and 43.
                    _iter_date.Create(entry, m.GetAtomizedName(70), m.GetAtomizedName(81));
                    if (_iter_date.MoveNext()) {
                        __output.StartElementContentUnchecked();
                        __output.WriteStartElementUnchecked("th");
                        __output.StartElementContentUnchecked();
                        __output.WriteStringUnchecked("Dato");
                        __output.WriteEndElementUnchecked("th");
                    }
                    _iter_desc.Create(entry, m.GetNameFilter(44), false);
                    if (_iter_desc.MoveNext()) {
                        __output.WriteStartElementLocalName("th");
                        __output.StartElementContentUnchecked();
                        __output.WriteStringUnchecked("Infusjonshastighet");
                        __output.WriteEndElement();
                    }
                    _iter_desc.Create(entry, m.GetNameFilter(42), false);
                    if (_iter_desc.MoveNext()) {
                        // rh and rj receive the unique area and unique clock fragments, and write
                        // their own cells into the open row.
                        seq_rh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_rh, unionUnikOmrade);
                        rh(m, seq_rh);
                    }
                    _iter_desc.Create(entry, m.GetNameFilter(43), false);
                    if (_iter_desc.MoveNext()) {
                        seq_rj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq_rj, unionUnikKlokke);
                        rj(m, seq_rj);
                    }
                    __output.WriteEndElement();
                }
                // The 1-based position and the total entry count are passed as doubles, together
                // with every fragment built for this entry.
                to(m, entry, XsltConvert.ToDouble(position), XsltConvert.ToDouble(((System.Collections.Generic.IList<XPathNavigator>)seq_entries).Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
            }
            // Runs for every entry, including those without a 74 child, using the same 1-based
            // position.
            tn(m, entry, XsltConvert.ToDouble(position), doseringOK);
        }
    }

    /// <summary>
    /// Passes all its arguments unchanged to tp.
    /// </summary>
    private static void tn(XmlQueryRuntime m, XPathNavigator n, double d, XPathNavigator doseringOK) {
        System.Xml.Xsl.Runtime.XmlQueryOutput __output = m.Output;
        tp(m, n, d, doseringOK);
    }

    /// <summary>
    /// Passes the entry, its position, the total count and all the dose fragments unchanged to tu.
    /// </summary>
    private static void to(XmlQueryRuntime m, XPathNavigator n, double d, double u, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {
        System.Xml.Xsl.Runtime.XmlQueryOutput __output = m.Output;
        tu(m, n, d, u, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
    }
}

#pragma warning disable 1591

namespace System.Xml.Xsl.Runtime {
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    
    public static partial class m812htmlv25 {
        
        /// <summary>
        /// Writes a two-column header row and a matching data row, each cell 25% wide. Each data
        /// cell holds the text of the first child element with its name, or nothing when that child
        /// is absent. If the context node also has the child element read by m_iter, two more rows
        /// follow: a "Merknad" header spanning three columns and a cell with that child's text.
        /// </summary>
        private static void axp(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            XmlQueryOutput results = m.Output;
            results.WriteStartElementLocalName("tr");
            results.StartElementContentUnchecked();
            results.WriteStartElementUnchecked("th");
            results.WriteStartAttributeUnchecked("width");
            results.WriteStringUnchecked("25%");
            results.WriteEndAttributeUnchecked();
            results.StartElementContentUnchecked();
            results.WriteStringUnchecked("Utleverer");
            results.WriteEndElementUnchecked("th");
            results.WriteStartElementUnchecked("th");
            results.WriteStartAttributeUnchecked("width");
            results.WriteStringUnchecked("25%");
            results.WriteEndAttributeUnchecked();
            results.StartElementContentUnchecked();
            results.WriteStringUnchecked("Orgnr. utlev.");
            results.WriteEndElementUnchecked("th");
            // Closes the header tr opened by the checked WriteStartElementLocalName, so the data
            // row that follows is its sibling and not nested inside it.
            results.WriteEndElement();
            results.WriteStartElementLocalName("tr");
            results.StartElementContentUnchecked();
            results.WriteStartElementUnchecked("td");
            results.WriteStartAttributeUnchecked("width");
            results.WriteStringUnchecked("25%");
            results.WriteEndAttributeUnchecked();
            results.StartElementContentUnchecked();
            ElementContentIterator j_iter = new ElementContentIterator();
            j_iter.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(14));
            // Only the first matching child is read. When there is none, MoveNext is false and an
            // empty string is written, so the td is still produced and the row keeps two cells.
            results.WriteStringUnchecked(j_iter.MoveNext() ? j_iter.Current.Value : "");
            results.WriteEndElementUnchecked("td");
            results.WriteStartElementUnchecked("td");
            results.WriteStartAttributeUnchecked("width");
            results.WriteStringUnchecked("25%");
            results.WriteEndAttributeUnchecked();
            results.StartElementContentUnchecked();
            ElementContentIterator l_iter = new ElementContentIterator();
            l_iter.Create(n, m.GetAtomizedName(112), m.GetAtomizedName(14));
            results.WriteStringUnchecked(l_iter.MoveNext() ? l_iter.Current.Value : "");
            results.WriteEndElementUnchecked("td");
            results.WriteEndElement();
            ElementContentIterator m_iter = new ElementContentIterator();
            m_iter.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
            // m_iter only tests whether the remark child exists. Its text is read again through
            // remark_iter in whichever branch below runs.
            if (m_iter.MoveNext()) {
                results.WriteStartElementLocalName("tr");
                results.StartElementContentUnchecked();
                results.WriteStartElementUnchecked("th");
                results.WriteStartAttributeUnchecked("colspan");
                results.WriteStringUnchecked("3");
                results.WriteEndAttributeUnchecked();
                results.StartElementContentUnchecked();
                results.WriteStringUnchecked("Merknad");
                results.WriteEndElementUnchecked("th");
                results.WriteEndElement();
                // The row is opened before the branch. Each branch starts its content and writes
                // exactly one td, so the row is valid either way.
                results.WriteStartElementLocalName("tr");
                ElementContentIterator n_iter = new ElementContentIterator();
                n_iter.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                // Created once and initialised with Create inside whichever branch runs. Both
                // branches read the same remark child.
                ElementContentIterator remark_iter = new ElementContentIterator();
                // The only difference between the branches is the colspan. If the child tested by
                // n_iter exists, the cell spans "3" like the header. If not, it spans "2" while
                // the header above still spans 3.
                if (n_iter.MoveNext()) {
                    results.StartElementContentUnchecked();
                    results.WriteStartElementUnchecked("td");
                    results.WriteStartAttributeUnchecked("colspan");
                    results.WriteStringUnchecked("3");
                    results.WriteEndAttributeUnchecked();
                    results.StartElementContentUnchecked();
                    remark_iter.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
                    results.WriteStringUnchecked(remark_iter.MoveNext() ? remark_iter.Current.Value : "");
                    results.WriteEndElementUnchecked("td");
                } else {
                    results.StartElementContentUnchecked();
                    results.WriteStartElementUnchecked("td");
                    results.WriteStartAttributeUnchecked("colspan");
                    results.WriteStringUnchecked("2");
                    results.WriteEndAttributeUnchecked();
                    results.StartElementContentUnchecked();
                    remark_iter.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
                    results.WriteStringUnchecked(remark_iter.MoveNext() ? remark_iter.Current.Value : "");
                    results.WriteEndElementUnchecked("td");
                }
                results.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Writes an identifier/name/specialty header row and data row for the context node. It
        /// writes nothing at all when the node has no child of the name read by j_iter. The name
        /// and specialty columns appear only when at least one such child carries the matching
        /// grandchild. Header and data cells are guarded by the same flags, so both rows always
        /// have the same number of columns.
        /// </summary>
        private static void axq(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            XmlQueryOutput results = m.Output;
            ElementContentIterator j_iter = new ElementContentIterator();
            j_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
            // Early exit: with no child group present, neither the header row nor the data row is
            // written.
            if (!j_iter.MoveNext()) {
                return;
            }
            bool hasName = false;
            ElementContentIterator k_iter = new ElementContentIterator();
            k_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
            // The loop stops at the first child group that has the grandchild. The scan restarts
            // from the first child with a fresh iterator instead of reusing j_iter.
            while (!hasName && k_iter.MoveNext()) {
                ElementContentIterator l_iter = new ElementContentIterator();
                l_iter.Create(k_iter.Current, m.GetAtomizedName(91), m.GetAtomizedName(14));
                hasName = l_iter.MoveNext();
            }
            // The second scan runs only when the first found nothing. So hasName is true if any
            // child group has either of the two name parts, and the name column is shown even when
            // only one part exists.
            if (!hasName) {
                ElementContentIterator m_iter = new ElementContentIterator();
                m_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
                while (!hasName && m_iter.MoveNext()) {
                    ElementContentIterator n_iter = new ElementContentIterator();
                    n_iter.Create(m_iter.Current, m.GetAtomizedName(92), m.GetAtomizedName(14));
                    hasName = n_iter.MoveNext();
                }
            }
            // hasSpecialty decides whether the third header cell and the third data cell are
            // written.
            bool hasSpecialty = false;
            ElementContentIterator o_iter = new ElementContentIterator();
            o_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
            while (!hasSpecialty && o_iter.MoveNext()) {
                ElementContentIterator p_iter = new ElementContentIterator();
                p_iter.Create(o_iter.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
                hasSpecialty = p_iter.MoveNext();
            }
            results.WriteStartElementLocalName("tr");
            results.StartElementContentUnchecked();
            results.WriteStartElementUnchecked("th");
            results.WriteStartAttributeUnchecked("width");
            results.WriteStringUnchecked("25%");
            results.WriteEndAttributeUnchecked();
            results.StartElementContentUnchecked();
            results.WriteStringUnchecked("HPR-id");
            results.WriteEndElementUnchecked("th");
            // The header cells follow the same order as the data cells below: identifier, then
            // name, then specialty.
            if (hasName) {
                results.WriteStartElementUnchecked("th");
                results.WriteStartAttributeUnchecked("width");
                results.WriteStringUnchecked("25%");
                results.WriteEndAttributeUnchecked();
                results.StartElementContentUnchecked();
                results.WriteStringUnchecked("Navn");
                results.WriteEndElementUnchecked("th");
            }
            if (hasSpecialty) {
                results.WriteStartElementUnchecked("th");
                results.WriteStartAttributeUnchecked("width");
                results.WriteStringUnchecked("25%");
                results.WriteEndAttributeUnchecked();
                results.StartElementContentUnchecked();
                results.WriteStringUnchecked("Spesialitet");
                results.WriteEndElementUnchecked("th");
            }
            results.WriteEndElement();
            results.WriteStartElementLocalName("tr");
            results.StartElementContentUnchecked();
            results.WriteStartElementUnchecked("td");
            results.WriteStartAttributeUnchecked("width");
            results.WriteStringUnchecked("25%");
            results.WriteEndAttributeUnchecked();
            results.StartElementContentUnchecked();
            // Searches two levels down: each child group, then each of its children read by
            // r_iter, then the first namespaced child read by s_iter. Both loops stop once hprId
            // is set, so only the first value found in document order is used. If nothing is
            // found, null becomes an empty cell.
            string hprId = null;
            ElementContentIterator q_iter = new ElementContentIterator();
            q_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
            while (hprId == null && q_iter.MoveNext()) {
                ElementContentIterator r_iter = new ElementContentIterator();
                r_iter.Create(q_iter.Current, m.GetAtomizedName(115), m.GetAtomizedName(14));
                while (hprId == null && r_iter.MoveNext()) {
                    ElementContentIterator s_iter = new ElementContentIterator();
                    s_iter.Create(r_iter.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                    if (s_iter.MoveNext()) {
                        hprId = s_iter.Current.Value;
                    }
                }
            }
            results.WriteStringUnchecked(hprId ?? "");
            results.WriteEndElementUnchecked("td");
            if (hasName) {
                results.WriteStartElementUnchecked("td");
                results.WriteStartAttributeUnchecked("width");
                results.WriteStringUnchecked("25%");
                results.WriteEndAttributeUnchecked();
                results.StartElementContentUnchecked();
                // Takes the text of the first child group that has the part read by u_iter. Later
                // groups are not consulted once a value is found.
                string givenName = null;
                ElementContentIterator t_iter = new ElementContentIterator();
                t_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
                while (givenName == null && t_iter.MoveNext()) {
                    ElementContentIterator u_iter = new ElementContentIterator();
                    u_iter.Create(t_iter.Current, m.GetAtomizedName(91), m.GetAtomizedName(14));
                    if (u_iter.MoveNext()) {
                        givenName = u_iter.Current.Value;
                    }
                }
                results.WriteStringUnchecked(givenName ?? "");
                // A no-break space (U+00A0) always separates the two name parts, even when one is
                // empty. For example, if only familyName is found, the cell starts with that
                // space.
                results.WriteStringUnchecked("\u00A0");
                string familyName = null;
                ElementContentIterator v_iter = new ElementContentIterator();
                v_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
                while (familyName == null && v_iter.MoveNext()) {
                    ElementContentIterator w_iter = new ElementContentIterator();
                    w_iter.Create(v_iter.Current, m.GetAtomizedName(92), m.GetAtomizedName(14));
                    if (w_iter.MoveNext()) {
                        familyName = w_iter.Current.Value;
                    }
                }
                results.WriteStringUnchecked(familyName ?? "");
                results.WriteEndElementUnchecked("td");
            }
            if (hasSpecialty) {
                // The width attribute has to be written before StartElementContentUnchecked. The
                // lookups in between write nothing, so content is started only after specialtyText
                // is known.
                results.WriteStartElementUnchecked("td");
                results.WriteStartAttributeUnchecked("width");
                results.WriteStringUnchecked("25%");
                results.WriteEndAttributeUnchecked();
                XPathNavigator attr = null;
                string specialtyText = null;
                ElementContentIterator x_iter = new ElementContentIterator();
                x_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
                while (specialtyText == null && x_iter.MoveNext()) {
                    ElementContentIterator y_iter = new ElementContentIterator();
                    y_iter.Create(x_iter.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
                    while (specialtyText == null && y_iter.MoveNext()) {
                        // MoveToAttribute moves attr itself off the element. SyncToNavigator
                        // therefore puts attr back on the current element on every pass, reusing
                        // one navigator instead of cloning each time.
                        attr = XmlQueryRuntime.SyncToNavigator(attr, y_iter.Current);
                        // The first element whose attribute is found supplies the text, and both
                        // loops then stop.
                        if (attr.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            specialtyText = attr.Value;
                        }
                    }
                }
                results.StartElementContentUnchecked();
                // Fallback when no element carries the first attribute. It writes a bold "Kodet: "
                // label followed by the second attribute of the first element that has it, or
                // nothing when neither attribute exists.
                if (specialtyText != null) {
                    results.WriteStringUnchecked(specialtyText);
                } else {
                    results.WriteStartElementUnchecked("b");
                    results.StartElementContentUnchecked();
                    results.WriteStringUnchecked("Kodet: ");
                    results.WriteEndElementUnchecked("b");
                    string specialtyCode = null;
                    ElementContentIterator z_iter = new ElementContentIterator();
                    z_iter.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
                    while (specialtyCode == null && z_iter.MoveNext()) {
                        ElementContentIterator code_iter = new ElementContentIterator();
                        code_iter.Create(z_iter.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
                        while (specialtyCode == null && code_iter.MoveNext()) {
                            attr = XmlQueryRuntime.SyncToNavigator(attr, code_iter.Current);
                            if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                specialtyCode = attr.Value;
                            }
                        }
                    }
                    results.WriteStringUnchecked(specialtyCode ?? "");
                }
                results.WriteEndElementUnchecked("td");
            }
            results.WriteEndElement();
        }
        
        /// <summary>
        /// For every node in the document that matches name filter 13, writes rows through axv and
        /// axu. Each node gets its 1-based position, and the total count goes to axv. For nodes
        /// with the child read by kj_iter, six fragments are built first. Two are concatenations of
        /// area and time values for this node and for one preceding sibling. The rest are sorted
        /// concatenations and their further-processed forms. A header row is written when the
        /// current text neither equals nor is a prefix of the previous text.
        /// </summary>
        private static void axt(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
            // results is replaced through the out parameters of StartRtfConstruction and
            // EndRtfConstruction below. At any point it is the writer for the fragment currently
            // open, or the main output.
            XmlQueryOutput results = m.Output;
            XPathNavigator attr = null;
            XmlQueryNodeSequence list_straner = XmlQueryNodeSequence.CreateOrReuse(null);
            XPathNavigator tempDR = null;
            // The scan starts from the document root, not from n. Every call therefore collects
            // the same nodes whatever n is.
            tempDR = XmlQueryRuntime.SyncToNavigator(tempDR, n);
            tempDR.MoveToRoot();
            DescendantIterator tempListTraversal_straner = new DescendantIterator();
            // The false argument leaves the root itself out of the matches. AddClone stores
            // copies, so the entries stay put while the iterator moves on.
            tempListTraversal_straner.Create(tempDR, m.GetNameFilter(13), false);
            while (tempListTraversal_straner.MoveNext()) {
                list_straner.AddClone(tempListTraversal_straner.Current);
            }
            // seq_n_pos is incremented before use, so the first entry gets position 1. For
            // example, three matches give positions 1, 2, 3 and a count of 3. list_straner_pos
            // starts at -1 so that the pre-increment reads index 0 first.
            int seq_n_pos = 0;
            int list_straner_pos = -1;
            while (list_straner_pos + 1 < list_straner.Count) {
                XPathNavigator dose = list_straner[++list_straner_pos];
                seq_n_pos++;
                ElementContentIterator kj_iter = new ElementContentIterator();
                kj_iter.Create(dose, m.GetAtomizedName(78), m.GetAtomizedName(41));
                // Fragments, the header row and axv only apply to entries that have at least one
                // child read by kj_iter. axu below runs for every entry.
                if (kj_iter.MoveNext()) {
                    // From here until EndRtfConstruction, everything written goes into a fragment
                    // instead of the main output. The fragment is returned as a navigator whose
                    // Value is all its text.
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                    ElementContentIterator kn_iter = new ElementContentIterator();
                    kn_iter.Create(dose, m.GetAtomizedName(78), m.GetAtomizedName(41));
                    while (kn_iter.MoveNext()) {
                        string omrade = null;
                        ElementContentIterator ko_iter = new ElementContentIterator();
                        ko_iter.Create(kn_iter.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                        while (omrade == null && ko_iter.MoveNext()) {
                            attr = XmlQueryRuntime.SyncToNavigator(attr, ko_iter.Current);
                            if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                omrade = attr.Value;
                            }
                        }
                        // For each child, appends the area attribute and then the time text, with
                        // no separator. For example, children ("a","08") and ("b","20") give
                        // currentTimeDose text "a08b20".
                        results.WriteStringUnchecked(omrade ?? "");
                        ElementContentIterator kp_iter = new ElementContentIterator();
                        kp_iter.Create(kn_iter.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                        results.WriteStringUnchecked(kp_iter.MoveNext() ? kp_iter.Current.Value : "");
                    }
                    XPathNavigator currentTimeDose = m.EndRtfConstruction(out results);
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                    // Only the first node returned by the preceding-sibling iterator contributes:
                    // the counter reaches 2 on the next one and breaks. With no such sibling,
                    // previousTimeDose has empty text.
                    int first_sibling_pos = 0;
                    PrecedingSiblingIterator kq_iter = new PrecedingSiblingIterator();
                    kq_iter.Create(dose, m.GetNameFilter(13));
                    while (kq_iter.MoveNext()) {
                        first_sibling_pos++;
                        if (first_sibling_pos > 1) {
                            break;
                        }
                        ElementContentIterator kr_iter = new ElementContentIterator();
                        kr_iter.Create(kq_iter.Current, m.GetAtomizedName(78), m.GetAtomizedName(41));
                        while (kr_iter.MoveNext()) {
                            string omrade = null;
                            ElementContentIterator ks_iter = new ElementContentIterator();
                            ks_iter.Create(kr_iter.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                            while (omrade == null && ks_iter.MoveNext()) {
                                attr = XmlQueryRuntime.SyncToNavigator(attr, ks_iter.Current);
                                if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    omrade = attr.Value;
                                }
                            }
                            results.WriteStringUnchecked(omrade ?? "");
                            ElementContentIterator klokke_iter = new ElementContentIterator();
                            klokke_iter.Create(kr_iter.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                            results.WriteStringUnchecked(klokke_iter.MoveNext() ? klokke_iter.Current.Value : "");
                        }
                    }
                    XPathNavigator previousTimeDose = m.EndRtfConstruction(out results);
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                    // Each child is collected and given one string sort key: its area attribute,
                    // under collation 0, or empty when absent. FinishSortKeys closes the key set
                    // for that item, so keys and items stay aligned one to one.
                    XmlQueryNodeSequence kt = XmlQueryNodeSequence.CreateOrReuse(null);
                    XmlSortKeyAccumulator kt_sort = new XmlSortKeyAccumulator();
                    kt_sort.Create();
                    ElementContentIterator ku_iter = new ElementContentIterator();
                    ku_iter.Create(dose, m.GetAtomizedName(78), m.GetAtomizedName(41));
                    while (ku_iter.MoveNext()) {
                        kt.AddClone(ku_iter.Current);
                        XmlCollation kt_collation = m.GetCollation(0);
                        string omrade = null;
                        ElementContentIterator kv_iter = new ElementContentIterator();
                        kv_iter.Create(ku_iter.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                        while (omrade == null && kv_iter.MoveNext()) {
                            attr = XmlQueryRuntime.SyncToNavigator(attr, kv_iter.Current);
                            if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                omrade = attr.Value;
                            }
                        }
                        kt_sort.AddStringSortKey(kt_collation, omrade ?? "");
                        kt_sort.FinishSortKeys();
                    }
                    // After sorting, only the area values are written, so unionOmrade is those
                    // values concatenated in sorted order. For example, areas "b" and "a" give
                    // "ab".
                    kt.SortByKeys(kt_sort.Keys);
                    int kt_seq_pos = -1;
                    while (kt_seq_pos + 1 < kt.Count) {
                        XPathNavigator unionOmradeItem = kt[++kt_seq_pos];
                        string omrade = null;
                        ElementContentIterator kk_iter = new ElementContentIterator();
                        kk_iter.Create(unionOmradeItem, m.GetAtomizedName(79), m.GetAtomizedName(41));
                        while (omrade == null && kk_iter.MoveNext()) {
                            attr = XmlQueryRuntime.SyncToNavigator(attr, kk_iter.Current);
                            if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                omrade = attr.Value;
                            }
                        }
                        results.WriteStringUnchecked(omrade ?? "");
                    }
                    XPathNavigator unionOmrade = m.EndRtfConstruction(out results);
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                    // The whole unionOmrade fragment is passed to atx as a single-item sequence.
                    // Whatever atx writes becomes unionUnikOmrade.
                    XmlQueryNodeSequence tempList_unionOmrade = XmlQueryNodeSequence.CreateOrReuse(null, unionOmrade);
                    atx(m, tempList_unionOmrade);
                    XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out results);
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                    // Same collect-and-sort pattern as above, but keyed on the time text read by
                    // ky_iter. A child without it sorts with an empty key.
                    XmlQueryNodeSequence kw = XmlQueryNodeSequence.CreateOrReuse(null);
                    XmlSortKeyAccumulator kw_sort = new XmlSortKeyAccumulator();
                    kw_sort.Create();
                    ElementContentIterator kx_iter = new ElementContentIterator();
                    kx_iter.Create(dose, m.GetAtomizedName(78), m.GetAtomizedName(41));
                    while (kx_iter.MoveNext()) {
                        kw.AddClone(kx_iter.Current);
                        XmlCollation kw_collation = m.GetCollation(0);
                        ElementContentIterator ky_iter = new ElementContentIterator();
                        ky_iter.Create(kx_iter.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                        kw_sort.AddStringSortKey(kw_collation, ky_iter.MoveNext() ? ky_iter.Current.Value : "");
                        kw_sort.FinishSortKeys();
                    }
                    kw.SortByKeys(kw_sort.Keys);
                    int kw_seq_pos = -1;
                    while (kw_seq_pos + 1 < kw.Count) {
                        XPathNavigator unionKlokkeItem = kw[++kw_seq_pos];
                        ElementContentIterator kz_iter = new ElementContentIterator();
                        kz_iter.Create(unionKlokkeItem, m.GetAtomizedName(80), m.GetAtomizedName(41));
                        // Every time child is handled, not just the first. The outer fragment
                        // writer is saved in results3 before a nested fragment replaces results.
                        // ari writes into the nested fragment, and its text is space-normalised
                        // (trimmed, inner runs collapsed to one space). EndRtfConstruction hands
                        // back the outer writer, and the normalised text is written through
                        // results3.
                        while (kz_iter.MoveNext()) {
                            XmlQueryOutput results3 = results;
                            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                            XmlQueryNodeSequence tempList_unionItem = XmlQueryNodeSequence.CreateOrReuse(null, kz_iter.Current);
                            ari(m, tempList_unionItem);
                            results3.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out results).Value));
                        }
                    }
                    XPathNavigator unionKlokke = m.EndRtfConstruction(out results);
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out results);
                    XmlQueryNodeSequence tempList_unionKlokke = XmlQueryNodeSequence.CreateOrReuse(null, unionKlokke);
                    // unionKlokke, built just above, goes to atz as a single item. Its output
                    // becomes unionUnikKlokke.
                    atz(m, tempList_unionKlokke);
                    XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out results);
                    // XPath starts-with semantics apply. For example, current "a08" and previous
                    // "a08b20" give no header row, while current "b20" and previous "a08" do. An
                    // empty current text also suppresses the row, because every string starts with
                    // the empty string.
                    if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value)) {
                        // The row's cells depend on the entry. A "Dato" cell is written when the
                        // child read by la_iter exists, and an "Infusjonshastighet" cell when any
                        // descendant matches filter 28. After those, aty and aua receive the
                        // unique-area and unique-time fragments when descendants match filters 44
                        // and 45.
                        results.WriteStartElementLocalName("tr");
                        ElementContentIterator la_iter = new ElementContentIterator();
                        la_iter.Create(dose, m.GetAtomizedName(74), m.GetAtomizedName(41));
                        if (la_iter.MoveNext()) {
                            results.StartElementContentUnchecked();
                            results.WriteStartElementUnchecked("th");
                            results.StartElementContentUnchecked();
                            results.WriteStringUnchecked("Dato");
                            results.WriteEndElementUnchecked("th");
                        }
                        DescendantIterator lb_iterator = new DescendantIterator();
                        lb_iterator.Create(dose, m.GetNameFilter(28), false);
                        if (lb_iterator.MoveNext()) {
                            results.WriteStartElementLocalName("th");
                            results.StartElementContentUnchecked();
                            results.WriteStringUnchecked("Infusjonshastighet");
                            results.WriteEndElement();
                        }
                        DescendantIterator lc_iterator = new DescendantIterator();
                        lc_iterator.Create(dose, m.GetNameFilter(44), false);
                        if (lc_iterator.MoveNext()) {
                            XmlQueryNodeSequence tempList_unionUnikOmrade = XmlQueryNodeSequence.CreateOrReuse(null, unionUnikOmrade);
                            aty(m, tempList_unionUnikOmrade);
                        }
                        DescendantIterator ld_iterator = new DescendantIterator();
                        ld_iterator.Create(dose, m.GetNameFilter(45), false);
                        if (ld_iterator.MoveNext()) {
                            XmlQueryNodeSequence tempList_unionUnikKlokke = XmlQueryNodeSequence.CreateOrReuse(null, unionUnikKlokke);
                            aua(m, tempList_unionUnikKlokke);
                        }
                        results.WriteEndElement();
                    }
                    axv(m, dose, XsltConvert.ToDouble(seq_n_pos), XsltConvert.ToDouble(list_straner.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
                }
                // Runs for every collected entry, including those that skipped the fragment block.
                // It receives the same 1-based position.
                axu(m, dose, XsltConvert.ToDouble(seq_n_pos), doseringOK);
            }
        }
        
        /// <summary>
        /// Passes the node, its position and doseringOK unchanged to axw.
        /// </summary>
        private static void axu(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double position, System.Xml.XPath.XPathNavigator doseringOK) {
            XmlQueryOutput results = m.Output;
            axw(m, n, position, doseringOK);
        }
        
        /// <summary>
        /// Passes all eleven arguments, in the same order, to ayb.
        /// </summary>
        private static void axv(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double pos, double doseringCount, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Xml.XPath.XPathNavigator previousTimeDose, System.Xml.XPath.XPathNavigator currentTimeDose, System.Xml.XPath.XPathNavigator doseringOK) {
            XmlQueryOutput results = m.Output;
            ayb(m, n, pos, doseringCount, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
        }
    }
}
#pragma warning restore 1591

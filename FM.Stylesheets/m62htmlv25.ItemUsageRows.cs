/*
 * Renders HTML table rows for item and usage data from an XML document, writing them through the
 * XmlQueryOutput held by the runtime m. ty writes an item header row whose columns depend on which
 * nodes exist and a data row that ub continues, then always hands off to tz. tz writes a usage
 * header row and, only when it writes one, calls ua for the matching data row. ue writes one row
 * from nodes under the context node n and ends it with uf's cell, and uc writes a single cell. ty,
 * tz and ua search the whole document from its root, while uc, ue and uf look only at n's children
 * or descendants, so the same context node can give different results in the two groups.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {

    /// <summary>
    /// Decides whether the item table has anything to show by checking four sources in turn and
    /// stopping at the first hit: a filter-56 descendant anywhere in the document, a child of n
    /// named by atomized names 54/80, a filter-59 descendant, and a child named 121/80. With a hit
    /// it writes a header row and a data row; with none it writes nothing itself. tz is called in
    /// both cases, so the usage rows never depend on this check.
    /// </summary>
    private static void ty(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator _m62htmlv25iter = default (DescendantIterator);
        XmlQueryOutput _outPut = m.Output;
        XPathNavigator _cur0 = null;
        _cur0 = SyncToNavigator(_cur0, n);
        // Moving to the root makes the descendant search below cover the whole document, not just
        // n's subtree.
        _cur0.MoveToRoot();
        // The false argument means the root node itself is not tested against filter 56, only its
        // descendants.
        _m62htmlv25iter.Create(_cur0, m.GetNameFilter(56), false);
        bool hasHeader = _m62htmlv25iter.MoveNext();
        if (!hasHeader) {
            ElementContentIterator _m62htmlv25iter2 = default (ElementContentIterator);
            // ElementContentIterator only sees direct child elements of n, unlike the
            // document-wide descendant checks around it.
            _m62htmlv25iter2.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(80));
            hasHeader = _m62htmlv25iter2.MoveNext();
            if (!hasHeader) {
                XPathNavigator _cur1 = null;
                _cur1 = SyncToNavigator(_cur1, n);
                _cur1.MoveToRoot();
                DescendantIterator _m62htmlv25iter3 = default (DescendantIterator);
                _m62htmlv25iter3.Create(_cur1, m.GetNameFilter(59), false);
                hasHeader = _m62htmlv25iter3.MoveNext();
                if (!hasHeader) {
                    ElementContentIterator _m62htmlv25iter4 = default (ElementContentIterator);
                    _m62htmlv25iter4.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(80));
                    hasHeader = _m62htmlv25iter4.MoveNext();
                }
            }
        }
        if (hasHeader) {
            // Each condition that can set hasHeader also emits a th below, so a written header row
            // has at least one and at most three cells.
            _outPut.WriteStartElementLocalName("tr");
            XPathNavigator _cur5 = null;
            _cur5 = SyncToNavigator(_cur5, n);
            _cur5.MoveToRoot();
            DescendantIterator _m62htmlv25iter6 = default (DescendantIterator);
            _m62htmlv25iter6.Create(_cur5, m.GetNameFilter(56), false);
            // Re-tests filter 56: the earlier test only decided whether the row exists, and this
            // one decides whether the Varenummer column is in it.
            if (_m62htmlv25iter6.MoveNext()) {
                // The unchecked calls close the tr start tag directly because nothing has been
                // written into the row yet. Later cells use the checked
                // WriteStartElementLocalName, since whether the start tag is already closed
                // depends on whether this cell was written.
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStartElementUnchecked("th");
                _outPut.WriteStartAttributeUnchecked("width");
                _outPut.WriteStringUnchecked("25%");
                _outPut.WriteEndAttributeUnchecked();
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStringUnchecked("Varenummer");
                _outPut.WriteEndElementUnchecked("th");
            }
            // columnWritten makes the second column a single choice: the first label whose
            // condition holds is written and the remaining checks are skipped.
            bool columnWritten = false;
            ElementContentIterator _m62htmlv25iter7 = default (ElementContentIterator);
            _m62htmlv25iter7.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(80));
            // Priority order: child 54 with filter 59 gives Antall/Pakningsinfo; child 54 with
            // filter 60 gives Antall/PakningsinfoResept; filter 60 alone gives PakningsinfoResept;
            // filter 59 alone gives Pakningsinfo; child 54 alone gives Antall. Example: with child
            // 54 and both filters present, the label is Antall/Pakningsinfo, because 59 is tested
            // before 60.
            if (_m62htmlv25iter7.MoveNext()) {
                XPathNavigator _cur8 = null;
                _cur8 = SyncToNavigator(_cur8, n);
                _cur8.MoveToRoot();
                DescendantIterator _m62htmlv25iter9 = default (DescendantIterator);
                _m62htmlv25iter9.Create(_cur8, m.GetNameFilter(59), false);
                if (_m62htmlv25iter9.MoveNext()) {
                    _outPut.WriteStartElementLocalName("th");
                    _outPut.WriteStartAttributeUnchecked("width");
                    _outPut.WriteStringUnchecked("25%");
                    _outPut.WriteEndAttributeUnchecked();
                    _outPut.StartElementContentUnchecked();
                    _outPut.WriteStringUnchecked("Antall/Pakningsinfo");
                    _outPut.WriteEndElement();
                    columnWritten = true;
                }
            }
            if (!columnWritten) {
                ElementContentIterator _m62htmlv25iter10 = default (ElementContentIterator);
                _m62htmlv25iter10.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(80));
                if (_m62htmlv25iter10.MoveNext()) {
                    XPathNavigator _cur11 = null;
                    _cur11 = SyncToNavigator(_cur11, n);
                    _cur11.MoveToRoot();
                    DescendantIterator _m62htmlv25iter12 = default (DescendantIterator);
                    _m62htmlv25iter12.Create(_cur11, m.GetNameFilter(60), false);
                    if (_m62htmlv25iter12.MoveNext()) {
                        _outPut.WriteStartElementLocalName("th");
                        _outPut.WriteStartAttributeUnchecked("width");
                        _outPut.WriteStringUnchecked("25%");
                        _outPut.WriteEndAttributeUnchecked();
                        _outPut.StartElementContentUnchecked();
                        _outPut.WriteStringUnchecked("Antall/PakningsinfoResept");
                        _outPut.WriteEndElement();
                        columnWritten = true;
                    }
                }
            }
            // Reached only when neither child-54 combination applied, so here filter 60 is tested
            // before filter 59; with both filters present and no child 54, the label is
            // PakningsinfoResept.
            if (!columnWritten) {
                XPathNavigator _cur13 = null;
                _cur13 = SyncToNavigator(_cur13, n);
                _cur13.MoveToRoot();
                DescendantIterator _m62htmlv25iter14 = default (DescendantIterator);
                _m62htmlv25iter14.Create(_cur13, m.GetNameFilter(60), false);
                if (_m62htmlv25iter14.MoveNext()) {
                    _outPut.WriteStartElementLocalName("th");
                    _outPut.WriteStartAttributeUnchecked("width");
                    _outPut.WriteStringUnchecked("25%");
                    _outPut.WriteEndAttributeUnchecked();
                    _outPut.StartElementContentUnchecked();
                    _outPut.WriteStringUnchecked("PakningsinfoResept");
                    _outPut.WriteEndElement();
                } else {
                    XPathNavigator _cur15 = null;
                    _cur15 = SyncToNavigator(_cur15, n);
                    _cur15.MoveToRoot();
                    DescendantIterator _m62htmlv25iter16 = default (DescendantIterator);
                    _m62htmlv25iter16.Create(_cur15, m.GetNameFilter(59), false);
                    if (_m62htmlv25iter16.MoveNext()) {
                        _outPut.WriteStartElementLocalName("th");
                        _outPut.WriteStartAttributeUnchecked("width");
                        _outPut.WriteStringUnchecked("25%");
                        _outPut.WriteEndAttributeUnchecked();
                        _outPut.StartElementContentUnchecked();
                        _outPut.WriteStringUnchecked("Pakningsinfo");
                        _outPut.WriteEndElement();
                    } else {
                        // Last fallback: a child 54 with neither filter 59 nor filter 60 anywhere
                        // in the document gives the plain Antall column.
                        ElementContentIterator _m62htmlv25iter17 = default (ElementContentIterator);
                        _m62htmlv25iter17.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(80));
                        if (_m62htmlv25iter17.MoveNext()) {
                            _outPut.WriteStartElementLocalName("th");
                            _outPut.WriteStartAttributeUnchecked("width");
                            _outPut.WriteStringUnchecked("25%");
                            _outPut.WriteEndAttributeUnchecked();
                            _outPut.StartElementContentUnchecked();
                            _outPut.WriteStringUnchecked("Antall");
                            _outPut.WriteEndElement();
                        }
                    }
                }
            }
            // Reit is independent of the second column and is added after it whenever n has a
            // 121/80 child.
            ElementContentIterator _m62htmlv25iter18 = default (ElementContentIterator);
            _m62htmlv25iter18.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(80));
            if (_m62htmlv25iter18.MoveNext()) {
                _outPut.WriteStartElementLocalName("th");
                _outPut.WriteStartAttributeUnchecked("width");
                _outPut.WriteStringUnchecked("25%");
                _outPut.WriteEndAttributeUnchecked();
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStringUnchecked("Reit");
                _outPut.WriteEndElement();
            }
            // Closes the header row; the data row opens a new tr.
            _outPut.WriteEndElement();
            // Data row: only the Varenummer cell is written here, guarded by the same filter-56
            // test as its heading so the column stays aligned.
            _outPut.WriteStartElementLocalName("tr");
            XPathNavigator _cur19 = null;
            _cur19 = SyncToNavigator(_cur19, n);
            _cur19.MoveToRoot();
            DescendantIterator _m62htmlv25iter20 = default (DescendantIterator);
            _m62htmlv25iter20.Create(_cur19, m.GetNameFilter(56), false);
            if (_m62htmlv25iter20.MoveNext()) {
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStartElementUnchecked("td");
                _outPut.WriteStartAttributeUnchecked("width");
                _outPut.WriteStringUnchecked("25%");
                _outPut.WriteEndAttributeUnchecked();
                _outPut.StartElementContentUnchecked();
                {
                    XmlQueryOutput _outPut21 = _outPut;

                    XPathNavigator _cur22 = default (XPathNavigator);;
                    _cur22 = SyncToNavigator(_cur22, n);
                    _cur22.MoveToRoot();
                    DescendantIterator _m62htmlv25iter23 = default (DescendantIterator);
                    _m62htmlv25iter23.Create(_cur22, m.GetNameFilter(56), false);
                    // Writes the string value of the first filter-56 descendant in document order;
                    // the empty-string branch only covers an iterator that finds nothing.
                    _outPut21.WriteStringUnchecked(!_m62htmlv25iter23.MoveNext() ? "" : _m62htmlv25iter23.Current.Value);
                }
                _outPut.WriteEndElementUnchecked("td");
            }
            // ub runs while the data row is still open, so anything it writes lands after the
            // Varenummer cell and inside this tr.
            m62htmlv25.ub(m, n);
            _outPut.WriteEndElement();
        }

        // Runs whether or not any item rows were written above.
        m62htmlv25.tz(m, n);
    }

    /// <summary>
    /// Writes the usage header row when at least one descendant matched by filter 61, 62, 63 or 64
    /// exists anywhere in the document. It writes one th per matching filter, always in that order.
    /// When none match, it returns before writing anything, and ua, which writes the matching data
    /// row, is not called either.
    /// </summary>
    private static void tz(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator _m62htmlv25iter = default (DescendantIterator);
        XmlQueryOutput _outPut = m.Output;
        XPathNavigator _cur0 = null;
        _cur0 = SyncToNavigator(_cur0, n);
        _cur0.MoveToRoot();
        _m62htmlv25iter.Create(_cur0, m.GetNameFilter(61), false);
        // The tests stop at the first filter that matches; each header cell below re-runs its own
        // test.
        bool hasHeader = _m62htmlv25iter.MoveNext();
        if (!hasHeader) {
            XPathNavigator _cur1 = null;
            _cur1 = SyncToNavigator(_cur1, n);
            _cur1.MoveToRoot();
            DescendantIterator _m62htmlv25iter2 = default (DescendantIterator);
            _m62htmlv25iter2.Create(_cur1, m.GetNameFilter(62), false);
            hasHeader = _m62htmlv25iter2.MoveNext();
            if (!hasHeader) {
                XPathNavigator _cur3 = null;
                _cur3 = SyncToNavigator(_cur3, n);
                _cur3.MoveToRoot();
                DescendantIterator _m62htmlv25iter4 = default (DescendantIterator);
                _m62htmlv25iter4.Create(_cur3, m.GetNameFilter(63), false);
                hasHeader = _m62htmlv25iter4.MoveNext();
                if (!hasHeader) {
                    XPathNavigator _cur5 = null;
                    _cur5 = SyncToNavigator(_cur5, n);
                    _cur5.MoveToRoot();
                    DescendantIterator _m62htmlv25iter6 = default (DescendantIterator);
                    _m62htmlv25iter6.Create(_cur5, m.GetNameFilter(64), false);
                    hasHeader = _m62htmlv25iter6.MoveNext();
                }
            }
        }
        // No usage data anywhere: neither the header nor the data row is written.
        if (!hasHeader) {
            return;
        }
        _outPut.WriteStartElementLocalName("tr");
        XPathNavigator _cur7 = null;
        _cur7 = SyncToNavigator(_cur7, n);
        _cur7.MoveToRoot();
        DescendantIterator _m62htmlv25iter8 = default (DescendantIterator);
        _m62htmlv25iter8.Create(_cur7, m.GetNameFilter(61), false);
        // Only this first possible cell may close the tr start tag with unchecked calls; the later
        // cells use checked calls because this one may be missing.
        if (_m62htmlv25iter8.MoveNext()) {
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStartElementUnchecked("th");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStringUnchecked("Doseringsveiledning");
            _outPut.WriteEndElementUnchecked("th");
        }
        XPathNavigator _cur9 = null;
        _cur9 = SyncToNavigator(_cur9, n);
        _cur9.MoveToRoot();
        DescendantIterator _m62htmlv25iter10 = default (DescendantIterator);
        _m62htmlv25iter10.Create(_cur9, m.GetNameFilter(62), false);
        // Each remaining column is tested on its own, so a missing filter just drops its column.
        // For example, with only 62 and 64 present, the row holds Bruksområde and Kombinasjon.
        if (_m62htmlv25iter10.MoveNext()) {
            _outPut.WriteStartElementLocalName("th");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStringUnchecked("Bruksområde");
            _outPut.WriteEndElement();
        }
        XPathNavigator _cur11 = null;
        _cur11 = SyncToNavigator(_cur11, n);
        _cur11.MoveToRoot();
        DescendantIterator _m62htmlv25iter12 = default (DescendantIterator);
        _m62htmlv25iter12.Create(_cur11, m.GetNameFilter(63), false);
        if (_m62htmlv25iter12.MoveNext()) {
            _outPut.WriteStartElementLocalName("th");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStringUnchecked("Bruk");
            _outPut.WriteEndElement();
        }
        XPathNavigator _cur13 = null;
        _cur13 = SyncToNavigator(_cur13, n);
        _cur13.MoveToRoot();
        DescendantIterator _m62htmlv25iter14 = default (DescendantIterator);
        _m62htmlv25iter14.Create(_cur13, m.GetNameFilter(64), false);
        if (_m62htmlv25iter14.MoveNext()) {
            _outPut.WriteStartElementLocalName("th");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStringUnchecked("Kombinasjon");
            _outPut.WriteEndElement();
        }
        // The header row must be closed before ua opens the data row, so ua is called after this
        // end tag.
        _outPut.WriteEndElement();
        m62htmlv25.ua(m, n);
    }

    /// <summary>
    /// Writes the usage data row with the same four optional columns as tz's header, each guarded
    /// by the same filter test so cells line up under their headings. Three cells show a value
    /// taken from the first matching node in the whole document; the filter-64 cell sums up all
    /// matches.
    /// </summary>
    private static void ua(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator _m62htmlv25iter = default (DescendantIterator);
        XmlQueryOutput _outPut = m.Output;
        _outPut.WriteStartElementLocalName("tr");
        XPathNavigator _cur0 = null;
        _cur0 = SyncToNavigator(_cur0, n);
        _cur0.MoveToRoot();
        _m62htmlv25iter.Create(_cur0, m.GetNameFilter(61), false);
        if (_m62htmlv25iter.MoveNext()) {
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStartElementUnchecked("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            {
                XmlQueryOutput _outPut1 = _outPut;

                XPathNavigator _cur2 = default (XPathNavigator);;
                _cur2 = SyncToNavigator(_cur2, n);
                _cur2.MoveToRoot();
                DescendantIterator _m62htmlv25iter3 = default (DescendantIterator);
                _m62htmlv25iter3.Create(_cur2, m.GetNameFilter(61), false);
                // Writes the string value of the first filter-61 descendant, or nothing if the
                // iterator finds none.
                _outPut1.WriteStringUnchecked(!_m62htmlv25iter3.MoveNext() ? "" : _m62htmlv25iter3.Current.Value);
            }
            _outPut.WriteEndElementUnchecked("td");
        }
        XPathNavigator _cur4 = null;
        _cur4 = SyncToNavigator(_cur4, n);
        _cur4.MoveToRoot();
        // The shared iterator is re-created with a new filter, so the earlier filter-61 scan has
        // no effect on this one.
        _m62htmlv25iter.Create(_cur4, m.GetNameFilter(62), false);
        if (_m62htmlv25iter.MoveNext()) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            {
                XmlQueryOutput _outPut5 = _outPut;

                XPathNavigator _cur6 = default (XPathNavigator);;
                _cur6 = SyncToNavigator(_cur6, n);
                _cur6.MoveToRoot();
                DescendantIterator _m62htmlv25iter7 = default (DescendantIterator);
                _m62htmlv25iter7.Create(_cur6, m.GetNameFilter(62), false);
                _outPut5.WriteStringUnchecked(!_m62htmlv25iter7.MoveNext() ? "" : _m62htmlv25iter7.Current.Value);
            }
            _outPut.WriteEndElement();
        }
        XPathNavigator _cur8 = null;
        _cur8 = SyncToNavigator(_cur8, n);
        _cur8.MoveToRoot();
        _m62htmlv25iter.Create(_cur8, m.GetNameFilter(63), false);
        if (_m62htmlv25iter.MoveNext()) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            XPathNavigator _cur9 = default (XPathNavigator);
            XPathNavigator _cur10 = default (XPathNavigator);;
            _cur9 = SyncToNavigator(_cur9, n);
            _cur9.MoveToRoot();
            DescendantIterator _m62htmlv25iter11 = default (DescendantIterator);
            _m62htmlv25iter11.Create(_cur9, m.GetNameFilter(63), false);
            // hasCode becomes true when any filter-63 descendant carries the attribute with
            // atomized names 21/1; the scan stops at the first such node.
            bool hasCode = false;
            while (_m62htmlv25iter11.MoveNext()) {
                _cur10 = SyncToNavigator(_cur10, _m62htmlv25iter11.Current);
                if (_cur10.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                    hasCode = true;
                    break;
                }
            }
            // With that attribute absent everywhere, the cell shows a bold "Kodet: " label. The
            // label is followed by the attribute-19 value of the first filter-63 node that has
            // one, or by nothing when no node has it.
            if (!hasCode) {
                // Closes the td start tag after its width attribute so the b element becomes
                // content.
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStartElementUnchecked("b");
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStringUnchecked("Kodet: ");
                _outPut.WriteEndElementUnchecked("b");
                {
                    string value16 = "";
                    XmlQueryOutput _outPut15 = _outPut;

                    XPathNavigator _cur17 = default (XPathNavigator);
                    XPathNavigator _cur18 = default (XPathNavigator);;
                    _cur17 = SyncToNavigator(_cur17, n);
                    _cur17.MoveToRoot();
                    DescendantIterator _m62htmlv25iter19 = default (DescendantIterator);
                    _m62htmlv25iter19.Create(_cur17, m.GetNameFilter(63), false);
                    while (_m62htmlv25iter19.MoveNext()) {
                        _cur18 = SyncToNavigator(_cur18, _m62htmlv25iter19.Current);
                        if (_cur18.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            value16 = _cur18.Value;
                            break;
                        }
                    }
                    _outPut15.WriteStringUnchecked(value16);
                }
            } else {
                // With the attribute present, only its value is written, taken from the first
                // filter-63 node that has it; earlier nodes without it are skipped.
                _outPut.StartElementContentUnchecked();
                {
                    string value22 = "";
                    XmlQueryOutput _outPut21 = _outPut;

                    XPathNavigator _cur23 = default (XPathNavigator);
                    XPathNavigator _cur24 = default (XPathNavigator);;
                    _cur23 = SyncToNavigator(_cur23, n);
                    _cur23.MoveToRoot();
                    DescendantIterator _m62htmlv25iter25 = default (DescendantIterator);
                    _m62htmlv25iter25.Create(_cur23, m.GetNameFilter(63), false);
                    while (_m62htmlv25iter25.MoveNext()) {
                        _cur24 = SyncToNavigator(_cur24, _m62htmlv25iter25.Current);
                        if (_cur24.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            value22 = _cur24.Value;
                            break;
                        }
                    }
                    _outPut21.WriteStringUnchecked(value22);
                }
            }
            _outPut.WriteEndElement();
        }
        XPathNavigator _cur26 = null;
        _cur26 = SyncToNavigator(_cur26, n);
        _cur26.MoveToRoot();
        DescendantIterator _m62htmlv25iter27 = default (DescendantIterator);
        _m62htmlv25iter27.Create(_cur26, m.GetNameFilter(64), false);
        // Unlike every other cell in these rows, the combination cell has no width attribute.
        if (_m62htmlv25iter27.MoveNext()) {
            XPathNavigator _cur28 = null;
            _cur28 = SyncToNavigator(_cur28, n);
            _cur28.MoveToRoot();
            DescendantIterator _m62htmlv25iter29 = default (DescendantIterator);
            _m62htmlv25iter29.Create(_cur28, m.GetNameFilter(64), false);
            // A single filter-64 node whose string value is exactly "true" switches the cell to
            // the negative text. The comparison is ordinal and case-sensitive, so "True" or "
            // true" do not count. All "false" or empty values give the positive text.
            bool notCombinable = false;
            while (_m62htmlv25iter29.MoveNext()) {
                if (string.Equals(_m62htmlv25iter29.Current.Value, "true")) {
                    notCombinable = true;
                    break;
                }
            }
            if (!notCombinable) {
                _outPut.WriteStartElementLocalName("td");
                // This td has no attributes, so its start tag is closed straight away.
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                _outPut.WriteEndElement();
            } else {
                _outPut.WriteStartElementLocalName("td");
                _outPut.StartElementContentUnchecked();
                _outPut.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                _outPut.WriteEndElement();
            }
        }

        // Closes the tr opened at the start; that tr is written even when none of the four cells
        // is.
        _outPut.WriteEndElement();
    }

    /// <summary>
    /// Writes one cell holding the string value of n's first child element named by atomized names
    /// 121/80, the same test that adds the Reit heading in ty. When n has no such child, nothing is
    /// written.
    /// </summary>
    private static void uc(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator _m62htmlv25iter = default (ElementContentIterator);
        ElementContentIterator _m62htmlv25iter2 = default (ElementContentIterator);
        XmlQueryOutput _outPut = m.Output;
        _m62htmlv25iter.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(80));
        if (_m62htmlv25iter.MoveNext()) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            {
                XmlQueryOutput _outPut1 = _outPut;

                // A fresh scan fetches the value; it finds the same first child as the existence
                // test above.
                _m62htmlv25iter2.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(80));
                _outPut1.WriteStringUnchecked(!_m62htmlv25iter2.MoveNext() ? "" : _m62htmlv25iter2.Current.Value);
            }
            _outPut.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes one row for the context node n. It starts with two single-value cells from n's
    /// children named 27/81 and 52/81, then adds three list cells built from descendants of n
    /// matched by filters 33, 34 and 37, and ends with uf's cell. Every search starts at n, not at
    /// the document root. Each cell is left out when its source is absent, so the tr can end up
    /// empty.
    /// </summary>
    private static void ue(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator _m62htmlv25iter = default (ElementContentIterator);
        ElementContentIterator _m62htmlv25iter2 = default (ElementContentIterator);
        ElementContentIterator _m62htmlv25iter3 = default (ElementContentIterator);
        ElementContentIterator _m62htmlv25iter4 = default (ElementContentIterator);
        DescendantIterator _m62htmlv25iter5 = default (DescendantIterator);
        XmlQueryNodeSequence vDoseSeqValue = default (XmlQueryNodeSequence);;
        DescendantIterator _m62htmlv25iter6 = default (DescendantIterator);
        DescendantIterator _m62htmlv25iter7 = default (DescendantIterator);
        XmlQueryNodeSequence vDataPRODUCT_INFO = default (XmlQueryNodeSequence);;
        DescendantIterator _m62htmlv25iter8 = default (DescendantIterator);
        DescendantIterator _m62htmlv25iter9 = default (DescendantIterator);
        XPathNavigator _cur9 = null;
        XmlQueryOutput _outPut = m.Output;
        _outPut.WriteStartElementLocalName("tr");
        // These two children use namespace index 81, whereas ty and uc use 80.
        _m62htmlv25iter.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(81));
        if (_m62htmlv25iter.MoveNext()) {
            _outPut.StartElementContentUnchecked();
            _outPut.WriteStartElementUnchecked("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            {
                XmlQueryOutput _outPut10 = _outPut;

                _m62htmlv25iter2.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(81));
                // Writes the value of the first 27/81 child, the one the existence test found.
                _outPut10.WriteStringUnchecked(!_m62htmlv25iter2.MoveNext() ? "" : _m62htmlv25iter2.Current.Value);
            }
            _outPut.WriteEndElementUnchecked("td");
        }
        _m62htmlv25iter3.Create(n, m.GetAtomizedName(52), m.GetAtomizedName(81));
        if (_m62htmlv25iter3.MoveNext()) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            _outPut.StartElementContentUnchecked();
            {
                XmlQueryOutput _outPut11 = _outPut;

                _m62htmlv25iter4.Create(n, m.GetAtomizedName(52), m.GetAtomizedName(81));
                _outPut11.WriteStringUnchecked(!_m62htmlv25iter4.MoveNext() ? "" : _m62htmlv25iter4.Current.Value);
            }
            _outPut.WriteEndElement();
        }
        _m62htmlv25iter5.Create(n, m.GetNameFilter(33), false);
        if (_m62htmlv25iter5.MoveNext()) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            // All filter-33 nodes are collected before writing so the total count is known; the
            // separator rule below needs it to recognise the last item.
            vDoseSeqValue = XmlQueryNodeSequence.CreateOrReuse(vDoseSeqValue);
            XmlQueryNodeSequence loopSeq12 = vDoseSeqValue;
            _m62htmlv25iter6.Create(n, m.GetNameFilter(33), false);
            while (_m62htmlv25iter6.MoveNext()) {
                loopSeq12.AddClone(_m62htmlv25iter6.Current);
                loopSeq12 = vDoseSeqValue;
            }
            int vAntRecSeq13 = 0;
            int seqPosition = -1;
            // seqPosition starts at -1 and is pre-incremented, so the loop visits indices 0
            // through Count-1.
            while (++seqPosition < vDoseSeqValue.Count) {
                XPathNavigator docDose = vDoseSeqValue[seqPosition];
                vAntRecSeq13++;
                // The checked WriteString comes first because, on the first item, the td start tag
                // with its width attribute is still open and must be closed before text.
                _outPut.WriteString(docDose.Value);
                // Every item, the last included, is followed by a non-breaking space, a newline
                // and indentation whitespace.
                _outPut.WriteStringUnchecked("\u00A0\n                  ");
                // A br goes between items but not after the last. With three nodes, the counter is
                // 1 and then 2 with a br each, and at 3 it equals Count, so no br is written.
                // Converting an int to double is exact, so this acts as an integer comparison.
                if (XsltConvert.ToDouble(vAntRecSeq13) != XsltConvert.ToDouble(vDoseSeqValue.Count)) {
                    _outPut.WriteStartElementUnchecked("br");
                    _outPut.StartElementContentUnchecked();
                    _outPut.WriteEndElementUnchecked("br");
                }
            }

            _outPut.WriteEndElement();
        }
        _m62htmlv25iter7.Create(n, m.GetNameFilter(34), false);
        if (_m62htmlv25iter7.MoveNext()) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            vDataPRODUCT_INFO = XmlQueryNodeSequence.CreateOrReuse(vDataPRODUCT_INFO);
            XmlQueryNodeSequence loopSeq14 = vDataPRODUCT_INFO;
            // Collects every filter-34 descendant of n so that the last item can be detected by
            // count, as in the dose list.
            _m62htmlv25iter8.Create(n, m.GetNameFilter(34), false);
            while (_m62htmlv25iter8.MoveNext()) {
                loopSeq14.AddClone(_m62htmlv25iter8.Current);
                loopSeq14 = vDataPRODUCT_INFO;
            }
            int vAntRecSeq15 = 0;
            int seqPosition = -1;
            while (++seqPosition < vDataPRODUCT_INFO.Count) {
                XPathNavigator Data = vDataPRODUCT_INFO[seqPosition];
                vAntRecSeq15++;
                {
                    XmlQueryOutput _outPut16 = _outPut;

                    XPathNavigator _cur19 = default (XPathNavigator);;
                    _cur19 = SyncToNavigator(_cur19, Data);
                    // Each node contributes its attribute-19 value followed directly by its
                    // attribute-57 value, with no separator between them; a missing attribute
                    // contributes an empty string.
                    _outPut16.WriteString(!_cur19.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? "" : _cur19.Value);
                }
                {
                    XmlQueryOutput _outPut21 = _outPut;

                    XPathNavigator _cur24 = default (XPathNavigator);;
                    _cur24 = SyncToNavigator(_cur24, Data);
                    _outPut21.WriteStringUnchecked(!_cur24.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1)) ? "" : _cur24.Value);
                }
                _outPut.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(vAntRecSeq15) != XsltConvert.ToDouble(vDataPRODUCT_INFO.Count)) {
                    _outPut.WriteStartElementUnchecked("br");
                    _outPut.StartElementContentUnchecked();
                    _outPut.WriteEndElementUnchecked("br");
                }
            }

            _outPut.WriteEndElement();
        }
        // Unlike the other list cells, the filter-37 cell needs at least one matched node that
        // carries attribute 19; if the matches all lack it, no cell is written.
        _m62htmlv25iter9.Create(n, m.GetNameFilter(37), false);
        bool hasTypeValue = false;
        while (_m62htmlv25iter9.MoveNext()) {
            _cur9 = SyncToNavigator(_cur9, _m62htmlv25iter9.Current);
            if (_cur9.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                hasTypeValue = true;
                break;
            }
        }
        if (hasTypeValue) {
            _outPut.WriteStartElementLocalName("td");
            _outPut.WriteStartAttributeUnchecked("width");
            _outPut.WriteStringUnchecked("25%");
            _outPut.WriteEndAttributeUnchecked();
            XmlQueryNodeSequence vTypeSeqValue = default (XmlQueryNodeSequence);;
            vTypeSeqValue = XmlQueryNodeSequence.CreateOrReuse(vTypeSeqValue);
            XmlQueryNodeSequence loopSeq27 = vTypeSeqValue;
            // The iterator last used for filter 34 is re-created for filter 37; its earlier state
            // is not read again.
            _m62htmlv25iter7.Create(n, m.GetNameFilter(37), false);
            while (_m62htmlv25iter7.MoveNext()) {
                loopSeq27.AddClone(_m62htmlv25iter7.Current);
                loopSeq27 = vTypeSeqValue;
            }
            int vAntRecSeq28 = 0;
            int seqPosition = -1;
            while (++seqPosition < vTypeSeqValue.Count) {
                XPathNavigator document_type = vTypeSeqValue[seqPosition];
                vAntRecSeq28++;
                {
                    XmlQueryOutput _outPut29 = _outPut;

                    XPathNavigator _cur32 = default (XPathNavigator);;
                    _cur32 = SyncToNavigator(_cur32, document_type);
                    // Every filter-37 node is listed, including those without attribute 19; such a
                    // node adds only the separator text and, when not last, a br.
                    _outPut29.WriteString(!_cur32.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? "" : _cur32.Value);
                }
                _outPut.WriteStringUnchecked("\u00A0\n                  ");
                if (XsltConvert.ToDouble(vAntRecSeq28) != XsltConvert.ToDouble(vTypeSeqValue.Count)) {
                    _outPut.WriteStartElementUnchecked("br");
                    _outPut.StartElementContentUnchecked();
                    _outPut.WriteEndElementUnchecked("br");
                }
            }

            _outPut.WriteEndElement();
        }
        // uf's cell, if any, is written inside this row after the filter-37 cell and before the
        // closing tr.
        m62htmlv25.uf(m, n);
        _outPut.WriteEndElement();
    }

    /// <summary>
    /// Writes one cell listing the attribute-19 value of every descendant of n matched by filter
    /// 38, with the same separator text and between-item br rule as the list cells in ue. It
    /// returns without writing anything when no such descendant exists, so the calling row then
    /// gets no cell from here.
    /// </summary>
    private static void uf(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator _m62htmlv25iter = default (DescendantIterator);
        XmlQueryNodeSequence loopSeq1 = default (XmlQueryNodeSequence);;
        DescendantIterator _m62htmlv25iter2 = default (DescendantIterator);
        XmlQueryOutput _outPut = m.Output;
        _m62htmlv25iter.Create(n, m.GetNameFilter(38), false);
        if (!_m62htmlv25iter.MoveNext()) {
            return;
        }
        _outPut.WriteStartElementLocalName("td");
        _outPut.WriteStartAttributeUnchecked("width");
        _outPut.WriteStringUnchecked("25%");
        _outPut.WriteEndAttributeUnchecked();
        // The matches are gathered first because the br decision needs the total count.
        loopSeq1 = XmlQueryNodeSequence.CreateOrReuse(loopSeq1);
        XmlQueryNodeSequence loopSeq3 = loopSeq1;
        _m62htmlv25iter2.Create(n, m.GetNameFilter(38), false);
        while (_m62htmlv25iter2.MoveNext()) {
            loopSeq3.AddClone(_m62htmlv25iter2.Current);
            loopSeq3 = loopSeq1;
        }
        int antRec4 = 0;
        int seqPosition = -1;
        while (++seqPosition < loopSeq1.Count) {
            XPathNavigator document_type = loopSeq1[seqPosition];
            antRec4++;
            {
                XmlQueryOutput _outPut5 = _outPut;

                XPathNavigator _cur7 = default (XPathNavigator);;
                _cur7 = SyncToNavigator(_cur7, document_type);
                // A node without attribute 19 still takes a line of its own, showing only the
                // separator text.
                _outPut5.WriteString(!_cur7.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? "" : _cur7.Value);
            }
            _outPut.WriteStringUnchecked("\u00A0\n                  ");
            // Example: with two nodes, the first is followed by the separator text and a br, and
            // the second by the separator text only.
            if (XsltConvert.ToDouble(antRec4) != XsltConvert.ToDouble(loopSeq1.Count)) {
                _outPut.WriteStartElementUnchecked("br");
                _outPut.StartElementContentUnchecked();
                _outPut.WriteEndElementUnchecked("br");
            }
        }

        _outPut.WriteEndElement();
    }
}

/*
 * Builds parts of an HTML view by reading XML nodes around the context navigator n and streaming
 * elements and text into the XmlQueryOutput of an XmlQueryRuntime. agc writes text split by br
 * elements. It picks one of three wordings depending on which nested nodes exist and what numbers
 * they hold. agd only decides which final argument to pass to zj. age and agf write table rows and
 * a whole table whose cells depend on which child elements are present. Every iterator and
 * navigator is a local that starts again from n. The only thing the methods share is the output
 * writer, and each one closes every element it opens.
 */
namespace FM.Stylesheets {
    using System;
    using System.Xml.Xsl;
    
    
    public static partial class m82htmlv25 {
        
        /// <summary>
        /// Writes at most one of three wordings. If some 78 child of n has a 96 child (namespace 84
        /// in both cases) whose attribute 34 is above 1, it writes the fixed-count form at the end
        /// of the method. Otherwise, if a 78/97/98 chain exists, it writes the two day counts.
        /// Otherwise it writes a heading and builds a sorted fragment for zo, or writes nothing
        /// when no descendant matches name filter 68.
        /// </summary>
        private static void agc(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _selectedNode0 = null;
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _iter0 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTmp0 = null;
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTmp1 = null;
            System.Xml.Xsl.Runtime.XmlSortKeyAccumulator _sortKeys0 = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator);
            System.Xml.Xsl.Runtime.DescendantIterator _iter1 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _selectedNode1 = null;
            System.Xml.XPath.XPathNavigator _selectedNode2 = null;
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt13 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt14 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt15 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt16 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt17 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt18 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _selectedNode3 = null;
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt19 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt20 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _selectedNode4 = null;
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt21 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt22 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _selectedNode5 = null;
            // StartRtfConstruction and EndRtfConstruction reassign this variable through their out
            // parameters, so every write made between those two calls lands in the fragment rather
            // than on the page.
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            bool _found0 = false;
            // Scans each 78 child and each 96 child under it, stopping at the first whose
            // attribute 34 converts to a number greater than 1. A missing attribute fails the test
            // for that node. A non-numeric value converts to NaN, which never compares greater.
            // For example, values "1", "abc" and "3" on three nodes stop the search at the third.
            _iterFilt0.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (!_found0 && _iterFilt0.MoveNext()) {
                _iterFilt1.Create(_iterFilt0.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (!_found0 && _iterFilt1.MoveNext()) {
                    // MoveToAttribute moves the navigator it is called on, so the attribute is
                    // read from the reusable _selectedNode0, positioned on the iterator's current
                    // node, instead of moving the iterator's own node.
                    _selectedNode0 = SyncToNavigator(_selectedNode0, _iterFilt1.Current);
                    _found0 = _selectedNode0.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(_selectedNode0.Value) > 1;
                }
            }
            if (!_found0) {
                bool _found1 = false;
                // Reached only when no 78/96 node has attribute 34 above 1. This only tests
                // whether some 78 child has a 97 child that in turn has a 98 child; the 98 value
                // itself is read later.
                _iterFilt2.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!_found1 && _iterFilt2.MoveNext()) {
                    _iterFilt3.Create(_iterFilt2.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (!_found1 && _iterFilt3.MoveNext()) {
                        _iterFilt4.Create(_iterFilt3.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
                        _found1 = _iterFilt4.MoveNext();
                    }
                }
                if (!_found1) {
                    // Neither numeric form applies, so this falls back to descendants of n that
                    // match name filter 68, with the false argument keeping n itself out. When no
                    // such descendant exists, nothing at all is written and the method still
                    // returns.
                    _iter0.Create(n, m.GetNameFilter(68), false);
                    if (_iter0.MoveNext()) {
                        // Start Element {}br
                        _output.WriteStartElementLocalName("br");
                        _output.StartElementContentUnchecked();
                        _output.WriteStringUnchecked("Faste\u00A0ukedager");
                        // End Element
                        _output.WriteEndElement();
                        // Keeps the runtime and the previous fragment holder before
                        // StartRtfConstruction swaps _output. The fragment can then be finished,
                        // wrapped by CreateOrReuse into a recycled sequence object, and handed to
                        // zo together with the same runtime.
                        System.Xml.Xsl.Runtime.XmlQueryRuntime _rtfSavMgr0 = m;
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence _rtf0 = _seqTmp0;
                        // From here until EndRtfConstruction, every write through _output builds a
                        // new result tree fragment instead of page output. The string argument
                        // only serves as that fragment's base URI.
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out _output);
                        _seqTmp1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_seqTmp1);
                        // Nodes and sort keys are collected in lockstep. Each node added to
                        // _seqTmp1 gets exactly one string key followed by FinishSortKeys, and
                        // SortByKeys pairs keys with nodes by position. Adding or skipping a key
                        // for only some nodes would therefore misalign the sort.
                        _sortKeys0.Create();
                        _iter1.Create(n, m.GetNameFilter(68), false);
                        while (_iter1.MoveNext()) {
                            _seqTmp1.AddClone(_iter1.Current);
                            System.Xml.Xsl.Runtime.XmlCollation _collation0 = m.GetCollation(0);
                            _selectedNode1 = SyncToNavigator(_selectedNode1, _iter1.Current);
                            // A node without attribute 34 gets the empty string as its key, so it
                            // is ordered as if the attribute were present and empty.
                            _sortKeys0.AddStringSortKey(_collation0, _selectedNode1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? _selectedNode1.Value : "");
                            _sortKeys0.FinishSortKeys();
                        }
                        // After sorting, each node's attribute 34 is written with no separator.
                        // For example, nodes carrying "2", "1" and no attribute produce "12" in
                        // the fragment, because the missing one contributes an empty string
                        // wherever it sorts.
                        _seqTmp1.SortByKeys(_sortKeys0.Keys);
                        for (int _index0 = 0; _index0 < _seqTmp1.Count; _index0++) {
                            _selectedNode2 = SyncToNavigator(_selectedNode2, _seqTmp1[_index0]);
                            _output.WriteStringUnchecked(_selectedNode2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? _selectedNode2.Value : "");
                        }
                        // EndRtfConstruction sets _output back to the outer writer and returns the
                        // fragment's root. That root is wrapped into _seqTmp0 and passed with the
                        // saved runtime to zo.
                        _seqTmp0 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_rtf0, m.EndRtfConstruction(out _output));
                        zo(_rtfSavMgr0, _seqTmp0);
                    }
                    // Returns whether or not any filter 68 descendant was found. The day-count
                    // form below is therefore written only when the 78/97/98 chain exists.
                    return;
                }
                // Start Element {}br
                _output.WriteStartElementLocalName("br");
                _output.StartElementContentUnchecked();
                // _value0 stays null until the first 78/97/98 element is found. Both loop guards
                // test it, so the search stops at the first match. The null fallback writes an
                // empty string, although this branch is entered only after such an element was
                // seen.
                string _value0 = null;
                _iterFilt5.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (_value0 == null && _iterFilt5.MoveNext()) {
                    _iterFilt6.Create(_iterFilt5.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (_value0 == null && _iterFilt6.MoveNext()) {
                        _iterFilt7.Create(_iterFilt6.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
                        if (_iterFilt7.MoveNext()) {
                            _value0 = _iterFilt7.Current.Value;
                        }
                    }
                }
                _output.WriteStringUnchecked(_value0 ?? "");
                _output.WriteStringUnchecked("\u00A0dag");
                // The plural test scans every 78/97/98 element, not only the first one written
                // above. A first value "1" followed by a later "2" therefore still appends "er". A
                // non-numeric value becomes NaN and never counts as plural.
                bool _plural0 = false;
                _iterFilt8.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!_plural0 && _iterFilt8.MoveNext()) {
                    _iterFilt9.Create(_iterFilt8.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (!_plural0 && _iterFilt9.MoveNext()) {
                        _iterFilt10.Create(_iterFilt9.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
                        while (!_plural0 && _iterFilt10.MoveNext()) {
                            _plural0 = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(_iterFilt10.Current.Value) > 1;
                        }
                    }
                }
                if (_plural0) {
                    // Copy of the value of this expression to the current output: er
                    _output.WriteStringUnchecked("er");
                }
                _output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                // End Element
                _output.WriteEndElement();
                // Same lookup for the 99 child of each 97, written after br has closed and so
                // outside it. If no 99 exists, the number is empty but " dag" and " uten
                // legemiddel" still follow, so the text begins with a non-breaking space.
                string _value1 = null;
                _iterFilt11.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (_value1 == null && _iterFilt11.MoveNext()) {
                    _iterFilt12.Create(_iterFilt11.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (_value1 == null && _iterFilt12.MoveNext()) {
                        _iterFilt13.Create(_iterFilt12.Current, m.GetAtomizedName(99), m.GetAtomizedName(84));
                        if (_iterFilt13.MoveNext()) {
                            _value1 = _iterFilt13.Current.Value;
                        }
                    }
                }
                _output.WriteStringUnchecked(_value1 ?? "");
                _output.WriteStringUnchecked("\u00A0dag");
                // As with the first count, any 99 value above 1 makes the suffix plural, even when
                // the value actually written is the first one and equals 1.
                bool _plural1 = false;
                _iterFilt14.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                while (!_plural1 && _iterFilt14.MoveNext()) {
                    _iterFilt15.Create(_iterFilt14.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                    while (!_plural1 && _iterFilt15.MoveNext()) {
                        _iterFilt16.Create(_iterFilt15.Current, m.GetAtomizedName(99), m.GetAtomizedName(84));
                        while (!_plural1 && _iterFilt16.MoveNext()) {
                            _plural1 = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(_iterFilt16.Current.Value) > 1;
                        }
                    }
                }
                if (_plural1) {
                    // Copy of the value of this expression to the current output: er
                    _output.WriteStringUnchecked("er");
                }
                // Closes the day-count form. The newline and run of spaces inside the literal are
                // emitted as part of the text.
                _output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }
            // Start Element {}br
            _output.WriteStartElementLocalName("br");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked("1\u00A0");
            string _value2 = null;
            // Attribute 58 is taken from the first 78/96 node that carries it, which need not be
            // the node whose attribute 34 passed the test at the top.
            _iterFilt17.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (_value2 == null && _iterFilt17.MoveNext()) {
                _iterFilt18.Create(_iterFilt17.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (_value2 == null && _iterFilt18.MoveNext()) {
                    _selectedNode3 = SyncToNavigator(_selectedNode3, _iterFilt18.Current);
                    if (_selectedNode3.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                        _value2 = _selectedNode3.Value;
                    }
                }
            }
            _output.WriteStringUnchecked(_value2 ?? "");
            _output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            // End Element
            _output.WriteEndElement();
            // Attribute 34 is read again from the first 78/96 node that has it. This can be a
            // different node from the one that passed the greater-than-1 test.
            string _value3 = null;
            _iterFilt19.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (_value3 == null && _iterFilt19.MoveNext()) {
                _iterFilt20.Create(_iterFilt19.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (_value3 == null && _iterFilt20.MoveNext()) {
                    _selectedNode4 = SyncToNavigator(_selectedNode4, _iterFilt20.Current);
                    if (_selectedNode4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        _value3 = _selectedNode4.Value;
                    }
                }
            }
            _output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(_value3 ?? "") - 1));
            _output.WriteStringUnchecked("\u00A0");
            string _value4 = null;
            _iterFilt21.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (_value4 == null && _iterFilt21.MoveNext()) {
                _iterFilt22.Create(_iterFilt21.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
                while (_value4 == null && _iterFilt22.MoveNext()) {
                    _selectedNode5 = SyncToNavigator(_selectedNode5, _iterFilt22.Current);
                    if (_selectedNode5.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                        _value4 = _selectedNode5.Value;
                    }
                }
            }
            // The same attribute 58 text appears twice. A count of 3 yields "1 X med legemiddel"
            // inside br, followed by "2 X uten legemiddel", where X stands for the attribute 58
            // text.
            _output.WriteStringUnchecked(_value4 ?? "");
            _output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
        }
        
        /// <summary>
        /// Calls zj exactly once with m, n, ukedag, the number 1 and a one-item sequence holding 0,
        /// varying only the last argument. That argument is 0 when teller fails an EqualityOperator
        /// test (operator code 1) against 1 and then either fasteUkedager fails a
        /// RelationalOperator test (operator code 4) against 0 or its string contains ukedag's
        /// value. In every other case it is 1.
        /// </summary>
        private static void agd(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
            System.Xml.Xsl.Runtime.XmlQueryItemSequence _seqTmp0 = null;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence _seqTmp1 = null;
            System.Xml.Xsl.Runtime.XmlQueryItemSequence _seqTmp2 = null;
            System.Xml.Xsl.Runtime.XsltLibrary _runtimeFuncs = m.XsltFunctions;
            // Numbers are parsed with the invariant culture, so the operator codes and operands
            // stay 1, 4 and 0 whatever the thread's culture is.
            double _tmp0 = float.Parse(("1"), System.Globalization.CultureInfo.InvariantCulture);
            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> _operand0 = teller;
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            // The right-hand side of each comparison is passed as a one-item sequence holding a
            // double atomic value. CreateOrReuse builds it afresh on each call because the holders
            // start out null.
            _seqTmp0 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(_seqTmp0, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(float.Parse(("1"), System.Globalization.CultureInfo.InvariantCulture), 2, m));
            if (!_runtimeFuncs.EqualityOperator(_tmp0, _operand0, _seqTmp0)) {
                System.Xml.Xsl.Runtime.XsltLibrary _runtimeFuncs0 = m.XsltFunctions;
                double _tmp1 = float.Parse(("4"), System.Globalization.CultureInfo.InvariantCulture);
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> _operand1 = fasteUkedager;
                _seqTmp1 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(_seqTmp1, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(float.Parse(("0"), System.Globalization.CultureInfo.InvariantCulture), 2, m));
                // The Contains check runs only when the relational test passes.
                // XsltConvert.ToString of a sequence uses only the first item's string value and
                // gives "" for an empty list. Contains is true whenever ukedag's value is empty,
                // so an empty ukedag takes the 0 branch once this check is reached.
                if (!_runtimeFuncs0.RelationalOperator(_tmp1, _operand1, _seqTmp1) || System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(fasteUkedager), ukedag.Value)) {
                    _seqTmp2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(_seqTmp2, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(float.Parse(("0"), System.Globalization.CultureInfo.InvariantCulture), 2, m));
                    zj(m, n, ukedag, float.Parse(("1"), System.Globalization.CultureInfo.InvariantCulture), _seqTmp2, float.Parse(("0"), System.Globalization.CultureInfo.InvariantCulture));
                    return;
                }
            }
            // Reached when the teller test passes, or when it fails and neither inner condition
            // holds. The only difference from the call above is the final argument, 1.
            _seqTmp2 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(_seqTmp2, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(float.Parse(("0"), System.Globalization.CultureInfo.InvariantCulture), 2, m));
            zj(m, n, ukedag, float.Parse(("1"), System.Globalization.CultureInfo.InvariantCulture), _seqTmp2, float.Parse(("1"), System.Globalization.CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// Writes a heading row and a value row for up to two items under n: a 100 child of some 72
        /// child, and a 101 child of some 72 child, all in namespace 15. Each column appears only
        /// when its element exists. When neither exists, the method returns without writing
        /// anything.
        /// </summary>
        private static void age(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt13 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt14 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt15 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            // Tests for either element up front so that an empty pair of rows is never produced.
            // The same existence tests are then repeated separately for each cell.
            bool _found0 = false;
            _iterFilt0.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!_found0 && _iterFilt0.MoveNext()) {
                _iterFilt1.Create(_iterFilt0.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
                _found0 = _iterFilt1.MoveNext();
            }
            if (!_found0) {
                _iterFilt2.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (!_found0 && _iterFilt2.MoveNext()) {
                    _iterFilt3.Create(_iterFilt2.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
                    _found0 = _iterFilt3.MoveNext();
                }
                if (!_found0) {
                    return;
                }
            }
            // Start Element {}tr
            _output.WriteStartElementLocalName("tr");
            bool _found1 = false;
            _iterFilt4.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!_found1 && _iterFilt4.MoveNext()) {
                _iterFilt5.Create(_iterFilt4.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
                _found1 = _iterFilt5.MoveNext();
            }
            if (_found1) {
                _output.StartElementContentUnchecked();
                // Start Element {}th
                _output.WriteStartElementUnchecked("th");
                // Attribute {}width
                _output.WriteStartAttributeUnchecked("width");
                // Copy of the value of this expression to the current output: 25%
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                // Copy of the value of this expression to the current output: EEACardId
                _output.WriteStringUnchecked("EEACardId");
                // End Element
                _output.WriteEndElementUnchecked("th");
            }
            bool _found2 = false;
            _iterFilt6.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!_found2 && _iterFilt6.MoveNext()) {
                _iterFilt7.Create(_iterFilt6.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
                _found2 = _iterFilt7.MoveNext();
            }
            if (_found2) {
                // Start Element {}th
                _output.WriteStartElementLocalName("th");
                // Attribute {}width
                _output.WriteStartAttributeUnchecked("width");
                // Copy of the value of this expression to the current output: 25%
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                // Copy of the value of this expression to the current output: EEAId
                _output.WriteStringUnchecked("EEAId");
                // End Element
                _output.WriteEndElement();
            }
            // End Element
            _output.WriteEndElement();
            // Start Element {}tr
            _output.WriteStartElementLocalName("tr");
            // The value row mirrors the heading row, with td cells in place of th, so columns line
            // up. The same split between unchecked calls in the first cell and checked calls in
            // the second applies here.
            bool _found3 = false;
            _iterFilt8.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!_found3 && _iterFilt8.MoveNext()) {
                _iterFilt9.Create(_iterFilt8.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
                _found3 = _iterFilt9.MoveNext();
            }
            if (_found3) {
                _output.StartElementContentUnchecked();
                // Start Element {}td
                _output.WriteStartElementUnchecked("td");
                // Attribute {}width
                _output.WriteStartAttributeUnchecked("width");
                // Copy of the value of this expression to the current output: 25%
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                // Starts from "" and breaks at the first 72 child that has a 100 child. The cell
                // holds that element's string value, which is the concatenated text of its
                // descendants.
                string _value0 = "";
                _iterFilt10.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (_iterFilt10.MoveNext()) {
                    _iterFilt11.Create(_iterFilt10.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
                    if (_iterFilt11.MoveNext()) {
                        _value0 = _iterFilt11.Current.Value;
                        break;
                    }
                }
                _output.WriteStringUnchecked(_value0);
                // End Element
                _output.WriteEndElementUnchecked("td");
            }
            bool _found4 = false;
            _iterFilt12.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (!_found4 && _iterFilt12.MoveNext()) {
                _iterFilt13.Create(_iterFilt12.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
                _found4 = _iterFilt13.MoveNext();
            }
            if (_found4) {
                // Start Element {}td
                _output.WriteStartElementLocalName("td");
                // Attribute {}width
                _output.WriteStartAttributeUnchecked("width");
                // Copy of the value of this expression to the current output: 25%
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                // As in the first cell, only the first 101 element found is used, and the cell is
                // written empty if its value has no text.
                string _value1 = "";
                _iterFilt14.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (_iterFilt14.MoveNext()) {
                    _iterFilt15.Create(_iterFilt14.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
                    if (_iterFilt15.MoveNext()) {
                        _value1 = _iterFilt15.Current.Value;
                        break;
                    }
                }
                _output.WriteStringUnchecked(_value1);
                // End Element
                _output.WriteEndElement();
            }
            // End Element
            _output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a whole table. The heading row has Utleverernavn, Kontaktperson and, when a 102
        /// child of n exists, Adresse. The data row has the first 103 and 104 child values and,
        /// under the same condition, an address cell. Whatever agg writes follows while tbody is
        /// still open, and an empty p comes after the table.
        /// </summary>
        private static void agf(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt13 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt14 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt15 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt16 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt17 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt18 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt19 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt20 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt21 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt22 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt23 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _copyNode0 = null;
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt24 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt25 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt26 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iterFilt27 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _copyNode1 = null;
            System.Xml.Xsl.Runtime.XmlQueryOutput _output = m.Output;
            // Start Element {}table
            _output.WriteStartElementLocalName("table");
            // Start Element {}tbody
            _output.WriteStartElementLocalName("tbody");
            _output.StartElementContentUnchecked();
            // Start Element {}tr
            _output.WriteStartElementUnchecked("tr");
            _output.StartElementContentUnchecked();
            // Start Element {}th
            _output.WriteStartElementUnchecked("th");
            // Attribute {}width
            _output.WriteStartAttributeUnchecked("width");
            // Copy of the value of this expression to the current output: 25%
            _output.WriteStringUnchecked("25%");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            // Copy of the value of this expression to the current output: Utleverernavn
            _output.WriteStringUnchecked("Utleverernavn");
            // End Element
            _output.WriteEndElementUnchecked("th");
            // Start Element {}th
            _output.WriteStartElementUnchecked("th");
            // Attribute {}width
            _output.WriteStartAttributeUnchecked("width");
            // Copy of the value of this expression to the current output: 25%
            _output.WriteStringUnchecked("25%");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            // Copy of the value of this expression to the current output: Kontaktperson
            _output.WriteStringUnchecked("Kontaktperson");
            // End Element
            _output.WriteEndElementUnchecked("th");
            // The Adresse heading uses the same existence test as the address cell below, which
            // keeps the heading and data rows aligned column for column.
            _iterFilt0.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
            if (_iterFilt0.MoveNext()) {
                // Start Element {}th
                _output.WriteStartElementUnchecked("th");
                // Attribute {}width
                _output.WriteStartAttributeUnchecked("width");
                // Copy of the value of this expression to the current output: 25%
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                // Copy of the value of this expression to the current output: Adresse
                _output.WriteStringUnchecked("Adresse");
                // End Element
                _output.WriteEndElementUnchecked("th");
            }
            // End Element
            _output.WriteEndElementUnchecked("tr");
            // Start Element {}tr
            _output.WriteStartElementUnchecked("tr");
            _output.StartElementContentUnchecked();
            // Start Element {}td
            _output.WriteStartElementUnchecked("td");
            // Attribute {}width
            _output.WriteStartAttributeUnchecked("width");
            // Copy of the value of this expression to the current output: 25%
            _output.WriteStringUnchecked("25%");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            // Only the first 103 child is read. When it is missing the cell is still written,
            // empty, so the first two columns are always present.
            _iterFilt1.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(15));
            _output.WriteStringUnchecked(_iterFilt1.MoveNext() ? _iterFilt1.Current.Value : "");
            // End Element
            _output.WriteEndElementUnchecked("td");
            // Start Element {}td
            _output.WriteStartElementUnchecked("td");
            // Attribute {}width
            _output.WriteStartAttributeUnchecked("width");
            // Copy of the value of this expression to the current output: 25%
            _output.WriteStringUnchecked("25%");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            _iterFilt2.Create(n, m.GetAtomizedName(104), m.GetAtomizedName(15));
            _output.WriteStringUnchecked(_iterFilt2.MoveNext() ? _iterFilt2.Current.Value : "");
            // End Element
            _output.WriteEndElementUnchecked("td");
            // The address cell spans three rows and is top aligned. Its lines are separate div
            // elements, each written only when its source element exists. Children of 102 are
            // looked up with the namespace name at index 68, not 15.
            _iterFilt3.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
            if (_iterFilt3.MoveNext()) {
                // Start Element {}td
                _output.WriteStartElementLocalName("td");
                // Attribute {}width
                _output.WriteStartAttributeUnchecked("width");
                // Copy of the value of this expression to the current output: 25%
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                // Attribute {}rowspan
                _output.WriteStartAttributeUnchecked("rowspan");
                // Copy of the value of this expression to the current output: 3
                _output.WriteStringUnchecked("3");
                _output.WriteEndAttributeUnchecked();
                // Attribute {}valign
                _output.WriteStartAttributeUnchecked("valign");
                // Copy of the value of this expression to the current output: top
                _output.WriteStringUnchecked("top");
                _output.WriteEndAttributeUnchecked();
                // The td's content is started only inside this first div's branch. The later divs
                // use checked calls because any of them may be the first content in the cell. If
                // no div is written, the td is closed empty with just its attributes.
                bool _found0 = false;
                _iterFilt4.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!_found0 && _iterFilt4.MoveNext()) {
                    _iterFilt5.Create(_iterFilt4.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
                    _found0 = _iterFilt5.MoveNext();
                }
                if (_found0) {
                    _output.StartElementContentUnchecked();
                    // Start Element {}div
                    _output.WriteStartElementUnchecked("div");
                    _output.StartElementContentUnchecked();
                    string _value0 = "";
                    _iterFilt6.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (_iterFilt6.MoveNext()) {
                        _iterFilt7.Create(_iterFilt6.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
                        if (_iterFilt7.MoveNext()) {
                            _value0 = _iterFilt7.Current.Value;
                            break;
                        }
                    }
                    _output.WriteStringUnchecked(_value0);
                    // End Element
                    _output.WriteEndElementUnchecked("div");
                }
                // The second line is written when either a 106 or a 107 child exists. Each part
                // falls back to "" on its own, so 106 "A" with 107 "B" gives "A B" (non-breaking
                // space), while 107 alone gives text starting with that space.
                bool _found1 = false;
                _iterFilt8.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!_found1 && _iterFilt8.MoveNext()) {
                    _iterFilt9.Create(_iterFilt8.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
                    _found1 = _iterFilt9.MoveNext();
                }
                if (!_found1) {
                    _iterFilt10.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (!_found1 && _iterFilt10.MoveNext()) {
                        _iterFilt11.Create(_iterFilt10.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
                        _found1 = _iterFilt11.MoveNext();
                    }
                }
                if (_found1) {
                    // Start Element {}div
                    _output.WriteStartElementLocalName("div");
                    _output.StartElementContentUnchecked();
                    string _value1 = "";
                    _iterFilt12.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (_iterFilt12.MoveNext()) {
                        _iterFilt13.Create(_iterFilt12.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
                        if (_iterFilt13.MoveNext()) {
                            _value1 = _iterFilt13.Current.Value;
                            break;
                        }
                    }
                    _output.WriteStringUnchecked(_value1);
                    _output.WriteStringUnchecked("\u00A0");
                    string _value2 = "";
                    _iterFilt14.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (_iterFilt14.MoveNext()) {
                        _iterFilt15.Create(_iterFilt14.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
                        if (_iterFilt15.MoveNext()) {
                            _value2 = _iterFilt15.Current.Value;
                            break;
                        }
                    }
                    _output.WriteStringUnchecked(_value2);
                    // End Element
                    _output.WriteEndElement();
                }
                bool _found2 = false;
                _iterFilt16.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!_found2 && _iterFilt16.MoveNext()) {
                    _iterFilt17.Create(_iterFilt16.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
                    _found2 = _iterFilt17.MoveNext();
                }
                // Written only when a 108 child exists. The "Postboks:" prefix and a non-breaking
                // space come before the first 108 value found.
                if (_found2) {
                    // Start Element {}div
                    _output.WriteStartElementLocalName("div");
                    _output.StartElementContentUnchecked();
                    // Copy of the value of this expression to the current output: Postboks:&#160;
                    _output.WriteStringUnchecked("Postboks:\u00A0");
                    string _value3 = "";
                    _iterFilt18.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (_iterFilt18.MoveNext()) {
                        _iterFilt19.Create(_iterFilt18.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
                        if (_iterFilt19.MoveNext()) {
                            _value3 = _iterFilt19.Current.Value;
                            break;
                        }
                    }
                    _output.WriteStringUnchecked(_value3);
                    // End Element
                    _output.WriteEndElement();
                }
                bool _found3 = false;
                _iterFilt20.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!_found3 && _iterFilt20.MoveNext()) {
                    _iterFilt21.Create(_iterFilt20.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                    _found3 = _iterFilt21.MoveNext();
                }
                // The 109 and 110 divs show attribute 36 of the element rather than its text. A
                // 109 element without that attribute leaves _value4 null, which produces an empty
                // div.
                if (_found3) {
                    // Start Element {}div
                    _output.WriteStartElementLocalName("div");
                    _output.StartElementContentUnchecked();
                    string _value4 = null;
                    _iterFilt22.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (_value4 == null && _iterFilt22.MoveNext()) {
                        _iterFilt23.Create(_iterFilt22.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                        while (_value4 == null && _iterFilt23.MoveNext()) {
                            // MoveToAttribute moves the navigator it is called on, so _copyNode0
                            // is synced to the iterator's current node and moved instead of the
                            // iterator's own node.
                            _copyNode0 = SyncToNavigator(_copyNode0, _iterFilt23.Current);
                            if (_copyNode0.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                _value4 = _copyNode0.Value;
                            }
                        }
                    }
                    _output.WriteStringUnchecked(_value4 ?? "");
                    // End Element
                    _output.WriteEndElement();
                }
                bool _found4 = false;
                _iterFilt24.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                while (!_found4 && _iterFilt24.MoveNext()) {
                    _iterFilt25.Create(_iterFilt24.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                    _found4 = _iterFilt25.MoveNext();
                }
                if (_found4) {
                    // Start Element {}div
                    _output.WriteStartElementLocalName("div");
                    _output.StartElementContentUnchecked();
                    // Same attribute 36 lookup for 110. The search keeps going until it finds a
                    // 110 element that actually carries the attribute, not merely the first 110
                    // element.
                    string _value5 = null;
                    _iterFilt26.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
                    while (_value5 == null && _iterFilt26.MoveNext()) {
                        _iterFilt27.Create(_iterFilt26.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                        while (_value5 == null && _iterFilt27.MoveNext()) {
                            _copyNode1 = SyncToNavigator(_copyNode1, _iterFilt27.Current);
                            if (_copyNode1.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                _value5 = _copyNode1.Value;
                            }
                        }
                    }
                    _output.WriteStringUnchecked(_value5 ?? "");
                    // End Element
                    _output.WriteEndElement();
                }
                // End Element
                _output.WriteEndElement();
            }
            // End Element
            _output.WriteEndElementUnchecked("tr");
            // Called after the data row closes and before tbody and table close. With rowspan 3
            // set, the address cell reaches into rows that follow inside tbody, after which the
            // empty p is written outside the table.
            agg(m, n);
            // End Element
            _output.WriteEndElement();
            // End Element
            _output.WriteEndElement();
            // Start Element {}p
            _output.WriteStartElementLocalName("p");
            // End Element
            _output.WriteEndElement();
        }
    }
}

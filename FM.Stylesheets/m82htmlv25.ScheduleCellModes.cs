    public static partial class m82htmlv25 {
        
        /// <summary>
        /// Writes text for the context node n into m.Output by trying four cases in turn and
        /// stopping at the first that applies. The cases are: the fill text when allFyll is true; a
        /// weekday-and-area match; a weekday-and-time match; and otherwise the teller-th child in
        /// sorted order. In the two match cases, the literal "0" is written when no child of n
        /// qualifies. In the sorted case, nothing is written when no position equals teller.
        /// </summary>
        private static void afz(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator kolonner, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> allFyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ukedag) {
            // Every iterator, sequence and navigator is declared once here and reset with Create
            // or CreateOrReuse at each use, so a loop reuses the same storage on every pass
            // instead of allocating new objects.
            System.Xml.Xsl.Runtime.DescendantIterator _iter0_1 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _iter1_1 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter2_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTyped0 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.DescendantIterator _iter0_2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _navPersister0 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter3_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter4_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _navPersister1 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter5_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTyped1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.DescendantIterator _iter1_2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _navPersister2 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter6_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter7_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _navPersister3 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter8_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _navPersister4 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter9_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _iter2_2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator _iter3_2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter10_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTyped2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.DescendantIterator _iter4_2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _navPersister5 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter11_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter12_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter13_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTyped3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.DescendantIterator _iter5_2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.XPath.XPathNavigator _navPersister6 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter14_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter15_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter16_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _navPersister7 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter17_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seqTyped4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlSortKeyAccumulator _sortkey0 = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter18_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter19_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _navPersister8 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence _seqTyped5 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter20_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator _navPersister9 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.ElementContentIterator _iter21_1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            // All writes below go to this one output, so the text from several matching children
            // is joined into the same content in the children's document order.
            System.Xml.Xsl.Runtime.XmlQueryOutput _output0 = m.Output;
            // XsltConvert.ToBoolean follows XPath boolean(): an empty allFyll is false, so fyll is
            // written only when allFyll holds a node or a true-valued atomic item. This case takes
            // precedence over all the later ones.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(allFyll)) {
                // The unchecked string write that follows depends on this explicit start of
                // content, while the checked WriteString calls further down manage the writer
                // state themselves.
                _output0.StartElementContentUnchecked();
                _output0.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(fyll));
                return;
            }
            // First match case: entered only when n has a descendant passing name filter 68 and
            // also one passing filter 69. If either is missing, control falls through to the time
            // case and then to the sorted fallback.
            _iter0_1.Create(n, m.GetNameFilter(68), false);
            if (_iter0_1.MoveNext()) {
                _iter1_1.Create(n, m.GetNameFilter(69), false);
                if (_iter1_1.MoveNext()) {
                    // _found0 records whether any qualifying child exists. The search stops at the
                    // first one, because this pass only decides between writing "0" and running
                    // the writing pass below.
                    bool _found0 = false;
                    // A child named by index 78 qualifies when three tests pass: the weekday test,
                    // the presence of a child named by index 79, and an area test on one of those
                    // children.
                    _iter2_1.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (!_found0 && _iter2_1.MoveNext()) {
                        System.Xml.Xsl.Runtime.XsltLibrary _last0 = m.XsltFunctions;
                        double _last1 = 0d;
                        // Collects attribute 34 of each descendant of the current child that
                        // passes filter 68. Descendants without that attribute add nothing, so a
                        // child with no such descendants fails the weekday test below.
                        _seqTyped0 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_seqTyped0);
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seq0 = _seqTyped0;
                        _iter0_2.Create(_iter2_1.Current, m.GetNameFilter(68), false);
                        while (_iter0_2.MoveNext()) {
                            _navPersister0 = SyncToNavigator(_navPersister0, _iter0_2.Current);
                            if (_navPersister0.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                _seq0.AddClone(_navPersister0);
                                _seq0 = _seqTyped0;
                            }
                        }
                        // EqualityOperator performs an XPath general comparison here. It holds
                        // when any collected attribute value equals any item of ukedag; for
                        // example, values {"1","3"} against ukedag "3" pass, while an empty
                        // collected set never passes.
                        if (!_last0.EqualityOperator(_last1, _seqTyped0, ukedag)) {
                            continue;
                        }
                        // A quick existence check for a child named by index 79, so children
                        // without one are skipped before the area scan.
                        _iter3_1.Create(_iter2_1.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                        if (!_iter3_1.MoveNext()) {
                            continue;
                        }
                        _iter4_1.Create(_iter2_1.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                        while (_iter4_1.MoveNext()) {
                            _navPersister1 = SyncToNavigator(_navPersister1, _iter4_1.Current);
                            // The area test takes the single character of unionUnikOmrade at
                            // 1-based position teller; for example, teller 3 on "ABCD" gives "C".
                            // It compares that character with attribute 34 of each index-79 child
                            // until one is equal. A teller past the end yields an empty string,
                            // which matches only an empty attribute value.
                            if ((_navPersister1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(_navPersister1.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikOmrade.Value, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller), 1d)))) {
                                _found0 = true;
                                break;
                            }
                        }
                    }
                    // No child passed all three tests, so the literal "0" is written and the
                    // method returns without trying the time case or the fallback.
                    if (!_found0) {
                        _output0.StartElementContentUnchecked();
                        _output0.WriteStringUnchecked("0");
                        return;
                    }
                    // The writing pass goes over the same children and repeats all three tests.
                    // Each child that passes writes its own label, so several matches produce
                    // several labels back to back.
                    _iter5_1.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (_iter5_1.MoveNext()) {
                        System.Xml.Xsl.Runtime.XsltLibrary _last2 = m.XsltFunctions;
                        double _last3 = 0d;
                        _seqTyped1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_seqTyped1);
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seq1 = _seqTyped1;
                        _iter1_2.Create(_iter5_1.Current, m.GetNameFilter(68), false);
                        while (_iter1_2.MoveNext()) {
                            _navPersister2 = SyncToNavigator(_navPersister2, _iter1_2.Current);
                            if (_navPersister2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                _seq1.AddClone(_navPersister2);
                                _seq1 = _seqTyped1;
                            }
                        }
                        if (!_last2.EqualityOperator(_last3, _seqTyped1, ukedag)) {
                            continue;
                        }
                        _iter6_1.Create(_iter5_1.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                        if (!_iter6_1.MoveNext()) {
                            continue;
                        }
                        // _matched0 takes the place of the early exit used in the search pass: a
                        // child whose index-79 children all fail the area test is skipped by the
                        // continue below.
                        bool _matched0 = false;
                        _iter7_1.Create(_iter5_1.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                        while (_iter7_1.MoveNext()) {
                            _navPersister3 = SyncToNavigator(_navPersister3, _iter7_1.Current);
                            if ((_navPersister3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && System.String.Equals(_navPersister3.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikOmrade.Value, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller), 1d)))) {
                                _matched0 = true;
                                break;
                            }
                        }
                        if (!_matched0) {
                            continue;
                        }
                        // The label is attribute 34 of the first index-48 child that has it. When
                        // no such child exists, an empty string is written and the separator still
                        // follows.
                        System.Xml.Xsl.Runtime.XmlQueryOutput _last4 = _output0;
                        string _last5 = "";
                        _iter8_1.Create(_iter5_1.Current, m.GetAtomizedName(48), m.GetAtomizedName(84));
                        while (_iter8_1.MoveNext()) {
                            _navPersister4 = SyncToNavigator(_navPersister4, _iter8_1.Current);
                            if (_navPersister4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                _last5 = _navPersister4.Value;
                                break;
                            }
                        }
                        _last4.WriteString(_last5);
                        // Each label is followed by a non-breaking space, a newline and
                        // indentation whitespace. This indentation is deeper than the one written
                        // in the sorted fallback.
                        _output0.WriteString("\u00A0\n                  ");
                        _iter9_1.Create(_iter5_1.Current, m.GetAtomizedName(95), m.GetAtomizedName(84));
                        while (_iter9_1.MoveNext()) {
                            if (System.String.Equals(_iter9_1.Current.Value, "true")) {
                                _output0.WriteString("Eksakt\u00A0tidspunkt");
                                break;
                            }
                        }
                    }
                    // Returning here keeps the time case and the fallback from running once this
                    // case has been entered and has found a match.
                    return;
                }
            }
            // Second match case: it uses the same weekday test but compares times instead of
            // areas. Since it is reached only when the first case was not entered, it runs when n
            // has descendants passing filters 68 and 70 but none passing filter 69.
            _iter2_2.Create(n, m.GetNameFilter(68), false);
            if (_iter2_2.MoveNext()) {
                _iter3_2.Create(n, m.GetNameFilter(70), false);
                if (_iter3_2.MoveNext()) {
                    // As in the area case, _found1 only answers whether some child qualifies, and
                    // the loop condition ends the search at the first hit.
                    bool _found1 = false;
                    _iter10_1.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (!_found1 && _iter10_1.MoveNext()) {
                        System.Xml.Xsl.Runtime.XsltLibrary _last6 = m.XsltFunctions;
                        double _last7 = 0d;
                        _seqTyped2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_seqTyped2);
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seq2 = _seqTyped2;
                        _iter4_2.Create(_iter10_1.Current, m.GetNameFilter(68), false);
                        while (_iter4_2.MoveNext()) {
                            _navPersister5 = SyncToNavigator(_navPersister5, _iter4_2.Current);
                            if (_navPersister5.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                _seq2.AddClone(_navPersister5);
                                _seq2 = _seqTyped2;
                            }
                        }
                        // The tests are nested here instead of using continue, with the same
                        // effect. A child qualifies when it passes the weekday test, has an
                        // index-80 child, and that child's time slice matches.
                        if (_last6.EqualityOperator(_last7, _seqTyped2, ukedag)) {
                            _iter11_1.Create(_iter10_1.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                            if (_iter11_1.MoveNext()) {
                                _iter12_1.Create(_iter10_1.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                                // Compares the first five characters of the first index-80 child's
                                // string value with a five-character slice of unionUnikKlokke that
                                // starts at position teller*8-4. Teller 1 starts at 4 (characters
                                // 4 to 8) and teller 2 at 12 (characters 12 to 16), so the slots
                                // lie eight characters apart. The existence check just above makes
                                // the empty-string branch unreachable here.
                                if (System.String.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring((_iter12_1.MoveNext() ? _iter12_1.Current.Value : ""), 1d, 5d), System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikKlokke.Value, ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller) * 8d) - 4d), 5d))) {
                                    _found1 = true;
                                }
                            }
                        }
                    }
                    // No child matched this time slot, so "0" is written and the method returns.
                    if (!_found1) {
                        _output0.StartElementContentUnchecked();
                        _output0.WriteStringUnchecked("0");
                        return;
                    }
                    // The writing pass for the time case applies the same three tests through
                    // continue. Every child that passes writes its label, the separator and the
                    // optional exact-time text.
                    _iter13_1.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
                    while (_iter13_1.MoveNext()) {
                        System.Xml.Xsl.Runtime.XsltLibrary _last8 = m.XsltFunctions;
                        double _last9 = 0d;
                        _seqTyped3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_seqTyped3);
                        System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seq3 = _seqTyped3;
                        _iter5_2.Create(_iter13_1.Current, m.GetNameFilter(68), false);
                        while (_iter5_2.MoveNext()) {
                            _navPersister6 = SyncToNavigator(_navPersister6, _iter5_2.Current);
                            if (_navPersister6.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                _seq3.AddClone(_navPersister6);
                                _seq3 = _seqTyped3;
                            }
                        }
                        if (!_last8.EqualityOperator(_last9, _seqTyped3, ukedag)) {
                            continue;
                        }
                        _iter14_1.Create(_iter13_1.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                        if (!_iter14_1.MoveNext()) {
                            continue;
                        }
                        _iter15_1.Create(_iter13_1.Current, m.GetAtomizedName(80), m.GetAtomizedName(84));
                        // Only the first index-80 child is compared, unlike the area case, which
                        // tries each index-79 child until one matches.
                        if (!System.String.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring((_iter15_1.MoveNext() ? _iter15_1.Current.Value : ""), 1d, 5d), System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikKlokke.Value, ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller) * 8d) - 4d), 5d))) {
                            continue;
                        }
                        // As in the area case, the label is attribute 34 of the first index-48
                        // child carrying it, or an empty string when none does.
                        System.Xml.Xsl.Runtime.XmlQueryOutput _last10 = _output0;
                        string _last11 = "";
                        _iter16_1.Create(_iter13_1.Current, m.GetAtomizedName(48), m.GetAtomizedName(84));
                        while (_iter16_1.MoveNext()) {
                            _navPersister7 = SyncToNavigator(_navPersister7, _iter16_1.Current);
                            if (_navPersister7.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                _last11 = _navPersister7.Value;
                                break;
                            }
                        }
                        _last10.WriteString(_last11);
                        _output0.WriteString("\u00A0\n                  ");
                        // Writes the exact-time text once when an index-95 child's value is
                        // exactly "true".
                        _iter17_1.Create(_iter13_1.Current, m.GetAtomizedName(95), m.GetAtomizedName(84));
                        while (_iter17_1.MoveNext()) {
                            if (System.String.Equals(_iter17_1.Current.Value, "true")) {
                                _output0.WriteString("Eksakt\u00A0tidspunkt");
                                break;
                            }
                        }
                    }
                    // Returning here keeps the sorted fallback from running after the time case
                    // has written its output.
                    return;
                }
            }
            // Fallback when neither match case was entered: the children named by index 78 are
            // sorted, and only the one at position teller is written. No "0" is written here, so a
            // teller of zero or past the end leaves the output empty.
            int _position0 = 0;
            _seqTyped4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(_seqTyped4);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence _seq4 = _seqTyped4;
            // The accumulator receives one key per child in the same order that the children are
            // added to _seq4, which keeps keys and nodes paired for SortByKeys.
            _sortkey0.Create();
            _iter18_1.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (_iter18_1.MoveNext()) {
                _seq4.AddClone(_iter18_1.Current);
                // The sort key is attribute 34 of the first index-79 child that has it, compared
                // under the collation the runtime returns for index 0. A child with no such
                // attribute gets an empty key.
                System.Xml.Xsl.Runtime.XmlCollation _last12 = m.GetCollation(0);
                string _last13 = "";
                _iter19_1.Create(_iter18_1.Current, m.GetAtomizedName(79), m.GetAtomizedName(84));
                while (_iter19_1.MoveNext()) {
                    _navPersister8 = SyncToNavigator(_navPersister8, _iter19_1.Current);
                    if (_navPersister8.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        _last13 = _navPersister8.Value;
                        break;
                    }
                }
                _sortkey0.AddStringSortKey(_last12, _last13);
                // FinishSortKeys closes the current child's key, so it must follow that child's
                // AddStringSortKey and come before the next child's key is added.
                _sortkey0.FinishSortKeys();
                _seq4 = _seqTyped4;
            }
            // For example, three children keyed "b", "a" and "c" sort to a, b, c, so teller 2
            // selects the child keyed "b".
            _seqTyped4.SortByKeys(_sortkey0.Keys);
            for (int _loopvar0 = 0; _loopvar0 < _seqTyped4.Count; _loopvar0++) {
                System.Xml.XPath.XPathNavigator _entry0 = _seqTyped4[_loopvar0];
                // _position0 counts from 1 in sorted order and is wrapped as a one-item sequence
                // so it can be compared with teller using the same general equality as the weekday
                // test. If teller holds several values, each entry whose position equals any of
                // them is written.
                _position0 = (_position0 + 1);
                System.Xml.Xsl.Runtime.XsltLibrary _last14 = m.XsltFunctions;
                double _last15 = 0d;
                _seqTyped5 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(_seqTyped5, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(_position0), 2, m));
                if (!_last14.EqualityOperator(_last15, _seqTyped5, teller)) {
                    continue;
                }
                System.Xml.Xsl.Runtime.XmlQueryOutput _last16 = _output0;
                string _last17 = "";
                // The label lookup is the same as in the match cases: attribute 34 of the first
                // index-48 child of the selected entry, or an empty string.
                _iter20_1.Create(_entry0, m.GetAtomizedName(48), m.GetAtomizedName(84));
                while (_iter20_1.MoveNext()) {
                    _navPersister9 = SyncToNavigator(_navPersister9, _iter20_1.Current);
                    if (_navPersister9.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        _last17 = _navPersister9.Value;
                        break;
                    }
                }
                _last16.WriteString(_last17);
                // This is the same separator as in the match cases, but with shallower indentation
                // whitespace after the newline.
                _output0.WriteString("\u00A0\n                ");
                // Appends the exact-time text once when any index-95 child of the selected entry
                // has the string value "true".
                _iter21_1.Create(_entry0, m.GetAtomizedName(95), m.GetAtomizedName(84));
                while (_iter21_1.MoveNext()) {
                    if (System.String.Equals(_iter21_1.Current.Value, "true")) {
                        _output0.WriteString("Eksakt\u00A0tidspunkt");
                        break;
                    }
                }
            }
        }
    }

/*
 * Writes the text of one cell to the query output of m. The text is picked from the child elements
 * of n, either by comparing their descendant values with ukedag or by their position against
 * teller. When allFyll is true, the fyll text is written and nothing else is read. Otherwise three
 * branches are tried in order. The first matches one character of unionUnikOmrade, the second
 * matches a five-character slice of unionUnikKlokke, and a fallback takes the teller-th child
 * after sorting. Each branch writes, for every chosen child, an attribute text, a non-breaking
 * space with a line break, and a marker when a flag child reads "true". All iterators, navigators
 * and sequences are locals reused across loops, and every element and attribute name is fetched by
 * index through m.
 */
namespace System.Xml.Xsl.CompiledQuery {
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.Xsl.XsltOld;
    using System.Collections;
    using System.Collections.Generic;
    
    
    public static partial class m82htmlv25 {

        private static void acv(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator kolonner, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> allFyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ukedag) {
            System.Xml.Xsl.Runtime.DescendantIterator iter0 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter1 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter4 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter13 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter14 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter15 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter16 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter17 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter18 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.DescendantIterator iter19 = default(System.Xml.Xsl.Runtime.DescendantIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter20 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter21 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter22 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter23 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter24 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter25 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator iter26 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq0 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlSortKeyAccumulator seq1 = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryItemSequence seq3 = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq4 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq5 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq6 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
            System.Xml.XPath.XPathNavigator nav0 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav1 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav2 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav3 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav4 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav5 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav6 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav7 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav8 = default(System.Xml.XPath.XPathNavigator);
            System.Xml.XPath.XPathNavigator nav9 = default(System.Xml.XPath.XPathNavigator);
            // output0, output1 and output2 further down are only aliases of this same writer, so
            // all text in one call lands in the same cell.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // allFyll is converted with XPath boolean rules, so a true value or any non-empty node
            // set takes this shortcut and skips every lookup on n.
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(allFyll)) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(fyll));
            }
            else {
                // The first branch applies only when n has at least one descendant passing filter
                // 43 and one passing filter 44. MoveNext serves here purely as an existence test.
                // If either descendant is missing, control moves on to the second branch test.
                iter0.Create(n, m.GetNameFilter(43), false);
                if (iter0.MoveNext()) {
                    iter1.Create(n, m.GetNameFilter(44), false);
                    if (iter1.MoveNext()) {
                        // This first pass only decides whether any child matches at all. The break
                        // inside leaves just the inner loop, and the !found0 check in the outer
                        // while then stops the scan at the first matching child.
                        bool found0 = false;
                        iter3.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                        while (!found0 && iter3.MoveNext()) {
                            System.Xml.Xsl.Runtime.XsltLibrary xsltFunctions0 = m.XsltFunctions;
                            double tVar0 = 0;
                            // seq0 is reset for each candidate child, so values collected for an
                            // earlier child never leak into this child's comparison. Descendants
                            // passing filter 43 that lack the attribute with name index 34 add
                            // nothing.
                            seq0 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq0);
                            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tVar1 = seq0;
                            iter4.Create(iter3.Current, m.GetNameFilter(43), false);
                            while (iter4.MoveNext()) {
                                nav0 = SyncToNavigator(nav0, iter4.Current);
                                if (nav0.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tVar1.AddClone(nav0);
                                    tVar1 = seq0;
                                }
                            }
                            // XsltLibrary.EqualityOperator compares the collected node values with
                            // ukedag using XPath comparison rules, so one matching value among
                            // several descendants is enough. An empty seq0 can never match.
                            if (xsltFunctions0.EqualityOperator(tVar0, ((global::System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(seq0)), ukedag)) {
                                // iter5 only proves that the candidate has at least one child with
                                // name index 79. iter6 then walks those same children again from
                                // the start.
                                iter5.Create(iter3.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                                if (iter5.MoveNext()) {
                                    iter6.Create(iter3.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                                    while (iter6.MoveNext()) {
                                        nav1 = SyncToNavigator(nav1, iter6.Current);
                                        if (nav1.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                            // XPath substring is 1-based, so this takes the single
                                            // character of unionUnikOmrade at position teller; for
                                            // "ABC" and teller 2 the expected value is "B". An
                                            // attribute holding more than one character therefore
                                            // never matches. If teller lies past the end of the
                                            // string, the slice is empty.
                                            if (string.Equals(nav1.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikOmrade.Value, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller), 1))) {
                                                found0 = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // When no child matched, the cell gets the literal "0" and the method ends
                        // without the second pass.
                        if (!found0) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("0");
                            return;
                        }
                        // The second pass repeats the same tests but does not stop at the first
                        // match. Every matching child appends its own text to the cell, in
                        // document order.
                        iter7.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                        while (iter7.MoveNext()) {
                            System.Xml.Xsl.Runtime.XsltLibrary xsltFunctions1 = m.XsltFunctions;
                            double tVar2 = 0;
                            seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2);
                            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tVar3 = seq2;
                            iter8.Create(iter7.Current, m.GetNameFilter(43), false);
                            while (iter8.MoveNext()) {
                                nav2 = SyncToNavigator(nav2, iter8.Current);
                                if (nav2.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tVar3.AddClone(nav2);
                                    tVar3 = seq2;
                                }
                            }
                            if (xsltFunctions1.EqualityOperator(tVar2, ((global::System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(seq2)), ukedag)) {
                                iter9.Create(iter7.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                                if (iter9.MoveNext()) {
                                    // matched0 plays the role found0 played in the first pass, but
                                    // it is scoped to this one child.
                                    bool matched0 = false;
                                    iter10.Create(iter7.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                                    while (iter10.MoveNext()) {
                                        nav3 = SyncToNavigator(nav3, iter10.Current);
                                        if (nav3.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                            if (string.Equals(nav3.Value, System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikOmrade.Value, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller), 1))) {
                                                matched0 = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (matched0) {
                                        System.Xml.Xsl.Runtime.XmlQueryOutput output0 = output;
                                        string text0 = "";
                                        // This takes the 34 attribute of the first child named 48
                                        // that has one. If no such child exists, an empty string
                                        // is written, but the separator and marker below still
                                        // follow.
                                        iter11.Create(iter7.Current, m.GetAtomizedName(48), m.GetAtomizedName(41));
                                        while (iter11.MoveNext()) {
                                            nav4 = SyncToNavigator(nav4, iter11.Current);
                                            if (nav4.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                                text0 = nav4.Value;
                                                break;
                                            }
                                        }
                                        output0.WriteString(text0);
                                        // The separator is a non-breaking space followed by a
                                        // newline and indentation, all written into the output as
                                        // ordinary text.
                                        output.WriteString("\u00A0\n                  ");
                                        // The marker is written at most once per matching child,
                                        // and only when a child named 95 has the string value
                                        // exactly "true"; values such as "1" or "TRUE" do not
                                        // count.
                                        iter12.Create(iter7.Current, m.GetAtomizedName(95), m.GetAtomizedName(41));
                                        while (iter12.MoveNext()) {
                                            if (string.Equals(iter12.Current.Value, "true")) {
                                                output.WriteString("Eksakt\u00A0tidspunkt");
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Returning here keeps the second branch and the fallback from also
                        // writing once this branch has applied.
                        return;
                    }
                }
                // The second branch is reached only when the first did not apply, and it needs
                // descendants passing filters 43 and 45. It has the same two-pass shape, but it
                // matches on the string value of a child named 80 instead of the 79 attribute.
                iter13.Create(n, m.GetNameFilter(43), false);
                if (iter13.MoveNext()) {
                    iter14.Create(n, m.GetNameFilter(45), false);
                    if (iter14.MoveNext()) {
                        bool found1 = false;
                        iter15.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                        while (!found1 && iter15.MoveNext()) {
                            System.Xml.Xsl.Runtime.XsltLibrary xsltFunctions2 = m.XsltFunctions;
                            double tVar4 = 0;
                            seq4 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq4);
                            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tVar5 = seq4;
                            iter16.Create(iter15.Current, m.GetNameFilter(43), false);
                            while (iter16.MoveNext()) {
                                nav5 = SyncToNavigator(nav5, iter16.Current);
                                if (nav5.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tVar5.AddClone(nav5);
                                    tVar5 = seq4;
                                }
                            }
                            if (xsltFunctions2.EqualityOperator(tVar4, ((global::System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(seq4)), ukedag)) {
                                // The iterator is created twice. This MoveNext only proves that a
                                // child named 80 exists, and the re-created iterator is then
                                // advanced again to read that first child's value.
                                iter17.Create(iter15.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                                if (iter17.MoveNext()) {
                                    iter17.Create(iter15.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                                    // This compares the first five characters of that value with
                                    // five characters of unionUnikKlokke starting at teller*8-4.
                                    // Teller 1 reads positions 4 to 8 and teller 2 reads positions
                                    // 12 to 16, so the string is read in steps of eight
                                    // characters. Only the first child named 80 is examined, even
                                    // if there are more.
                                    if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(iter17.MoveNext() == false ? "" : iter17.Current.Value, 1, 5), System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikKlokke.Value, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller) * 8 - 4, 5))) {
                                        // No break is needed here, because the while condition
                                        // tests found1 before taking the next child.
                                        found1 = true;
                                    }
                                }
                            }
                        }
                        // As in the first branch, the absence of any match produces the literal
                        // "0" and skips the writing pass.
                        if (!found1) {
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("0");
                            return;
                        }
                        // Every child passing the ukedag and five-character tests writes its text,
                        // so several matches are concatenated in document order.
                        iter18.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                        while (iter18.MoveNext()) {
                            System.Xml.Xsl.Runtime.XsltLibrary xsltFunctions3 = m.XsltFunctions;
                            double tVar6 = 0;
                            seq5 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq5);
                            System.Xml.Xsl.Runtime.XmlQueryNodeSequence tVar7 = seq5;
                            iter19.Create(iter18.Current, m.GetNameFilter(43), false);
                            while (iter19.MoveNext()) {
                                nav6 = SyncToNavigator(nav6, iter19.Current);
                                if (nav6.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tVar7.AddClone(nav6);
                                    tVar7 = seq5;
                                }
                            }
                            if (xsltFunctions3.EqualityOperator(tVar6, ((global::System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(seq5)), ukedag)) {
                                iter20.Create(iter18.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                                if (iter20.MoveNext()) {
                                    iter20.Create(iter18.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
                                    if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(iter20.MoveNext() == false ? "" : iter20.Current.Value, 1, 5), System.Xml.Xsl.Runtime.XsltFunctions.Substring(unionUnikKlokke.Value, System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller) * 8 - 4, 5))) {
                                        // The written content matches the first branch: the 48
                                        // attribute text, the separator, then the marker when
                                        // flagged.
                                        System.Xml.Xsl.Runtime.XmlQueryOutput output1 = output;
                                        string text1 = "";
                                        iter21.Create(iter18.Current, m.GetAtomizedName(48), m.GetAtomizedName(41));
                                        while (iter21.MoveNext()) {
                                            nav7 = SyncToNavigator(nav7, iter21.Current);
                                            if (nav7.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                                text1 = nav7.Value;
                                                break;
                                            }
                                        }
                                        output1.WriteString(text1);
                                        output.WriteString("\u00A0\n                  ");
                                        iter22.Create(iter18.Current, m.GetAtomizedName(95), m.GetAtomizedName(41));
                                        while (iter22.MoveNext()) {
                                            if (string.Equals(iter22.Current.Value, "true")) {
                                                output.WriteString("Eksakt\u00A0tidspunkt");
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return;
                    }
                }
                // The fallback collects the children named 78 in seq6, sorts them by their 79
                // attribute and writes the one at position teller. It applies no ukedag test, and
                // it writes no "0" when nothing is selected.
                int pos0 = 0;
                seq6 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq6);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tVar8 = seq6;
                // seq1 holds one sort key per node, added in the same order the nodes go into
                // seq6. FinishSortKeys closes each node's key before the next node is added, which
                // keeps keys and nodes aligned for SortByKeys.
                seq1.Create();
                iter23.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (iter23.MoveNext()) {
                    tVar8.AddClone(iter23.Current);
                    System.Xml.Xsl.Runtime.XmlCollation collation0 = m.GetCollation(0);
                    string text2 = "";
                    // The sort key is the 34 attribute of the first child named 79 that has one. A
                    // child lacking it is keyed by the empty string, so such children sort
                    // together under collation 0.
                    iter24.Create(iter23.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
                    while (iter24.MoveNext()) {
                        nav8 = SyncToNavigator(nav8, iter24.Current);
                        if (nav8.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            text2 = nav8.Value;
                            break;
                        }
                    }
                    seq1.AddStringSortKey(collation0, text2);
                    seq1.FinishSortKeys();
                    tVar8 = seq6;
                }
                // For example, children keyed "B", "A", "C" end up in the order A, B, C, and
                // teller 2 then selects the child keyed "B".
                seq6.SortByKeys(seq1.Keys);
                for (int i0 = 0; i0 < seq6.Count; i0++) {
                    System.Xml.XPath.XPathNavigator tVar9 = seq6[i0];
                    // pos0 counts from 1 in sorted order, so it lines up with the 1-based teller.
                    pos0++;
                    System.Xml.Xsl.Runtime.XsltLibrary xsltFunctions4 = m.XsltFunctions;
                    double tVar10 = 0;
                    // pos0 is wrapped as a double atomic item so that the same EqualityOperator
                    // can compare it with teller. If teller exceeds the number of children, or is
                    // not a number, no position matches and the cell stays empty.
                    seq3 = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(seq3, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(pos0), 2, m));
                    if (xsltFunctions4.EqualityOperator(tVar10, seq3, teller)) {
                        System.Xml.Xsl.Runtime.XmlQueryOutput output2 = output;
                        string text3 = "";
                        // As in the other branches, the first child named 48 carrying the 34
                        // attribute supplies the text, and an empty string is used when none does.
                        iter25.Create(tVar9, m.GetAtomizedName(48), m.GetAtomizedName(41));
                        while (iter25.MoveNext()) {
                            nav9 = SyncToNavigator(nav9, iter25.Current);
                            if (nav9.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                text3 = nav9.Value;
                                break;
                            }
                        }
                        output2.WriteString(text3);
                        // This separator carries two fewer spaces of indentation than the ones
                        // written by the first two branches.
                        output.WriteString("\u00A0\n                ");
                        // The marker is appended only when a child named 95 of the selected node
                        // has the string value "true".
                        iter26.Create(tVar9, m.GetAtomizedName(95), m.GetAtomizedName(41));
                        while (iter26.MoveNext()) {
                            if (string.Equals(iter26.Current.Value, "true")) {
                                output.WriteString("Eksakt\u00A0tidspunkt");
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}

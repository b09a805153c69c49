/*
 * Writes parts of an HTML page through the System.Xml.Xsl runtime, and every method sends its
 * elements and text to m.Output based on the context node n. ur writes a br line plus follow-on
 * text for one of three input shapes, taken in order of precedence; for the last shape it gathers
 * attribute values into a result tree fragment and hands that to rk. us decides only the last
 * argument it passes to rf, from teller, fasteUkedager and ukedag. ut writes a header row and a
 * data row for up to two values, and uu writes a table of fixed and optional cells, then calls uv
 * before closing it. Lookups are repeated from scratch wherever a value is needed, so each write
 * sequence must keep the elements it opens and closes balanced.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Collections.Generic;


#pragma warning disable 436


    public static partial class m62htmlv25 {
        //------------------------------------------------------------------------------
        // m62htmlv25:ur
        //------------------------------------------------------------------------------

        /// <summary>
        /// Implementation of template m62htmlv25:ur
        /// </summary>
        private static void ur(
            XmlQueryRuntime m,
            XPathNavigator n,
            XPathNavigator ukedag,
            IList<XPathItem> nyDose,
            XPathNavigator fasteUkedager,
            XPathNavigator fastDagerAv,
            XPathNavigator fastDagerPaa,
            double teller2,
            XPathNavigator intervall,
            double teller,
            XPathNavigator slutt,
            XPathNavigator start
        ) {
            // Every write in ur goes through this local. In the last branch it is swapped through
            // out parameters for a fragment writer and back again, so anything written in between
            // lands in the fragment, not in the page.
            XmlQueryOutput output = m.Output;
            // The three iterators cover three nesting levels: doseIt walks matching children of n,
            // periodIt walks the matching children of each of those, and daysIt goes one level
            // further; each Create call restarts an iterator on a new parent.
            ElementContentIterator doseIt = new ElementContentIterator();
            ElementContentIterator periodIt = new ElementContentIterator();
            ElementContentIterator daysIt = new ElementContentIterator();
            // Reused for attribute reads. It stays null until the first sync, and after a
            // successful search it is left on the found attribute, which the later writes rely on.
            XPathNavigator periodNav = null;
            bool found;

            found = false;
            // First test: does any grandchild carry the attribute with a value above 1? A missing
            // or non-numeric value converts to NaN, which compares false, so "2" selects this
            // branch while "1" or "x" do not. Both loops stop at the first hit.
            doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
            while (!found && doseIt.MoveNext()) {
                periodIt.Create(doseIt.Current, m.GetAtomizedName(85), m.GetAtomizedName(41));
                while (!found && periodIt.MoveNext()) {
                    periodNav = SyncToNavigator(periodNav, periodIt.Current);
                    found = periodNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && XsltConvert.ToDouble(periodNav.Value) > 1;
                }
            }

            // Example: grandchild attribute values 3 and X write "1 X med legemiddel" inside the
            // br, then "2 X uten legemiddel" after it, each space being a nonbreaking one.
            if (found) {
                output.WriteStartElementLocalName(/*br*/"br");
                // The unchecked start of content is valid here because the br has just been opened
                // and gets no attributes.
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(/*1?*/"1\u00A0");
                // The reset is required because found is still true from the test. This search
                // takes the first grandchild carrying the other attribute, which need not be the
                // one that passed the >1 test.
                found = false;
                doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!found && doseIt.MoveNext()) {
                    periodIt.Create(doseIt.Current, m.GetAtomizedName(85), m.GetAtomizedName(41));
                    while (!found && periodIt.MoveNext()) {
                        periodNav = SyncToNavigator(periodNav, periodIt.Current);
                        found = periodNav.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1));
                    }
                }
                // When no grandchild has the attribute, the value is empty but the literals around
                // it are still written.
                output.WriteStringUnchecked(found ? periodNav.Value : string.Empty);
                output.WriteStringUnchecked(/*?med?legemiddel*/"\u00A0med\u00A0legemiddel");
                output.WriteEndElement();

                // This takes the first grandchild with the attribute at all, even one whose value
                // is 1 or less. A value of 1 there writes 0, and text that is not a number writes
                // "NaN".
                found = false;
                doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!found && doseIt.MoveNext()) {
                    periodIt.Create(doseIt.Current, m.GetAtomizedName(85), m.GetAtomizedName(41));
                    while (!found && periodIt.MoveNext()) {
                        periodNav = SyncToNavigator(periodNav, periodIt.Current);
                        found = periodNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1));
                    }
                }
                string periodLength = found ? periodNav.Value : string.Empty;
                // Example: "4" converts to 4, and 4 minus 1 gives 3, which XPath number formatting
                // writes as "3", with no decimal point.
                output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(periodLength) - 1));
                output.WriteStringUnchecked(/*?*/"\u00A0");

                found = false;
                doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!found && doseIt.MoveNext()) {
                    periodIt.Create(doseIt.Current, m.GetAtomizedName(85), m.GetAtomizedName(41));
                    while (!found && periodIt.MoveNext()) {
                        periodNav = SyncToNavigator(periodNav, periodIt.Current);
                        found = periodNav.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1));
                    }
                }
                output.WriteStringUnchecked(found ? periodNav.Value : string.Empty);
                // The newline and the run of spaces belong to the literal and appear in the output
                // text.
                output.WriteStringUnchecked(/*?uten?legemiddel*/"\u00A0uten\u00A0legemiddel\n                          ");
            }
            else {
                // No reset is needed, because found is still false from the failed test. This
                // shape uses a different middle element name and matches as soon as any such
                // element has at least one child with the third name.
                doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                while (!found && doseIt.MoveNext()) {
                    periodIt.Create(doseIt.Current, m.GetAtomizedName(86), m.GetAtomizedName(41));
                    while (!found && periodIt.MoveNext()) {
                        daysIt.Create(periodIt.Current, m.GetAtomizedName(87), m.GetAtomizedName(41));
                        found = daysIt.MoveNext();
                    }
                }

                // Writes a br holding the first matching child's text, " dag", then "er" if any
                // matching child anywhere exceeds 1, and then "med legemiddel". The same steps
                // with a fourth child name follow after the br, ending in "uten legemiddel".
                if (found) {
                    output.WriteStartElementLocalName(/*br*/"br");
                    output.StartElementContentUnchecked();

                    found = false;
                    doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                    while (!found && doseIt.MoveNext()) {
                        periodIt.Create(doseIt.Current, m.GetAtomizedName(86), m.GetAtomizedName(41));
                        while (!found && periodIt.MoveNext()) {
                            daysIt.Create(periodIt.Current, m.GetAtomizedName(87), m.GetAtomizedName(41));
                            found = daysIt.MoveNext();
                        }
                    }
                    // Takes the value of the first matching child only. daysIt still points at
                    // that child because the loops stop right after the hit.
                    output.WriteStringUnchecked(found ? daysIt.Current.Value : string.Empty);
                    output.WriteStringUnchecked(/*?dag*/"\u00A0dag");

                    // The plural test scans every matching child, not only the one already
                    // written. Values 1 and 3 under different parents therefore produce "1 dager".
                    found = false;
                    doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                    while (!found && doseIt.MoveNext()) {
                        periodIt.Create(doseIt.Current, m.GetAtomizedName(86), m.GetAtomizedName(41));
                        while (!found && periodIt.MoveNext()) {
                            daysIt.Create(periodIt.Current, m.GetAtomizedName(87), m.GetAtomizedName(41));
                            while (!found && daysIt.MoveNext())
                                found = XsltConvert.ToDouble(daysIt.Current.Value) > 1;
                        }
                    }
                    if (found)
                        output.WriteStringUnchecked(/*er*/"er");
                    output.WriteStringUnchecked(/*?med?legemiddel*/"\u00A0med\u00A0legemiddel");
                    output.WriteEndElement();

                    // These are the same two steps for a different child name. If that child is
                    // missing, the count is empty and no "er" is added, giving " dag uten
                    // legemiddel".
                    found = false;
                    doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                    while (!found && doseIt.MoveNext()) {
                        periodIt.Create(doseIt.Current, m.GetAtomizedName(86), m.GetAtomizedName(41));
                        while (!found && periodIt.MoveNext()) {
                            daysIt.Create(periodIt.Current, m.GetAtomizedName(88), m.GetAtomizedName(41));
                            found = daysIt.MoveNext();
                        }
                    }
                    output.WriteStringUnchecked(found ? daysIt.Current.Value : string.Empty);
                    output.WriteStringUnchecked(/*?dag*/"\u00A0dag");

                    found = false;
                    doseIt.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                    while (!found && doseIt.MoveNext()) {
                        periodIt.Create(doseIt.Current, m.GetAtomizedName(86), m.GetAtomizedName(41));
                        while (!found && periodIt.MoveNext()) {
                            daysIt.Create(periodIt.Current, m.GetAtomizedName(88), m.GetAtomizedName(41));
                            while (!found && daysIt.MoveNext())
                                found = XsltConvert.ToDouble(daysIt.Current.Value) > 1;
                        }
                    }
                    if (found)
                        output.WriteStringUnchecked(/*er*/"er");
                    output.WriteStringUnchecked(/*?uten?legemiddel*/"\u00A0uten\u00A0legemiddel\n                          ");
                }
                else {
                    // This runs only when neither earlier shape matched. The iterator merely
                    // checks that n has at least one descendant passing the name filter; n itself
                    // is excluded.
                    DescendantIterator weekdayIt = new DescendantIterator();
                    weekdayIt.Create(n, m.GetNameFilter(70) /*utv*/, false);
                    if (weekdayIt.MoveNext()) {
                        // Writes a br holding the fixed heading text "Faste ukedager" before the
                        // values.
                        output.WriteStartElementLocalName(/*br*/"br");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked(/*Faste?ukedager*/"Faste\u00A0ukedager");
                        output.WriteEndElement();

                        XmlQueryNodeSequence weekdays = null;
                        XmlQueryNodeSequence sortedWeekdays = null;
                        // Collects one key per node, in the order the nodes are added, so
                        // SortByKeys can pair keys and nodes by position.
                        XmlSortKeyAccumulator sortKeys = new XmlSortKeyAccumulator();
                        DescendantIterator sortIt = new DescendantIterator();
                        XPathNavigator keyNav = null;
                        XPathNavigator valueNav = null;

                        // From here until EndRtfConstruction, output writes into a result tree
                        // fragment instead of the page; the end call hands the previous writer
                        // back through the same out parameter.
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
                        sortedWeekdays = XmlQueryNodeSequence.CreateOrReuse(sortedWeekdays);
                        sortKeys.Create();
                        // The descendants are walked again from the start, because weekdayIt was
                        // only used to test that one exists.
                        sortIt.Create(n, m.GetNameFilter(70) /*utv*/, false);
                        while (sortIt.MoveNext()) {
                            sortedWeekdays.AddClone(sortIt.Current);
                            XmlCollation collation = m.GetCollation(0);
                            keyNav = SyncToNavigator(keyNav, sortIt.Current);
                            // The key is the attribute's text, or empty when it is missing,
                            // compared with collation 0. This is a text sort, so "10" orders
                            // before "2".
                            sortKeys.AddStringSortKey(collation, keyNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? keyNav.Value : string.Empty);
                            // Closes the key set for this node. It must follow each node so that
                            // the keys stay aligned with the cloned nodes.
                            sortKeys.FinishSortKeys();
                        }

                        sortedWeekdays.SortByKeys(sortKeys.Keys);
                        for (int pos = 0; pos < sortedWeekdays.Count; pos++) {
                            valueNav = SyncToNavigator(valueNav, sortedWeekdays[pos]);
                            // Values are joined with no separator. For example, sorted values 1, 3
                            // and 5 become the text "135" in the fragment.
                            output.WriteStringUnchecked(valueNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? valueNav.Value : string.Empty);
                        }

                        // Ends the fragment, which restores output, and wraps the fragment as the
                        // node sequence that is passed to rk.
                        weekdays = XmlQueryNodeSequence.CreateOrReuse(weekdays, m.EndRtfConstruction(out output));
                        rk(m, weekdays);
                    }
                }
            }
        }

        //------------------------------------------------------------------------------
        // m62htmlv25:us
        //------------------------------------------------------------------------------

        /// <summary>
        /// Implementation of template m62htmlv25:us
        /// </summary>
        private static void us(
            XmlQueryRuntime m,
            XPathNavigator n,
            XPathNavigator ukedag,
            IList<XPathItem> nyDose,
            XPathNavigator fasteUkedager,
            XPathNavigator fastDagerAv,
            XPathNavigator fastDagerPaa,
            double teller2,
            XPathNavigator intervall,
            double teller,
            XPathNavigator slutt,
            XPathNavigator start
        ) {
            XmlQueryOutput output = m.Output;
            // Holds a one-item sequence containing the number 0, created just before each rf call.
            XmlQueryItemSequence zeroSequence = null;

            // rf gets 1 as its last argument when teller is not 1, or when fasteUkedager converts
            // to a positive number and its text does not contain ukedag's text. Example with
            // teller 1 and fasteUkedager "135": ukedag "2" gives 1, while ukedag "3" gives 0. An
            // empty fasteUkedager converts to NaN, fails the > 0 test, and so gives 0.
            if (teller != 1 || (XsltConvert.ToDouble(fasteUkedager.Value) > 0 && !XsltFunctions.Contains(fasteUkedager.Value, ukedag.Value))) {

                // Both branches pass ukedag, 1 and the zero sequence; only the last argument
                // differs.
                rf(m, n, ukedag, 1, zeroSequence = XmlQueryItemSequence.CreateOrReuse(zeroSequence, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m)), 1);
            }
            else

                rf(m, n, ukedag, 1, zeroSequence = XmlQueryItemSequence.CreateOrReuse(zeroSequence, XmlILStorageConverter.DoubleToAtomicValue(0, 2, m)), 0);
        }

        //------------------------------------------------------------------------------
        // m62htmlv25:ut
        //------------------------------------------------------------------------------

        /// <summary>
        /// Implementation of template m62htmlv25:ut
        /// </summary>
        private static void ut(
            XmlQueryRuntime m,
            XPathNavigator n
        ) {
            XmlQueryOutput output = m.Output;
            // parentIt walks the children of n with one name, and childIt walks the children of
            // each of those; each search stops at the first grandchild found.
            ElementContentIterator parentIt = new ElementContentIterator();
            ElementContentIterator childIt = new ElementContentIterator();
            bool found;

            // This guard returns without writing anything unless some child has a grandchild with
            // either of the two names.
            found = false;
            parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
            while (!found && parentIt.MoveNext()) {
                childIt.Create(parentIt.Current, m.GetAtomizedName(89), m.GetAtomizedName(36));
                found = childIt.MoveNext();
            }
            if (!found) {
                parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(90), m.GetAtomizedName(36));
                    found = childIt.MoveNext();
                }
                if (!found)
                    return;
            }

            // Writes the header row, with one th per grandchild name that is present, each 25%
            // wide.
            output.WriteStartElementLocalName(/*tr*/"tr");
            found = false;
            parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
            while (!found && parentIt.MoveNext()) {
                childIt.Create(parentIt.Current, m.GetAtomizedName(89), m.GetAtomizedName(36));
                found = childIt.MoveNext();
            }
            // Content is started unchecked only when this first cell exists. The second th uses
            // the checked WriteStartElementLocalName so it can start the row's content itself when
            // the first cell was skipped.
            if (found) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked(/*th*/"th");
                output.WriteStartAttributeUnchecked(/*width*/"width");
                output.WriteStringUnchecked(/*25%*/"25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(/*EEACardId*/"EEACardId");
                output.WriteEndElementUnchecked(/*th*/"th");
            }

            found = false;
            parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
            while (!found && parentIt.MoveNext()) {
                childIt.Create(parentIt.Current, m.GetAtomizedName(90), m.GetAtomizedName(36));
                found = childIt.MoveNext();
            }
            if (found) {
                output.WriteStartElementLocalName(/*th*/"th");
                output.WriteStartAttributeUnchecked(/*width*/"width");
                output.WriteStringUnchecked(/*25%*/"25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(/*EEAId*/"EEAId");
                output.WriteEndElement();
            }

            // Closes the header row. The data row repeats the same presence tests, so its td cells
            // line up with the th cells above.
            output.WriteEndElement();
            output.WriteStartElementLocalName(/*tr*/"tr");
            found = false;
            parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
            while (!found && parentIt.MoveNext()) {
                childIt.Create(parentIt.Current, m.GetAtomizedName(89), m.GetAtomizedName(36));
                found = childIt.MoveNext();
            }
            if (found) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked(/*td*/"td");
                output.WriteStartAttributeUnchecked(/*width*/"width");
                output.WriteStringUnchecked(/*25%*/"25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                found = false;
                parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(89), m.GetAtomizedName(36));
                    found = childIt.MoveNext();
                }
                // The repeated search matches the one just above, so the written text is that of
                // the first grandchild found across all parents.
                output.WriteStringUnchecked(found ? childIt.Current.Value : string.Empty);
                output.WriteEndElementUnchecked(/*td*/"td");
            }

            found = false;
            parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
            while (!found && parentIt.MoveNext()) {
                childIt.Create(parentIt.Current, m.GetAtomizedName(90), m.GetAtomizedName(36));
                found = childIt.MoveNext();
            }
            if (found) {
                output.WriteStartElementLocalName(/*td*/"td");
                output.WriteStartAttributeUnchecked(/*width*/"width");
                output.WriteStringUnchecked(/*25%*/"25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                found = false;
                parentIt.Create(n, m.GetAtomizedName(68), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(90), m.GetAtomizedName(36));
                    found = childIt.MoveNext();
                }
                // Same as the first cell, for the second name, using the checked calls because the
                // row's content may not have been started yet.
                output.WriteStringUnchecked(found ? childIt.Current.Value : string.Empty);
                output.WriteEndElement();
            }

            output.WriteEndElement();
        }

        //------------------------------------------------------------------------------
        // m62htmlv25:uu
        //------------------------------------------------------------------------------

        /// <summary>
        /// Implementation of template m62htmlv25:uu
        /// </summary>
        private static void uu(
            XmlQueryRuntime m,
            XPathNavigator n
        ) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator parentIt = new ElementContentIterator();
            ElementContentIterator childIt = new ElementContentIterator();
            XPathNavigator attributeNav = null;
            bool found;

            // table and tbody are opened with checked calls. The header row always has two fixed
            // th cells, and gets a third only when n has a child with the name tested next.
            output.WriteStartElementLocalName(/*table*/"table");
            output.WriteStartElementLocalName(/*tbody*/"tbody");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked(/*tr*/"tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked(/*th*/"th");
            output.WriteStartAttributeUnchecked(/*width*/"width");
            output.WriteStringUnchecked(/*25%*/"25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(/*Utleverernavn*/"Utleverernavn");
            output.WriteEndElementUnchecked(/*th*/"th");
            output.WriteStartElementUnchecked(/*th*/"th");
            output.WriteStartAttributeUnchecked(/*width*/"width");
            output.WriteStringUnchecked(/*25%*/"25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(/*Kontaktperson*/"Kontaktperson");
            output.WriteEndElementUnchecked(/*th*/"th");
            // The data row repeats this same test for its third cell, so the columns stay aligned.
            parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
            if (parentIt.MoveNext()) {
                output.WriteStartElementUnchecked(/*th*/"th");
                output.WriteStartAttributeUnchecked(/*width*/"width");
                output.WriteStringUnchecked(/*25%*/"25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(/*Adresse*/"Adresse");
                output.WriteEndElementUnchecked(/*th*/"th");
            }
    
            output.WriteEndElementUnchecked(/*tr*/"tr");
            output.WriteStartElementUnchecked(/*tr*/"tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked(/*td*/"td");
            output.WriteStartAttributeUnchecked(/*width*/"width");
            output.WriteStringUnchecked(/*25%*/"25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Writes the first matching child's text, or empty text when there is none; the cell
            // is written either way.
            parentIt.Create(n, m.GetAtomizedName(92), m.GetAtomizedName(36));
            output.WriteStringUnchecked(parentIt.MoveNext() ? parentIt.Current.Value : string.Empty);
            output.WriteEndElementUnchecked(/*td*/"td");
            output.WriteStartElementUnchecked(/*td*/"td");
            output.WriteStartAttributeUnchecked(/*width*/"width");
            output.WriteStringUnchecked(/*25%*/"25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            parentIt.Create(n, m.GetAtomizedName(93), m.GetAtomizedName(36));
            output.WriteStringUnchecked(parentIt.MoveNext() ? parentIt.Current.Value : string.Empty);
            output.WriteEndElementUnchecked(/*td*/"td");
            parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
            if (parentIt.MoveNext()) {
                // This cell spans three rows and aligns its content to the top. Its attributes
                // come first and content is started only by the first div; later divs use checked
                // calls that start the content when that div was skipped.
                output.WriteStartElementLocalName(/*td*/"td");
                output.WriteStartAttributeUnchecked(/*width*/"width");
                output.WriteStringUnchecked(/*25%*/"25%");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked(/*rowspan*/"rowspan");
                output.WriteStringUnchecked(/*3*/"3");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked(/*valign*/"valign");
                output.WriteStringUnchecked(/*top*/"top");
                output.WriteEndAttributeUnchecked();

                found = false;
                parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    // Lookups inside this cell use a different namespace atom than those on n, and
                    // each takes the first match across all parents.
                    childIt.Create(parentIt.Current, m.GetAtomizedName(94), m.GetAtomizedName(29));
                    found = childIt.MoveNext();
                }
                if (found) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked(/*div*/"div");
                    output.StartElementContentUnchecked();
                    found = false;
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(94), m.GetAtomizedName(29));
                        found = childIt.MoveNext();
                    }
                    output.WriteStringUnchecked(found ? childIt.Current.Value : string.Empty);
                    output.WriteEndElementUnchecked(/*div*/"div");
                }

                found = false;
                parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(95), m.GetAtomizedName(29));
                    found = childIt.MoveNext();
                }
                // A div is written when either of two child names exists; both values are written
                // with a nonbreaking space between them. If only the second exists with text B,
                // the div holds a leading space and then B.
                if (!found) {
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(96), m.GetAtomizedName(29));
                        found = childIt.MoveNext();
                    }
                }
                if (found) {
                    output.WriteStartElementLocalName(/*div*/"div");
                    output.StartElementContentUnchecked();
                    found = false;
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(95), m.GetAtomizedName(29));
                        found = childIt.MoveNext();
                    }
                    output.WriteStringUnchecked(found ? childIt.Current.Value : string.Empty);
                    output.WriteStringUnchecked(/*?*/"\u00A0");
                    found = false;
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(96), m.GetAtomizedName(29));
                        found = childIt.MoveNext();
                    }
                    output.WriteStringUnchecked(found ? childIt.Current.Value : string.Empty);
                    output.WriteEndElement();
                }

                found = false;
                parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(97), m.GetAtomizedName(29));
                    found = childIt.MoveNext();
                }
                if (found) {
                    output.WriteStartElementLocalName(/*div*/"div");
                    output.StartElementContentUnchecked();
                    // The literal "Postboks:" and a nonbreaking space come before the value.
                    output.WriteStringUnchecked(/*Postboks:?*/"Postboks:\u00A0");
                    found = false;
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(97), m.GetAtomizedName(29));
                        found = childIt.MoveNext();
                    }
                    output.WriteStringUnchecked(found ? childIt.Current.Value : string.Empty);
                    output.WriteEndElement();
                }

                found = false;
                parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(98), m.GetAtomizedName(29));
                    found = childIt.MoveNext();
                }
                if (found) {
                    output.WriteStartElementLocalName(/*div*/"div");
                    output.StartElementContentUnchecked();
                    found = false;
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(98), m.GetAtomizedName(29));
                        // Takes the attribute from the first such child that carries it. If the
                        // children exist but none has the attribute, the div is still written,
                        // empty.
                        while (!found && childIt.MoveNext()) {
                            attributeNav = SyncToNavigator(attributeNav, childIt.Current);
                            found = attributeNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1));
                        }
                    }
                    output.WriteStringUnchecked(found ? attributeNav.Value : string.Empty);
                    output.WriteEndElement();
                }

                found = false;
                parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                while (!found && parentIt.MoveNext()) {
                    childIt.Create(parentIt.Current, m.GetAtomizedName(99), m.GetAtomizedName(29));
                    found = childIt.MoveNext();
                }
                if (found) {
                    output.WriteStartElementLocalName(/*div*/"div");
                    output.StartElementContentUnchecked();
                    found = false;
                    parentIt.Create(n, m.GetAtomizedName(91), m.GetAtomizedName(36));
                    while (!found && parentIt.MoveNext()) {
                        childIt.Create(parentIt.Current, m.GetAtomizedName(99), m.GetAtomizedName(29));
                        // Same search as the previous div, for another child name; attributeNav is
                        // left on the found attribute for the write that follows.
                        while (!found && childIt.MoveNext()) {
                            attributeNav = SyncToNavigator(attributeNav, childIt.Current);
                            found = attributeNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1));
                        }
                    }
                    output.WriteStringUnchecked(found ? attributeNav.Value : string.Empty);
                    output.WriteEndElement();
                }

                // Closes the cell, whether or not any div inside it was written.
                output.WriteEndElement();
            }

            // The data row ends before uv is called, so anything uv writes comes after this row,
            // still inside tbody.
            output.WriteEndElementUnchecked(/*tr*/"tr");
            uv(m, n);
            // Closes tbody and then table, in that order, after uv returns.
            output.WriteEndElement();
            output.WriteEndElement();
            // Writes an empty p element after the table.
            output.WriteStartElementLocalName(/*p*/"p");
            output.WriteEndElement();
        }
    }

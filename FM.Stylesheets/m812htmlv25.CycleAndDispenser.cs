/*
 * Renders parts of an HTML prescription preview by writing elements and text straight to the
 * XmlQueryRuntime output, reading values through the XPath navigator passed in as current. bca
 * chooses one of three summaries of a dosing cycle. It tests them in a fixed order and returns
 * after the first that applies. Only its last case diverts output into a temporary result tree
 * fragment, which it hands to aub. bcb only works out a flag and a zero dose sequence for atw. bcc
 * and bcd write HTML table rows, running each child-element search once to test whether a value
 * exists and again to fetch its first occurrence; bcd calls bce after closing its data row and
 * before closing its table.
 */
#pragma warning disable 1591

public static partial class m812htmlv25 {

    /// <summary>
    /// Writes one cycle summary for current. If a child element has a count attribute above 1, it
    /// writes a with/without count pair. Otherwise, if day elements exist, it writes a days
    /// with/without pair. Otherwise it writes a sorted weekday list, and if none of these apply it
    /// writes nothing.
    /// </summary>
    private static void bca(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Xml.XPath.XPathNavigator fasteUkedager, System.Xml.XPath.XPathNavigator fastDagerAv, System.Xml.XPath.XPathNavigator fastDagerPaa, double teller2, System.Xml.XPath.XPathNavigator intervall, double teller, System.Xml.XPath.XPathNavigator slutt, System.Xml.XPath.XPathNavigator start) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The three iterators are reused for every search below. Each Create call restarts an
        // iterator on a new context node and name, so no search carries position into the next
        // one.
        System.Xml.Xsl.Runtime.ElementContentIterator parents = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator grandChildren = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator attributeNav = null;

        bool hasCountAboveOne = false;
        parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        // First case test: it stops at the first 96 child whose attribute 34 converts to a number
        // above 1. Missing or non-numeric values convert to NaN, and NaN > 1 is false, so such
        // values never select this case.
        while (!hasCountAboveOne && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
            while (children.MoveNext()) {
                attributeNav = SyncToNavigator(attributeNav, children.Current);
                if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(attributeNav.Value) > 1) {
                    hasCountAboveOne = true;
                    break;
                }
            }
        }

        if (hasCountAboveOne) {
            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();
            // The non-breaking spaces keep the numbers and the words that follow together when the
            // browser wraps the line.
            output.WriteStringUnchecked("1\u00A0");

            // Takes the first attribute-58 value in document order across all 96 children of all
            // 78 children. If no child has it, an empty string is written.
            string withValue = "";
            bool found = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
                while (children.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, children.Current);
                    if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                        withValue = attributeNav.Value;
                        found = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(withValue);
            output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            // Closing the br here leaves the without-medication text that follows outside the
            // element, as plain text after it.
            output.WriteEndElement();

            // The count is searched for again from the start and taken from the first child that
            // carries attribute 34 at all. That child need not be the one that passed the above-1
            // test.
            string countValue = "";
            found = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
                while (children.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, children.Current);
                    if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                        countValue = attributeNav.Value;
                        found = true;
                        break;
                    }
                }
            }
            // Writes the count minus one, formatted as XPath number text. A count of "3" gives
            // "2", so the two lines read "1 … med legemiddel" and "2 … uten legemiddel". A count
            // that does not parse becomes NaN and prints as "NaN".
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(countValue) - 1));
            output.WriteStringUnchecked("\u00A0");

            string withoutValue = "";
            found = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
                while (children.MoveNext()) {
                    attributeNav = SyncToNavigator(attributeNav, children.Current);
                    if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
                        withoutValue = attributeNav.Value;
                        found = true;
                        break;
                    }
                }
            }
            // The value is followed by "uten legemiddel" ("without medication"). The trailing
            // newline and indentation spaces are written as literal text.
            output.WriteStringUnchecked(withoutValue);
            output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
            // Returning here keeps the day-count and weekday cases from also being written; the
            // order of the three tests sets their priority.
            return;
        }

        // Second case test: it is true as soon as any 97 child under any 78 child has at least one
        // 98 child, whatever that child's value.
        bool hasDaysWith = false;
        parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        while (!hasDaysWith && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
            while (children.MoveNext()) {
                grandChildren.Create(children.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(41));
                if (grandChildren.MoveNext()) {
                    hasDaysWith = true;
                    break;
                }
            }
        }

        if (hasDaysWith) {
            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();

            // Reads the text of the first 98 element found. The break only leaves the inner loop;
            // the outer loop then ends because found is set.
            string daysWith = "";
            bool found = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                while (children.MoveNext()) {
                    grandChildren.Create(children.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(41));
                    if (grandChildren.MoveNext()) {
                        daysWith = grandChildren.Current.Value;
                        found = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(daysWith);
            output.WriteStringUnchecked("\u00A0dag");

            // The plural check looks at every 98 element under every 97 element and stops at the
            // first value above 1. Example: a single value "3" gives "3 dager", while a single "1"
            // leaves "1 dag".
            bool plural = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!plural && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                while (!plural && children.MoveNext()) {
                    grandChildren.Create(children.Current, runtime.GetAtomizedName(98), runtime.GetAtomizedName(41));
                    while (grandChildren.MoveNext()) {
                        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(grandChildren.Current.Value) > 1) {
                            plural = true;
                            break;
                        }
                    }
                }
            }
            // Appending "er" turns "dag" (day) into the plural "dager".
            if (plural) {
                output.WriteStringUnchecked("er");
            }
            output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
            output.WriteEndElement();

            // The without-medication day count comes from 99 elements under the same 97 elements.
            // When none exists, an empty string is written before " dag".
            string daysWithout = "";
            found = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                while (children.MoveNext()) {
                    grandChildren.Create(children.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(41));
                    if (grandChildren.MoveNext()) {
                        daysWithout = grandChildren.Current.Value;
                        found = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(daysWithout);
            output.WriteStringUnchecked("\u00A0dag");

            // Applies the same plural rule as above to the 99 values, reusing the plural flag
            // after resetting it.
            plural = false;
            parents.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!plural && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                while (!plural && children.MoveNext()) {
                    grandChildren.Create(children.Current, runtime.GetAtomizedName(99), runtime.GetAtomizedName(41));
                    while (grandChildren.MoveNext()) {
                        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(grandChildren.Current.Value) > 1) {
                            plural = true;
                            break;
                        }
                    }
                }
            }
            if (plural) {
                output.WriteStringUnchecked("er");
            }
            output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
            return;
        }

        // Third case: finds descendants of current that match name filter 43. The false argument
        // excludes current itself. If there are none, the method writes nothing at all.
        System.Xml.Xsl.Runtime.DescendantIterator weekdays = new System.Xml.Xsl.Runtime.DescendantIterator();
        weekdays.Create(current, runtime.GetNameFilter(43), false);
        if (!weekdays.MoveNext()) {
            return;
        }

        // The heading "Faste ukedager" ("fixed weekdays") goes to the page output, before output
        // is redirected below.
        output.WriteStartElementLocalName("br");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Faste\u00A0ukedager");
        output.WriteEndElement();

        System.Xml.Xsl.Runtime.XmlQueryNodeSequence fragment = null;
        // StartRtfConstruction swaps the local output for a writer that builds a result tree
        // fragment, so the weekday text below goes into that fragment rather than the page.
        // EndRtfConstruction returns the fragment and gives back the page writer through the same
        // out variable.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
        // Each matching descendant is cloned into sortedDays together with exactly one key, so the
        // node list and the key list stay index-aligned for SortByKeys.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence sortedDays = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null);
        System.Xml.Xsl.Runtime.XmlSortKeyAccumulator sortKeys = new System.Xml.Xsl.Runtime.XmlSortKeyAccumulator();
        sortKeys.Create();
        System.Xml.Xsl.Runtime.DescendantIterator days = new System.Xml.Xsl.Runtime.DescendantIterator();
        days.Create(current, runtime.GetNameFilter(43), false);
        System.Xml.XPath.XPathNavigator keyNav = null;
        while (days.MoveNext()) {
            sortedDays.AddClone(days.Current);
            System.Xml.Xsl.Runtime.XmlCollation collation = runtime.GetCollation(0);
            keyNav = SyncToNavigator(keyNav, days.Current);
            // The key is the attribute-34 value, compared as a string under collation 0. A missing
            // attribute sorts as the empty string. Because the comparison is on strings, "10" is
            // placed before "2".
            sortKeys.AddStringSortKey(collation, keyNav.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? keyNav.Value : "");
            // FinishSortKeys ends this node's key set, so the next AddStringSortKey starts the key
            // for the next node.
            sortKeys.FinishSortKeys();
        }
        sortedDays.SortByKeys(sortKeys.Keys);
        System.Xml.XPath.XPathNavigator dayNav = null;
        // Values are written back to back with no separator. Days with attribute values "5", "1"
        // and "3" become the single text "135" in the fragment.
        for (int i = 0; i < sortedDays.Count; i++) {
            dayNav = SyncToNavigator(dayNav, sortedDays[i]);
            output.WriteStringUnchecked(dayNav.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)) ? dayNav.Value : "");
        }
        // The fragment is wrapped in a new node sequence, since fragment is still null, and is
        // then passed to aub as the last step.
        fragment = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(fragment, runtime.EndRtfConstruction(out output));
        aub(runtime, fragment);
    }

    /// <summary>
    /// Calls atw with ukedag, the value 1 and a one-item sequence holding 0. It sets atw's last
    /// argument to 1 or 0 depending on the test below.
    /// </summary>
    private static void bcb(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Xml.XPath.XPathNavigator fasteUkedager, System.Xml.XPath.XPathNavigator fastDagerAv, System.Xml.XPath.XPathNavigator fastDagerPaa, double teller2, System.Xml.XPath.XPathNavigator intervall, double teller, System.Xml.XPath.XPathNavigator slutt, System.Xml.XPath.XPathNavigator start) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence doses = null;
        // && binds tighter than ||, so the flag is 1 when teller is not 1, or when fasteUkedager
        // is numerically above 0 and its text does not contain ukedag's text. Example: teller 1,
        // fasteUkedager "135" and ukedag "2" give 1; ukedag "3" gives 0 because "135" contains
        // "3".
        if (teller != 1 || System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fasteUkedager.Value) > 0 && !System.Xml.Xsl.Runtime.XsltFunctions.Contains(fasteUkedager.Value, ukedag.Value)) {
            doses = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(doses, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime));
            atw(runtime, current, ukedag, 1, doses, 1);
        }
        else {
            // This branch builds the same one-item zero sequence; only atw's final argument
            // differs between the two branches.
            doses = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(doses, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime));
            atw(runtime, current, ukedag, 1, doses, 0);
        }
    }

    /// <summary>
    /// Writes two table rows for the 100 and 101 elements found under 72 children of current. The
    /// header row has a 25%-wide th for each name present, and the data row has the matching td
    /// cells. Nothing is written when neither name exists.
    /// </summary>
    private static void bcc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator parents = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();

        // Existence test: stops at the first 72 element that has a 100 child. The 101 search runs
        // only if that finds nothing, and a hit on either name is enough to continue.
        bool hasAny = false;
        parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
        while (!hasAny && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(14));
            hasAny = children.MoveNext();
        }
        if (!hasAny) {
            parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
            while (!hasAny && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(14));
                hasAny = children.MoveNext();
            }
        }
        if (!hasAny) {
            return;
        }

        // WriteStartElementLocalName leaves the tr start tag open for attributes, so element
        // content is started only inside the branches that write a cell.
        output.WriteStartElementLocalName("tr");
        bool hasCardId = false;
        parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
        while (!hasCardId && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(14));
            hasCardId = children.MoveNext();
        }
        // The unchecked calls are used only here, where the tr tag is known to be still open. The
        // EEAId cell below uses the checked WriteStartElementLocalName because it can follow
        // either the open tr tag or a finished th.
        if (hasCardId) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("EEACardId");
            output.WriteEndElementUnchecked("th");
        }
        bool hasId = false;
        parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
        while (!hasId && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(14));
            hasId = children.MoveNext();
        }
        if (hasId) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("EEAId");
            output.WriteEndElement();
        }
        // At least one cell has been written by now, because the guard above returned when neither
        // name exists.
        output.WriteEndElement();

        // The data row repeats the same existence tests, so each td lines up under the th written
        // for the same name.
        output.WriteStartElementLocalName("tr");
        hasCardId = false;
        parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
        while (!hasCardId && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(14));
            hasCardId = children.MoveNext();
        }
        if (hasCardId) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Takes the text of the first 100 element, scanning 72 elements in document order and
            // stopping at the first one that has a 100 child.
            string cardId = "";
            bool found = false;
            parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(100), runtime.GetAtomizedName(14));
                if (children.MoveNext()) {
                    cardId = children.Current.Value;
                    found = true;
                }
            }
            output.WriteStringUnchecked(cardId);
            output.WriteEndElementUnchecked("td");
        }
        hasId = false;
        parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
        while (!hasId && parents.MoveNext()) {
            children.Create(parents.Current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(14));
            hasId = children.MoveNext();
        }
        if (hasId) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            string id = "";
            bool found = false;
            parents.Create(current, runtime.GetAtomizedName(72), runtime.GetAtomizedName(14));
            while (!found && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(101), runtime.GetAtomizedName(14));
                if (children.MoveNext()) {
                    id = children.Current.Value;
                    found = true;
                }
            }
            output.WriteStringUnchecked(id);
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a dispenser table. The header row holds Utleverernavn (dispenser name), Kontaktperson
    /// (contact person) and, when a 102 child exists, Adresse (address). The data row holds the
    /// first 103 and 104 values and the address cell. Whatever bce writes comes next, then the
    /// table closes and an empty p follows.
    /// </summary>
    private static void bcd(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator parents = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.XPath.XPathNavigator attributeNav = null;
        // The table and tbody stay open until the two WriteEndElement calls after bce, so anything
        // bce writes lands inside this tbody.
        output.WriteStartElementLocalName("table");
        output.WriteStartElementLocalName("tbody");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Utleverernavn");
        output.WriteEndElementUnchecked("th");
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Kontaktperson");
        output.WriteEndElementUnchecked("th");
        // The Adresse header and the address cell below are gated on the same test, a 102 child of
        // current, so the header and data columns stay matched.
        parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
        if (parents.MoveNext()) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Adresse");
            output.WriteEndElementUnchecked("th");
        }
        output.WriteEndElementUnchecked("tr");
        output.WriteStartElementUnchecked("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // A missing 103 or 104 child leaves its cell empty rather than omitting it, which keeps
        // the first two columns in place.
        parents.Create(current, runtime.GetAtomizedName(103), runtime.GetAtomizedName(14));
        output.WriteStringUnchecked(parents.MoveNext() ? parents.Current.Value : "");
        output.WriteEndElementUnchecked("td");
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        parents.Create(current, runtime.GetAtomizedName(104), runtime.GetAtomizedName(14));
        output.WriteStringUnchecked(parents.MoveNext() ? parents.Current.Value : "");
        output.WriteEndElementUnchecked("td");
        parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
        if (parents.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // rowspan 3 lets the address cell extend down beside the next two rows, and valign top
            // keeps its lines at the top of that span.
            output.WriteStartAttributeUnchecked("rowspan");
            output.WriteStringUnchecked("3");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("valign");
            output.WriteStringUnchecked("top");
            output.WriteEndAttributeUnchecked();

            // Each address part below is written as its own div and appears only when its element
            // exists. The search covers every 102 child but takes the first match.
            bool hasName = false;
            parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
            while (!hasName && parents.MoveNext()) {
                // The address parts are looked up with namespace name 68, unlike the 102
                // container, which uses 14.
                children.Create(parents.Current, runtime.GetAtomizedName(105), runtime.GetAtomizedName(68));
                hasName = children.MoveNext();
            }
            if (hasName) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.StartElementContentUnchecked();
                string name = "";
                bool found = false;
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!found && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(105), runtime.GetAtomizedName(68));
                    if (children.MoveNext()) {
                        name = children.Current.Value;
                        found = true;
                    }
                }
                output.WriteStringUnchecked(name);
                output.WriteEndElementUnchecked("div");
            }

            // A street line is written when either the 106 or the 107 element exists, and both
            // parts are then fetched, with a missing part written as an empty string. Example: a
            // number "12" with no street name gives a non-breaking space followed by "12".
            bool hasStreet = false;
            parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
            while (!hasStreet && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(106), runtime.GetAtomizedName(68));
                hasStreet = children.MoveNext();
            }
            if (!hasStreet) {
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!hasStreet && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(107), runtime.GetAtomizedName(68));
                    hasStreet = children.MoveNext();
                }
            }
            if (hasStreet) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string streetName = "";
                bool found = false;
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!found && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(106), runtime.GetAtomizedName(68));
                    if (children.MoveNext()) {
                        streetName = children.Current.Value;
                        found = true;
                    }
                }
                output.WriteStringUnchecked(streetName);
                output.WriteStringUnchecked("\u00A0");
                string streetNumber = "";
                found = false;
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!found && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(107), runtime.GetAtomizedName(68));
                    if (children.MoveNext()) {
                        streetNumber = children.Current.Value;
                        found = true;
                    }
                }
                output.WriteStringUnchecked(streetNumber);
                output.WriteEndElement();
            }

            // The post box line puts the prefix "Postboks: " (post box) before the text of the
            // first 108 element.
            bool hasPostBox = false;
            parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
            while (!hasPostBox && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(108), runtime.GetAtomizedName(68));
                hasPostBox = children.MoveNext();
            }
            if (hasPostBox) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Postboks:\u00A0");
                string postBox = "";
                bool found = false;
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!found && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(108), runtime.GetAtomizedName(68));
                    if (children.MoveNext()) {
                        postBox = children.Current.Value;
                        found = true;
                    }
                }
                output.WriteStringUnchecked(postBox);
                output.WriteEndElement();
            }

            // Unlike the name and street parts, the postal code comes from attribute 36 of a 109
            // element rather than from its text. The inner loop keeps scanning 109 elements until
            // one carries that attribute.
            bool hasPostalCode = false;
            parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
            while (!hasPostalCode && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(109), runtime.GetAtomizedName(68));
                hasPostalCode = children.MoveNext();
            }
            if (hasPostalCode) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string postalCode = "";
                bool found = false;
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!found && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(109), runtime.GetAtomizedName(68));
                    while (children.MoveNext()) {
                        attributeNav = SyncToNavigator(attributeNav, children.Current);
                        if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                            postalCode = attributeNav.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(postalCode);
                output.WriteEndElement();
            }

            // The country uses the same attribute-36 lookup as the postal code, applied to 110
            // elements.
            bool hasCountry = false;
            parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
            while (!hasCountry && parents.MoveNext()) {
                children.Create(parents.Current, runtime.GetAtomizedName(110), runtime.GetAtomizedName(68));
                hasCountry = children.MoveNext();
            }
            if (hasCountry) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string country = "";
                bool found = false;
                parents.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
                while (!found && parents.MoveNext()) {
                    children.Create(parents.Current, runtime.GetAtomizedName(110), runtime.GetAtomizedName(68));
                    while (children.MoveNext()) {
                        attributeNav = SyncToNavigator(attributeNav, children.Current);
                        if (attributeNav.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                            country = attributeNav.Value;
                            found = true;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(country);
                output.WriteEndElement();
            }
            // Closes the address td. That cell is opened only inside the 102 branch, so this close
            // must stay inside the branch too.
            output.WriteEndElement();
        }
        // The data row ends before bce runs, so bce writes after a complete row inside the tbody.
        output.WriteEndElementUnchecked("tr");
        bce(runtime, current);
        // These two closes end the tbody and then the table.
        output.WriteEndElement();
        output.WriteEndElement();
        // An empty p element follows the table as a separate element.
        output.WriteStartElementLocalName("p");
        output.WriteEndElement();
    }
}
#pragma warning restore 1591

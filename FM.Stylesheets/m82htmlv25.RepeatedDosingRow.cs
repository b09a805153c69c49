public static partial class m82htmlv25 {

    /// <summary>
    /// Base URI passed to every result tree fragment built in this code (the nyDose flag text, the
    /// start date tree and the formatted start text).
    /// </summary>
    private const string StylesheetUri = "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl";

    /// <summary>
    /// Builds one table row for a repeated-dosing period, or moves the counters forward and hands
    /// control to zi. The checks run in a fixed order, and the first that matches returns: the
    /// weekly repeat, then the next interval, then a "-" end value, then the row output. Each
    /// sequence read with [0] in a branch must hold at least one item, and those cast to
    /// XPathNavigator must be nodes, or the indexer or cast throws.
    /// </summary>
    private static void aek(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double position, double last, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
        // Every element, attribute and text write below goes to the runtime's current output, so
        // the row lands wherever the caller is writing.
        System.Xml.Xsl.Runtime.XmlQueryOutput @do = m.Output;
        System.Xml.Xsl.Runtime.XsltLibrary functions = m.XsltFunctions;
        // One-item numeric sequences for 0, 1 and 7, so that they can be compared with the
        // sequence parameters through the XSLT operators.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence zero = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0d, 2, m));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence one = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1d, 2, m));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence seven = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(7d, 2, m));

        // The weekly repeat applies in two cases: when fasteUkedager compares against zero,
        // teller2 equals 7 and fastDagerPaa equals 0; or when fastDagerPaa compares against zero
        // and teller2 equals fastDagerPaa.
        bool weekRepeat = (functions.RelationalOperator(4d, fasteUkedager, zero)
                && functions.EqualityOperator(1d, teller2, seven)
                && functions.EqualityOperator(0d, fastDagerPaa, zero))
            || (functions.RelationalOperator(4d, fastDagerPaa, zero)
                && functions.EqualityOperator(1d, teller2, fastDagerPaa));
        if (weekRepeat) {
            // The start text is formatted into a fragment again for zi, rather than reusing the
            // raw start item.
            System.Xml.XPath.XPathNavigator startText = FormattedStartText(m, start);
            System.Xml.XPath.XPathNavigator sluttValue = (System.Xml.XPath.XPathNavigator)slutt[0];
            double tellerValue = teller[0].ValueAsDouble;
            System.Xml.XPath.XPathNavigator intervallValue = (System.Xml.XPath.XPathNavigator)intervall[0];
            // teller2 advances by one, for example 3 becomes 4, while teller is passed on
            // unchanged as a number.
            double nextTeller2 = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller2) + 1d;
            System.Xml.XPath.XPathNavigator fastDagerPaaValue = (System.Xml.XPath.XPathNavigator)fastDagerPaa[0];
            System.Xml.XPath.XPathNavigator fastDagerAvValue = (System.Xml.XPath.XPathNavigator)fastDagerAv[0];
            System.Xml.XPath.XPathNavigator fasteUkedagerValue = (System.Xml.XPath.XPathNavigator)fasteUkedager[0];
            string nyDoseFlag;
            // This repeats the second half of the weekly test, so when that half matched, the flag
            // is "0" whatever nyDose holds.
            if (functions.RelationalOperator(4d, fastDagerPaa, zero) && functions.EqualityOperator(1d, teller2, fastDagerPaa)) {
                nyDoseFlag = "0";
            }
            else if (functions.EqualityOperator(0d, nyDose, one)
                && functions.RelationalOperator(4d, fasteUkedager, zero)
                && !System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(fasteUkedager), ukedag.Value)) {
                nyDoseFlag = "1";
            }
            else {
                nyDoseFlag = "0";
            }
            // The flag travels to zi as a text fragment, not as a boolean.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence nyDoseText = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, m.TextRtfConstruction(nyDoseFlag, StylesheetUri));
            zi(m, n, position, last, startText, sluttValue, tellerValue, intervallValue, nextTeller2, fastDagerPaaValue, fastDagerAvValue, fasteUkedagerValue, nyDoseText);
            return;
        }

        // The next interval starts when teller equals intervall, with intervall compared against
        // one, or when teller equals fastDagerAv + 1. For example, fastDagerAv = 2 and teller = 3
        // matches, and zi receives teller 4.
        bool nextInterval = (functions.RelationalOperator(4d, intervall, one)
                && functions.EqualityOperator(1d, teller, intervall))
            || (functions.RelationalOperator(4d, fastDagerAv, zero)
                && functions.EqualityOperator(1d, teller, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerAv) + 1d, 2, m))));
        if (nextInterval) {
            System.Xml.XPath.XPathNavigator startText = FormattedStartText(m, start);
            System.Xml.XPath.XPathNavigator sluttValue = (System.Xml.XPath.XPathNavigator)slutt[0];
            double nextTeller = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller) + 1d;
            System.Xml.XPath.XPathNavigator intervallValue = (System.Xml.XPath.XPathNavigator)intervall[0];
            double teller2Value = teller2[0].ValueAsDouble;
            System.Xml.XPath.XPathNavigator fastDagerPaaValue = (System.Xml.XPath.XPathNavigator)fastDagerPaa[0];
            System.Xml.XPath.XPathNavigator fastDagerAvValue = (System.Xml.XPath.XPathNavigator)fastDagerAv[0];
            System.Xml.XPath.XPathNavigator fasteUkedagerValue = (System.Xml.XPath.XPathNavigator)fasteUkedager[0];
            // The nyDose flag is reset to the constant zero sequence here instead of being carried
            // over.
            zi(m, n, position, last, startText, sluttValue, nextTeller, intervallValue, teller2Value, fastDagerPaaValue, fastDagerAvValue, fasteUkedagerValue, zero);
            return;
        }

        System.Xml.Xsl.Runtime.XmlQueryItemSequence dash = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("-", 1, m));
        // An end value equal to "-" restarts counting: zi gets teller 1 and keeps every other
        // value.
        if (functions.EqualityOperator(1d, slutt, dash)) {
            System.Xml.XPath.XPathNavigator startText = FormattedStartText(m, start);
            System.Xml.XPath.XPathNavigator sluttValue = (System.Xml.XPath.XPathNavigator)slutt[0];
            double firstTeller = 1d;
            System.Xml.XPath.XPathNavigator intervallValue = (System.Xml.XPath.XPathNavigator)intervall[0];
            double teller2Value = teller2[0].ValueAsDouble;
            System.Xml.XPath.XPathNavigator fastDagerPaaValue = (System.Xml.XPath.XPathNavigator)fastDagerPaa[0];
            System.Xml.XPath.XPathNavigator fastDagerAvValue = (System.Xml.XPath.XPathNavigator)fastDagerAv[0];
            System.Xml.XPath.XPathNavigator fasteUkedagerValue = (System.Xml.XPath.XPathNavigator)fasteUkedager[0];
            zi(m, n, position, last, startText, sluttValue, firstTeller, intervallValue, teller2Value, fastDagerPaaValue, fastDagerAvValue, fasteUkedagerValue, zero);
            return;
        }

        // Only rows that are not the last one are filtered. Such a row is written only if some
        // following sibling that passes the name filter has a matching child. Otherwise the method
        // writes nothing.
        if (position != last) {
            bool laterPeriod = false;
            System.Xml.Xsl.Runtime.FollowingSiblingIterator siblings = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator siblingChildren = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            siblings.Create(n, m.GetNameFilter(32));
            // The loop stops at the first sibling that has such a child, so later siblings are
            // never examined.
            while (!laterPeriod && siblings.MoveNext()) {
                siblingChildren.Create(siblings.Current, m.GetAtomizedName(74), m.GetAtomizedName(84));
                laterPeriod = siblingChildren.MoveNext();
            }
            if (!laterPeriod) {
                return;
            }
        }

        @do.WriteStartElementLocalName("tr");

        // followSequence decides which of the two cell texts is written. The first search looks
        // through n's child elements of one name, then their children of another name, for an
        // attribute whose numeric value exceeds 1. A non-numeric value converts to NaN, and NaN >
        // 1 is false.
        bool followSequence = false;
        System.Xml.Xsl.Runtime.ElementContentIterator periods = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator entries = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator entryAttribute = null;
        periods.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
        while (!followSequence && periods.MoveNext()) {
            entries.Create(periods.Current, m.GetAtomizedName(96), m.GetAtomizedName(84));
            while (!followSequence && entries.MoveNext()) {
                // SyncToNavigator reuses one navigator across the loop, so MoveToAttribute moves
                // that copy and never the iterator's current node.
                entryAttribute = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(entryAttribute, entries.Current);
                followSequence = entryAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))
                    && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(entryAttribute.Value) > 1d;
            }
        }
        // The fallback search sets followSequence if any of the same child elements has at least
        // one child of a third name.
        if (!followSequence) {
            System.Xml.Xsl.Runtime.ElementContentIterator otherPeriods = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator otherChildren = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            otherPeriods.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
            while (!followSequence && otherPeriods.MoveNext()) {
                otherChildren.Create(otherPeriods.Current, m.GetAtomizedName(97), m.GetAtomizedName(84));
                followSequence = otherChildren.MoveNext();
            }
        }

        if (followSequence) {
            @do.WriteStartElementLocalName("td");
            @do.WriteStartAttributeUnchecked("width");
            @do.WriteStringUnchecked("25%");
            @do.WriteEndAttributeUnchecked();
            @do.StartElementContentUnchecked();
            @do.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            // Rendered with wr from the fragment that ws builds from start[0].
            wr(m, StartDateTree(m, start), 1d);
            @do.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence periodNumbers = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null);
            System.Xml.Xsl.Runtime.ElementContentIterator periodElements = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator periodAttribute = null;
            // The attribute of each matching child of n is collected in document order, and wr
            // then writes all of them in one call.
            periodElements.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(84));
            while (periodElements.MoveNext()) {
                periodAttribute = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(periodAttribute, periodElements.Current);
                if (periodAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    periodNumbers.AddClone(periodAttribute);
                }
            }
            wr(m, periodNumbers, 0d);
            @do.WriteStringUnchecked(" til ");
            // slutt is written as a plain string after "til", so its string value is what the
            // reader sees as the end of the period.
            @do.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(slutt));
            aem(m, n, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
            @do.WriteEndElement();
        }
        else {
            @do.WriteStartElementLocalName("td");
            @do.WriteStartAttributeUnchecked("width");
            @do.WriteStringUnchecked("25%");
            @do.WriteEndAttributeUnchecked();
            @do.StartElementContentUnchecked();
            @do.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            wr(m, StartDateTree(m, start), 1d);
            @do.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
            // In this cell the start sequence's string value is written, not the formatted date.
            @do.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(start));
            @do.WriteEndElement();
        }

        // A separate navigator is made from n so that moving it to the parent leaves n where it
        // is. At the root, MoveToParent fails and no "*" cell is written.
        System.Xml.XPath.XPathNavigator parent = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, n);
        if (parent.MoveToParent()) {
            System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
            // The false argument leaves the parent itself out of the search, and a single matching
            // descendant is enough to add the "*" cell.
            descendants.Create(parent, m.GetNameFilter(71), false);
            if (descendants.MoveNext()) {
                @do.WriteStartElementUnchecked("td");
                @do.StartElementContentUnchecked();
                @do.WriteStringUnchecked("*");
                @do.WriteEndElementUnchecked("td");
            }
        }

        // ael writes the rest of the row before the tr element is closed.
        ael(m, n, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
        @do.WriteEndElement();
    }

    /// <summary>
    /// Runs ws on start[0] inside a fresh result tree fragment and returns that fragment as a node
    /// sequence. Each StartRtfConstruction must be matched by an EndRtfConstruction with the same
    /// output variable.
    /// </summary>
    private static System.Xml.Xsl.Runtime.XmlQueryNodeSequence StartDateTree(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output;
        m.StartRtfConstruction(StylesheetUri, out output);
        ws(m, (System.Xml.XPath.XPathNavigator)start[0]);
        return System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, m.EndRtfConstruction(out output));
    }

    /// <summary>
    /// Nests StartDateTree inside a second fragment, so the returned navigator holds wr's rendering
    /// of the start date, not ws's raw tree.
    /// </summary>
    private static System.Xml.XPath.XPathNavigator FormattedStartText(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output;
        m.StartRtfConstruction(StylesheetUri, out output);
        wr(m, StartDateTree(m, start), 1d);
        return m.EndRtfConstruction(out output);
    }

    /// <summary>
    /// Of its parameters, only n and ukedag are forwarded. zj is called with a counter of 1, a
    /// one-item "*" string sequence and 1d.
    /// </summary>
    private static void ael(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Xml.XPath.XPathNavigator ukedag) {
        double counter = 1d;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence marker = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("*", 1, m));
        zj(m, n, ukedag, counter, marker, 1d);
    }
}

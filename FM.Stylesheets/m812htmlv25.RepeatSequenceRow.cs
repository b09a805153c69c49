public static partial class m812htmlv25 {
    /// <summary>
    /// For one node, either passes updated counters on to atv and returns, or writes a "tr" row
    /// describing the dosage period. There are three guarded cases, tested in order, and each calls
    /// atv and returns. Only when none of them holds, and the following-sibling check passes, is a
    /// row written. The list parameters are read at index 0 when they are passed to atv, so each
    /// must hold at least one item on those paths.
    /// </summary>
    private static void axj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, double position, double last, System.Xml.XPath.XPathNavigator ukedag, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
        const string BaseUri = "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2ht" +
                "ml-v2.5.xsl";
        // These codes are only ever handed to XsltLibrary's RelationalOperator and
        // EqualityOperator in the conditions below.
        const double Equal = 0;
        const double NotEqual = 1;
        const double GreaterThan = 4;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.XsltLibrary functions = runtime.XsltFunctions;
        // These are single-item numeric sequences for 0, 1 and 7. They are built once so the
        // comparison helpers can test XPath sequences against literals.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence zero = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence one = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 2, runtime));
        System.Xml.Xsl.Runtime.XmlQueryItemSequence seven = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(7, 2, runtime));

        // The first case applies when fixed weekdays are above zero, teller2 is not 7 and
        // fastDagerPaa is zero. It also applies when fastDagerPaa is above zero and teller2
        // differs from it. For example, fastDagerPaa = 3 and teller2 = 1 satisfy the second half,
        // and teller2 is passed on as 2.
        if ((functions.RelationalOperator(GreaterThan, fasteUkedager, zero) && functions.EqualityOperator(NotEqual, teller2, seven) && functions.EqualityOperator(Equal, fastDagerPaa, zero))
            || (functions.RelationalOperator(GreaterThan, fastDagerPaa, zero) && functions.EqualityOperator(NotEqual, teller2, fastDagerPaa))) {
            // Two fragment builds are nested. The inner one captures what arf writes for the start
            // value. The outer one captures what are then writes from that fragment. Each
            // EndRtfConstruction closes the most recently started build and gives back the
            // enclosing writer through output, so the two Ends must come in this order.
            runtime.StartRtfConstruction(BaseUri, out output);
            runtime.StartRtfConstruction(BaseUri, out output);
            arf(runtime, (System.Xml.XPath.XPathNavigator)start[0]);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence startDate = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            are(runtime, startDate, 1);
            System.Xml.XPath.XPathNavigator formattedStart = runtime.EndRtfConstruction(out output);
            string newDoseFlag;
            // This repeats the second half of the outer condition, so in the counted on-days case
            // the flag is "0" whatever nyDose holds.
            if (functions.RelationalOperator(GreaterThan, fastDagerPaa, zero) && functions.EqualityOperator(NotEqual, teller2, fastDagerPaa)) {
                newDoseFlag = "0";
            }
            else if (functions.EqualityOperator(Equal, nyDose, one) && functions.RelationalOperator(GreaterThan, fasteUkedager, zero) && !System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(fasteUkedager), ukedag.Value)) {
                newDoseFlag = "1";
            }
            else {
                newDoseFlag = "0";
            }
            // The flag string is wrapped as a text fragment node so it can be passed where atv
            // expects a sequence.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence newDose = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.TextRtfConstruction(newDoseFlag, BaseUri));
            // In this call teller passes through unchanged, and teller2 is incremented by one.
            atv(runtime, current, position, last, formattedStart,
                (System.Xml.XPath.XPathNavigator)slutt[0],
                teller[0].ValueAsDouble,
                (System.Xml.XPath.XPathNavigator)intervall[0],
                System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller2) + 1,
                (System.Xml.XPath.XPathNavigator)fastDagerPaa[0],
                (System.Xml.XPath.XPathNavigator)fastDagerAv[0],
                (System.Xml.XPath.XPathNavigator)fasteUkedager[0],
                newDose);
            return;
        }

        // This second case is reached only when the first one failed. It applies when intervall is
        // above 1 and teller differs from it, or when fastDagerAv is above zero and teller differs
        // from fastDagerAv + 1. For example, with fastDagerAv = 2, teller values 1 and 2 land here
        // and 3 does not.
        if ((functions.RelationalOperator(GreaterThan, intervall, one) && functions.EqualityOperator(NotEqual, teller, intervall))
            || (functions.RelationalOperator(GreaterThan, fastDagerAv, zero) && functions.EqualityOperator(NotEqual, teller, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(fastDagerAv) + 1, 2, runtime))))) {
            runtime.StartRtfConstruction(BaseUri, out output);
            runtime.StartRtfConstruction(BaseUri, out output);
            arf(runtime, (System.Xml.XPath.XPathNavigator)start[0]);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence startDate = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            are(runtime, startDate, 1);
            System.Xml.XPath.XPathNavigator formattedStart = runtime.EndRtfConstruction(out output);
            // Here teller is incremented, teller2 passes through unchanged, and the last argument
            // is reset to the number 0.
            atv(runtime, current, position, last, formattedStart,
                (System.Xml.XPath.XPathNavigator)slutt[0],
                System.Xml.Xsl.Runtime.XsltConvert.ToDouble(teller) + 1,
                (System.Xml.XPath.XPathNavigator)intervall[0],
                teller2[0].ValueAsDouble,
                (System.Xml.XPath.XPathNavigator)fastDagerPaa[0],
                (System.Xml.XPath.XPathNavigator)fastDagerAv[0],
                (System.Xml.XPath.XPathNavigator)fasteUkedager[0],
                System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime)));
            return;
        }

        // When slutt compares equal to the string "-", atv receives teller reset to 1, teller2
        // unchanged and a 0 flag.
        if (functions.EqualityOperator(Equal, slutt, System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("-", 1, runtime)))) {
            runtime.StartRtfConstruction(BaseUri, out output);
            runtime.StartRtfConstruction(BaseUri, out output);
            arf(runtime, (System.Xml.XPath.XPathNavigator)start[0]);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence startDate = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            are(runtime, startDate, 1);
            System.Xml.XPath.XPathNavigator formattedStart = runtime.EndRtfConstruction(out output);
            atv(runtime, current, position, last, formattedStart,
                (System.Xml.XPath.XPathNavigator)slutt[0],
                1,
                (System.Xml.XPath.XPathNavigator)intervall[0],
                teller2[0].ValueAsDouble,
                (System.Xml.XPath.XPathNavigator)fastDagerPaa[0],
                (System.Xml.XPath.XPathNavigator)fastDagerAv[0],
                (System.Xml.XPath.XPathNavigator)fasteUkedager[0],
                System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(null, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, runtime)));
            return;
        }

        // This check runs for every node except the last in the context. The row is written only
        // if some following sibling matching name filter 13 has a child element of name 74.
        // Otherwise the method returns and writes nothing.
        if (position != last) {
            bool hasFollowing = false;
            System.Xml.Xsl.Runtime.FollowingSiblingIterator followingSiblings = default(System.Xml.Xsl.Runtime.FollowingSiblingIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator siblingChildren = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            followingSiblings.Create(current, runtime.GetNameFilter(13));
            while (!hasFollowing && followingSiblings.MoveNext()) {
                siblingChildren.Create(followingSiblings.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
                hasFollowing = siblingChildren.MoveNext();
            }
            if (!hasFollowing) {
                return;
            }
        }

        // The row element opened here stays open until the final WriteEndElement, and every cell
        // below is written into it.
        output.WriteStartElementLocalName("tr");
        // followSequence becomes true when any child of name 78 has a grandchild of name 96 whose
        // attribute of name 34 converts to a number above 1. A non-numeric value converts to NaN
        // and compares false. Both loops stop at the first hit.
        bool followSequence = false;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator grandChildren = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator attribute = null;
        children.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
        while (!followSequence && children.MoveNext()) {
            grandChildren.Create(children.Current, runtime.GetAtomizedName(96), runtime.GetAtomizedName(41));
            while (!followSequence && grandChildren.MoveNext()) {
                // The attribute is read through a separate navigator synced to the grandchild, so
                // MoveToAttribute does not move the iterator's own node.
                attribute = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attribute, grandChildren.Current);
                followSequence = attribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))
                    && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(attribute.Value) > 1;
            }
        }
        // As a fallback, followSequence is also true when any child of name 78 has at least one
        // element child of name 97.
        if (!followSequence) {
            children.Create(current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
            while (!followSequence && children.MoveNext()) {
                grandChildren.Create(children.Current, runtime.GetAtomizedName(97), runtime.GetAtomizedName(41));
                followSequence = grandChildren.MoveNext();
            }
        }

        if (followSequence) {
            // Non-breaking spaces inside the fixed text keep each phrase from wrapping inside the
            // 25% cell.
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            // Only one fragment level is used here. arf's output is captured, and are then writes
            // straight into the cell, because EndRtfConstruction has restored output to the cell
            // writer.
            runtime.StartRtfConstruction(BaseUri, out output);
            arf(runtime, (System.Xml.XPath.XPathNavigator)start[0]);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence periodStart = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            are(runtime, periodStart, 1);
            output.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");
            // This gathers attribute 34 of every child element named 74. Children without that
            // attribute add nothing, so the sequence may be empty when it reaches are.
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence references = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null);
            System.Xml.Xsl.Runtime.ElementContentIterator referenceElements = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.XPath.XPathNavigator referenceAttribute = null;
            referenceElements.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
            while (referenceElements.MoveNext()) {
                referenceAttribute = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(referenceAttribute, referenceElements.Current);
                if (referenceAttribute.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                    references.AddClone(referenceAttribute);
                }
            }
            are(runtime, references, 0);
            output.WriteStringUnchecked(" til ");
            // The end value is written as the plain string form of slutt, not through are.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(slutt));
            // axl receives the full parameter set and writes into this cell before it is closed.
            axl(runtime, current, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
            output.WriteEndElement();
        }
        else {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
            runtime.StartRtfConstruction(BaseUri, out output);
            arf(runtime, (System.Xml.XPath.XPathNavigator)start[0]);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence periodStart = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(null, runtime.EndRtfConstruction(out output));
            are(runtime, periodStart, 1);
            output.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
            // In this branch, the text after the fixed phrase is the plain string value of start.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(start));
            output.WriteEndElement();
        }

        // parent is a navigator synced to current and then moved up. If current has no parent, no
        // marker cell is added.
        System.Xml.XPath.XPathNavigator parent = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(null, current);
        if (parent.MoveToParent()) {
            System.Xml.Xsl.Runtime.DescendantIterator descendants = default(System.Xml.Xsl.Runtime.DescendantIterator);
            // A single descendant of parent matching name filter 28 is enough to add a cell
            // containing "*".
            descendants.Create(parent, runtime.GetNameFilter(28), false);
            if (descendants.MoveNext()) {
                output.WriteStartElementUnchecked("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("*");
                output.WriteEndElementUnchecked("td");
            }
        }
        // axk takes the same values as axj but in a different parameter order, so arguments must
        // be matched by name when either signature changes.
        axk(runtime, current, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
        // This closes the "tr" row opened before the cells.
        output.WriteEndElement();
    }

    private static void axk(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, System.Xml.XPath.XPathNavigator ukedag) {
        // A one-item string sequence holding "*" is built and handed to atw together with current
        // and ukedag.
        System.Xml.Xsl.Runtime.XmlQueryItemSequence marker = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        marker = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(marker, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("*", 1, runtime));
        atw(runtime, current, ukedag, 1, marker, 1);
    }
}

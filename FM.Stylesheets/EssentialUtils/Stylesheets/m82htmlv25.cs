/*
 * Builds parts of an HTML page by writing elements and text straight into the XmlQueryOutput
 * writer of the XSLT runtime. acy writes one of three schedule summaries for a node, or nothing.
 * acz picks a 0 or 1 flag for a weekday node and hands it to zj. ada writes two table rows for two
 * optional identifiers. adb writes a table whose address cell is built from optional parts. Most
 * lookups walk child elements with ElementContentIterator by atomized name and namespace index and
 * keep only the first match, which follows XPath's rule that a node set's string value is that of
 * its first node.
 */
namespace EssentialUtils.Stylesheets
{
    using System;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections;
    using System.Collections.Generic;

    public static partial class m82htmlv25
    {
        /// <summary>
        /// Tries three layouts in a fixed order, and each branch returns, so at most one is
        /// written. The first is a repeat pattern, used when any 96 child under a 78 child carries
        /// attribute 34 above 1. The second gives counts of days with and without, taken from the
        /// 97 path. The third is a sorted list of descendant values.
        /// </summary>
        private static void acy(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start)
        {
            XmlQueryOutput output = m.Output;
            ElementContentIterator outer = default(ElementContentIterator);
            ElementContentIterator middle = default(ElementContentIterator);
            ElementContentIterator inner = default(ElementContentIterator);
            XPathNavigator attribute = null;

            // Any single match is enough, so the scan stops at the first attribute 34 whose number
            // is above 1, as in XPath's existential comparison over a node set. A missing
            // attribute gives false, and so does a non-numeric one, because NaN > 1 is false.
            bool hasRepeatedDose = false;
            outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
            while (!hasRepeatedDose && outer.MoveNext())
            {
                middle.Create(outer.Current, m.GetAtomizedName(96), m.GetAtomizedName(41));
                while (!hasRepeatedDose && middle.MoveNext())
                {
                    attribute = SyncToNavigator(attribute, middle.Current);
                    hasRepeatedDose = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))
                        && XsltConvert.ToDouble(attribute.Value) > 1d;
                }
            }

            if (hasRepeatedDose)
            {
                // The unit and the count are each taken from the first 96 child that has that
                // attribute, which need not be the child that set hasRepeatedDose.
                string unit = null;
                outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (unit == null && outer.MoveNext())
                {
                    middle.Create(outer.Current, m.GetAtomizedName(96), m.GetAtomizedName(41));
                    while (unit == null && middle.MoveNext())
                    {
                        attribute = SyncToNavigator(attribute, middle.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
                            unit = attribute.Value;
                    }
                }

                string repeatCount = null;
                outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (repeatCount == null && outer.MoveNext())
                {
                    middle.Create(outer.Current, m.GetAtomizedName(96), m.GetAtomizedName(41));
                    while (repeatCount == null && middle.MoveNext())
                    {
                        attribute = SyncToNavigator(attribute, middle.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                            repeatCount = attribute.Value;
                    }
                }

                // The first phrase is written as the content of a br element, and the rest follows
                // as plain text, with words joined by non-breaking spaces. Example: count "3" and
                // unit "X" give "1 X med legemiddel" inside br, then "2 X uten legemiddel". A
                // missing count converts from the empty string to NaN, so "NaN" is printed.
                output.WriteStartElementLocalName("br");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("1\u00A0");
                output.WriteStringUnchecked(unit ?? "");
                output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                output.WriteEndElement();
                output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(repeatCount ?? "") - 1d));
                output.WriteStringUnchecked("\u00A0");
                output.WriteStringUnchecked(unit ?? "");
                output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }

            // The second layout is reached only when no repeat was found. The first 98 element
            // under any 97 child supplies the count of days with, and when no such element exists
            // this whole layout is skipped.
            string daysWithMedicine = null;
            outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
            while (daysWithMedicine == null && outer.MoveNext())
            {
                middle.Create(outer.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                while (daysWithMedicine == null && middle.MoveNext())
                {
                    inner.Create(middle.Current, m.GetAtomizedName(98), m.GetAtomizedName(41));
                    if (inner.MoveNext())
                        daysWithMedicine = inner.Current.Value;
                }
            }

            if (daysWithMedicine != null)
            {
                // The plural check scans every 98 element, not only the one printed, so a later
                // value above 1 still appends "er". Example: a printed "1" followed by a later "2"
                // gives "1 dager".
                bool severalDaysWith = false;
                outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!severalDaysWith && outer.MoveNext())
                {
                    middle.Create(outer.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (!severalDaysWith && middle.MoveNext())
                    {
                        inner.Create(middle.Current, m.GetAtomizedName(98), m.GetAtomizedName(41));
                        while (!severalDaysWith && inner.MoveNext())
                            severalDaysWith = XsltConvert.ToDouble(inner.Current.Value) > 1d;
                    }
                }

                output.WriteStartElementLocalName("br");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(daysWithMedicine);
                output.WriteStringUnchecked("\u00A0dag");
                if (severalDaysWith)
                    output.WriteStringUnchecked("er");
                output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
                output.WriteEndElement();

                // Unlike the count of days with, a missing 99 element skips nothing here; an empty
                // string is printed before the day word.
                string daysWithout = null;
                outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (daysWithout == null && outer.MoveNext())
                {
                    middle.Create(outer.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (daysWithout == null && middle.MoveNext())
                    {
                        inner.Create(middle.Current, m.GetAtomizedName(99), m.GetAtomizedName(41));
                        if (inner.MoveNext())
                            daysWithout = inner.Current.Value;
                    }
                }

                // Same plural rule as above, applied over every 99 element.
                bool severalDaysWithout = false;
                outer.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
                while (!severalDaysWithout && outer.MoveNext())
                {
                    middle.Create(outer.Current, m.GetAtomizedName(97), m.GetAtomizedName(41));
                    while (!severalDaysWithout && middle.MoveNext())
                    {
                        inner.Create(middle.Current, m.GetAtomizedName(99), m.GetAtomizedName(41));
                        while (!severalDaysWithout && inner.MoveNext())
                            severalDaysWithout = XsltConvert.ToDouble(inner.Current.Value) > 1d;
                    }
                }

                output.WriteStringUnchecked(daysWithout ?? "");
                output.WriteStringUnchecked("\u00A0dag");
                if (severalDaysWithout)
                    output.WriteStringUnchecked("er");
                output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
                return;
            }

            // The third layout takes the descendants of n that match name filter 43, not including
            // n itself. When there are none, nothing at all is written.
            DescendantIterator weekdays = default(DescendantIterator);
            weekdays.Create(n, m.GetNameFilter(43), false);
            if (!weekdays.MoveNext())
                return;

            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Faste\u00A0ukedager");
            output.WriteEndElement();

            // The out parameter redirects the local output into a new result-tree fragment, so the
            // values written below do not reach the page directly. EndRtfConstruction later hands
            // the previous writer back.
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
            XmlQueryNodeSequence sorted = XmlQueryNodeSequence.CreateOrReuse(null);
            XmlSortKeyAccumulator sortKeys = default(XmlSortKeyAccumulator);
            sortKeys.Create();
            // The iterator is recreated because the existence test above already consumed its
            // first node.
            weekdays.Create(n, m.GetNameFilter(43), false);
            while (weekdays.MoveNext())
            {
                // Each node is cloned into the sequence and given exactly one string key, so node
                // positions and key positions stay aligned for SortByKeys. A node without
                // attribute 34 is keyed by the empty string.
                sorted.AddClone(weekdays.Current);
                XmlCollation collation = m.GetCollation(0);
                attribute = SyncToNavigator(attribute, weekdays.Current);
                sortKeys.AddStringSortKey(collation, attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : "");
                sortKeys.FinishSortKeys();
            }
            sorted.SortByKeys(sortKeys.Keys);
            // The sorted attribute values are concatenated with no separator. Example: nodes keyed
            // "3", "1" and then "5" become the text "135" when the collation orders those digits
            // ascending.
            for (int i = 0; i < sorted.Count; i++)
            {
                attribute = SyncToNavigator(attribute, sorted[i]);
                output.WriteStringUnchecked(attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : "");
            }
            // The finished fragment is wrapped as a node sequence and passed to zo.
            XmlQueryNodeSequence fragment = XmlQueryNodeSequence.CreateOrReuse(null, m.EndRtfConstruction(out output));
            zo(m, fragment);
        }

        /// <summary>
        /// Sets withMedicine to 1 or 0 for the weekday node ukedag and passes it to zj, together
        /// with the fixed arguments 1 and a sequence holding 0.
        /// </summary>
        private static void acz(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, IList<XPathItem> nyDose, IList<XPathItem> fasteUkedager, IList<XPathItem> fastDagerAv, IList<XPathItem> fastDagerPaa, IList<XPathItem> teller2, IList<XPathItem> intervall, IList<XPathItem> teller, IList<XPathItem> slutt, IList<XPathItem> start)
        {
            double withMedicine = 1d;
            XmlQueryItemSequence one = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(1d, 2, m));
            // The flag stays 1 whenever the comparison of teller with the one-item sequence 1,
            // under operator code 1, holds. Only otherwise are the weekday rules consulted.
            if (!m.XsltFunctions.EqualityOperator(1d, teller, one))
            {
                XmlQueryItemSequence zero = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, m));
                // The flag drops to 0 when the comparison of fasteUkedager with 0, under operator
                // code 4, is false. It also drops when the string value of fasteUkedager's first
                // item contains ukedag's value. Example: "135" with ukedag "3" gives 0. The check
                // is by substring, so an empty ukedag value always matches.
                if (!m.XsltFunctions.RelationalOperator(4d, fasteUkedager, zero)
                    || XsltFunctions.Contains(XsltConvert.ToString(fasteUkedager), ukedag.Value))
                {
                    withMedicine = 0d;
                }
            }

            XmlQueryItemSequence startValue = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(0d, 2, m));
            zj(m, n, ukedag, 1d, startValue, withMedicine);
        }

        /// <summary>
        /// Writes a header row and a value row. The two values come from the first 72 child that
        /// has a 100 child and from the first 72 child that has a 101 child. If neither exists,
        /// nothing is written.
        /// </summary>
        private static void ada(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            ElementContentIterator outer = default(ElementContentIterator);
            ElementContentIterator inner = default(ElementContentIterator);

            // The loop moves on through later 72 children until one of them has the wanted child,
            // so the two values may come from different 72 elements.
            string eeaCardId = null;
            outer.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            while (eeaCardId == null && outer.MoveNext())
            {
                inner.Create(outer.Current, m.GetAtomizedName(100), m.GetAtomizedName(14));
                if (inner.MoveNext())
                    eeaCardId = inner.Current.Value;
            }

            string eeaId = null;
            outer.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            while (eeaId == null && outer.MoveNext())
            {
                inner.Create(outer.Current, m.GetAtomizedName(101), m.GetAtomizedName(14));
                if (inner.MoveNext())
                    eeaId = inner.Current.Value;
            }

            if (eeaCardId == null && eeaId == null)
                return;

            output.WriteStartElementLocalName("tr");
            // When eeaCardId is present, its cell opens the row's content with unchecked calls.
            // Otherwise the row's start tag is still open, and the checked
            // WriteStartElementLocalName used for the second cell deals with that state.
            if (eeaCardId != null)
            {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("EEACardId");
                output.WriteEndElementUnchecked("th");
            }
            if (eeaId != null)
            {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("EEAId");
                output.WriteEndElement();
            }
            // Each row holds one cell for each identifier present, so the header row and the value
            // row always have the same number of cells, one or two.
            output.WriteEndElement();

            // The value row mirrors the header row's choice of cells and widths, putting the text
            // values in place of the labels.
            output.WriteStartElementLocalName("tr");
            if (eeaCardId != null)
            {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(eeaCardId);
                output.WriteEndElementUnchecked("td");
            }
            if (eeaId != null)
            {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(eeaId);
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes a table with a header row and a value row, adding an address column when n has a
        /// 102 child. It then calls adc while the tbody is still open, closes tbody and table, and
        /// appends an empty p.
        /// </summary>
        private static void adb(XmlQueryRuntime m, XPathNavigator n)
        {
            XmlQueryOutput output = m.Output;
            ElementContentIterator outer = default(ElementContentIterator);
            ElementContentIterator inner = default(ElementContentIterator);
            XPathNavigator attribute = null;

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

            // hasAddress is worked out once and reused for both the header cell and the value
            // cell, which keeps the two rows' column counts equal. outer is recreated before every
            // later use, so its position here is not relied on.
            outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
            bool hasAddress = outer.MoveNext();
            if (hasAddress)
            {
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
            // Name and contact come from the first 103 and 104 children of n. An empty cell is
            // written when either is absent.
            outer.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(14));
            output.WriteStringUnchecked(!outer.MoveNext() ? "" : outer.Current.Value);
            output.WriteEndElementUnchecked("td");
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            outer.Create(n, m.GetAtomizedName(104), m.GetAtomizedName(14));
            output.WriteStringUnchecked(!outer.MoveNext() ? "" : outer.Current.Value);
            output.WriteEndElementUnchecked("td");

            if (hasAddress)
            {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // rowspan 3 makes the address cell cover this row and the next two rows of the
                // table body, and valign top keeps its lines at the top of that span.
                output.WriteStartAttributeUnchecked("rowspan");
                output.WriteStringUnchecked("3");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("valign");
                output.WriteStringUnchecked("top");
                output.WriteEndAttributeUnchecked();

                // Each address part is looked up on its own across all 102 children, taking the
                // first child that has that part, so parts may come from different 102 elements.
                string streetAddress = null;
                outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (streetAddress == null && outer.MoveNext())
                {
                    inner.Create(outer.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
                    if (inner.MoveNext())
                        streetAddress = inner.Current.Value;
                }
                // Element content is started only when the street line exists. The later parts use
                // checked writer calls, which cope with the td start tag still being open.
                if (streetAddress != null)
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(streetAddress);
                    output.WriteEndElementUnchecked("div");
                }

                string postalCode = null;
                outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (postalCode == null && outer.MoveNext())
                {
                    inner.Create(outer.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
                    if (inner.MoveNext())
                        postalCode = inner.Current.Value;
                }
                string city = null;
                outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (city == null && outer.MoveNext())
                {
                    inner.Create(outer.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
                    if (inner.MoveNext())
                        city = inner.Current.Value;
                }
                // Postal code and city share one line joined by a non-breaking space. If only one
                // exists, the other side is empty; for example, code "1234" alone prints "1234"
                // followed by the space.
                if (postalCode != null || city != null)
                {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(postalCode ?? "");
                    output.WriteStringUnchecked("\u00A0");
                    output.WriteStringUnchecked(city ?? "");
                    output.WriteEndElement();
                }

                string postBox = null;
                outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (postBox == null && outer.MoveNext())
                {
                    inner.Create(outer.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
                    if (inner.MoveNext())
                        postBox = inner.Current.Value;
                }
                if (postBox != null)
                {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Postboks:\u00A0");
                    output.WriteStringUnchecked(postBox);
                    output.WriteEndElement();
                }

                // hasFirstCode is set as soon as any 109 element is seen, even one without
                // attribute 36, so an empty div can be written. The scan keeps going to later 109
                // elements in search of one that has the attribute.
                bool hasFirstCode = false;
                string firstCode = null;
                outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (firstCode == null && outer.MoveNext())
                {
                    inner.Create(outer.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
                    while (firstCode == null && inner.MoveNext())
                    {
                        hasFirstCode = true;
                        attribute = SyncToNavigator(attribute, inner.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                            firstCode = attribute.Value;
                    }
                }
                if (hasFirstCode)
                {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(firstCode ?? "");
                    output.WriteEndElement();
                }

                // Same rule as for the first code, applied to 110 elements.
                bool hasSecondCode = false;
                string secondCode = null;
                outer.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
                while (secondCode == null && outer.MoveNext())
                {
                    inner.Create(outer.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
                    while (secondCode == null && inner.MoveNext())
                    {
                        hasSecondCode = true;
                        attribute = SyncToNavigator(attribute, inner.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                            secondCode = attribute.Value;
                    }
                }
                if (hasSecondCode)
                {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(secondCode ?? "");
                    output.WriteEndElement();
                }

                // Closes the address td, which holds whichever of the divs above were written.
                output.WriteEndElement();
            }

            output.WriteEndElementUnchecked("tr");
            // adc runs after the value row closes but before tbody and table close, so anything it
            // writes lands inside the table body.
            adc(m, n);
            output.WriteEndElement();
            output.WriteEndElement();
            // An empty p element follows the table.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
    }
}

/*
 * Builds the rows of HTML tables from an XML input, writing elements through the XmlQueryRuntime's
 * output writer. Each column appears only when a particular element or attribute exists in the
 * input. aoj and aok each write a header row whose th cells depend on elements found anywhere in
 * the document, and a data row whose cells must follow the same tests in the same order so that
 * columns line up. aoj fills its data row with one cell and then aom, and it always ends by
 * calling aok, which calls aol for its data row. aop writes one row from the subtree under the
 * context node alone, and aoq adds that row's last cell. Every method takes the runtime m, used
 * for atomized names, name filters and output, and the context navigator n.
 */
using System;
using System.Xml.Xsl.Runtime;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;

public static partial class utlevering_body_wrapper {
    
    // Methods
    private static void aoj (System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        // aoj writes the first table section: a header row, then a data row whose first cell is
        // the first match for name filter 55, with aom adding the rest of that row. All iterators
        // and navigators are declared up front with default values and are each Create-d just
        // before their first MoveNext, so any reordering must keep Create ahead of MoveNext.
        System.Xml.Xsl.Runtime.DescendantIterator iter1 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav1 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter3 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav2 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter5 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav3 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav4 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter9 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav5 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter10 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav6 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter11 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav7 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter13 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter14 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav8 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter15 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav9 = default(System.Xml.XPath.XPathNavigator);
        
        // There is one output writer for the whole run, and every start call below needs a
        // matching end call on every branch, or later rows would nest inside this one.
        System.Xml.Xsl.Runtime.XmlQueryOutput output1 = m.Output;
        nav1 = utlevering_body_wrapper.SyncToNavigator(nav1, n);
        
        // Searches that begin from the root see the whole input document, so a match for filter 55
        // anywhere counts, not only one under n.
        nav1.MoveToRoot();
        
        // The false argument keeps the root itself out of the descendant results, so only real
        // descendants can match.
        iter1.Create(nav1, m.GetNameFilter(55), false);
        
        // showRows is an existence test over four conditions, and each condition is tried only if
        // the earlier ones failed. For example, with no filter-55 element anywhere but with a
        // child of n named by atomized name 41, showRows becomes true at the second test, and the
        // root search for filter 58 never runs.
        bool showRows = iter1.MoveNext();
        
        if (!showRows) {
            // This test looks only at the direct child elements of n whose local name and
            // namespace are atomized names 41 and 78, not at the whole document.
            iter2.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(78));
            showRows = iter2.MoveNext();
        }
        
        if (!showRows) {
            nav2 = utlevering_body_wrapper.SyncToNavigator(nav2, n);
            nav2.MoveToRoot();
            iter3.Create(nav2, m.GetNameFilter(58), false);
            showRows = iter3.MoveNext();
        }
        
        if (!showRows) {
            iter4.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(78));
            showRows = iter4.MoveNext();
        }
        
        // If none of the four conditions held, neither row is written and control goes straight to
        // aok.
        if (showRows) {
            output1.WriteStartElementLocalName("tr");
            
            nav3 = utlevering_body_wrapper.SyncToNavigator(nav3, n);
            
            nav3.MoveToRoot();
            
            iter5.Create(nav3, m.GetNameFilter(55), false);
            
            // StartElementContentUnchecked closes the tr start tag that is still open before this
            // first th. The later cells start with WriteStartElementLocalName, so they still come
            // out right when this cell is skipped.
            if (iter5.MoveNext()) {
                output1.StartElementContentUnchecked();
                output1.WriteStartElementUnchecked("th");
                output1.WriteStartAttributeUnchecked("width");
                output1.WriteStringUnchecked("25%");
                output1.WriteEndAttributeUnchecked();
                output1.StartElementContentUnchecked();
                output1.WriteStringUnchecked("Varenummer");
                output1.WriteEndElementUnchecked("th");
            }
            
            // quantityWritten makes the quantity header exclusive: at most one of
            // Antall/Pakningsinfo, Antall/PakningsinfoResept, PakningsinfoResept, Pakningsinfo or
            // Antall is written, tried in that order.
            bool quantityWritten = false;
            
            // The first quantity case needs both a child of n named by atomized name 41 and a
            // filter-58 element anywhere in the document.
            iter6.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(78));
            if (iter6.MoveNext()) {
                nav4 = utlevering_body_wrapper.SyncToNavigator(nav4, n);
                nav4.MoveToRoot();
                iter7.Create(nav4, m.GetNameFilter(58), false);
                if (iter7.MoveNext()) {
                    output1.WriteStartElementLocalName("th");
                    output1.WriteStartAttributeUnchecked("width");
                    output1.WriteStringUnchecked("25%");
                    output1.WriteEndAttributeUnchecked();
                    output1.StartElementContentUnchecked();
                    output1.WriteStringUnchecked("Antall/Pakningsinfo");
                    output1.WriteEndElement();
                    quantityWritten = true;
                }
            }
            
            // For example, if n has the child named by atomized name 41 and the document has
            // filter 59 but no filter 58, the first case fails at its inner test and this one
            // writes Antall/PakningsinfoResept.
            if (!quantityWritten) {
                iter8.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(78));
                if (iter8.MoveNext()) {
                    nav5 = utlevering_body_wrapper.SyncToNavigator(nav5, n);
                    nav5.MoveToRoot();
                    iter9.Create(nav5, m.GetNameFilter(59), false);
                    if (iter9.MoveNext()) {
                        output1.WriteStartElementLocalName("th");
                        output1.WriteStartAttributeUnchecked("width");
                        output1.WriteStringUnchecked("25%");
                        output1.WriteEndAttributeUnchecked();
                        output1.StartElementContentUnchecked();
                        output1.WriteStringUnchecked("Antall/PakningsinfoResept");
                        output1.WriteEndElement();
                        quantityWritten = true;
                    }
                }
            }
            
            // When n lacks the child named by atomized name 41, the header depends on the document
            // alone, and filter 59 is checked before 58. A document containing both therefore gets
            // PakningsinfoResept.
            if (!quantityWritten) {
                nav6 = utlevering_body_wrapper.SyncToNavigator(nav6, n);
                nav6.MoveToRoot();
                iter10.Create(nav6, m.GetNameFilter(59), false);
                
                if (iter10.MoveNext()) {
                    output1.WriteStartElementLocalName("th");
                    output1.WriteStartAttributeUnchecked("width");
                    output1.WriteStringUnchecked("25%");
                    output1.WriteEndAttributeUnchecked();
                    output1.StartElementContentUnchecked();
                    output1.WriteStringUnchecked("PakningsinfoResept");
                    output1.WriteEndElement();
                }
                else {
                    nav7 = utlevering_body_wrapper.SyncToNavigator(nav7, n);
                    nav7.MoveToRoot();
                    iter11.Create(nav7, m.GetNameFilter(58), false);
                    
                    if (iter11.MoveNext()) {
                        output1.WriteStartElementLocalName("th");
                        output1.WriteStartAttributeUnchecked("width");
                        output1.WriteStringUnchecked("25%");
                        output1.WriteEndAttributeUnchecked();
                        output1.StartElementContentUnchecked();
                        output1.WriteStringUnchecked("Pakningsinfo");
                        output1.WriteEndElement();
                    }
                    else {
                        // This is reached only when neither filter 58 nor filter 59 matches
                        // anywhere. If n has the child named by atomized name 41 the header is
                        // Antall; otherwise no quantity column is written.
                        iter12.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(78));
                        
                        if (iter12.MoveNext()) {
                            output1.WriteStartElementLocalName("th");
                            output1.WriteStartAttributeUnchecked("width");
                            output1.WriteStringUnchecked("25%");
                            output1.WriteEndAttributeUnchecked();
                            output1.StartElementContentUnchecked();
                            output1.WriteStringUnchecked("Antall");
                            output1.WriteEndElement();
                        }
                    }
                }
            }
            
            // The Reit header repeats the fourth showRows condition: a child of n named by
            // atomized name 119 in namespace 78.
            iter13.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(78));
            
            if (iter13.MoveNext()) {
                output1.WriteStartElementLocalName("th");
                output1.WriteStartAttributeUnchecked("width");
                output1.WriteStringUnchecked("25%");
                output1.WriteEndAttributeUnchecked();
                output1.StartElementContentUnchecked();
                output1.WriteStringUnchecked("Reit");
                output1.WriteEndElement();
            }
            
            // This closes the header tr, so the data row below is a sibling row and not nested
            // inside it.
            output1.WriteEndElement();
            // The data row's first cell is guarded by the same filter-55 test as the Varenummer
            // header, which keeps the first column aligned with its header.
            output1.WriteStartElementLocalName("tr");
            nav8 = utlevering_body_wrapper.SyncToNavigator(nav8, n);
            nav8.MoveToRoot();
            iter14.Create(nav8, m.GetNameFilter(55), false);
            if (iter14.MoveNext()) {
                output1.StartElementContentUnchecked();
                output1.WriteStartElementUnchecked("td");
                output1.WriteStartAttributeUnchecked("width");
                output1.WriteStringUnchecked("25%");
                output1.WriteEndAttributeUnchecked();
                output1.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput output2 = output1;
                nav9 = utlevering_body_wrapper.SyncToNavigator(nav9, n);
                nav9.MoveToRoot();
                // A second search is made to read the value. Only the first match in document
                // order is written, as its XPath string value (all of its text content), and "" is
                // written if nothing is found.
                iter15.Create(nav9, m.GetNameFilter(55), false);
                
                output2.WriteStringUnchecked(!iter15.MoveNext()? "": iter15.Current.Value);
                output1.WriteEndElementUnchecked("td");
            }
            
            // aom is called while the data tr is still open, so whatever it writes goes into this
            // row before the row is closed on the next line.
            utlevering_body_wrapper.aom(m, n);
            output1.WriteEndElement();
        }
        
        // aok runs whether or not the rows above were written, so the second section does not
        // depend on the first.
        utlevering_body_wrapper.aok(m, n);
    }
    /// <summary>
    /// aok writes the header row of the second section, with one th for each of name filters 60 to
    /// 63 that matches anywhere in the document, and then calls aol for the data row. If none of
    /// the four match, it returns before writing anything, so aol never runs, and aol's tr, which
    /// it opens unconditionally, is never left empty.
    /// </summary>
    private static void aok (System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator iter11 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav11 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter13 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav13 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter14 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav14 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter15 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav15 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter16 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav16 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter17 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav17 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter18 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav18 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter19 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav19 = default(System.Xml.XPath.XPathNavigator);
        
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        nav11 = utlevering_body_wrapper.SyncToNavigator(nav11, n);
        
        nav11.MoveToRoot();
        
        iter11.Create(nav11, m.GetNameFilter(60), false);
        
        // For example, when only filter 62 is present, the searches for 60 and 61 fail, the search
        // for 62 succeeds, and filter 63 is not searched here.
        bool showRows = iter11.MoveNext();
        
        if (!showRows) {
            nav13 = utlevering_body_wrapper.SyncToNavigator(nav13, n);
            nav13.MoveToRoot();
            iter13.Create(nav13, m.GetNameFilter(61), false);
            showRows = iter13.MoveNext();
        }
        
        if (!showRows) {
            nav14 = utlevering_body_wrapper.SyncToNavigator(nav14, n);
            nav14.MoveToRoot();
            iter14.Create(nav14, m.GetNameFilter(62), false);
            showRows = iter14.MoveNext();
        }
        
        if (!showRows) {
            nav15 = utlevering_body_wrapper.SyncToNavigator(nav15, n);
            nav15.MoveToRoot();
            iter15.Create(nav15, m.GetNameFilter(63), false);
            showRows = iter15.MoveNext();
        }
        
        if (!showRows) {
            return;
        }
        
        // Each header column is retested on its own. A document with filters 60 and 63 gets only
        // Doseringsveiledning and Kombinasjon, and aol repeats the same four tests in the same
        // order so that its cells line up.
        output.WriteStartElementLocalName("tr");
        
        nav16 = utlevering_body_wrapper.SyncToNavigator(nav16, n);
        
        nav16.MoveToRoot();
        
        iter16.Create(nav16, m.GetNameFilter(60), false);
        
        // If this first header is skipped, the next cell's WriteStartElementLocalName closes the
        // open tr start tag instead.
        if (iter16.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Doseringsveiledning");
            output.WriteEndElementUnchecked("th");
        }
        
        nav17 = utlevering_body_wrapper.SyncToNavigator(nav17, n);
        
        nav17.MoveToRoot();
        
        iter17.Create(nav17, m.GetNameFilter(61), false);
        
        if (iter17.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruksområde");
            output.WriteEndElement();
        }
        
        nav18 = utlevering_body_wrapper.SyncToNavigator(nav18, n);
        
        nav18.MoveToRoot();
        
        iter18.Create(nav18, m.GetNameFilter(62), false);
        
        if (iter18.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruk");
            output.WriteEndElement();
        }
        
        nav19 = utlevering_body_wrapper.SyncToNavigator(nav19, n);
        
        nav19.MoveToRoot();
        
        iter19.Create(nav19, m.GetNameFilter(63), false);
        
        if (iter19.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kombinasjon");
            output.WriteEndElement();
        }
        
        // The header tr must be closed here because aol opens its own tr for the data cells.
        output.WriteEndElement();
        
        utlevering_body_wrapper.aol(m, n);
    }
    /// <summary>
    /// aol writes the data row of the second section with up to four td cells, each guarded by the
    /// same filter test that aok used for its header. The first two cells show a single text value,
    /// the third shows an attribute value, and the fourth shows one of two fixed sentences.
    /// </summary>
    private static void aol (System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator iter7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav7 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav8 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter9 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav9 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter10 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav10 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav23 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav24 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter23 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav26 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav27 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter24 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav28 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav29 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav30 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter25 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav31 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter26 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter27 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav32 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter28 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("tr");
        nav7 = utlevering_body_wrapper.SyncToNavigator(nav7, n);
        
        nav7.MoveToRoot();
        
        iter7.Create(nav7, m.GetNameFilter(60), false);
        
        // The Doseringsveiledning cell holds the string value of the first filter-60 element in
        // document order.
        if (iter7.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput output1 = output;
            nav8 = utlevering_body_wrapper.SyncToNavigator(nav8, n);
            
            nav8.MoveToRoot();
            
            iter8.Create(nav8, m.GetNameFilter(60), false);
            
            output1.WriteStringUnchecked(!iter8.MoveNext()? "": iter8.Current.Value);
            output.WriteEndElementUnchecked("td");
        }
        
        nav9 = utlevering_body_wrapper.SyncToNavigator(nav9, n);
        
        nav9.MoveToRoot();
        
        iter9.Create(nav9, m.GetNameFilter(61), false);
        
        // The Bruksområde cell works the same way for filter 61 and closes with the checked
        // WriteEndElement, because the tr start tag may or may not have been closed before it.
        if (iter9.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput output2 = output;
            nav10 = utlevering_body_wrapper.SyncToNavigator(nav10, n);
            
            nav10.MoveToRoot();
            
            iter10.Create(nav10, m.GetNameFilter(61), false);
            
            output2.WriteStringUnchecked(!iter10.MoveNext()? "": iter10.Current.Value);
            output.WriteEndElement();
        }
        
        nav23 = utlevering_body_wrapper.SyncToNavigator(nav23, n);
        
        nav23.MoveToRoot();
        
        iter23.Create(nav23, m.GetNameFilter(62), false);
        
        // The content of the Bruk cell is chosen in two steps. If any filter-62 element carries
        // the attribute named by atomized names 9 and 1, the cell holds the first such value.
        // Otherwise it holds a bold "Kodet: " label, followed by the first value of the attribute
        // named by atomized name 10.
        if (iter23.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            nav24 = utlevering_body_wrapper.SyncToNavigator(nav24, n);
            
            nav24.MoveToRoot();
            
            iter24.Create(nav24, m.GetNameFilter(62), false);
            
            // The scan stops at the first hit. For example, with three filter-62 elements where
            // only the second has attribute 9, hasCode becomes true on the second pass and the
            // third element is never examined.
            bool hasCode = false;
            
            while (iter24.MoveNext()) {
                nav26 = utlevering_body_wrapper.SyncToNavigator(nav26, iter24.Current);
                
                // MoveToAttribute moves the navigator onto the attribute only when it exists;
                // otherwise the navigator stays on the element and the loop moves on.
                if (nav26.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                    hasCode = true;
                    break;
                }
            }
            
            // The value is read by running the same scan again, so codeValue ends up as the same
            // first attribute that set hasCode, and its "" start value is replaced.
            if (hasCode) {
                output.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput output4 = output;
                nav28 = utlevering_body_wrapper.SyncToNavigator(nav28, n);
                
                nav28.MoveToRoot();
                
                iter26.Create(nav28, m.GetNameFilter(62), false);
                
                string codeValue = "";
                
                while (iter26.MoveNext()) {
                    nav31 = utlevering_body_wrapper.SyncToNavigator(nav31, iter26.Current);
                    
                    if (nav31.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                        codeValue = nav31.Value;
                        break;
                    }
                }
                
                output4.WriteStringUnchecked(codeValue);
            }
            else {
                // The attribute section of the td is closed explicitly here, because the b element
                // is written with the unchecked start call.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kodet: ");
                output.WriteEndElementUnchecked("b");
                System.Xml.Xsl.Runtime.XmlQueryOutput output3 = output;
                nav27 = utlevering_body_wrapper.SyncToNavigator(nav27, n);
                
                nav27.MoveToRoot();
                
                iter25.Create(nav27, m.GetNameFilter(62), false);
                
                // textValue stays "" when no filter-62 element has attribute 10, so the cell then
                // holds only the bold label.
                string textValue = "";
                
                while (iter25.MoveNext()) {
                    nav29 = utlevering_body_wrapper.SyncToNavigator(nav29, iter25.Current);
                    
                    if (nav29.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                        textValue = nav29.Value;
                        break;
                    }
                }
                
                output3.WriteStringUnchecked(textValue);
            }
            
            // This one end call closes the td for both branches.
            output.WriteEndElement();
        }
        
        nav30 = utlevering_body_wrapper.SyncToNavigator(nav30, n);
        
        nav30.MoveToRoot();
        
        iter27.Create(nav30, m.GetNameFilter(63), false);
        
        // Whenever a filter-63 element exists, the Kombinasjon cell always holds text: the "Skal
        // ikke" sentence if any such element's value is exactly "true", and the "Kan tas" sentence
        // otherwise.
        if (iter27.MoveNext()) {
            bool notCombinable = false;
            
            nav32 = utlevering_body_wrapper.SyncToNavigator(nav32, n);
            
            nav32.MoveToRoot();
            
            iter28.Create(nav32, m.GetNameFilter(63), false);
            while (iter28.MoveNext()) {
                // string.Equals is ordinal and case-sensitive, and the value is not trimmed, so
                // "True" or " true" does not match. For example, with values "false" and then
                // "true", the second pass sets notCombinable and the loop stops.
                if (string.Equals(iter28.Current.Value, "true")) {
                    notCombinable = true;
                    break;
                }
            }
            
            if (notCombinable) {
                // Unlike the other three data cells, these td elements have no width attribute.
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                output.WriteEndElement();
            }
            else {
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                output.WriteEndElement();
            }
        }

        // This closes the data tr, even when none of the four cells were written.
        output.WriteEndElement();
    }
    /// <summary>
    /// aon writes one td holding the string value of the first child of n named by atomized names
    /// 119 and 78, or writes nothing when n has no such child. The caller must have an element open
    /// to receive the cell.
    /// </summary>
    private static void aon(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator iter2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output2 = m.Output;
        
        iter2.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(78));
        
        if (!iter2.MoveNext()) {
            return;
        }
        
        output2.WriteStartElementLocalName("td");
        output2.WriteStartAttributeUnchecked("width");
        output2.WriteStringUnchecked("25%");
        output2.WriteEndAttributeUnchecked();
        output2.StartElementContentUnchecked();
        System.Xml.Xsl.Runtime.XmlQueryOutput output3 = output2;
        iter3.Create(n, m.GetAtomizedName(119), m.GetAtomizedName(78));
        
        output3.WriteStringUnchecked(!iter3.MoveNext()? "": iter3.Current.Value);
        output2.WriteEndElement();
    }
    /// <summary>
    /// aop writes one tr of cells taken only from n's own subtree: its child searches and
    /// descendant searches start at n, not at the document root. In order, it writes two
    /// single-value cells, list cells for name filters 32, 33 and 36, and then aoq's cell, and it
    /// closes the tr after aoq returns.
    /// </summary>
    private static void aop(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator iter1 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter3 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator iter4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter5 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator iter6 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.DescendantIterator iter7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq2 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator iter8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav10 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav12 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter9 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav14 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav15 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav20 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav21 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.DescendantIterator iter10 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq3 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.XPath.XPathNavigator nav23 = default(System.Xml.XPath.XPathNavigator);
        
        System.Xml.Xsl.Runtime.XmlQueryOutput output3 = m.Output;
        output3.WriteStartElementLocalName("tr");
        // This cell and the next read direct children of n in namespace 79, by atomized names 12
        // and 39, and show the first child's string value.
        iter1.Create(n, m.GetAtomizedName(12), m.GetAtomizedName(79));
        if (iter1.MoveNext()) {
            output3.StartElementContentUnchecked();
            output3.WriteStartElementUnchecked("td");
            output3.WriteStartAttributeUnchecked("width");
            output3.WriteStringUnchecked("25%");
            output3.WriteEndAttributeUnchecked();
            output3.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput output4 = output3;
            iter2.Create(n, m.GetAtomizedName(12), m.GetAtomizedName(79));
            
            output4.WriteStringUnchecked(!iter2.MoveNext()? "": iter2.Current.Value);
            output3.WriteEndElementUnchecked("td");
        }
        
        iter3.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(79));
        
        if (iter3.MoveNext()) {
            output3.WriteStartElementLocalName("td");
            output3.WriteStartAttributeUnchecked("width");
            output3.WriteStringUnchecked("25%");
            output3.WriteEndAttributeUnchecked();
            output3.StartElementContentUnchecked();
            System.Xml.Xsl.Runtime.XmlQueryOutput output5 = output3;
            iter4.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(79));
            
            output5.WriteStringUnchecked(!iter4.MoveNext()? "": iter4.Current.Value);
            output3.WriteEndElement();
        }
        
        // The filter-32 cell lists the string value of every matching descendant of n, one per
        // line.
        iter5.Create(n, m.GetNameFilter(32), false);
        
        if (iter5.MoveNext()) {
            output3.WriteStartElementLocalName("td");
            output3.WriteStartAttributeUnchecked("width");
            output3.WriteStringUnchecked("25%");
            output3.WriteEndAttributeUnchecked();
            // The matches are first copied into seq1, because the line-break rule needs the total
            // Count before the first item is written. AddClone stores a copy of each navigator, so
            // later MoveNext calls do not move the stored entries.
            seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1);
            
            iter6.Create(n, m.GetNameFilter(32), false);
            
            while (iter6.MoveNext()) {
                seq1.AddClone(iter6.Current);
            }
            
            // num1 counts the written items from 1. With three matches, a br follows items 1 and 2
            // but not item 3, so the items land on separate lines with no trailing break.
            int num1 = 0;
            
            for (int num2 = 0; num2 < seq1.Count; num2++) {
                nav10 = seq1[num2];
                
                num1++;
                
                output3.WriteString(nav10.Value);
                // After every item comes this literal text: a non-breaking space, a newline and
                // indentation spaces, including after the last item.
                output3.WriteStringUnchecked("\u00A0\n                  ");
                
                // Both counts are converted to double, which is exact for int values, so this test
                // works as num1 != seq1.Count.
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(num1) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(seq1.Count)) {
                    output3.WriteStartElementUnchecked("br");
                    output3.StartElementContentUnchecked();
                    output3.WriteEndElementUnchecked("br");
                }
            }
            
            output3.WriteEndElement();
        }
        
        // The filter-33 cell writes, for each match, the value of attribute 10 directly followed
        // by the value of attribute 44, with nothing between them. A missing attribute contributes
        // "", so values "A" and "B" become "AB", and a match with neither attribute gives a line
        // that holds only the separator text.
        iter7.Create(n, m.GetNameFilter(33), false);
        
        if (iter7.MoveNext()) {
            output3.WriteStartElementLocalName("td");
            output3.WriteStartAttributeUnchecked("width");
            output3.WriteStringUnchecked("25%");
            output3.WriteEndAttributeUnchecked();
            seq2 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq2);
            
            iter8.Create(n, m.GetNameFilter(33), false);
            
            while (iter8.MoveNext()) {
                seq2.AddClone(iter8.Current);
            }
            
            int num3 = 0;
            
            for (int num4 = 0; num4 < seq2.Count; num4++) {
                nav12 = seq2[num4];
                
                num3++;
                
                System.Xml.Xsl.Runtime.XmlQueryOutput output6 = output3;
                nav14 = utlevering_body_wrapper.SyncToNavigator(nav14, nav12);
                output6.WriteString(!nav14.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)) ? "" : nav14.Value);
                System.Xml.Xsl.Runtime.XmlQueryOutput output7 = output3;
                nav15 = utlevering_body_wrapper.SyncToNavigator(nav15, nav12);
                output7.WriteStringUnchecked(!nav15.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1)) ? "" : nav15.Value);
                output3.WriteStringUnchecked("\u00A0\n                  ");
                
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(num3) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(seq2.Count)) {
                    output3.WriteStartElementUnchecked("br");
                    output3.StartElementContentUnchecked();
                    output3.WriteEndElementUnchecked("br");
                }
            }
            
            output3.WriteEndElement();
        }
        
        // The filter-36 cell is written only when at least one match carries attribute 10, unlike
        // the cells for filters 32 and 33. Matches without the attribute still take a line: with
        // two matches where only the second has it, the first line holds just the separator text,
        // followed by a br and then the second value.
        iter9.Create(n, m.GetNameFilter(36), false);
        
        bool hasValue = false;
        
        while (iter9.MoveNext()) {
            nav20 = utlevering_body_wrapper.SyncToNavigator(nav20, iter9.Current);
            
            if (nav20.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
                hasValue = true;
                break;
            }
        }
        
        if (hasValue) {
            output3.WriteStartElementLocalName("td");
            output3.WriteStartAttributeUnchecked("width");
            output3.WriteStringUnchecked("25%");
            output3.WriteEndAttributeUnchecked();
            seq3 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq3);
            
            iter10.Create(n, m.GetNameFilter(36), false);
            
            while (iter10.MoveNext()) {
                seq3.AddClone(iter10.Current);
            }
            
            int num5 = 0;
            
            for (int num6 = 0; num6 < seq3.Count; num6++) {
                nav21 = seq3[num6];
                
                num5++;
                
                System.Xml.Xsl.Runtime.XmlQueryOutput output8 = output3;
                nav23 = utlevering_body_wrapper.SyncToNavigator(nav23, nav21);
                output8.WriteString(!nav23.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)) ? "" : nav23.Value);
                output3.WriteStringUnchecked("\u00A0\n                  ");
                
                if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(num5) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(seq3.Count)) {
                    output3.WriteStartElementUnchecked("br");
                    output3.StartElementContentUnchecked();
                    output3.WriteEndElementUnchecked("br");
                }
            }
            
            output3.WriteEndElement();
        }
        
        // aoq is called before the tr is closed, so its cell becomes the last one in this row.
        utlevering_body_wrapper.aoq(m, n);
        output3.WriteEndElement();
    }
    /// <summary>
    /// aoq writes one td listing the value of attribute 10 for every filter-37 descendant of n, in
    /// document order, and writes nothing when there is no match. A match without the attribute
    /// gives an empty value, which still gets its separator text.
    /// </summary>
    private static void aoq(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator iter1 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence seq1 = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.DescendantIterator iter2 = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator nav6 = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator nav8 = default(System.Xml.XPath.XPathNavigator);
        
        System.Xml.Xsl.Runtime.XmlQueryOutput output2 = m.Output;
        iter1.Create(n, m.GetNameFilter(37), false);
        if (!iter1.MoveNext()) {
            return;
        }
        
        output2.WriteStartElementLocalName("td");
        output2.WriteStartAttributeUnchecked("width");
        output2.WriteStringUnchecked("25%");
        output2.WriteEndAttributeUnchecked();
        seq1 = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(seq1);
        
        iter2.Create(n, m.GetNameFilter(37), false);
        
        while (iter2.MoveNext()) {
            seq1.AddClone(iter2.Current);
        }
        
        // The separator rule is the same as in aop. For example, with two matches the output is
        // value 1, the separator text, a br, then value 2 and the separator text.
        int num1 = 0;
        
        for (int num2 = 0; num2 < seq1.Count; num2++) {
            nav6 = seq1[num2];
            
            num1++;
            
            System.Xml.Xsl.Runtime.XmlQueryOutput output3 = output2;
            nav8 = utlevering_body_wrapper.SyncToNavigator(nav8, nav6);
            output3.WriteString(!nav8.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)) ? "" : nav8.Value);
            output2.WriteStringUnchecked("\u00A0\n                  ");
            
            if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(num1) != System.Xml.Xsl.Runtime.XsltConvert.ToDouble(seq1.Count)) {
                output2.WriteStartElementUnchecked("br");
                output2.StartElementContentUnchecked();
                output2.WriteEndElementUnchecked("br");
            }
        }
        
        output2.WriteEndElement();
    }
}

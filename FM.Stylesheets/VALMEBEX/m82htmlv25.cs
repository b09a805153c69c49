/*
 * Writes HTML table rows through an XmlQueryOutput. It decides which header and data cells to emit
 * by probing the input tree with descendant and child-element iterators. afg writes an optional
 * header row and value row, then always passes control to afh. afh writes a second header row only
 * when at least one of four element kinds exists anywhere in the document, and leaves the matching
 * value row to afi. afm writes one row of cells for n and ends it with the cell from afn, while
 * afk writes a single cell. The searches in afh, afi and several in afg start from the document
 * root rather than from n, so their outcome is the same for any node of one document.
 */
namespace VALMEBEX {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class m82htmlv25 {
        
        /// <summary>
        /// Shows the first block when any of four probes finds a match. The probes are tried in
        /// order, and each later one runs only while nothing has been found yet. When the block is
        /// shown, a header row and a value row are written. afh is called afterwards in every case,
        /// so the second block follows whether or not this one appeared.
        /// </summary>
        private static void afg(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            
            // The navigator for n is moved to the root so the descendant search covers the whole
            // document, not just the subtree under n. Passing false to Create excludes the root
            // itself from the matches.
            XPathNavigator itemNumberRoot = SyncToNavigator(null, n);
            itemNumberRoot.MoveToRoot();
            DescendantIterator itemNumberCheck = default(DescendantIterator);
            itemNumberCheck.Create(itemNumberRoot, m.GetNameFilter(82), false);
            bool showPackageRows = itemNumberCheck.MoveNext();
            if (!showPackageRows) {
                // This probe only looks at direct children of n with atomized local name 55 in
                // namespace 15, so a deeper element of that name does not count.
                ElementContentIterator quantityCheck = default(ElementContentIterator);
                quantityCheck.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
                showPackageRows = quantityCheck.MoveNext();
            }
            if (!showPackageRows) {
                XPathNavigator packageInfoCheckRoot = SyncToNavigator(null, n);
                packageInfoCheckRoot.MoveToRoot();
                DescendantIterator packageInfoCheck = default(DescendantIterator);
                packageInfoCheck.Create(packageInfoCheckRoot, m.GetNameFilter(85), false);
                showPackageRows = packageInfoCheck.MoveNext();
            }
            if (!showPackageRows) {
                ElementContentIterator refillCheck = default(ElementContentIterator);
                refillCheck.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
                showPackageRows = refillCheck.MoveNext();
            }
            
            // For example, a document with no filter-82, filter-85 or filter-86 elements, where n
            // has only a child named by index 132, still gets both rows. The header row then holds
            // just the "Reit" header.
            if (showPackageRows) {
                output.WriteStartElementLocalName("tr");
                XPathNavigator itemNumberHeaderRoot = SyncToNavigator(null, n);
                itemNumberHeaderRoot.MoveToRoot();
                DescendantIterator itemNumberHeader = default(DescendantIterator);
                itemNumberHeader.Create(itemNumberHeaderRoot, m.GetNameFilter(82), false);
                if (itemNumberHeader.MoveNext()) {
                    // The tr start tag is still open here, so this first possible cell must call
                    // StartElementContentUnchecked before its unchecked th. The later cells use
                    // the checked WriteStartElementLocalName, which handles that transition itself
                    // whether or not this cell was written.
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Varenummer");
                    output.WriteEndElementUnchecked("th");
                }
                
                ElementContentIterator quantityIterator = default(ElementContentIterator);
                quantityIterator.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(15));
                bool hasQuantity = quantityIterator.MoveNext();
                
                XPathNavigator packageInfoRoot = SyncToNavigator(null, n);
                packageInfoRoot.MoveToRoot();
                DescendantIterator packageInfoIterator = default(DescendantIterator);
                packageInfoIterator.Create(packageInfoRoot, m.GetNameFilter(85), false);
                bool hasPackageInfo = packageInfoIterator.MoveNext();
                
                XPathNavigator prescriptionInfoRoot = SyncToNavigator(null, n);
                prescriptionInfoRoot.MoveToRoot();
                DescendantIterator prescriptionInfoIterator = default(DescendantIterator);
                prescriptionInfoIterator.Create(prescriptionInfoRoot, m.GetNameFilter(86), false);
                bool hasPrescriptionInfo = prescriptionInfoIterator.MoveNext();
                
                // The first true branch wins, so the order of the tests matters. With quantity and
                // package info present, the header is "Antall/Pakningsinfo" even if prescription
                // info also exists. Package info and prescription info without quantity give
                // "PakningsinfoResept", because the prescription test comes first.
                string quantityHeader = null;
                if (hasQuantity && hasPackageInfo) {
                    quantityHeader = "Antall/Pakningsinfo";
                }
                else if (hasQuantity && hasPrescriptionInfo) {
                    quantityHeader = "Antall/PakningsinfoResept";
                }
                else if (hasPrescriptionInfo) {
                    quantityHeader = "PakningsinfoResept";
                }
                else if (hasPackageInfo) {
                    quantityHeader = "Pakningsinfo";
                }
                else if (hasQuantity) {
                    quantityHeader = "Antall";
                }
                // The header is null only when none of the three flags is set, for instance when
                // the block was triggered solely by filter 82 or by child 132. In that case no
                // empty th is written.
                if (quantityHeader != null) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(quantityHeader);
                    output.WriteEndElement();
                }
                
                // Uses the same direct-child test on name 132 as the fourth probe above, so "Reit"
                // appears exactly when that probe would have matched.
                ElementContentIterator refillHeader = default(ElementContentIterator);
                refillHeader.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
                if (refillHeader.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Reit");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                
                // The value row writes the string value of the first filter-82 element in document
                // order. afj is called before the row is closed.
                output.WriteStartElementLocalName("tr");
                XPathNavigator itemNumberCellRoot = SyncToNavigator(null, n);
                itemNumberCellRoot.MoveToRoot();
                DescendantIterator itemNumberCell = default(DescendantIterator);
                itemNumberCell.Create(itemNumberCellRoot, m.GetNameFilter(82), false);
                if (itemNumberCell.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(itemNumberCell.Current.Value);
                    output.WriteEndElementUnchecked("td");
                }
                afj(m, n);
                output.WriteEndElement();
            }
            // Sits outside the if, so the second block is written even when this block is skipped.
            afh(m, n);
        }
        
        /// <summary>
        /// Writes one th for each of filters 87 to 90 that has a match anywhere in the document, in
        /// fixed order, then calls afi for the value row. The four flags must stay in step with
        /// afi's tests, which repeat the same searches in the same order. If they drift apart,
        /// header and value cells no longer line up.
        /// </summary>
        private static void afh(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            
            XPathNavigator dosageRoot = SyncToNavigator(null, n);
            dosageRoot.MoveToRoot();
            DescendantIterator dosageIterator = default(DescendantIterator);
            dosageIterator.Create(dosageRoot, m.GetNameFilter(87), false);
            bool hasDosage = dosageIterator.MoveNext();
            
            XPathNavigator usageAreaRoot = SyncToNavigator(null, n);
            usageAreaRoot.MoveToRoot();
            DescendantIterator usageAreaIterator = default(DescendantIterator);
            usageAreaIterator.Create(usageAreaRoot, m.GetNameFilter(88), false);
            bool hasUsageArea = usageAreaIterator.MoveNext();
            
            XPathNavigator usageRoot = SyncToNavigator(null, n);
            usageRoot.MoveToRoot();
            DescendantIterator usageIterator = default(DescendantIterator);
            usageIterator.Create(usageRoot, m.GetNameFilter(89), false);
            bool hasUsage = usageIterator.MoveNext();
            
            XPathNavigator combinationRoot = SyncToNavigator(null, n);
            combinationRoot.MoveToRoot();
            DescendantIterator combinationIterator = default(DescendantIterator);
            combinationIterator.Create(combinationRoot, m.GetNameFilter(90), false);
            bool hasCombination = combinationIterator.MoveNext();
            
            // Returns before opening any element, so nothing is written. afi opens its tr
            // unconditionally and would otherwise emit an empty row.
            if (!hasDosage && !hasUsageArea && !hasUsage && !hasCombination) {
                return;
            }
            
            output.WriteStartElementLocalName("tr");
            if (hasDosage) {
                // As in afg, only the first possible cell ends the tr start tag explicitly. The
                // following headers use checked calls, so they work whether or not the earlier
                // headers were written.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Doseringsveiledning");
                output.WriteEndElementUnchecked("th");
            }
            if (hasUsageArea) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bruksomr\u00E5de");
                output.WriteEndElement();
            }
            if (hasUsage) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bruk");
                output.WriteEndElement();
            }
            if (hasCombination) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kombinasjon");
                output.WriteEndElement();
            }
            output.WriteEndElement();
            afi(m, n);
        }
        
        /// <summary>
        /// Writes the value row that goes under afh's headers, re-running the same four root-based
        /// searches so each written header gets a cell. The dosage and usage-area cells use the
        /// first match in document order. The usage cell inspects attributes across all filter-89
        /// matches, and the combination cell scans every filter-90 match.
        /// </summary>
        private static void afi(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("tr");
            
            XPathNavigator dosageRoot = SyncToNavigator(null, n);
            dosageRoot.MoveToRoot();
            DescendantIterator dosageIterator = default(DescendantIterator);
            dosageIterator.Create(dosageRoot, m.GetNameFilter(87), false);
            if (dosageIterator.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(dosageIterator.Current.Value);
                output.WriteEndElementUnchecked("td");
            }
            
            XPathNavigator usageAreaRoot = SyncToNavigator(null, n);
            usageAreaRoot.MoveToRoot();
            DescendantIterator usageAreaIterator = default(DescendantIterator);
            usageAreaIterator.Create(usageAreaRoot, m.GetNameFilter(88), false);
            if (usageAreaIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(usageAreaIterator.Current.Value);
                output.WriteEndElement();
            }
            
            XPathNavigator usageRoot = SyncToNavigator(null, n);
            usageRoot.MoveToRoot();
            DescendantIterator usageIterator = default(DescendantIterator);
            usageIterator.Create(usageRoot, m.GetNameFilter(89), false);
            if (usageIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                
                // Restarts from the root and keeps the attribute named by index 36 from the first
                // filter-89 element that has it, skipping earlier elements that lack it. For
                // example, if the first of two matches has no such attribute and the second does,
                // the second one's value is written.
                DescendantIterator groupIterator = default(DescendantIterator);
                groupIterator.Create(usageRoot, m.GetNameFilter(89), false);
                XPathNavigator groupAttribute = null;
                string groupName = null;
                while (groupIterator.MoveNext()) {
                    groupAttribute = SyncToNavigator(groupAttribute, groupIterator.Current);
                    if (groupAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        groupName = groupAttribute.Value;
                        break;
                    }
                }
                
                output.StartElementContentUnchecked();
                // groupName is null only when no filter-89 element carries that attribute. An
                // attribute that is present but empty still takes this branch and writes nothing,
                // without the bold prefix.
                if (groupName != null) {
                    output.WriteStringUnchecked(groupName);
                }
                else {
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kodet: ");
                    output.WriteEndElementUnchecked("b");
                    
                    // In the fallback, the bold prefix is followed by the attribute named by index
                    // 34 from the first filter-89 element that has it. code starts empty, so if no
                    // element has that attribute either, the prefix stands alone.
                    DescendantIterator codeIterator = default(DescendantIterator);
                    codeIterator.Create(usageRoot, m.GetNameFilter(89), false);
                    XPathNavigator codeAttribute = null;
                    string code = "";
                    while (codeIterator.MoveNext()) {
                        codeAttribute = SyncToNavigator(codeAttribute, codeIterator.Current);
                        if (codeAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            code = codeAttribute.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(code);
                }
                output.WriteEndElement();
            }
            
            XPathNavigator combinationRoot = SyncToNavigator(null, n);
            combinationRoot.MoveToRoot();
            DescendantIterator combinationIterator = default(DescendantIterator);
            combinationIterator.Create(combinationRoot, m.GetNameFilter(90), false);
            if (combinationIterator.MoveNext()) {
                // takeSeparately becomes true if any filter-90 element, not just the first, has a
                // string value equal to "true". The comparison is ordinal and case-sensitive with
                // no trimming, so "True" or " true " select the other sentence.
                DescendantIterator combinationValues = default(DescendantIterator);
                combinationValues.Create(combinationRoot, m.GetNameFilter(90), false);
                bool takeSeparately = false;
                while (combinationValues.MoveNext()) {
                    if (string.Equals(combinationValues.Current.Value, "true")) {
                        takeSeparately = true;
                        break;
                    }
                }
                // Unlike the other cells in this row, this one gets no width attribute, so content
                // starts right after the checked start element.
                output.WriteStartElementLocalName("td");
                output.StartElementContentUnchecked();
                if (takeSeparately) {
                    output.WriteStringUnchecked("Skal ikke tas sammen med andre legemiddel");
                }
                else {
                    output.WriteStringUnchecked("Kan tas sammen med andre legemiddel");
                }
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes one cell with the string value of the first direct child of n named by indexes
        /// 132 and 15, and nothing when there is no such child. Any further matches are ignored. It
        /// uses the same child test as afg's "Reit" header.
        /// </summary>
        private static void afk(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator refillIterator = default(ElementContentIterator);
            refillIterator.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(15));
            if (refillIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(refillIterator.Current.Value);
                output.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Unlike afg and afi, every search here is confined to n. The first two cells come from
        /// direct children in namespace 84, and the rest from descendants of n, excluding n itself.
        /// The list cells share one layout: each item is followed by a non-breaking space and a
        /// newline-plus-indent literal, with a br between items but none after the last.
        /// </summary>
        private static void afm(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("tr");
            
            ElementContentIterator firstFieldIterator = default(ElementContentIterator);
            // Only the first matching child is written; later siblings of the same name are
            // ignored.
            firstFieldIterator.Create(n, m.GetAtomizedName(49), m.GetAtomizedName(84));
            if (firstFieldIterator.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(firstFieldIterator.Current.Value);
                output.WriteEndElementUnchecked("td");
            }
            
            ElementContentIterator secondFieldIterator = default(ElementContentIterator);
            secondFieldIterator.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(84));
            if (secondFieldIterator.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked(secondFieldIterator.Current.Value);
                output.WriteEndElement();
            }
            
            // This probe only decides whether the cell is opened. The values are gathered again
            // from a fresh iterator below.
            DescendantIterator textCheck = default(DescendantIterator);
            textCheck.Create(n, m.GetNameFilter(35), false);
            if (textCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Nodes are buffered with AddClone because Current moves on each MoveNext. The
                // total count must also be known before writing, to tell which item is last.
                XmlQueryNodeSequence textNodes = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator textIterator = default(DescendantIterator);
                textIterator.Create(n, m.GetNameFilter(35), false);
                while (textIterator.MoveNext()) {
                    textNodes.AddClone(textIterator.Current);
                }
                for (int index = 0; index < textNodes.Count; index++) {
                    XPathNavigator textNode = textNodes[index];
                    int position = index + 1;
                    // No StartElementContentUnchecked follows the width attribute, so this checked
                    // WriteString is what ends the td start tag. The probe guarantees the loop
                    // runs at least once, and this call must stay the first write after the
                    // attribute.
                    output.WriteString(textNode.Value);
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(textNodes.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }
            
            DescendantIterator groupCheck = default(DescendantIterator);
            groupCheck.Create(n, m.GetNameFilter(36), false);
            if (groupCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence groupNodes = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator groupIterator = default(DescendantIterator);
                groupIterator.Create(n, m.GetNameFilter(36), false);
                while (groupIterator.MoveNext()) {
                    groupNodes.AddClone(groupIterator.Current);
                }
                XPathNavigator nameAttribute = null;
                XPathNavigator suffixAttribute = null;
                for (int index = 0; index < groupNodes.Count; index++) {
                    XPathNavigator groupNode = groupNodes[index];
                    int position = index + 1;
                    nameAttribute = SyncToNavigator(nameAttribute, groupNode);
                    // For each filter-36 element, the attribute named by index 34 is written
                    // directly followed by the one named by index 58, with no separator. A missing
                    // attribute contributes an empty string, so an element with neither still
                    // yields a line holding only the trailing literal.
                    output.WriteString(nameAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? nameAttribute.Value : "");
                    suffixAttribute = SyncToNavigator(suffixAttribute, groupNode);
                    output.WriteStringUnchecked(suffixAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)) ? suffixAttribute.Value : "");
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(groupNodes.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }
            
            // This cell opens only when some filter-39 element under n carries the attribute named
            // by index 34. Having a match without that attribute is not enough.
            DescendantIterator codedCheck = default(DescendantIterator);
            codedCheck.Create(n, m.GetNameFilter(39), false);
            XPathNavigator codedCheckAttribute = null;
            bool hasCodedName = false;
            while (codedCheck.MoveNext()) {
                codedCheckAttribute = SyncToNavigator(codedCheckAttribute, codedCheck.Current);
                if (codedCheckAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    hasCodedName = true;
                    break;
                }
            }
            if (hasCodedName) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence codedNodes = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator codedIterator = default(DescendantIterator);
                codedIterator.Create(n, m.GetNameFilter(39), false);
                while (codedIterator.MoveNext()) {
                    codedNodes.AddClone(codedIterator.Current);
                }
                XPathNavigator codedAttribute = null;
                // Every filter-39 element is listed, including those without the attribute, which
                // produce empty lines. For example, two matches where only the second has the
                // attribute give an empty first line, a br, then the second value.
                for (int index = 0; index < codedNodes.Count; index++) {
                    XPathNavigator codedNode = codedNodes[index];
                    int position = index + 1;
                    codedAttribute = SyncToNavigator(codedAttribute, codedNode);
                    // hasCodedName guarantees at least one element, so this checked WriteString
                    // still runs before any unchecked write in the cell.
                    output.WriteString(codedAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? codedAttribute.Value : "");
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(codedNodes.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }
            // afn is called while the row is still open, before it is closed.
            afn(m, n);
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a single list cell from the filter-40 descendants of n, in the same layout as
        /// afm's lists: the attribute named by index 34 per item, the separator literal, and a br
        /// between items. The cell appears whenever any filter-40 element exists, even if none has
        /// the attribute; it then holds only separators and br elements. It writes nothing when
        /// there is no match.
        /// </summary>
        private static void afn(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            DescendantIterator entryCheck = default(DescendantIterator);
            entryCheck.Create(n, m.GetNameFilter(40), false);
            if (entryCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence entries = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator entryIterator = default(DescendantIterator);
                entryIterator.Create(n, m.GetNameFilter(40), false);
                while (entryIterator.MoveNext()) {
                    entries.AddClone(entryIterator.Current);
                }
                XPathNavigator entryAttribute = null;
                // With a single element, position 1 equals Count 1, so no br is written.
                for (int index = 0; index < entries.Count; index++) {
                    XPathNavigator entry = entries[index];
                    int position = index + 1;
                    entryAttribute = SyncToNavigator(entryAttribute, entry);
                    output.WriteString(entryAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? entryAttribute.Value : "");
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(entries.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }
        }
    }
}

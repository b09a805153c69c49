/*
 * Renders parts of an HTML prescription view into the XSLT runtime's output writer: a
 * paper-prescription prescriber table, the page shell with its inline stylesheets, a block for
 * each prescription, a product-information header row, and a dosing heading. Every method takes
 * the runtime and a context navigator, writes elements in strict open/close order on the shared
 * m.Output, and hands sub-sections to helpers in the same partial class. Most sections are emitted
 * only after an existence test on child elements, or on descendants of the whole document, that
 * mirrors the later rendering test. Each table column therefore appears only when its source data
 * exists.
 */
using System;
using System.Xml.Xsl.Runtime;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.XPath;
using System.IO;


public static partial class m62htmlv25 {
    
    /// <summary>
    /// Writes a heading and then a table. The prescriber header row and data row go into that table
    /// only when the context node has at least one of four child element kinds. Column headers and
    /// cells are each guarded by the same child test, so a header and its cell always appear or
    /// vanish together. Every column is fixed at 25% width.
    /// </summary>
    private static void qt(XmlQueryRuntime m, XPathNavigator n) {
        m.Output.WriteStartElementLocalName("h2");
        m.Output.StartElementContentUnchecked();
        m.Output.WriteStringUnchecked("Rekvirent papirresept");
        m.Output.WriteEndElement();
        // The table and tbody opened here stay open through the whole method and are closed by the
        // two WriteEndElement calls at the end, after vy has written into them.
        m.Output.WriteStartElementLocalName("table");
        m.Output.WriteStartElementLocalName("tbody");
        
        // Short-circuit chain: each later child test runs only while no earlier one has matched,
        // so hasPrescriber is true as soon as any one of the four child kinds is found.
        ElementContentIterator hprTest = default;
        hprTest.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(8));
        bool hasPrescriber = hprTest.MoveNext();
        if (!hasPrescriber) {
            ElementContentIterator givenNameTest = default;
            givenNameTest.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(8));
            hasPrescriber = givenNameTest.MoveNext();
        }
        if (!hasPrescriber) {
            ElementContentIterator familyNameTest = default;
            familyNameTest.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(8));
            hasPrescriber = familyNameTest.MoveNext();
        }
        if (!hasPrescriber) {
            ElementContentIterator specialityTest = default;
            specialityTest.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(8));
            hasPrescriber = specialityTest.MoveNext();
        }
        
        // When none of the four children exist, both rows are skipped, but the table and the vy
        // output are still written.
        if (hasPrescriber) {
            m.Output.WriteStartElementLocalName("tr");
            
            ElementContentIterator hprHeaderTest = default;
            hprHeaderTest.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(8));
            if (hprHeaderTest.MoveNext()) {
                // The row's content is started explicitly here because the unchecked th start
                // below does not open it; when this branch is skipped, the checked
                // WriteStartElementLocalName calls further on open the content instead.
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStartElementUnchecked("th");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStringUnchecked("HPR-nr");
                m.Output.WriteEndElementUnchecked("th");
            }
            
            // The name column covers two child kinds, so its header appears if either a given name
            // or a family name child is present.
            ElementContentIterator givenNameHeaderTest = default;
            givenNameHeaderTest.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(8));
            bool hasNameHeader = givenNameHeaderTest.MoveNext();
            if (!hasNameHeader) {
                ElementContentIterator familyNameHeaderTest = default;
                familyNameHeaderTest.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(8));
                hasNameHeader = familyNameHeaderTest.MoveNext();
            }
            if (hasNameHeader) {
                m.Output.WriteStartElementLocalName("th");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStringUnchecked("Navn");
                m.Output.WriteEndElement();
            }
            
            ElementContentIterator specialityHeaderTest = default;
            specialityHeaderTest.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(8));
            if (specialityHeaderTest.MoveNext()) {
                m.Output.WriteStartElementLocalName("th");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStringUnchecked("Spesialitet");
                m.Output.WriteEndElement();
            }
            // Closes the header row and immediately opens the data row, which must repeat the same
            // column tests in the same order so cells line up under their headers.
            m.Output.WriteEndElement();
            m.Output.WriteStartElementLocalName("tr");
            
            ElementContentIterator hprCellTest = default;
            hprCellTest.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(8));
            if (hprCellTest.MoveNext()) {
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStartElementUnchecked("td");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                
                // Starts empty, so the cell is written empty when no matching inner child is found
                // under any of the outer children.
                string hprNumber = "";
                ElementContentIterator hprElements = default;
                ElementContentIterator hprNumberElements = default;
                hprElements.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(8));
                // Scans the outer children in document order and takes the value of the first
                // inner child found under any of them; the break stops at the first hit, and later
                // ones are ignored.
                while (hprElements.MoveNext()) {
                    hprNumberElements.Create(hprElements.Current, m.GetAtomizedName(30), m.GetAtomizedName(29));
                    if (hprNumberElements.MoveNext()) {
                        hprNumber = hprNumberElements.Current.Value;
                        break;
                    }
                }
                m.Output.WriteStringUnchecked(hprNumber);
                m.Output.WriteEndElementUnchecked("td");
            }
            
            ElementContentIterator givenNameCellTest = default;
            givenNameCellTest.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(8));
            bool hasNameCell = givenNameCellTest.MoveNext();
            if (!hasNameCell) {
                ElementContentIterator familyNameCellTest = default;
                familyNameCellTest.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(8));
                hasNameCell = familyNameCellTest.MoveNext();
            }
            if (hasNameCell) {
                m.Output.WriteStartElementLocalName("td");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                
                ElementContentIterator familyNameTest = default;
                familyNameTest.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(8));
                // Content is started only on the family-name path. In the given-name-only case,
                // the checked WriteString below is the first call that writes into the cell.
                if (familyNameTest.MoveNext()) {
                    m.Output.StartElementContentUnchecked();
                    
                    ElementContentIterator familyName = default;
                    familyName.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(8));
                    // The existence test is repeated with a fresh iterator, and the first
                    // family-name child's value is written; the empty-string branch is reached
                    // only if that second iterator finds nothing.
                    m.Output.WriteStringUnchecked(!familyName.MoveNext() ? "" : familyName.Current.Value);
                    m.Output.WriteStringUnchecked(",\u00A0");
                }
                
                ElementContentIterator givenNameTest = default;
                givenNameTest.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(8));
                if (givenNameTest.MoveNext()) {
                    
                    ElementContentIterator givenName = default;
                    givenName.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(8));
                    m.Output.WriteString(!givenName.MoveNext() ? "" : givenName.Current.Value);
                }
                m.Output.WriteEndElement();
            }
            
            ElementContentIterator specialityCellTest = default;
            specialityCellTest.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(8));
            if (specialityCellTest.MoveNext()) {
                m.Output.WriteStartElementLocalName("td");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                
                // Looks for any speciality child that carries the first-choice attribute. The
                // lookup runs on a separate navigator synced to each element, rather than on the
                // iterator's Current.
                XPathNavigator primaryCheck = null;
                bool hasPrimaryValue = false;
                ElementContentIterator primaryCheckElements = default;
                primaryCheckElements.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(8));
                while (primaryCheckElements.MoveNext()) {
                    primaryCheck = SyncToNavigator(primaryCheck, primaryCheckElements.Current);
                    if (primaryCheck.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                        hasPrimaryValue = true;
                        break;
                    }
                }
                
                string specialityValue = "";
                // The attribute choice: with no element carrying the first-choice attribute, the
                // value comes from the first speciality child that has the fallback attribute. If
                // neither attribute is present anywhere, the cell stays empty.
                if (!hasPrimaryValue) {
                    XPathNavigator fallbackAttribute = null;
                    ElementContentIterator fallbackElements = default;
                    fallbackElements.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(8));
                    while (fallbackElements.MoveNext()) {
                        fallbackAttribute = SyncToNavigator(fallbackAttribute, fallbackElements.Current);
                        if (fallbackAttribute.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            specialityValue = fallbackAttribute.Value;
                            break;
                        }
                    }
                }
                else {
                    // Re-scans to fetch the value found by the check above, again from the first
                    // speciality child in document order that has the attribute.
                    XPathNavigator primaryAttribute = null;
                    ElementContentIterator primaryElements = default;
                    primaryElements.Create(n, m.GetAtomizedName(34), m.GetAtomizedName(8));
                    while (primaryElements.MoveNext()) {
                        primaryAttribute = SyncToNavigator(primaryAttribute, primaryElements.Current);
                        if (primaryAttribute.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            specialityValue = primaryAttribute.Value;
                            break;
                        }
                    }
                }
                m.Output.WriteStringUnchecked(specialityValue);
                m.Output.WriteEndElement();
            }
            // Closes the data row opened after the header row.
            m.Output.WriteEndElement();
        }
        
        // Runs whether or not the prescriber rows were written, and its output lands inside the
        // still-open tbody.
        vy(m, n);
        m.Output.WriteEndElement();
        m.Output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes the html document shell: a head with a title, a content-type meta and two style
    /// blocks, then a body filled by passing each matching child of the context node to wf in
    /// document order.
    /// </summary>
    private static void qu(XmlQueryRuntime m, XPathNavigator n) {
        m.Output.WriteStartElementLocalName("html");
        m.Output.StartElementContentUnchecked();
        m.Output.WriteStartElementUnchecked("head");
        m.Output.StartElementContentUnchecked();
        m.Output.WriteStartElementUnchecked("title");
        m.Output.StartElementContentUnchecked();
        m.Output.WriteStringUnchecked("M1 Resept");
        m.Output.WriteEndElementUnchecked("title");
        m.Output.WriteStartElementUnchecked("meta");
        m.Output.WriteStartAttributeUnchecked("http-equiv");
        m.Output.WriteStringUnchecked("content-type");
        m.Output.WriteEndAttributeUnchecked();
        m.Output.WriteStartAttributeUnchecked("content");
        m.Output.WriteStringUnchecked("text/html; charset=utf-8");
        m.Output.WriteEndAttributeUnchecked();
        m.Output.StartElementContentUnchecked();
        m.Output.WriteEndElementUnchecked("meta");
        m.Output.WriteStartElementUnchecked("style");
        m.Output.WriteStartAttributeUnchecked("type");
        m.Output.WriteStringUnchecked("text/css");
        m.Output.WriteEndAttributeUnchecked();
        m.Output.StartElementContentUnchecked();
        
        // The stylesheet text comes from the external context by name and is written raw, so any
        // markup in it is not escaped. A null source leaves the style element empty instead of
        // failing.
        XPathNavigator standardCss = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
        m.Output.WriteRawUnchecked(standardCss == null ? "" : standardCss.Value);
        m.Output.WriteEndElementUnchecked("style");
        m.Output.WriteStartElementUnchecked("style");
        m.Output.WriteStartAttributeUnchecked("type");
        m.Output.WriteStringUnchecked("text/css");
        m.Output.WriteEndAttributeUnchecked();
        m.Output.StartElementContentUnchecked();
        
        // Loaded and written the same way as the first stylesheet. It comes second, so its rules
        // follow the first sheet in the head.
        XPathNavigator smoothCss = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
        m.Output.WriteRawUnchecked(smoothCss == null ? "" : smoothCss.Value);
        m.Output.WriteEndElementUnchecked("style");
        m.Output.WriteEndElementUnchecked("head");
        m.Output.WriteStartElementLocalName("body");
        
        ElementContentIterator bodyContent = default;
        // Every matching child is dispatched to wf one at a time. Zero matches yield an empty
        // body.
        bodyContent.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4));
        while (bodyContent.MoveNext()) {
            wf(m, bodyContent.Current);
        }
        // Closes body and then html, in that order, matching the two opens.
        m.Output.WriteEndElement();
        m.Output.WriteEndElement();
    }
    
    /// <summary>
    /// Runs three helpers in a fixed order on the same context node; the last one receives the
    /// class name that qw also writes on its wrapper div.
    /// </summary>
    private static void qv(XmlQueryRuntime m, XPathNavigator n) {
        qa(m, n);
        og(m, n);
        qb(m, n, "One-line-doc");
    }
    
    /// <summary>
    /// Wraps the output in a div and, for each matching descendant of the whole document, writes a
    /// heading, a table of child groups, and several optional sections below it. The context node
    /// is used only to reach the document root.
    /// </summary>
    private static void qw(XmlQueryRuntime m, XPathNavigator n) {
        m.Output.WriteStartElementLocalName("div");
        m.Output.WriteStartAttributeUnchecked("class");
        m.Output.WriteStringUnchecked("One-line-doc");
        m.Output.WriteEndAttributeUnchecked();
        
        XPathNavigator prescriptionRoot = null;
        // The navigator is moved to the root so the descendant search below covers the entire
        // document, not just the subtree under the context node.
        prescriptionRoot = SyncToNavigator(prescriptionRoot, n);
        prescriptionRoot.MoveToRoot();
        
        // These navigators and the node sequence are declared outside the loop so each iteration
        // can reuse them rather than allocate new ones.
        XmlQueryNodeSequence updatedDates = null;
        XPathNavigator dosingRoot = null;
        XPathNavigator extraRootTest = null;
        XPathNavigator extraRoot = null;
        DescendantIterator prescriptions = default;
        prescriptions.Create(prescriptionRoot, m.GetNameFilter(9), false);
        while (prescriptions.MoveNext()) {
            m.Output.WriteStartElementLocalName("h2");
            m.Output.StartElementContentUnchecked();
            // The literal keeps its newline and indentation, so that whitespace goes into the
            // heading text as written.
            m.Output.WriteStringUnchecked("Resept\n          ");
            
            ElementContentIterator updatedTest = default;
            updatedTest.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(36));
            if (updatedTest.MoveNext()) {
                m.Output.WriteStartElementLocalName("font");
                m.Output.WriteStartAttributeUnchecked("size");
                m.Output.WriteStringUnchecked("2");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                
                // Reuses the sequence from an earlier iteration. It is refilled with clones of
                // only this element's matching children before being handed to ol.
                updatedDates = XmlQueryNodeSequence.CreateOrReuse(updatedDates);
                
                ElementContentIterator updatedElements = default;
                updatedElements.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(36));
                while (updatedElements.MoveNext()) {
                    updatedDates.AddClone(updatedElements.Current);
                }
                ol(m, updatedDates);
                m.Output.WriteEndElement();
            }
            
            // Closes the h2; the optional font element inside it was already closed on its own
            // branch.
            m.Output.WriteEndElement();
            m.Output.WriteStartElementUnchecked("table");
            m.Output.WriteStartElementLocalName("tbody");
            
            // Each child group follows the same pattern: one iterator tests for existence, and a
            // second one renders every match through wf, in document order.
            ElementContentIterator firstGroupTest = default;
            firstGroupTest.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(36));
            if (firstGroupTest.MoveNext()) {
                
                ElementContentIterator firstGroup = default;
                firstGroup.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(36));
                while (firstGroup.MoveNext()) {
                    wf(m, firstGroup.Current);
                }
            }
            
            ElementContentIterator secondGroupTest = default;
            secondGroupTest.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(36));
            if (secondGroupTest.MoveNext()) {
                
                ElementContentIterator secondGroup = default;
                secondGroup.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(36));
                while (secondGroup.MoveNext()) {
                    wf(m, secondGroup.Current);
                }
            }
            
            // Writes its part inside the tbody, after the two child groups and before the table is
            // closed.
            vt(m, prescriptions.Current);
            m.Output.WriteEndElement();
            m.Output.WriteEndElementUnchecked("table");
            
            // The dosing test searches from the document root, so its result is the same for every
            // iteration. When it is true, qz runs once for each element the loop visits.
            dosingRoot = SyncToNavigator(dosingRoot, prescriptions.Current);
            dosingRoot.MoveToRoot();
            DescendantIterator dosingTest = default;
            dosingTest.Create(dosingRoot, m.GetNameFilter(10), false);
            if (dosingTest.MoveNext()) {
                qz(m, prescriptions.Current);
            }
            
            // Also document-wide: when any matching element exists, all such elements in the whole
            // document are rendered through wf again on every iteration of the outer loop.
            extraRootTest = SyncToNavigator(extraRootTest, prescriptions.Current);
            extraRootTest.MoveToRoot();
            DescendantIterator extraTest = default;
            extraTest.Create(extraRootTest, m.GetNameFilter(11), false);
            if (extraTest.MoveNext()) {
                
                extraRoot = SyncToNavigator(extraRoot, prescriptions.Current);
                extraRoot.MoveToRoot();
                DescendantIterator extraElements = default;
                extraElements.Create(extraRoot, m.GetNameFilter(11), false);
                while (extraElements.MoveNext()) {
                    wf(m, extraElements.Current);
                }
            }
            
            // The remaining three groups are children of the current element and render after the
            // dosing and document-wide sections, in the order written here.
            ElementContentIterator thirdGroupTest = default;
            thirdGroupTest.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(36));
            if (thirdGroupTest.MoveNext()) {
                
                ElementContentIterator thirdGroup = default;
                thirdGroup.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(36));
                while (thirdGroup.MoveNext()) {
                    wf(m, thirdGroup.Current);
                }
            }
            
            ElementContentIterator fourthGroupTest = default;
            fourthGroupTest.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(36));
            if (fourthGroupTest.MoveNext()) {
                
                ElementContentIterator fourthGroup = default;
                fourthGroup.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(36));
                while (fourthGroup.MoveNext()) {
                    wf(m, fourthGroup.Current);
                }
            }
            
            ElementContentIterator fifthGroupTest = default;
            fifthGroupTest.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(36));
            if (fifthGroupTest.MoveNext()) {
                
                ElementContentIterator fifthGroup = default;
                fifthGroup.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(36));
                while (fifthGroup.MoveNext()) {
                    wf(m, fifthGroup.Current);
                }
            }
        }
        // Closes the wrapper div after all iterations. With no matches, the div is written empty.
        m.Output.WriteEndElement();
    }
    
    /// <summary>
    /// Writes a product-information header row and hands the data rows to vj, but only if at least
    /// one of five sources exists. vi runs in every case. Three of the five tests search
    /// descendants of the whole document, not just the context node.
    /// </summary>
    private static void qy(XmlQueryRuntime m, XPathNavigator n) {
        
        // Five-step short-circuit chain: a child, a document-wide descendant, another child, and
        // two more document-wide descendants. The fourth source makes the row appear, but it has
        // no header column of its own.
        ElementContentIterator groupTest = default;
        groupTest.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(36));
        bool hasProductInfo = groupTest.MoveNext();
        if (!hasProductInfo) {
            XPathNavigator nameRoot = null;
            nameRoot = SyncToNavigator(nameRoot, n);
            nameRoot.MoveToRoot();
            DescendantIterator nameTest = default;
            nameTest.Create(nameRoot, m.GetNameFilter(15), false);
            hasProductInfo = nameTest.MoveNext();
        }
        if (!hasProductInfo) {
            ElementContentIterator amountTest = default;
            amountTest.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(36));
            hasProductInfo = amountTest.MoveNext();
        }
        if (!hasProductInfo) {
            XPathNavigator otherRoot = null;
            otherRoot = SyncToNavigator(otherRoot, n);
            otherRoot.MoveToRoot();
            DescendantIterator otherTest = default;
            otherTest.Create(otherRoot, m.GetNameFilter(19), false);
            hasProductInfo = otherTest.MoveNext();
        }
        if (!hasProductInfo) {
            XPathNavigator atcRoot = null;
            atcRoot = SyncToNavigator(atcRoot, n);
            atcRoot.MoveToRoot();
            DescendantIterator atcTest = default;
            atcTest.Create(atcRoot, m.GetNameFilter(17), false);
            hasProductInfo = atcTest.MoveNext();
        }
        
        if (hasProductInfo) {
            m.Output.WriteStartElementLocalName("tr");
            
            // Tracks whether the single merged group/name header was written, so that the two
            // separate headers below are skipped.
            bool combinedHeader = false;
            ElementContentIterator groupHeaderTest = default;
            groupHeaderTest.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(36));
            // The merged header is used only when the group child exists and a matching descendant
            // also exists somewhere in the document; for example, a group child with no such
            // descendant falls through to the group-only header.
            if (groupHeaderTest.MoveNext()) {
                XPathNavigator combinedRoot = null;
                combinedRoot = SyncToNavigator(combinedRoot, n);
                combinedRoot.MoveToRoot();
                DescendantIterator combinedNameTest = default;
                combinedNameTest.Create(combinedRoot, m.GetNameFilter(15), false);
                if (combinedNameTest.MoveNext()) {
                    m.Output.StartElementContentUnchecked();
                    m.Output.WriteStartElementUnchecked("th");
                    m.Output.WriteStartAttributeUnchecked("width");
                    m.Output.WriteStringUnchecked("25%");
                    m.Output.WriteEndAttributeUnchecked();
                    m.Output.StartElementContentUnchecked();
                    m.Output.WriteStringUnchecked("Produktgruppe/Navn");
                    m.Output.WriteEndElementUnchecked("th");
                    combinedHeader = true;
                }
            }
            
            // Fallback path: writes a group header and a name header separately, each under its
            // own test, so either one, both or neither may appear.
            if (!combinedHeader) {
                ElementContentIterator groupOnlyTest = default;
                groupOnlyTest.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(36));
                if (groupOnlyTest.MoveNext()) {
                    m.Output.StartElementContentUnchecked();
                    m.Output.WriteStartElementUnchecked("th");
                    m.Output.WriteStartAttributeUnchecked("width");
                    m.Output.WriteStringUnchecked("25%");
                    m.Output.WriteEndAttributeUnchecked();
                    m.Output.StartElementContentUnchecked();
                    m.Output.WriteStringUnchecked("Produktgruppe");
                    m.Output.WriteEndElementUnchecked("th");
                }
                
                XPathNavigator nameHeaderRoot = null;
                nameHeaderRoot = SyncToNavigator(nameHeaderRoot, n);
                nameHeaderRoot.MoveToRoot();
                DescendantIterator nameHeaderTest = default;
                nameHeaderTest.Create(nameHeaderRoot, m.GetNameFilter(15), false);
                if (nameHeaderTest.MoveNext()) {
                    m.Output.WriteStartElementLocalName("th");
                    m.Output.WriteStartAttributeUnchecked("width");
                    m.Output.WriteStringUnchecked("25%");
                    m.Output.WriteEndAttributeUnchecked();
                    m.Output.StartElementContentUnchecked();
                    m.Output.WriteStringUnchecked("Navn");
                    m.Output.WriteEndElement();
                }
            }
            
            // The amount header depends on a child of the context node, while the next header
            // depends on a document-wide descendant search.
            ElementContentIterator amountHeaderTest = default;
            amountHeaderTest.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(36));
            if (amountHeaderTest.MoveNext()) {
                m.Output.WriteStartElementLocalName("th");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStringUnchecked("Antall");
                m.Output.WriteEndElement();
            }
            
            XPathNavigator atcHeaderRoot = null;
            atcHeaderRoot = SyncToNavigator(atcHeaderRoot, n);
            atcHeaderRoot.MoveToRoot();
            DescendantIterator atcHeaderTest = default;
            atcHeaderTest.Create(atcHeaderRoot, m.GetNameFilter(17), false);
            if (atcHeaderTest.MoveNext()) {
                m.Output.WriteStartElementLocalName("th");
                m.Output.WriteStartAttributeUnchecked("width");
                m.Output.WriteStringUnchecked("25%");
                m.Output.WriteEndAttributeUnchecked();
                m.Output.StartElementContentUnchecked();
                m.Output.WriteStringUnchecked("Atc");
                m.Output.WriteEndElement();
            }
            // Closes the header row. vj then writes the rows that go under it, only on this path.
            m.Output.WriteEndElement();
            vj(m, n);
        }
        
        // Called even when no header row was written, so its output does not depend on the five
        // tests.
        vi(m, n);
    }
    
    /// <summary>
    /// Writes a dosing heading. An as-needed suffix and a dose-unit label are added only when
    /// matching elements exist anywhere in the document. The heading is then closed and uy writes
    /// the rest. The unit is shown through rt when it reads as a number, and as plain text
    /// otherwise.
    /// </summary>
    private static void qz(XmlQueryRuntime m, XPathNavigator n) {
        m.Output.WriteStartElementLocalName("h2");
        m.Output.StartElementContentUnchecked();
        m.Output.WriteStringUnchecked("Dosering");
        
        XPathNavigator asNeededRoot = null;
        asNeededRoot = SyncToNavigator(asNeededRoot, n);
        asNeededRoot.MoveToRoot();
        DescendantIterator asNeededTest = default;
        asNeededTest.Create(asNeededRoot, m.GetNameFilter(20), false);
        if (asNeededTest.MoveNext()) {
            // Non-breaking spaces keep the suffix on the same line as the heading word. The test
            // is document-wide, so any match anywhere adds it.
            m.Output.WriteStringUnchecked("\u00A0ved\u00A0behov");
        }
        
        XPathNavigator unitRoot = null;
        unitRoot = SyncToNavigator(unitRoot, n);
        unitRoot.MoveToRoot();
        DescendantIterator unitTest = default;
        unitTest.Create(unitRoot, m.GetNameFilter(14), false);
        if (unitTest.MoveNext()) {
            m.Output.WriteStartElementLocalName("font");
            m.Output.WriteStartAttributeUnchecked("size");
            m.Output.WriteStringUnchecked("2");
            m.Output.WriteEndAttributeUnchecked();
            m.Output.StartElementContentUnchecked();
            // The label text ends with a newline and indentation that are written as part of the
            // output.
            m.Output.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            
            XPathNavigator unitValueRoot = null;
            unitValueRoot = SyncToNavigator(unitValueRoot, n);
            unitValueRoot.MoveToRoot();
            
            // Takes the attribute from the first matching element in document order that carries
            // it. The value stays empty if none does.
            string doseUnit = "";
            XPathNavigator unitAttribute = null;
            DescendantIterator unitElements = default;
            unitElements.Create(unitValueRoot, m.GetNameFilter(14), false);
            while (unitElements.MoveNext()) {
                unitAttribute = SyncToNavigator(unitAttribute, unitElements.Current);
                if (unitAttribute.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                    doseUnit = unitAttribute.Value;
                    break;
                }
            }
            
            // XSLT number conversion decides the path: "3" becomes 3 and prints as "3", which is
            // not "NaN", so rt is used; "tablett" or an empty string becomes NaN, so the raw text
            // path is taken.
            if (!string.Equals(XsltConvert.ToString(XsltConvert.ToDouble(doseUnit)), "NaN")) {
                XPathNavigator codedRoot = null;
                codedRoot = SyncToNavigator(codedRoot, n);
                codedRoot.MoveToRoot();
                
                XPathNavigator codedAttribute = null;
                DescendantIterator codedElements = default;
                codedElements.Create(codedRoot, m.GetNameFilter(14), false);
                // On the numeric path, rt is called for every matching element that has the
                // attribute, not only the first one tested above.
                while (codedElements.MoveNext()) {
                    codedAttribute = SyncToNavigator(codedAttribute, codedElements.Current);
                    if (codedAttribute.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                        rt(m, codedAttribute);
                    }
                }
            }
            else {
                XPathNavigator textRoot = null;
                textRoot = SyncToNavigator(textRoot, n);
                textRoot.MoveToRoot();
                
                // The text path re-reads the same first attribute value found earlier and writes
                // it as escaped-free unchecked text.
                string unitText = "";
                XPathNavigator textAttribute = null;
                DescendantIterator textElements = default;
                textElements.Create(textRoot, m.GetNameFilter(14), false);
                while (textElements.MoveNext()) {
                    textAttribute = SyncToNavigator(textAttribute, textElements.Current);
                    if (textAttribute.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1))) {
                        unitText = textAttribute.Value;
                        break;
                    }
                }
                m.Output.WriteStringUnchecked(unitText);
            }
            // Closes the font element, which still sits inside the open h2.
            m.Output.WriteEndElement();
        }
        
        // Closes the h2, so everything uy writes follows the heading instead of nesting in it.
        m.Output.WriteEndElement();
        uy(m, n);
    }
}

/*
 * Renders parts of an XML input as HTML through the XmlQueryRuntime's output writer: three methods
 * write an h2 heading, and two of those follow it with a table, while the others pass child
 * elements on to other methods of the class, and aaw also writes an organisation name block.
 * Element and attribute names are looked up by index in the runtime's atomized-name table, so each
 * ElementContentIterator.Create call selects direct children with one local name and one
 * namespace. The table methods first scan to decide whether a column exists, then rescan with a
 * fresh iterator to read its value, so a header cell and its data cell are written under the same
 * test. All output goes to one XmlQueryOutput, so elements must be opened, filled and closed in
 * order, and a start tag's attributes must be finished before content follows.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;

public static partial class m82htmlv25 {
    /// <summary>
    /// Writes a heading, then a table whose one header row and one data row exist only when the
    /// input node has at least one child selected by name index 63; agh is called inside the tbody
    /// in every case, and an empty p follows the table. Columns appear in the order HER-id, 64
    /// value, 65 value, and the last two exist only when some 63 child contains such an element.
    /// </summary>
    static private void aaq(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator institutedBy = default(ElementContentIterator);
        ElementContentIterator instParents = default(ElementContentIterator), instChildren = default(ElementContentIterator);
        ElementContentIterator deptParents = default(ElementContentIterator), deptChildren = default(ElementContentIterator);
        ElementContentIterator herParents = default(ElementContentIterator), herIds = default(ElementContentIterator), 
        herValues = default(ElementContentIterator);
        ElementContentIterator instValueParents = default(ElementContentIterator), instValues = default(ElementContentIterator);
        ElementContentIterator deptValueParents = default(ElementContentIterator), deptValues = default(ElementContentIterator);

        XmlQueryOutput ux = m.Output;
        ux.WriteStartElementLocalName("h2");
        ux.StartElementContentUnchecked();
        ux.WriteStringUnchecked("Instituert av");
        ux.WriteEndElement();
        ux.WriteStartElementLocalName("table");
        ux.WriteStartElementLocalName("tbody");
        // This iterator only answers whether any 63 child exists; every later loop rescans the 63
        // children from the start with its own iterator.
        institutedBy.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
        if (institutedBy.MoveNext()) {
            // Ends the tbody start tag so the unchecked row elements below can be written as its
            // content.
            ux.StartElementContentUnchecked();
            ux.WriteStartElementUnchecked("tr");
            ux.StartElementContentUnchecked();
            // The first header cell is written whenever the rows are, so the first data cell
            // always has a header above it.
            ux.WriteStartElementUnchecked("th");
            ux.WriteStartAttributeUnchecked("width");
            ux.WriteStringUnchecked("25%");
            ux.WriteEndAttributeUnchecked();
            ux.StartElementContentUnchecked();
            ux.WriteStringUnchecked("HER-id");
            ux.WriteEndElementUnchecked("th");

            // Scans the 63 children in order and stops at the first one with a 64 child; the value
            // lookup further down uses the same test, so this header and its data cell always
            // appear together.
            bool hasInst = false;
            instParents.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
            while (instParents.MoveNext()) {
                instChildren.Create(instParents.Current, m.GetAtomizedName(64), m.GetAtomizedName(15));
                if (instChildren.MoveNext()) {
                    hasInst = true;
                    break;
                }
            }
            if (hasInst) {
                ux.WriteStartElementUnchecked("th");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked("Inst");
                ux.WriteEndElementUnchecked("th");
            }

            // Same scan as for the 64 column, using name index 65.
            bool hasDept = false;
            deptParents.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
            while (deptParents.MoveNext()) {
                deptChildren.Create(deptParents.Current, m.GetAtomizedName(65), m.GetAtomizedName(15));
                if (deptChildren.MoveNext()) {
                    hasDept = true;
                    break;
                }
            }
            if (hasDept) {
                ux.WriteStartElementUnchecked("th");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked("Dept");
                ux.WriteEndElementUnchecked("th");
            }

            ux.WriteEndElementUnchecked("tr");
            ux.WriteStartElementUnchecked("tr");
            ux.StartElementContentUnchecked();
            ux.WriteStartElementUnchecked("td");
            ux.WriteStartAttributeUnchecked("width");
            ux.WriteStringUnchecked("25%");
            ux.WriteEndAttributeUnchecked();
            ux.StartElementContentUnchecked();
            // Stays empty when nothing matches, so the cell is still written, only blank, and the
            // first column never disappears.
            string herId = "";
            bool herFound = false;
            herParents.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
            // The outer condition stops scanning 63 children once a value is found, and the inner
            // break leaves the 66 loop, so the result comes from the first 66 element, across all
            // 63 children in order, that has a 67 child in namespace index 68 (not the 15 used
            // elsewhere). Example: first 63 child's 66 has no 67, second's 66 has a 67 with text
            // 123, so the cell reads 123.
            while (!herFound && herParents.MoveNext()) {
                herIds.Create(herParents.Current, m.GetAtomizedName(66), m.GetAtomizedName(15));
                while (herIds.MoveNext()) {
                    herValues.Create(herIds.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                    if (herValues.MoveNext()) {
                        // An element navigator's Value is the concatenated text of all its
                        // descendant text nodes, not only its direct text.
                        herId = herValues.Current.Value;
                        herFound = true;
                        break;
                    }
                }
            }
            ux.WriteStringUnchecked(herId);
            ux.WriteEndElementUnchecked("td");

            // Only the string value of the first 64 child found across the 63 children is shown,
            // even if several exist.
            string instValue = "";
            bool instFound = false;
            instValueParents.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
            while (instValueParents.MoveNext()) {
                instValues.Create(instValueParents.Current, m.GetAtomizedName(64), m.GetAtomizedName(15));
                if (instValues.MoveNext()) {
                    instValue = instValues.Current.Value;
                    instFound = true;
                    break;
                }
            }
            // Gated on the same condition that wrote the 64 header, so header and data columns
            // stay aligned.
            if (instFound) {
                ux.WriteStartElementUnchecked("td");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked(instValue);
                ux.WriteEndElementUnchecked("td");
            }

            // Same lookup as for the 64 value, using name index 65.
            string deptValue = "";
            bool deptFound = false;
            deptValueParents.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
            while (deptValueParents.MoveNext()) {
                deptValues.Create(deptValueParents.Current, m.GetAtomizedName(65), m.GetAtomizedName(15));
                if (deptValues.MoveNext()) {
                    deptValue = deptValues.Current.Value;
                    deptFound = true;
                    break;
                }
            }
            if (deptFound) {
                ux.WriteStartElementUnchecked("td");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked(deptValue);
                ux.WriteEndElementUnchecked("td");
            }

            ux.WriteEndElementUnchecked("tr");
        }
        // Called after the data row and before tbody and table close, so whatever it writes lands
        // inside the tbody.
        agh(m, n);
        // The two checked end calls close tbody and then table; the empty p is a separate sibling
        // after the table.
        ux.WriteEndElement();
        ux.WriteEndElement();
        ux.WriteStartElementLocalName("p");
        ux.WriteEndElement();
    }

    /// <summary>
    /// Writes one heading whose text ends with attribute 36 of the first 69 child that has it; when
    /// no 69 child has it, a bold label follows instead, then attribute 34 of the first 69 child
    /// carrying that one, or nothing after the label. agf is called after the heading closes, so
    /// its output is not inside the h2.
    /// </summary>
    static private void aar(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator methods = default(ElementContentIterator);
        XPathNavigator methodName = default(XPathNavigator);
        ElementContentIterator codedMethods = default(ElementContentIterator);
        XPathNavigator methodCode = default(XPathNavigator);
        XmlQueryOutput ux = m.Output;
        ux.WriteStartElementLocalName("h2");
        ux.StartElementContentUnchecked();
        // The literal's newline and indentation are written into the heading text as they stand.
        ux.WriteStringUnchecked("Ekspederingsanmodning - \n      ");

        bool hasName = false;
        methods.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(15));
        // Children are tried in document order; after the break the navigator is left on the found
        // attribute, whose Value is written below. Example: a 69 child without attribute 36
        // followed by one with 36 set to X gives X.
        while (methods.MoveNext()) {
            // One navigator variable is reused for every child; MoveToAttribute is tried on
            // whatever SyncToNavigator returns for the current element.
            methodName = SyncToNavigator(methodName, methods.Current);
            if (methodName.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                hasName = true;
                break;
            }
        }

        if (hasName) {
            ux.WriteStringUnchecked(methodName.Value);
        }
        else {
            ux.WriteStartElementUnchecked("b");
            ux.StartElementContentUnchecked();
            ux.WriteStringUnchecked("Metode - Kodet: ");
            ux.WriteEndElementUnchecked("b");
            string code = "";
            codedMethods.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(15));
            while (codedMethods.MoveNext()) {
                methodCode = SyncToNavigator(methodCode, codedMethods.Current);
                if (methodCode.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    code = methodCode.Value;
                    break;
                }
            }
            ux.WriteStringUnchecked(code);
        }

        ux.WriteEndElement();
        agf(m, n);
    }

    /// <summary>
    /// Writes a heading and a table whose header and data rows exist only when hasRows holds; age
    /// is called inside the tbody afterwards in every case, and an empty p follows the table.
    /// </summary>
    static private void aas(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator workers = default(ElementContentIterator), countries = default(ElementContentIterator);
        XPathNavigator countryNav = default(XPathNavigator);
        ElementContentIterator eosParents = default(ElementContentIterator), eosDocs = default(ElementContentIterator);
        XPathNavigator eosNav = default(XPathNavigator);
        ElementContentIterator workerHeader = default(ElementContentIterator), countryHeader = default(ElementContentIterator);
        ElementContentIterator eosHeaderParents = default(ElementContentIterator), eosHeaderDocs = default(ElementContentIterator);
        ElementContentIterator workerCell = default(ElementContentIterator), workerValues = default(ElementContentIterator);
        ElementContentIterator countryCell = default(ElementContentIterator), countryNames = default(ElementContentIterator), 
        countryCodes = default(ElementContentIterator);
        XPathNavigator countryNameNav = default(XPathNavigator), countryCodeNav = default(XPathNavigator);
        ElementContentIterator eosCellParents = default(ElementContentIterator), eosCellDocs = default(ElementContentIterator);
        ElementContentIterator eosNameParents = default(ElementContentIterator), eosNameDocs = default(ElementContentIterator);
        XPathNavigator eosNameNav = default(XPathNavigator);
        ElementContentIterator eosCodeParents = default(ElementContentIterator), eosCodeDocs = default(ElementContentIterator);
        XPathNavigator eosCodeNav = default(XPathNavigator);
        XmlQueryOutput ux = m.Output;
        ux.WriteStartElementLocalName("h2");
        ux.StartElementContentUnchecked();
        ux.WriteStringUnchecked("Utlending");
        ux.WriteEndElement();
        ux.WriteStartElementLocalName("table");
        ux.WriteStartElementLocalName("tbody");

        // hasRows holds when any of three tests passes, tried in order and skipped once one
        // succeeds: a 70 child exists, a 71 child has attribute 36, or an 85 child of a 72 child
        // has attribute 36. Column tests further down are looser, so input whose only relevant
        // child is a 71 with attribute 34 but not 36 gets no rows, only what age writes.
        workers.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
        bool hasRows = workers.MoveNext();
        if (!hasRows) {
            countries.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
            while (countries.MoveNext()) {
                countryNav = SyncToNavigator(countryNav, countries.Current);
                if (countryNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    hasRows = true;
                    break;
                }
            }
        }
        if (!hasRows) {
            eosParents.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            // Checking hasRows in the outer condition stops scanning the remaining 72 children
            // once the inner loop has found a match.
            while (!hasRows && eosParents.MoveNext()) {
                eosDocs.Create(eosParents.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                while (eosDocs.MoveNext()) {
                    eosNav = SyncToNavigator(eosNav, eosDocs.Current);
                    if (eosNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasRows = true;
                        break;
                    }
                }
            }
        }

        if (hasRows) {
            // The row start and the second and third columns' th and td use checked writer calls,
            // which finish an open start tag themselves, so those columns come out right whether
            // or not the column before them was written.
            ux.WriteStartElementLocalName("tr");
            workerHeader.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
            if (workerHeader.MoveNext()) {
                // Only the first column uses the unchecked path, so it must end the tr start tag
                // explicitly before writing its th.
                ux.StartElementContentUnchecked();
                ux.WriteStartElementUnchecked("th");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked("ArbeidstakerNorge");
                ux.WriteEndElementUnchecked("th");
            }

            countryHeader.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
            if (countryHeader.MoveNext()) {
                ux.WriteStartElementLocalName("th");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked("Konvensjonsland");
                ux.WriteEndElement();
            }

            // The 85 header appears when any 72 child has an 85 child at all, whatever attributes
            // it carries.
            bool hasEosHeader = false;
            eosHeaderParents.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (eosHeaderParents.MoveNext()) {
                eosHeaderDocs.Create(eosHeaderParents.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                if (eosHeaderDocs.MoveNext()) {
                    hasEosHeader = true;
                    break;
                }
            }
            if (hasEosHeader) {
                ux.WriteStartElementLocalName("th");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                ux.WriteStringUnchecked("EOSDok");
                ux.WriteEndElement();
            }

            ux.WriteEndElement();
            ux.WriteStartElementLocalName("tr");
            workerCell.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
            if (workerCell.MoveNext()) {
                ux.StartElementContentUnchecked();
                ux.WriteStartElementUnchecked("td");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                // A second iterator rereads the first 70 child; its empty fallback cannot be
                // reached here because workerCell has just found one.
                workerValues.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                ux.WriteStringUnchecked(!workerValues.MoveNext() ? "" : workerValues.Current.Value);
                ux.WriteEndElementUnchecked("td");
            }

            countryCell.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
            if (countryCell.MoveNext()) {
                ux.WriteStartElementLocalName("td");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();
                ux.StartElementContentUnchecked();
                // Prefers attribute 36 of the first 71 child that has it, then attribute 34 of the
                // first 71 child that has that, then an empty cell; no bold label marks the
                // fallback here, unlike the 85 column.
                string countryValue = "";
                bool countryHasName = false;
                countryNames.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                while (countryNames.MoveNext()) {
                    countryNameNav = SyncToNavigator(countryNameNav, countryNames.Current);
                    if (countryNameNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        countryValue = countryNameNav.Value;
                        countryHasName = true;
                        break;
                    }
                }
                if (!countryHasName) {
                    countryCodes.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                    while (countryCodes.MoveNext()) {
                        countryCodeNav = SyncToNavigator(countryCodeNav, countryCodes.Current);
                        if (countryCodeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            countryValue = countryCodeNav.Value;
                            break;
                        }
                    }
                }
                ux.WriteStringUnchecked(countryValue);
                ux.WriteEndElement();
            }

            bool hasEosCell = false;
            eosCellParents.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
            while (eosCellParents.MoveNext()) {
                eosCellDocs.Create(eosCellParents.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                if (eosCellDocs.MoveNext()) {
                    hasEosCell = true;
                    break;
                }
            }
            // Same existence test as the 85 header, so the data cell lines up under it.
            if (hasEosCell) {
                ux.WriteStartElementLocalName("td");
                ux.WriteStartAttributeUnchecked("width");
                ux.WriteStringUnchecked("25%");
                ux.WriteEndAttributeUnchecked();

                // Walks every 85 child of every 72 child in order; both loops stop at the first
                // one with attribute 36.
                string eosName = "";
                bool eosHasName = false;
                eosNameParents.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (!eosHasName && eosNameParents.MoveNext()) {
                    eosNameDocs.Create(eosNameParents.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                    while (eosNameDocs.MoveNext()) {
                        eosNameNav = SyncToNavigator(eosNameNav, eosNameDocs.Current);
                        if (eosNameNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            eosName = eosNameNav.Value;
                            eosHasName = true;
                            break;
                        }
                    }
                }

                if (eosHasName) {
                    // Each branch ends the td start tag itself before writing, since the width
                    // attribute must be finished before text or the bold element can follow.
                    ux.StartElementContentUnchecked();
                    ux.WriteStringUnchecked(eosName);
                }
                else {
                    // Fallback: a bold label, then attribute 34 of the first 85 grandchild that
                    // has it, or nothing after the label.
                    ux.StartElementContentUnchecked();
                    ux.WriteStartElementUnchecked("b");
                    ux.StartElementContentUnchecked();
                    ux.WriteStringUnchecked("Kodet: ");
                    ux.WriteEndElementUnchecked("b");
                    string eosCode = "";
                    bool eosHasCode = false;
                    eosCodeParents.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                    while (!eosHasCode && eosCodeParents.MoveNext()) {
                        eosCodeDocs.Create(eosCodeParents.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                        while (eosCodeDocs.MoveNext()) {
                            eosCodeNav = SyncToNavigator(eosCodeNav, eosCodeDocs.Current);
                            if (eosCodeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                eosCode = eosCodeNav.Value;
                                eosHasCode = true;
                                break;
                            }
                        }
                    }
                    ux.WriteStringUnchecked(eosCode);
                }
                ux.WriteEndElement();
            }

            // Closes the data row.
            ux.WriteEndElement();
        }

        // Called after the rows, or in place of them, and before tbody and table are closed, so
        // its output stays inside the tbody.
        age(m, n);
        ux.WriteEndElement();
        ux.WriteEndElement();
        ux.WriteStartElementLocalName("p");
        ux.WriteEndElement();
    }

    /// <summary>
    /// Passes each child selected by name index 31 and namespace index 4 to aiz in document order;
    /// it writes nothing itself.
    /// </summary>
    static private void aat(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput ux = m.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (children.MoveNext()) {
            aiz(m, children.Current);
        }
    }

    /// <summary>
    /// Same as aat: each 31 child in namespace 4 goes to aiz in document order, and nothing else is
    /// written.
    /// </summary>
    static private void aau(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput ux = m.Output;
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (children.MoveNext()) {
            aiz(m, children.Current);
        }
    }

    /// <summary>
    /// Four separate passes in the order 31, 25, 32, 33, each handing its matching children to aiz,
    /// so output is grouped by name rather than following document order. Example: children ordered
    /// 33, 31, 25 are processed as 31, 25, 33. A node with none of these children produces nothing.
    /// </summary>
    static private void aav(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput ux = m.Output;
        ElementContentIterator first = default(ElementContentIterator);
        first.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (first.MoveNext()) {
            aiz(m, first.Current);
        }
        ElementContentIterator second = default(ElementContentIterator);
        second.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
        while (second.MoveNext()) {
            aiz(m, second.Current);
        }
        ElementContentIterator third = default(ElementContentIterator);
        third.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
        while (third.MoveNext()) {
            aiz(m, third.Current);
        }
        ElementContentIterator fourth = default(ElementContentIterator);
        fourth.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
        while (fourth.MoveNext()) {
            aiz(m, fourth.Current);
        }
    }

    /// <summary>
    /// Processes one organisation-like node: optional 33 children, a name block, address and
    /// telecom children when no nested Organisation supplies them, and finally each nested
    /// Organisation.
    /// </summary>
    static private void aaw(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator markedParents = default(ElementContentIterator);
        DescendantIterator markedDescendants = default(DescendantIterator);
        ElementContentIterator otherChildren = default(ElementContentIterator);
        StringConcat parentName = default(StringConcat);
        XPathNavigator parent = default(XPathNavigator);
        NodeKindContentIterator nameChildren = default(NodeKindContentIterator), 
        orgChildren = default(NodeKindContentIterator), addressChildren = default(NodeKindContentIterator);
        DescendantIterator addressDescendants = default(DescendantIterator);
        NodeKindContentIterator teleOrgChildren = default(NodeKindContentIterator), 
        teleComChildren = default(NodeKindContentIterator), teleAddressChildren = default(NodeKindContentIterator);
        DescendantIterator teleAddressDescendants = default(DescendantIterator);
        NodeKindContentIterator organisations = default(NodeKindContentIterator);
        XmlQueryOutput ux = m.Output;

        // The 33 children go to aiz only when no 31 child has a descendant matching name filter
        // 12; passing false leaves the 31 element itself out of that search.
        bool hasMarked = false;
        markedParents.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (markedParents.MoveNext()) {
            markedDescendants.Create(markedParents.Current, m.GetNameFilter(12), false);
            if (markedDescendants.MoveNext()) {
                hasMarked = true;
                break;
            }
        }
        if (!hasMarked) {
            otherChildren.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
            while (otherChildren.MoveNext()) {
                aiz(m, otherChildren.Current);
            }
        }

        // Collects the local name of the input node's parent; with no parent it stays empty, which
        // never equals Organisation, so the plain name block is written.
        parentName.Clear();
        parent = SyncToNavigator(parent, n);
        if (parent.MoveToParent()) {
            parentName.Concat(parent.LocalName);
        }

        // Takes the string value of the first child element whose local name is OrganisationName;
        // only the local name is compared, so any namespace matches, and the value stays empty
        // when none exists.
        string organisationName = "";
        nameChildren.Create(n, XPathNodeType.Element);
        while (nameChildren.MoveNext()) {
            if (string.Equals(nameChildren.Current.LocalName, "OrganisationName")) {
                organisationName = nameChildren.Current.Value;
                break;
            }
        }

        // Inside an Organisation parent, the name is preceded by a NoPrint div holding a dash
        // between non-breaking spaces and followed by a non-breaking space, newline and
        // indentation; otherwise the name alone goes in a div.
        if (!string.Equals(parentName.GetResult(), "Organisation")) {
            ux.WriteStartElementLocalName("div");
            ux.StartElementContentUnchecked();
            ux.WriteStringUnchecked(organisationName);
            ux.WriteEndElement();
        }
        else {
            ux.WriteStartElementLocalName("div");
            ux.StartElementContentUnchecked();
            ux.WriteStartElementUnchecked("div");
            ux.WriteStartAttributeUnchecked("class");
            ux.WriteStringUnchecked("NoPrint");
            ux.WriteEndAttributeUnchecked();
            ux.StartElementContentUnchecked();
            ux.WriteStringUnchecked("\u00A0-\u00A0");
            ux.WriteEndElementUnchecked("div");
            ux.WriteStringUnchecked(organisationName);
            ux.WriteStringUnchecked("\u00A0\n        ");
            ux.WriteEndElement();
        }

        // Address children of this node are passed to yr only when no child Organisation has an
        // Address element anywhere below it; the Organisation element itself is not part of that
        // descendant search.
        bool orgHasAddress = false;
        orgChildren.Create(n, XPathNodeType.Element);
        while (!orgHasAddress && orgChildren.MoveNext()) {
            if (!string.Equals(orgChildren.Current.LocalName, "Organisation")) {
                continue;
            }
            addressDescendants.Create(orgChildren.Current, m.GetTypeFilter(XPathNodeType.Element), false);
            while (addressDescendants.MoveNext()) {
                if (string.Equals(addressDescendants.Current.LocalName, "Address")) {
                    orgHasAddress = true;
                    break;
                }
            }
        }
        if (!orgHasAddress) {
            addressChildren.Create(n, XPathNodeType.Element);
            // Every Address child is passed, not only the first, in document order.
            while (addressChildren.MoveNext()) {
                if (string.Equals(addressChildren.Current.LocalName, "Address")) {
                    yr(m, addressChildren.Current);
                }
            }
        }

        // Same rule for telecom: when no child Organisation has a TeleAddress descendant, each
        // TeleAddress element directly under each TeleCom child goes to yt; TeleAddress elements
        // directly under this node are not examined.
        bool orgHasTeleAddress = false;
        teleOrgChildren.Create(n, XPathNodeType.Element);
        while (!orgHasTeleAddress && teleOrgChildren.MoveNext()) {
            if (!string.Equals(teleOrgChildren.Current.LocalName, "Organisation")) {
                continue;
            }
            teleAddressDescendants.Create(teleOrgChildren.Current, m.GetTypeFilter(XPathNodeType.Element), false);
            while (teleAddressDescendants.MoveNext()) {
                if (string.Equals(teleAddressDescendants.Current.LocalName, "TeleAddress")) {
                    orgHasTeleAddress = true;
                    break;
                }
            }
        }
        if (!orgHasTeleAddress) {
            teleComChildren.Create(n, XPathNodeType.Element);
            while (teleComChildren.MoveNext()) {
                if (!string.Equals(teleComChildren.Current.LocalName, "TeleCom")) {
                    continue;
                }
                teleAddressChildren.Create(teleComChildren.Current, XPathNodeType.Element);
                while (teleAddressChildren.MoveNext()) {
                    if (string.Equals(teleAddressChildren.Current.LocalName, "TeleAddress")) {
                        yt(m, teleAddressChildren.Current);
                    }
                }
            }
        }

        // Runs last and with no condition: every child Organisation goes to yn in document order,
        // after this node's name, address and telecom output.
        organisations.Create(n, XPathNodeType.Element);
        while (organisations.MoveNext()) {
            if (string.Equals(organisations.Current.LocalName, "Organisation")) {
                yn(m, organisations.Current);
            }
        }
    }

}

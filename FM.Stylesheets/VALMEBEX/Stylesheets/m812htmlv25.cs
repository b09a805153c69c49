/*
 * Renders several HTML report sections from an XML context node through XmlQueryOutput. One method
 * writes an "Instituert av" table with a HER-id column and optional Inst and Dept columns. Another
 * writes a heading from one of two attributes of a child element. A third writes a "Utlending"
 * table with up to three optional columns, and avj writes an organisation block with name, address
 * and telecom parts. Each method reads its writer from m.Output and walks child elements with
 * struct iterators; every scan starts with a fresh Create because MoveNext only moves forward.
 * Control passes on to other members of this partial class (bat, bar, baq, bdl, ate, atg, ata) at
 * fixed points, so the order of writes and calls decides how the output elements nest.
 */
#pragma warning disable 1591

namespace VALMEBEX.Stylesheets {
    using System;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;
    
    
    public static partial class m812htmlv25 {
        
        /// <summary>
        /// Writes an h2 heading, then opens a table and tbody. When n has at least one child
        /// element with name 63 in namespace 15, it adds a header row and a data row. It then calls
        /// bat on n, closes tbody and table, and appends an empty p.
        /// </summary>
        private static void avd(XmlQueryRuntime m, XPathNavigator n) {
            // These iterators are declared once and re-created for each scan below; Create
            // restarts them on a new parent, so one variable can serve many passes.
            ElementContentIterator institutionIter = default;
            ElementContentIterator parentIter = default;
            ElementContentIterator childIter = default;
            ElementContentIterator valueIter = default;
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Instituert av");
            output.WriteEndElement();
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            // Only existence matters here: a true MoveNext means at least one name-63 child
            // exists, and that decides whether either row is written.
            institutionIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
            if (institutionIter.MoveNext()) {
                // Starts the content of the tbody opened above, so both rows written below nest
                // inside it.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("HER-id");
                // Each header cell gets width 25%, so the HER-id, Inst and Dept columns share one
                // width when present.
                output.WriteEndElementUnchecked("th");
                
                // Existence test for the Inst column: each name-63 child is checked for a name-64
                // child, and the loop stops at the first hit. With three name-63 children where
                // only the second has one, the loop breaks on the second and the header is
                // written.
                bool hasInstitution = false;
                parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                while (parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(15));
                    if (childIter.MoveNext()) {
                        hasInstitution = true;
                        break;
                    }
                }
                if (hasInstitution) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Inst");
                    output.WriteEndElementUnchecked("th");
                }
                
                // Same test for the Dept column, using name 65; it is repeated for the data row so
                // that header and data cells line up column for column.
                bool hasDepartment = false;
                parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                while (parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(65), m.GetAtomizedName(15));
                    if (childIter.MoveNext()) {
                        hasDepartment = true;
                        break;
                    }
                }
                if (hasDepartment) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Dept");
                    output.WriteEndElementUnchecked("th");
                }
                
                // Closes the header row and opens the data row; the HER-id cell that follows is
                // always written, whatever the other columns do.
                output.WriteEndElementUnchecked("tr");
                output.WriteStartElementUnchecked("tr");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // herId starts empty and takes the value of the first name-67 element (namespace
                // 68) found under any name-66 child of any name-63 child. herIdFound ends the
                // outer loop too, since break only leaves the inner one.
                string herId = "";
                bool herIdFound = false;
                parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                while (!herIdFound && parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(66), m.GetAtomizedName(15));
                    while (childIter.MoveNext()) {
                        valueIter.Create(childIter.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                        if (valueIter.MoveNext()) {
                            herId = valueIter.Current.Value;
                            herIdFound = true;
                            break;
                        }
                    }
                }
                // Written even when nothing was found, so the HER-id column holds an empty cell
                // rather than disappearing.
                output.WriteStringUnchecked(herId);
                output.WriteEndElementUnchecked("td");
                
                // Re-runs the same test as the header row, so this td appears under exactly the
                // condition that wrote the Inst th.
                hasInstitution = false;
                parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                while (parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(15));
                    if (childIter.MoveNext()) {
                        hasInstitution = true;
                        break;
                    }
                }
                if (hasInstitution) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Takes the string value of the first name-64 grandchild, the same node the
                    // existence test found; if several name-63 children have one, only the first
                    // is shown.
                    string institution = "";
                    parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                    while (parentIter.MoveNext()) {
                        childIter.Create(parentIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(15));
                        if (childIter.MoveNext()) {
                            institution = childIter.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(institution);
                    output.WriteEndElementUnchecked("td");
                }
                
                // The Dept cell mirrors the Inst cell with name 65: the same test, then the value
                // of the first name-65 grandchild.
                hasDepartment = false;
                parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                while (parentIter.MoveNext()) {
                    childIter.Create(parentIter.Current, m.GetAtomizedName(65), m.GetAtomizedName(15));
                    if (childIter.MoveNext()) {
                        hasDepartment = true;
                        break;
                    }
                }
                if (hasDepartment) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    string department = "";
                    parentIter.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(15));
                    while (parentIter.MoveNext()) {
                        childIter.Create(parentIter.Current, m.GetAtomizedName(65), m.GetAtomizedName(15));
                        if (childIter.MoveNext()) {
                            department = childIter.Current.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(department);
                    output.WriteEndElementUnchecked("td");
                }
                
                output.WriteEndElementUnchecked("tr");
            }
            // bat is called whether or not any row was written, and it runs before the tbody and
            // table opened above are closed.
            bat(m, n);
            output.WriteEndElement();
            output.WriteEndElement();
            // An empty p is written after the table.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes an h2 holding a fixed prefix and then a value from the name-69 children of n.
        /// When some child has attribute 36, that attribute's value is shown. Otherwise a bold
        /// "Metode - Kodet: " label is written, followed by attribute 34 from the first child that
        /// has it. bar runs after the h2 is closed.
        /// </summary>
        private static void ave(XmlQueryRuntime m, XPathNavigator n) {
            ElementContentIterator methodIter = default;
            XPathNavigator methodNav = default;
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            // The prefix keeps a newline and indentation inside the heading text exactly as
            // written.
            output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
            
            // The first pass only decides which branch to take; the chosen branch scans the
            // children again to read the value.
            bool hasDisplayName = false;
            methodIter.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(15));
            while (methodIter.MoveNext()) {
                // Each child is synced into methodNav before MoveToAttribute, so the attribute
                // move is made on methodNav rather than on methodIter.Current.
                methodNav = SyncToNavigator(methodNav, methodIter.Current);
                if (methodNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    hasDisplayName = true;
                    break;
                }
            }
            
            if (!hasDisplayName) {
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Metode - Kodet: ");
                output.WriteEndElementUnchecked("b");
                // If no child carries attribute 34 either, code stays empty and only the bold
                // label appears.
                string code = "";
                methodIter.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(15));
                while (methodIter.MoveNext()) {
                    methodNav = SyncToNavigator(methodNav, methodIter.Current);
                    if (methodNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        code = methodNav.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(code);
            }
            else {
                string displayName = "";
                methodIter.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(15));
                while (methodIter.MoveNext()) {
                    methodNav = SyncToNavigator(methodNav, methodIter.Current);
                    if (methodNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        displayName = methodNav.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(displayName);
            }
            output.WriteEndElement();
            // bar runs after the heading is closed, so whatever it writes comes after the h2.
            bar(m, n);
        }
        
        /// <summary>
        /// Writes a "Utlending" h2 and a table. A header row and a data row appear only when one of
        /// three sources exists: a name-70 child, a name-71 child with attribute 36, or attribute
        /// 36 on a name-85 element under a name-72 child. Each column is then added on its own
        /// condition, and baq is called before the table closes.
        /// </summary>
        private static void avf(XmlQueryRuntime m, XPathNavigator n) {
            ElementContentIterator workerIter = default;
            ElementContentIterator countryIter = default;
            XPathNavigator countryNav = default;
            ElementContentIterator docParentIter = default;
            ElementContentIterator docIter = default;
            XPathNavigator docNav = default;
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utlending");
            output.WriteEndElement();
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            
            // hasContent is checked before each later test, so the later tests run only while no
            // earlier source has been found.
            workerIter.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
            bool hasContent = workerIter.MoveNext();
            if (!hasContent) {
                countryIter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                while (countryIter.MoveNext()) {
                    countryNav = SyncToNavigator(countryNav, countryIter.Current);
                    if (countryNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        hasContent = true;
                        break;
                    }
                }
            }
            // The !hasContent condition in the outer while stops scanning name-72 children once an
            // inner pass succeeds, because the inner break only leaves the docIter loop.
            if (!hasContent) {
                docParentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (!hasContent && docParentIter.MoveNext()) {
                    docIter.Create(docParentIter.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                    while (docIter.MoveNext()) {
                        docNav = SyncToNavigator(docNav, docIter.Current);
                        if (docNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            hasContent = true;
                            break;
                        }
                    }
                }
            }
            
            // Columns are tested more loosely than this gate. For example, a name-71 child without
            // attribute 36 adds the Konvensjonsland column only if some other source already set
            // hasContent.
            if (hasContent) {
                output.WriteStartElementLocalName("tr");
                workerIter.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                if (workerIter.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("ArbeidstakerNorge");
                    output.WriteEndElementUnchecked("th");
                }
                
                countryIter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                // The Konvensjonsland header needs any name-71 child, whatever its attributes.
                if (countryIter.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Konvensjonsland");
                    output.WriteEndElement();
                }
                
                // The EOSDok header appears when any name-72 child has a name-85 child, with or
                // without attribute 36.
                bool hasDocument = false;
                docParentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (docParentIter.MoveNext()) {
                    docIter.Create(docParentIter.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                    if (docIter.MoveNext()) {
                        hasDocument = true;
                        break;
                    }
                }
                if (hasDocument) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("EOSDok");
                    output.WriteEndElement();
                }
                
                // Closes the header row; the data row below re-tests every column with the same
                // conditions, so each td sits under its th.
                output.WriteEndElement();
                output.WriteStartElementLocalName("tr");
                workerIter.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                if (workerIter.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The iterator is re-created because the MoveNext above already used up the
                    // first match; the cell shows the string value of the first name-70 child.
                    workerIter.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                    output.WriteStringUnchecked(workerIter.MoveNext() ? workerIter.Current.Value : "");
                    output.WriteEndElementUnchecked("td");
                }
                
                countryIter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                if (countryIter.MoveNext()) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Chooses which attribute to print: 36 when any name-71 child has it,
                    // otherwise 34. The second scan returns that attribute from the first child
                    // carrying it, or an empty string if none does. Children carrying only
                    // attribute 34 therefore print the value of 34.
                    bool countryHasName = false;
                    countryIter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                    while (countryIter.MoveNext()) {
                        countryNav = SyncToNavigator(countryNav, countryIter.Current);
                        if (countryNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            countryHasName = true;
                            break;
                        }
                    }
                    string country = "";
                    countryIter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                    while (countryIter.MoveNext()) {
                        countryNav = SyncToNavigator(countryNav, countryIter.Current);
                        if (countryNav.MoveToAttribute(m.GetAtomizedName(countryHasName ? 36 : 34), m.GetAtomizedName(1))) {
                            country = countryNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(country);
                    output.WriteEndElement();
                }
                
                hasDocument = false;
                docParentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                while (docParentIter.MoveNext()) {
                    docIter.Create(docParentIter.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                    if (docIter.MoveNext()) {
                        hasDocument = true;
                        break;
                    }
                }
                if (hasDocument) {
                    output.WriteStartElementLocalName("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    // Makes the same choice for the document cell across all name-85
                    // grandchildren; documentHasName stops the outer loop once a match is found.
                    bool documentHasName = false;
                    docParentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                    while (!documentHasName && docParentIter.MoveNext()) {
                        docIter.Create(docParentIter.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                        while (docIter.MoveNext()) {
                            docNav = SyncToNavigator(docNav, docIter.Current);
                            if (docNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                documentHasName = true;
                                break;
                            }
                        }
                    }
                    output.StartElementContentUnchecked();
                    // When falling back to attribute 34, a bold "Kodet: " label is written before
                    // the value.
                    if (!documentHasName) {
                        output.WriteStartElementUnchecked("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Kodet: ");
                        output.WriteEndElementUnchecked("b");
                    }
                    string document = "";
                    bool documentFound = false;
                    docParentIter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                    while (!documentFound && docParentIter.MoveNext()) {
                        docIter.Create(docParentIter.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                        while (docIter.MoveNext()) {
                            docNav = SyncToNavigator(docNav, docIter.Current);
                            if (docNav.MoveToAttribute(m.GetAtomizedName(documentHasName ? 36 : 34), m.GetAtomizedName(1))) {
                                document = docNav.Value;
                                documentFound = true;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(document);
                    output.WriteEndElement();
                }
                // Closes the data row; both rows exist only inside the hasContent branch.
                output.WriteEndElement();
            }
            
            // baq runs whether or not any rows were written, before tbody and table are closed; an
            // empty p follows the table.
            baq(m, n);
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Passes each child element named 31 in namespace 4 to bdl, in document order.
        /// </summary>
        private static void avg(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator childIter = default;
            childIter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (childIter.MoveNext()) {
                bdl(m, childIter.Current);
            }
        }
        
        /// <summary>
        /// Does the same as the method above: each name-31 child in namespace 4 goes to bdl in
        /// document order.
        /// </summary>
        private static void avh(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator childIter = default;
            childIter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (childIter.MoveNext()) {
                bdl(m, childIter.Current);
            }
        }
        
        /// <summary>
        /// Sends children to bdl grouped by name in a fixed order: 31, then 25, then 32, then 33.
        /// Output follows that grouping rather than document order, so children ordered 33 then 31
        /// come out as 31 then 33.
        /// </summary>
        private static void avi(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator firstIter = default;
            firstIter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (firstIter.MoveNext()) {
                bdl(m, firstIter.Current);
            }
            ElementContentIterator secondIter = default;
            secondIter.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
            while (secondIter.MoveNext()) {
                bdl(m, secondIter.Current);
            }
            ElementContentIterator thirdIter = default;
            thirdIter.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
            while (thirdIter.MoveNext()) {
                bdl(m, thirdIter.Current);
            }
            ElementContentIterator fourthIter = default;
            fourthIter.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
            while (fourthIter.MoveNext()) {
                bdl(m, fourthIter.Current);
            }
        }
        
        /// <summary>
        /// Writes an organisation block for n. It first sends name-33 children to bdl when no
        /// name-31 child has a matching descendant. It then writes a div with the OrganisationName
        /// text, followed by address and telecom output, and finally calls ata for each
        /// Organisation child.
        /// </summary>
        private static void avj(XmlQueryRuntime m, XPathNavigator n) {
            ElementContentIterator childIter = default;
            DescendantIterator descendantIter = default;
            ElementContentIterator fallbackIter = default;
            StringConcat parentName = default;
            XPathNavigator parentNav = default;
            NodeKindContentIterator nameIter = default;
            NodeKindContentIterator elementIter = default;
            DescendantIterator organisationIter = default;
            NodeKindContentIterator teleAddressIter = default;
            XmlQueryOutput output = m.Output;
            
            // The first name-31 child with a descendant matching name filter 12 ends the search
            // and suppresses the bdl calls for name-33 children.
            bool hasMatch = false;
            childIter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (childIter.MoveNext()) {
                // The false argument means the name-31 child itself is not tested; only nodes
                // below it count.
                descendantIter.Create(childIter.Current, m.GetNameFilter(12), false);
                if (descendantIter.MoveNext()) {
                    hasMatch = true;
                    break;
                }
            }
            if (!hasMatch) {
                fallbackIter.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
                while (fallbackIter.MoveNext()) {
                    bdl(m, fallbackIter.Current);
                }
            }
            
            // parentName collects the local name of n's parent; if n has no parent it stays empty,
            // which leads into the first branch below.
            parentName.Clear();
            parentNav = SyncToNavigator(parentNav, n);
            if (parentNav.MoveToParent()) {
                parentName.Concat(parentNav.LocalName);
            }
            // Under a parent not named Organisation, the block is a plain div holding the name.
            // Under an Organisation parent, a NoPrint div with a dash between non-breaking spaces
            // comes first, and the name is followed by a non-breaking space and a newline.
            if (!string.Equals(parentName.GetResult(), "Organisation")) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string organisationName = "";
                // Scans all element children and compares only local names, so namespace is
                // ignored; the first OrganisationName child wins, and the text is empty if there
                // is none.
                nameIter.Create(n, XPathNodeType.Element);
                while (nameIter.MoveNext()) {
                    if (string.Equals(nameIter.Current.LocalName, "OrganisationName")) {
                        organisationName = nameIter.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(organisationName);
                output.WriteEndElement();
            }
            else {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("div");
                output.WriteStartAttributeUnchecked("class");
                output.WriteStringUnchecked("NoPrint");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("\u00A0-\u00A0");
                output.WriteEndElementUnchecked("div");
                string organisationName = "";
                nameIter.Create(n, XPathNodeType.Element);
                while (nameIter.MoveNext()) {
                    if (string.Equals(nameIter.Current.LocalName, "OrganisationName")) {
                        organisationName = nameIter.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(organisationName);
                output.WriteStringUnchecked("\u00A0\n        ");
                output.WriteEndElement();
            }
            
            // If any Organisation child of n has an Address element anywhere among its
            // descendants, n's own Address children are not rendered here; otherwise each one is
            // passed to ate. For example, n holding both Address and Organisation/Address renders
            // neither in this step.
            bool organisationHasAddress = false;
            elementIter.Create(n, XPathNodeType.Element);
            while (!organisationHasAddress && elementIter.MoveNext()) {
                if (!string.Equals(elementIter.Current.LocalName, "Organisation")) {
                    continue;
                }
                organisationIter.Create(elementIter.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                while (organisationIter.MoveNext()) {
                    if (string.Equals(organisationIter.Current.LocalName, "Address")) {
                        organisationHasAddress = true;
                        break;
                    }
                }
            }
            if (!organisationHasAddress) {
                elementIter.Create(n, XPathNodeType.Element);
                while (elementIter.MoveNext()) {
                    if (string.Equals(elementIter.Current.LocalName, "Address")) {
                        ate(m, elementIter.Current);
                    }
                }
            }
            
            // Same rule for telecom: a TeleAddress descendant under any Organisation child
            // suppresses n's own output. Otherwise every TeleAddress child of every TeleCom child
            // goes to atg.
            bool organisationHasTeleAddress = false;
            elementIter.Create(n, XPathNodeType.Element);
            while (!organisationHasTeleAddress && elementIter.MoveNext()) {
                if (!string.Equals(elementIter.Current.LocalName, "Organisation")) {
                    continue;
                }
                organisationIter.Create(elementIter.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                while (organisationIter.MoveNext()) {
                    if (string.Equals(organisationIter.Current.LocalName, "TeleAddress")) {
                        organisationHasTeleAddress = true;
                        break;
                    }
                }
            }
            if (!organisationHasTeleAddress) {
                elementIter.Create(n, XPathNodeType.Element);
                while (elementIter.MoveNext()) {
                    if (!string.Equals(elementIter.Current.LocalName, "TeleCom")) {
                        continue;
                    }
                    teleAddressIter.Create(elementIter.Current, XPathNodeType.Element);
                    while (teleAddressIter.MoveNext()) {
                        if (string.Equals(teleAddressIter.Current.LocalName, "TeleAddress")) {
                            atg(m, teleAddressIter.Current);
                        }
                    }
                }
            }
            
            // Runs last, so ata's output for each Organisation child follows n's own name, address
            // and telecom output.
            elementIter.Create(n, XPathNodeType.Element);
            while (elementIter.MoveNext()) {
                if (string.Equals(elementIter.Current.LocalName, "Organisation")) {
                    ata(m, elementIter.Current);
                }
            }
        }
    }
}

#pragma warning restore 1591

/*
 * Writes HTML table rows in which each column appears only when the input XML holds matching
 * elements, so a header row of th cells and the value row under it are built from the same tests.
 * vl covers columns found from the whole document and from the context node's own children, then
 * passes control to vm. vm repeats this for four more filters and, when any of them matches, has
 * vn write the value row. vr builds one value row from the context node's children and
 * descendants, and vs adds a trailing cell before that row closes. The only shared state is the
 * runtime's XmlQueryOutput; vp and vs write bare td cells, so they need a row already open.
 */
namespace VALMEBEX.Stylesheets {
    using System.Xml.XPath;
    using System.Xml.Xsl.Runtime;

    public static partial class m62htmlv25 {

        /// <summary>
        /// Decides whether to write the first header/value row pair at all, then writes it and ends
        /// by calling vm. The four tests mix two scopes: filters 80 and 83 search every descendant
        /// of the document root, while the name pairs 54/36 and 121/36 look only at direct child
        /// elements of the context node, so a match deeper in the document does not count for those
        /// two.
        /// </summary>
        private static void vl(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            // A fresh navigator is moved to the root so the descendant search below covers the
            // whole document rather than only the subtree under the context node.
            XPathNavigator root = SyncToNavigator(default(XPathNavigator), n);
            root.MoveToRoot();
            DescendantIterator itemNumbers = new DescendantIterator();
            itemNumbers.Create(root, m.GetNameFilter(80), false);
            // MoveNext returning true means at least one match exists; this iterator is not read
            // again, which is why every later test and value read builds a new one.
            bool showTable = itemNumbers.MoveNext();
            // The tests short-circuit: each later one runs only while no earlier one has matched,
            // so a match on filter 80 means the other three are never evaluated here.
            if (!showTable) {
                ElementContentIterator quantities = new ElementContentIterator();
                quantities.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(36));
                showTable = quantities.MoveNext();
            }
            if (!showTable) {
                XPathNavigator packageRoot = SyncToNavigator(default(XPathNavigator), n);
                packageRoot.MoveToRoot();
                DescendantIterator packageInfos = new DescendantIterator();
                packageInfos.Create(packageRoot, m.GetNameFilter(83), false);
                showTable = packageInfos.MoveNext();
            }
            if (!showTable) {
                ElementContentIterator refills = new ElementContentIterator();
                refills.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(36));
                showTable = refills.MoveNext();
            }

            // When none of the four tests matched, this method writes nothing and control goes
            // straight to vm at the end.
            if (showTable) {
                output.WriteStartElementLocalName("tr");

                // Each header cell repeats one of the tests that fed showTable, so the row holds
                // only columns with data; if the 121/36 child is the only thing found, the header
                // row holds just the Reit cell.
                XPathNavigator headerRoot = SyncToNavigator(default(XPathNavigator), n);
                headerRoot.MoveToRoot();
                DescendantIterator itemNumberHeader = new DescendantIterator();
                itemNumberHeader.Create(headerRoot, m.GetNameFilter(80), false);
                if (itemNumberHeader.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Varenummer");
                    output.WriteEndElementUnchecked("th");
                }

                // These three flags are computed together because one shared column picks its
                // header from their combination rather than from a single test.
                ElementContentIterator quantityCheck = new ElementContentIterator();
                quantityCheck.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(36));
                bool hasQuantity = quantityCheck.MoveNext();

                XPathNavigator packageInfoRoot = SyncToNavigator(default(XPathNavigator), n);
                packageInfoRoot.MoveToRoot();
                DescendantIterator packageInfoCheck = new DescendantIterator();
                packageInfoCheck.Create(packageInfoRoot, m.GetNameFilter(83), false);
                bool hasPackageInfo = packageInfoCheck.MoveNext();

                XPathNavigator prescriptionRoot = SyncToNavigator(default(XPathNavigator), n);
                prescriptionRoot.MoveToRoot();
                DescendantIterator prescriptionCheck = new DescendantIterator();
                prescriptionCheck.Create(prescriptionRoot, m.GetNameFilter(84), false);
                bool hasPrescriptionPackageInfo = prescriptionCheck.MoveNext();

                // Only one header is written for this column, taken from the first branch that
                // holds. With hasQuantity, hasPackageInfo and hasPrescriptionPackageInfo all true,
                // the first branch wins and the header is Antall/Pakningsinfo; with only
                // hasPrescriptionPackageInfo true, the third branch gives PakningsinfoResept; with
                // all three false, no header cell is written for this column.
                if (hasQuantity && hasPackageInfo) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Antall/Pakningsinfo");
                    output.WriteEndElement();
                }
                else if (hasQuantity && hasPrescriptionPackageInfo) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Antall/PakningsinfoResept");
                    output.WriteEndElement();
                }
                else if (hasPrescriptionPackageInfo) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("PakningsinfoResept");
                    output.WriteEndElement();
                }
                else if (hasPackageInfo) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Pakningsinfo");
                    output.WriteEndElement();
                }
                else if (hasQuantity) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Antall");
                    output.WriteEndElement();
                }

                // This is the same child test as the last showTable check, so the Reit header
                // appears exactly when that child exists, even when all other columns are absent.
                ElementContentIterator refillHeader = new ElementContentIterator();
                refillHeader.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(36));
                if (refillHeader.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Reit");
                    output.WriteEndElement();
                }
                // Closes the header row before the value row opens; the two rows are siblings, not
                // nested.
                output.WriteEndElement();

                // In the value row this method writes only the item number cell itself; the vo
                // call comes before the row closes, so any output from it falls inside this row.
                output.WriteStartElementLocalName("tr");
                XPathNavigator valueRoot = SyncToNavigator(default(XPathNavigator), n);
                valueRoot.MoveToRoot();
                DescendantIterator itemNumberCheck = new DescendantIterator();
                itemNumberCheck.Create(valueRoot, m.GetNameFilter(80), false);
                if (itemNumberCheck.MoveNext()) {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // A second iterator is created to read the value because the one used for the
                    // test has already advanced past its first match.
                    XPathNavigator itemNumberRoot = SyncToNavigator(default(XPathNavigator), n);
                    itemNumberRoot.MoveToRoot();
                    DescendantIterator itemNumberValues = new DescendantIterator();
                    itemNumberValues.Create(itemNumberRoot, m.GetNameFilter(80), false);
                    // Only the first match in document order is written, as its string value with
                    // all its descendant text joined; the empty-string fallback covers the second
                    // iterator finding nothing.
                    output.WriteStringUnchecked(itemNumberValues.MoveNext() ? itemNumberValues.Current.Value : "");
                    output.WriteEndElementUnchecked("td");
                }
                vo(m, n);
                output.WriteEndElement();
            }
            // Runs whether or not the rows above were written, so the second set of rows depends
            // only on its own tests.
            vm(m, n);
        }

        /// <summary>
        /// Writes the header row for four more columns, each tested with its own descendant filter
        /// (85 to 88) over the whole document, then calls vn for the value row beneath it. If no
        /// filter matches, it returns before writing anything, so neither row appears.
        /// </summary>
        private static void vm(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            XPathNavigator root = SyncToNavigator(default(XPathNavigator), n);
            root.MoveToRoot();
            DescendantIterator dosageCheck = new DescendantIterator();
            dosageCheck.Create(root, m.GetNameFilter(85), false);
            bool showTable = dosageCheck.MoveNext();
            if (!showTable) {
                XPathNavigator areaRoot = SyncToNavigator(default(XPathNavigator), n);
                areaRoot.MoveToRoot();
                DescendantIterator areaCheck = new DescendantIterator();
                areaCheck.Create(areaRoot, m.GetNameFilter(86), false);
                showTable = areaCheck.MoveNext();
            }
            if (!showTable) {
                XPathNavigator usageRoot = SyncToNavigator(default(XPathNavigator), n);
                usageRoot.MoveToRoot();
                DescendantIterator usageCheck = new DescendantIterator();
                usageCheck.Create(usageRoot, m.GetNameFilter(87), false);
                showTable = usageCheck.MoveNext();
            }
            if (!showTable) {
                XPathNavigator combinationRoot = SyncToNavigator(default(XPathNavigator), n);
                combinationRoot.MoveToRoot();
                DescendantIterator combinationCheck = new DescendantIterator();
                combinationCheck.Create(combinationRoot, m.GetNameFilter(88), false);
                showTable = combinationCheck.MoveNext();
            }
            // Returning here keeps vn from writing a value row when no column has data.
            if (!showTable) {
                return;
            }

            // Each th below re-runs its filter from the root; the header order here,
            // Doseringsveiledning, Bruksområde, Bruk, Kombinasjon, must stay in step with the td
            // order in vn so each cell lines up under its header.
            output.WriteStartElementLocalName("tr");

            XPathNavigator dosageRoot = SyncToNavigator(default(XPathNavigator), n);
            dosageRoot.MoveToRoot();
            DescendantIterator dosageHeader = new DescendantIterator();
            dosageHeader.Create(dosageRoot, m.GetNameFilter(85), false);
            if (dosageHeader.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Doseringsveiledning");
                output.WriteEndElementUnchecked("th");
            }

            XPathNavigator areaHeaderRoot = SyncToNavigator(default(XPathNavigator), n);
            areaHeaderRoot.MoveToRoot();
            DescendantIterator areaHeader = new DescendantIterator();
            areaHeader.Create(areaHeaderRoot, m.GetNameFilter(86), false);
            if (areaHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bruksområde");
                output.WriteEndElement();
            }

            XPathNavigator usageHeaderRoot = SyncToNavigator(default(XPathNavigator), n);
            usageHeaderRoot.MoveToRoot();
            DescendantIterator usageHeader = new DescendantIterator();
            usageHeader.Create(usageHeaderRoot, m.GetNameFilter(87), false);
            if (usageHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Bruk");
                output.WriteEndElement();
            }

            XPathNavigator combinationHeaderRoot = SyncToNavigator(default(XPathNavigator), n);
            combinationHeaderRoot.MoveToRoot();
            DescendantIterator combinationHeader = new DescendantIterator();
            combinationHeader.Create(combinationHeaderRoot, m.GetNameFilter(88), false);
            if (combinationHeader.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Kombinasjon");
                output.WriteEndElement();
            }

            output.WriteEndElement();
            // Called after the header row is closed, so the value row follows it as a sibling.
            vn(m, n);
        }

        /// <summary>
        /// Writes the value row for the columns whose headers vm wrote, using the same four filters
        /// in the same order so each td falls under its th. It opens a tr unconditionally, so it
        /// depends on vm's early return to avoid writing a row with no data.
        /// </summary>
        private static void vn(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("tr");

            XPathNavigator dosageRoot = SyncToNavigator(default(XPathNavigator), n);
            dosageRoot.MoveToRoot();
            DescendantIterator dosageCheck = new DescendantIterator();
            dosageCheck.Create(dosageRoot, m.GetNameFilter(85), false);
            if (dosageCheck.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The value is read through a new iterator, and only the first matching element in
                // the document is shown.
                XPathNavigator dosageValueRoot = SyncToNavigator(default(XPathNavigator), n);
                dosageValueRoot.MoveToRoot();
                DescendantIterator dosageValues = new DescendantIterator();
                dosageValues.Create(dosageValueRoot, m.GetNameFilter(85), false);
                output.WriteStringUnchecked(dosageValues.MoveNext() ? dosageValues.Current.Value : "");
                output.WriteEndElementUnchecked("td");
            }

            XPathNavigator areaRoot = SyncToNavigator(default(XPathNavigator), n);
            areaRoot.MoveToRoot();
            DescendantIterator areaCheck = new DescendantIterator();
            areaCheck.Create(areaRoot, m.GetNameFilter(86), false);
            if (areaCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                XPathNavigator areaValueRoot = SyncToNavigator(default(XPathNavigator), n);
                areaValueRoot.MoveToRoot();
                DescendantIterator areaValues = new DescendantIterator();
                areaValues.Create(areaValueRoot, m.GetNameFilter(86), false);
                output.WriteStringUnchecked(areaValues.MoveNext() ? areaValues.Current.Value : "");
                output.WriteEndElement();
            }

            // The usage cell has two forms: if any element matched by filter 87 carries the 21/1
            // attribute, the first such attribute value is written as plain text; otherwise a bold
            // Kodet: label is followed by the 19/1 attribute value.
            XPathNavigator usageRoot = SyncToNavigator(default(XPathNavigator), n);
            usageRoot.MoveToRoot();
            DescendantIterator usageCheck = new DescendantIterator();
            usageCheck.Create(usageRoot, m.GetNameFilter(87), false);
            if (usageCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();

                // This loop only decides which form to use; elements without the attribute are
                // skipped, and the search stops at the first element that has it.
                XPathNavigator fileRoot = SyncToNavigator(default(XPathNavigator), n);
                fileRoot.MoveToRoot();
                DescendantIterator fileCheck = new DescendantIterator();
                fileCheck.Create(fileRoot, m.GetNameFilter(87), false);
                XPathNavigator fileNav = null;
                bool hasFile = false;
                while (fileCheck.MoveNext()) {
                    fileNav = SyncToNavigator(fileNav, fileCheck.Current);
                    if (fileNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasFile = true;
                        break;
                    }
                }

                if (hasFile) {
                    output.StartElementContentUnchecked();
                    XPathNavigator fileValueRoot = SyncToNavigator(default(XPathNavigator), n);
                    fileValueRoot.MoveToRoot();
                    DescendantIterator fileValues = new DescendantIterator();
                    fileValues.Create(fileValueRoot, m.GetNameFilter(87), false);
                    XPathNavigator fileValueNav = null;
                    // Starts empty, but since hasFile has already shown a match exists, this loop
                    // finds the same first attribute again and overwrites it.
                    string fileValue = "";
                    while (fileValues.MoveNext()) {
                        fileValueNav = SyncToNavigator(fileValueNav, fileValues.Current);
                        if (fileValueNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            fileValue = fileValueNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(fileValue);
                }
                else {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("b");
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Kodet: ");
                    output.WriteEndElementUnchecked("b");
                    XPathNavigator codeRoot = SyncToNavigator(default(XPathNavigator), n);
                    codeRoot.MoveToRoot();
                    DescendantIterator codeValues = new DescendantIterator();
                    codeValues.Create(codeRoot, m.GetNameFilter(87), false);
                    XPathNavigator codeNav = null;
                    // If no matched element has the 19/1 attribute, the label is followed by an
                    // empty string, so the cell shows only Kodet:.
                    string codeValue = "";
                    while (codeValues.MoveNext()) {
                        codeNav = SyncToNavigator(codeNav, codeValues.Current);
                        if (codeNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                            codeValue = codeNav.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(codeValue);
                }
                output.WriteEndElement();
            }

            // The combination cell shows one of two fixed sentences rather than the element's own
            // text.
            XPathNavigator combinationRoot = SyncToNavigator(default(XPathNavigator), n);
            combinationRoot.MoveToRoot();
            DescendantIterator combinationCheck = new DescendantIterator();
            combinationCheck.Create(combinationRoot, m.GetNameFilter(88), false);
            if (combinationCheck.MoveNext()) {
                XPathNavigator combinationValueRoot = SyncToNavigator(default(XPathNavigator), n);
                combinationValueRoot.MoveToRoot();
                DescendantIterator combinationValues = new DescendantIterator();
                combinationValues.Create(combinationValueRoot, m.GetNameFilter(88), false);
                // Set when any matched element's string value is exactly true. string.Equals
                // compares ordinally and is case-sensitive, so True, or true with surrounding
                // spaces, does not match; for values false and true the loop stops on the second
                // and the Skal ikke sentence is written.
                bool notCombinable = false;
                while (combinationValues.MoveNext()) {
                    if (string.Equals(combinationValues.Current.Value, "true")) {
                        notCombinable = true;
                        break;
                    }
                }
                if (notCombinable) {
                    // Unlike the other cells in this row, these td elements carry no width
                    // attribute.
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

            output.WriteEndElement();
        }

        /// <summary>
        /// Writes a single td, with no tr of its own, holding the first child of the context node
        /// named by 121/36, so the caller must already have a row open. When no such child exists
        /// it writes nothing, and the row gets no cell from it.
        /// </summary>
        private static void vp(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator refillCheck = new ElementContentIterator();
            refillCheck.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(36));
            if (refillCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                ElementContentIterator refillValues = new ElementContentIterator();
                refillValues.Create(n, m.GetAtomizedName(121), m.GetAtomizedName(36));
                // Read through a second iterator; when several such children exist, only the first
                // is shown.
                output.WriteStringUnchecked(refillValues.MoveNext() ? refillValues.Current.Value : "");
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one complete value row from the context node alone, unlike vl, vm and vn, which
        /// search from the document root. Two cells come from direct children (name pairs 27/41 and
        /// 52/41) and three from descendants of the context node, the node itself excluded; vs then
        /// adds a final cell before the row is closed. Each cell is left out when its test fails,
        /// so the number of cells can differ from row to row.
        /// </summary>
        private static void vr(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("tr");

            // Only the first child with this name pair is shown, re-read through a second iterator
            // after the existence test.
            ElementContentIterator firstCheck = new ElementContentIterator();
            firstCheck.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(41));
            if (firstCheck.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                ElementContentIterator firstValues = new ElementContentIterator();
                firstValues.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(41));
                output.WriteStringUnchecked(firstValues.MoveNext() ? firstValues.Current.Value : "");
                output.WriteEndElementUnchecked("td");
            }

            ElementContentIterator secondCheck = new ElementContentIterator();
            secondCheck.Create(n, m.GetAtomizedName(52), m.GetAtomizedName(41));
            if (secondCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                ElementContentIterator secondValues = new ElementContentIterator();
                secondValues.Create(n, m.GetAtomizedName(52), m.GetAtomizedName(41));
                output.WriteStringUnchecked(secondValues.MoveNext() ? secondValues.Current.Value : "");
                output.WriteEndElement();
            }

            // A list cell: every descendant matched by filter 13 is collected first so the total
            // count is known, which the br logic below needs in order to recognise the last item.
            DescendantIterator textCheck = new DescendantIterator();
            textCheck.Create(n, m.GetNameFilter(13), false);
            if (textCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence textItems = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator textValues = new DescendantIterator();
                textValues.Create(n, m.GetNameFilter(13), false);
                while (textValues.MoveNext()) {
                    textItems.AddClone(textValues.Current);
                }
                // position counts from 1 and is compared with the count as doubles; with three
                // items the br goes after the first and second only, so the list never ends with a
                // break.
                int position = 0;
                for (int i = 0; i < textItems.Count; i++) {
                    XPathNavigator item = textItems[i];
                    position++;
                    output.WriteString(item.Value);
                    // After every item, the last included, a no-break space, a newline and
                    // indentation are written; only the br is withheld after the final item.
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(textItems.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }

            DescendantIterator codedCheck = new DescendantIterator();
            codedCheck.Create(n, m.GetNameFilter(14), false);
            if (codedCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Collected into a sequence for the same reason as the filter 13 cell: the count
                // must be known before the loop decides where each br goes.
                XmlQueryNodeSequence codedItems = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator codedValues = new DescendantIterator();
                codedValues.Create(n, m.GetNameFilter(14), false);
                while (codedValues.MoveNext()) {
                    codedItems.AddClone(codedValues.Current);
                }
                XPathNavigator codeNav = null;
                XPathNavigator textNav = null;
                int position = 0;
                for (int i = 0; i < codedItems.Count; i++) {
                    XPathNavigator item = codedItems[i];
                    position++;
                    codeNav = SyncToNavigator(codeNav, item);
                    // Each coded item writes its 19/1 attribute immediately followed by its 57/1
                    // attribute, with no separator between them; a missing attribute contributes
                    // an empty string, so an item with neither still gets the trailing space and,
                    // unless it is last, a br.
                    output.WriteString(codeNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? codeNav.Value : "");
                    textNav = SyncToNavigator(textNav, item);
                    output.WriteStringUnchecked(textNav.MoveToAttribute(m.GetAtomizedName(57), m.GetAtomizedName(1)) ? textNav.Value : "");
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(codedItems.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }

            // The reference column appears only if some descendant matched by filter 17 has the
            // 19/1 attribute; the loop stops at the first one found.
            DescendantIterator referenceCheck = new DescendantIterator();
            referenceCheck.Create(n, m.GetNameFilter(17), false);
            XPathNavigator referenceCheckNav = null;
            bool hasReference = false;
            while (referenceCheck.MoveNext()) {
                referenceCheckNav = SyncToNavigator(referenceCheckNav, referenceCheck.Current);
                if (referenceCheckNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                    hasReference = true;
                    break;
                }
            }
            if (hasReference) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                // Once shown, the cell lists every element matched by filter 17, not only those
                // with the attribute; one without it writes an empty string but still gets the
                // separator and br, leaving a blank line in the list.
                XmlQueryNodeSequence references = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator referenceValues = new DescendantIterator();
                referenceValues.Create(n, m.GetNameFilter(17), false);
                while (referenceValues.MoveNext()) {
                    references.AddClone(referenceValues.Current);
                }
                XPathNavigator referenceNav = null;
                int position = 0;
                for (int i = 0; i < references.Count; i++) {
                    XPathNavigator item = references[i];
                    position++;
                    referenceNav = SyncToNavigator(referenceNav, item);
                    output.WriteString(referenceNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? referenceNav.Value : "");
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(references.Count)) {
                        output.WriteStartElementUnchecked("br");
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("br");
                    }
                }
                output.WriteEndElement();
            }

            // Called while the row is still open, so the cell from vs becomes the last td of this
            // row.
            vs(m, n);
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes one list cell for descendants of the context node matched by filter 18, with no
        /// tr of its own, so it must run inside an open row, as it does when called from vr. Unlike
        /// the filter 17 column in vr, the test here only needs a matching element to exist; none
        /// of them has to carry the 19/1 attribute.
        /// </summary>
        private static void vs(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            DescendantIterator referenceCheck = new DescendantIterator();
            referenceCheck.Create(n, m.GetNameFilter(18), false);
            if (referenceCheck.MoveNext()) {
                output.WriteStartElementLocalName("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                XmlQueryNodeSequence references = XmlQueryNodeSequence.CreateOrReuse(null);
                DescendantIterator referenceValues = new DescendantIterator();
                referenceValues.Create(n, m.GetNameFilter(18), false);
                while (referenceValues.MoveNext()) {
                    references.AddClone(referenceValues.Current);
                }
                XPathNavigator referenceNav = null;
                int position = 0;
                for (int i = 0; i < references.Count; i++) {
                    XPathNavigator item = references[i];
                    position++;
                    referenceNav = SyncToNavigator(referenceNav, item);
                    // Each item shows its 19/1 attribute or an empty string, followed by the same
                    // space-and-newline separator, with a br between items but not after the last;
                    // two items give one br.
                    output.WriteString(referenceNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? referenceNav.Value : "");
                    output.WriteStringUnchecked("\u00A0\n                  ");
                    if (XsltConvert.ToDouble(position) != XsltConvert.ToDouble(references.Count)) {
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

/*
 * Builds pieces of an HTML prescription view by writing elements, attributes and Norwegian text
 * straight to the XmlQueryOutput of the XmlQueryRuntime it is given. Each method takes the runtime
 * m and a context node n, and its only shared state is m.Output. Output nesting therefore depends
 * on call order: yy opens html and body and leaves aiz to fill the body, and za opens a div that
 * its own loop fills with headings and tables. Element names and namespaces are looked up by index
 * through GetAtomizedName and GetNameFilter. Many lookups first move to the document root, so they
 * test the whole document rather than the subtree under n.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
public static partial class m82htmlv25
{
    /// <summary>
    /// Maps the code in attribute 34 (namespace index 1) of n to a Norwegian phone-type label and
    /// writes it as text. The tests run in a fixed order and stop at the first match. Matching is
    /// an exact, case-sensitive string.Equals, so "hp" or " HP" match nothing. If the attribute is
    /// missing or holds an unlisted code, nothing is written at all.
    /// </summary>
    static void yx(XmlQueryRuntime m, XPathNavigator n)
    {
        // Each test gets its own navigator slot because MoveToAttribute leaves a navigator on the
        // attribute when it succeeds. A later test therefore needs a position taken again from n.
        // Some slots are reused by later tests, and each reuse syncs them back to n first.
        XPathNavigator _ni_select = null, _ni_divide = null, _ni_mod = null, _ni_multiply = null, _ni_subtract = null, _ni_tmp = null, _ni_add = null, _ni_equals = null;
        XmlQueryOutput _output = m.Output;
        // A fresh position at n is taken before every test, so a failed or successful
        // MoveToAttribute in an earlier branch never affects the next one.
        _ni_select = SyncToNavigator(_ni_select, n);
        // The && short-circuits, so Value is read only when the attribute exists. With no
        // attribute the chain falls through every branch and writes nothing.
        if ((_ni_select.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_select.Value, "HP")))
        {
            _output.WriteString("Hovedtelefon");
        }
        else
        {
            _ni_divide = SyncToNavigator(_ni_divide, n);
            if ((_ni_divide.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_divide.Value, "MC")))
            {
                _output.WriteString("Mobiltelefon");
            }
            else
            {
                _ni_mod = SyncToNavigator(_ni_mod, n);
                if ((_ni_mod.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_mod.Value, "HV")))
                {
                    _output.WriteString("Ferietelefon");
                }
                else
                {
                    _ni_multiply = SyncToNavigator(_ni_multiply, n);
                    if ((_ni_multiply.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_multiply.Value, "F")))
                    {
                        _output.WriteString("Fax");
                    }
                    else
                    {
                        _ni_subtract = SyncToNavigator(_ni_subtract, n);
                        if ((_ni_subtract.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_subtract.Value, "PG")))
                        {
                            _output.WriteString("Personsøker");
                        }
                        else
                        {
                            _ni_tmp = SyncToNavigator(_ni_tmp, n);
                            if ((_ni_tmp.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_tmp.Value, "AS")))
                            {
                                _output.WriteString("Telefonsvarer");
                            }
                            else
                            {
                                _ni_add = SyncToNavigator(_ni_add, n);
                                if ((_ni_add.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_add.Value, "WC")))
                                {
                                    _output.WriteString("Arbeidsplass,\u00A0sentralbord");
                                }
                                else
                                {
                                    _ni_equals = SyncToNavigator(_ni_equals, n);
                                    if ((_ni_equals.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_equals.Value, "WP")))
                                    {
                                        _output.WriteString("Arbeidsplass");
                                    }
                                    else
                                    {
                                        // This slot was used for the "PG" test above and is synced
                                        // back to n here, so its earlier attribute position does
                                        // not carry over.
                                        _ni_subtract = SyncToNavigator(_ni_subtract, n);
                                        if ((_ni_subtract.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_subtract.Value, "WD")))
                                        {
                                            _output.WriteString("Arbeidsplass,\u00A0direktenummer");
                                        }
                                        else
                                        {
                                            _ni_tmp = SyncToNavigator(_ni_tmp, n);
                                            if ((_ni_tmp.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_tmp.Value, "EC")))
                                            {
                                                _output.WriteString("Nødnummer");
                                            }
                                            else
                                            {
                                                _ni_add = SyncToNavigator(_ni_add, n);
                                                // "H" is tested last and compared as a whole value.
                                                // A longer code such as "HP" was already caught by
                                                // the first branch and never reaches this test.
                                                if ((_ni_add.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(_ni_add.Value, "H")))
                                                {
                                                    _output.WriteString("Hjemme");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes a complete HTML document for n. The head holds a fixed title, a content-type meta tag
    /// and two style blocks whose CSS is pulled from external data sources. The body holds whatever
    /// aiz writes for each matching child of n.
    /// </summary>
    static void yy(XmlQueryRuntime m, XPathNavigator n)
    {
        XmlQueryOutput _output = m.Output;
        // The root element is opened with the checked writer, so later attribute or content calls
        // are checked against this start.
        _output.WriteStartElementLocalName("html");
        _output.StartElementContentUnchecked();
        _output.WriteStartElementUnchecked("head");
        _output.StartElementContentUnchecked();
        _output.WriteStartElementUnchecked("title");
        _output.StartElementContentUnchecked();
        _output.WriteStringUnchecked("M1 Resept");
        _output.WriteEndElementUnchecked("title");
        // meta carries only attributes. StartElementContentUnchecked is still called before the
        // end tag, so the end is written after the attribute state has been closed.
        _output.WriteStartElementUnchecked("meta");
        _output.WriteStartAttributeUnchecked("http-equiv");
        _output.WriteStringUnchecked("content-type");
        _output.WriteEndAttributeUnchecked();
        _output.WriteStartAttributeUnchecked("content");
        _output.WriteStringUnchecked("text/html; charset=utf-8");
        _output.WriteEndAttributeUnchecked();
        _output.StartElementContentUnchecked();
        _output.WriteEndElementUnchecked("meta");
        _output.WriteStartElementUnchecked("style");
        _output.WriteStartAttributeUnchecked("type");
        _output.WriteStringUnchecked("text/css");
        _output.WriteEndAttributeUnchecked();
        _output.StartElementContentUnchecked();
        XmlQueryOutput _ni_tmp = _output;
        // GetDataSource resolves the CSS name against the given base URI. The navigator's Value is
        // the loaded text, and a null result is turned into an empty style block two lines below.
        XPathNavigator _ni_subtract = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        // WriteRawUnchecked inserts the CSS without escaping, so characters such as < or & in the
        // stylesheet reach the style element as they are.
        _ni_tmp.WriteRawUnchecked(_ni_subtract == null ? "" : _ni_subtract.Value);
        _output.WriteEndElementUnchecked("style");
        _output.WriteStartElementUnchecked("style");
        _output.WriteStartAttributeUnchecked("type");
        _output.WriteStringUnchecked("text/css");
        _output.WriteEndAttributeUnchecked();
        _output.StartElementContentUnchecked();
        XmlQueryOutput _ni_multiply = _output;
        // Same pattern as the first style block, with a second CSS source. The two blocks are
        // written in this order, so rules from the second one come later in the page's CSS.
        XPathNavigator _ni_divide = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        _ni_multiply.WriteRawUnchecked(_ni_divide == null ? "" : _ni_divide.Value);
        _output.WriteEndElementUnchecked("style");
        _output.WriteEndElementUnchecked("head");
        // After the head is closed the body is opened with the checked writer. This lets the first
        // write made inside aiz open the element content.
        _output.WriteStartElementLocalName("body");
        ElementContentIterator _ni_mod = default;
        // Iterates only the direct element children of n that have the local name and namespace at
        // indexes 3 and 4. Other children, text and attributes are skipped.
        _ni_mod.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4));
        while (true)
        {
            if (!_ni_mod.MoveNext())
            {
                break;
            }

            aiz(m, _ni_mod.Current);
        }

        // Closes body and then html. These two ends pair with the two checked starts, so aiz must
        // leave every element it opens closed.
        _output.WriteEndElement();
        _output.WriteEndElement();
    }

    /// <summary>
    /// Runs yh, wj and yi on the same node in this order, passing the literal "One-line-doc" to yi.
    /// Their output lands one after another in m.Output.
    /// </summary>
    static void yz(XmlQueryRuntime m, XPathNavigator n)
    {
        XmlQueryOutput _output = m.Output;
        yh(m, n);
        wj(m, n);
        yi(m, n, "One-line-doc");
    }

    /// <summary>
    /// Writes a div of class "One-line-doc". For each element in the whole document that matches
    /// name filter 3, it adds an h2 heading followed by a table built from child sections, and then
    /// some optional sections. Each child section is emitted only when at least one child with that
    /// name exists. Every found child is handed to aiz in document order.
    /// </summary>
    static void za(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator prescriptions = default;
        XPathNavigator documentRoot = null;
        ElementContentIterator festCheck = default;
        XmlQueryNodeSequence festNodes = null;
        ElementContentIterator festItems = default;
        ElementContentIterator firstSectionCheck = default, firstSectionItems = default;
        ElementContentIterator secondSectionCheck = default, secondSectionItems = default;
        DescendantIterator dosageCheck = default;
        XPathNavigator dosageRoot = null;
        DescendantIterator rootSectionCheck = default;
        XPathNavigator rootSectionCheckRoot = null;
        DescendantIterator rootSectionItems = default;
        XPathNavigator rootSectionItemsRoot = null;
        ElementContentIterator thirdSectionCheck = default, thirdSectionItems = default;
        ElementContentIterator fourthSectionCheck = default, fourthSectionItems = default;
        ElementContentIterator fifthSectionCheck = default, fifthSectionItems = default;
        XmlQueryOutput _output = m.Output;
        // The div stays open across the whole loop and is closed only by the final
        // WriteEndElement. Every heading and table of every prescription is nested inside it.
        _output.WriteStartElementLocalName("div");
        _output.WriteStartAttributeUnchecked("class");
        _output.WriteStringUnchecked("One-line-doc");
        _output.WriteEndAttributeUnchecked();
        // The search starts from the document root, not from n. Every matching element in the
        // document is processed no matter where n lies. With no match the div is written empty.
        documentRoot = SyncToNavigator(documentRoot, n);
        documentRoot.MoveToRoot();
        // DescendantIterator with false does not include the start node, so the root itself is
        // never tested against filter 3.
        prescriptions.Create(documentRoot, m.GetNameFilter(3), false);
        while (prescriptions.MoveNext())
        {
            _output.WriteStartElementLocalName("h2");
            _output.StartElementContentUnchecked();
            // The heading text keeps its line break and indentation spaces as they stand. Only the
            // following font element is optional.
            _output.WriteStringUnchecked("Resept\n          ");
            // Only the first MoveNext is used here, as a test for at least one child with name 37
            // in namespace 14. A second iterator below walks the same children for the actual
            // content.
            festCheck.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
            if (festCheck.MoveNext())
            {
                _output.WriteStartElementLocalName("font");
                _output.WriteStartAttributeUnchecked("size");
                _output.WriteStringUnchecked("2");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                _output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                XmlQueryRuntime runtime = m;
                // CreateOrReuse hands back the same sequence object across loop passes when it
                // can. The sequence is refilled for each prescription, so wu sees only the current
                // prescription's nodes.
                festNodes = XmlQueryNodeSequence.CreateOrReuse(festNodes);
                XmlQueryNodeSequence festTarget = festNodes;
                festItems.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
                while (festItems.MoveNext())
                {
                    // AddClone adds a copy of the iterator's current navigator. Without the copy
                    // every entry would follow the iterator as it moves on.
                    festTarget.AddClone(festItems.Current);
                    festTarget = festNodes;
                }

                // All matching children are passed to wu together as one sequence, so wu receives
                // the full set rather than one node at a time.
                wu(runtime, festNodes);
                _output.WriteEndElement();
            }

            // Closes the h2. When the font branch ran, its own end tag was written just before, so
            // the font stays nested inside the heading.
            _output.WriteEndElement();
            // Table and tbody wrap the two optional child sections and the call to aiq. All of
            // them write into this same tbody.
            _output.WriteStartElementUnchecked("table");
            _output.WriteStartElementLocalName("tbody");
            // Sections 38 and 39 are each tested and walked in turn. Their rows come before
            // anything aiq writes.
            firstSectionCheck.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
            if (firstSectionCheck.MoveNext())
            {
                firstSectionItems.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
                while (firstSectionItems.MoveNext())
                {
                    aiz(m, firstSectionItems.Current);
                }
            }

            secondSectionCheck.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
            if (secondSectionCheck.MoveNext())
            {
                secondSectionItems.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
                while (secondSectionItems.MoveNext())
                {
                    aiz(m, secondSectionItems.Current);
                }
            }

            // aiq runs for every prescription, whether or not sections 38 and 39 existed.
            aiq(m, prescriptions.Current);
            _output.WriteEndElement();
            _output.WriteEndElementUnchecked("table");
            // This test climbs back to the document root, so it asks whether filter 13 matches
            // anywhere in the document. The answer is the same on every pass. When it is true, zd
            // runs once for each prescription.
            dosageRoot = SyncToNavigator(dosageRoot, prescriptions.Current);
            dosageRoot.MoveToRoot();
            dosageCheck.Create(dosageRoot, m.GetNameFilter(13), false);
            if (dosageCheck.MoveNext())
            {
                zd(m, prescriptions.Current);
            }

            // This section is also searched document-wide under filter 14. Every matching node in
            // the document goes to aiz on each pass, not only nodes inside the current
            // prescription.
            rootSectionCheckRoot = SyncToNavigator(rootSectionCheckRoot, prescriptions.Current);
            rootSectionCheckRoot.MoveToRoot();
            rootSectionCheck.Create(rootSectionCheckRoot, m.GetNameFilter(14), false);
            if (rootSectionCheck.MoveNext())
            {
                rootSectionItemsRoot = SyncToNavigator(rootSectionItemsRoot, prescriptions.Current);
                rootSectionItemsRoot.MoveToRoot();
                rootSectionItems.Create(rootSectionItemsRoot, m.GetNameFilter(14), false);
                while (rootSectionItems.MoveNext())
                {
                    aiz(m, rootSectionItems.Current);
                }
            }

            // Sections 43, 44 and 45 are direct children of the current prescription and are
            // written after the document-wide parts. Each goes to aiz in this fixed order.
            thirdSectionCheck.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
            if (thirdSectionCheck.MoveNext())
            {
                thirdSectionItems.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
                while (thirdSectionItems.MoveNext())
                {
                    aiz(m, thirdSectionItems.Current);
                }
            }

            fourthSectionCheck.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
            if (fourthSectionCheck.MoveNext())
            {
                fourthSectionItems.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
                while (fourthSectionItems.MoveNext())
                {
                    aiz(m, fourthSectionItems.Current);
                }
            }

            fifthSectionCheck.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
            if (fifthSectionCheck.MoveNext())
            {
                fifthSectionItems.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
                while (fifthSectionItems.MoveNext())
                {
                    aiz(m, fifthSectionItems.Current);
                }
            }
        }

        // Closes the div opened at the start, after the last prescription.
        _output.WriteEndElement();
    }

    /// <summary>
    /// Writes an optional header row for a product table, then always calls aif. The row appears
    /// when any one of five tests holds: child 54 of n, filter 18 anywhere in the document, child
    /// 55 of n, filter 22 anywhere, or filter 20 anywhere. Each header cell is 25% wide.
    /// </summary>
    static void zc(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator groupCheck = default;
        DescendantIterator nameCheck = default;
        XPathNavigator nameCheckRoot = null;
        ElementContentIterator amountCheck = default;
        DescendantIterator otherCheck = default;
        XPathNavigator otherCheckRoot = null;
        DescendantIterator atcCheck = default;
        XPathNavigator atcCheckRoot = null;
        ElementContentIterator groupHeaderCheck = default;
        DescendantIterator groupNameHeaderCheck = default;
        XPathNavigator groupNameHeaderRoot = null;
        ElementContentIterator groupOnlyHeaderCheck = default;
        DescendantIterator nameHeaderCheck = default;
        XPathNavigator nameHeaderRoot = null;
        ElementContentIterator amountHeaderCheck = default;
        DescendantIterator atcHeaderCheck = default;
        XPathNavigator atcHeaderRoot = null;
        XmlQueryOutput _output = m.Output;
        groupCheck.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
        // The tests are chained so each one runs only while hasHeader is still false. Once one
        // test passes, the later ones are skipped.
        bool hasHeader = groupCheck.MoveNext();
        if (!hasHeader)
        {
            nameCheckRoot = SyncToNavigator(nameCheckRoot, n);
            nameCheckRoot.MoveToRoot();
            nameCheck.Create(nameCheckRoot, m.GetNameFilter(18), false);
            hasHeader = nameCheck.MoveNext();
        }

        if (!hasHeader)
        {
            amountCheck.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            hasHeader = amountCheck.MoveNext();
        }

        if (!hasHeader)
        {
            otherCheckRoot = SyncToNavigator(otherCheckRoot, n);
            otherCheckRoot.MoveToRoot();
            // Filter 22 only helps decide whether the row is written. No column below depends on
            // it, so a document where only this test passes gets a tr with no th cells.
            otherCheck.Create(otherCheckRoot, m.GetNameFilter(22), false);
            hasHeader = otherCheck.MoveNext();
        }

        if (!hasHeader)
        {
            atcCheckRoot = SyncToNavigator(atcCheckRoot, n);
            atcCheckRoot.MoveToRoot();
            atcCheck.Create(atcCheckRoot, m.GetNameFilter(20), false);
            hasHeader = atcCheck.MoveNext();
        }

        if (hasHeader)
        {
            _output.WriteStartElementLocalName("tr");
            // The combined "Produktgruppe/Navn" column is used only when child 54 exists and
            // filter 18 matches somewhere in the document.
            bool hasGroupAndName = false;
            groupHeaderCheck.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
            if (groupHeaderCheck.MoveNext())
            {
                groupNameHeaderRoot = SyncToNavigator(groupNameHeaderRoot, n);
                groupNameHeaderRoot.MoveToRoot();
                groupNameHeaderCheck.Create(groupNameHeaderRoot, m.GetNameFilter(18), false);
                hasGroupAndName = groupNameHeaderCheck.MoveNext();
            }

            if (hasGroupAndName)
            {
                // The tr has no attributes, so the first cell can open the element content without
                // a check. Each branch does this for its own first cell.
                _output.StartElementContentUnchecked();
                _output.WriteStartElementUnchecked("th");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                _output.WriteStringUnchecked("Produktgruppe/Navn");
                _output.WriteEndElementUnchecked("th");
            }
            else
            {
                // This is the split form. "Produktgruppe" appears if child 54 exists, and "Navn"
                // appears on its own when filter 18 matches.
                groupOnlyHeaderCheck.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
                if (groupOnlyHeaderCheck.MoveNext())
                {
                    _output.StartElementContentUnchecked();
                    _output.WriteStartElementUnchecked("th");
                    _output.WriteStartAttributeUnchecked("width");
                    _output.WriteStringUnchecked("25%");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked("Produktgruppe");
                    _output.WriteEndElementUnchecked("th");
                }

                nameHeaderRoot = SyncToNavigator(nameHeaderRoot, n);
                nameHeaderRoot.MoveToRoot();
                nameHeaderCheck.Create(nameHeaderRoot, m.GetNameFilter(18), false);
                // The "Navn" cell uses the checked writer because content may or may not already
                // be open, depending on whether the "Produktgruppe" cell was written.
                if (nameHeaderCheck.MoveNext())
                {
                    _output.WriteStartElementLocalName("th");
                    _output.WriteStartAttributeUnchecked("width");
                    _output.WriteStringUnchecked("25%");
                    _output.WriteEndAttributeUnchecked();
                    _output.StartElementContentUnchecked();
                    _output.WriteStringUnchecked("Navn");
                    _output.WriteEndElement();
                }
            }

            // Worked case for widths: with group, name, amount and Atc all present in split form,
            // four 25% cells fill 100%. In the combined form there are three cells, filling 75%.
            amountHeaderCheck.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
            if (amountHeaderCheck.MoveNext())
            {
                _output.WriteStartElementLocalName("th");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                _output.WriteStringUnchecked("Antall");
                _output.WriteEndElement();
            }

            // The Atc test again searches the whole document under filter 20, so this column does
            // not depend on n's own children.
            atcHeaderRoot = SyncToNavigator(atcHeaderRoot, n);
            atcHeaderRoot.MoveToRoot();
            atcHeaderCheck.Create(atcHeaderRoot, m.GetNameFilter(20), false);
            if (atcHeaderCheck.MoveNext())
            {
                _output.WriteStartElementLocalName("th");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                _output.WriteStringUnchecked("Atc");
                _output.WriteEndElement();
            }

            // The row is closed before aig runs, so whatever aig writes comes after the header
            // row, not inside it.
            _output.WriteEndElement();
            aig(m, n);
        }

        // aif runs even when no header row was written.
        aif(m, n);
    }

    /// <summary>
    /// Writes a "Dosering" h2, adds "ved behov" if filter 23 matches anywhere in the document, and
    /// adds an optional dosage-unit note. Then it calls ahv after the heading. Every search here
    /// starts at the document root, so the result does not depend on where n sits.
    /// </summary>
    static void zd(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator asNeededCheck = default;
        XPathNavigator asNeededRoot = null;
        DescendantIterator unitCheck = default;
        XPathNavigator unitCheckRoot = null;
        DescendantIterator unitSearch = default;
        XPathNavigator unitSearchRoot = null, unitSearchAttribute = null;
        DescendantIterator unitItems = default;
        XPathNavigator unitItemsRoot = null, unitItemAttribute = null;
        DescendantIterator unitTextSearch = default;
        XPathNavigator unitTextRoot = null, unitTextAttribute = null;
        XmlQueryOutput _output = m.Output;
        _output.WriteStartElementLocalName("h2");
        _output.StartElementContentUnchecked();
        _output.WriteStringUnchecked("Dosering");
        asNeededRoot = SyncToNavigator(asNeededRoot, n);
        asNeededRoot.MoveToRoot();
        asNeededCheck.Create(asNeededRoot, m.GetNameFilter(23), false);
        if (asNeededCheck.MoveNext())
        {
            _output.WriteStringUnchecked("\u00A0ved\u00A0behov");
        }

        // The unit note appears only when at least one element matches filter 17. Otherwise the h2
        // holds just the heading text.
        unitCheckRoot = SyncToNavigator(unitCheckRoot, n);
        unitCheckRoot.MoveToRoot();
        unitCheck.Create(unitCheckRoot, m.GetNameFilter(17), false);
        if (unitCheck.MoveNext())
        {
            _output.WriteStartElementLocalName("font");
            _output.WriteStartAttributeUnchecked("size");
            _output.WriteStringUnchecked("2");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            unitSearchRoot = SyncToNavigator(unitSearchRoot, n);
            unitSearchRoot.MoveToRoot();
            unitSearch.Create(unitSearchRoot, m.GetNameFilter(17), false);
            // Takes attribute 58 from the first filter-17 element that has one, in document order.
            // If none has it, unitValue stays empty.
            string unitValue = "";
            while (unitSearch.MoveNext())
            {
                unitSearchAttribute = SyncToNavigator(unitSearchAttribute, unitSearch.Current);
                if (unitSearchAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
                {
                    unitValue = unitSearchAttribute.Value;
                    break;
                }
            }

            if (!string.Equals(XsltConvert.ToString(XsltConvert.ToDouble(unitValue)), "NaN"))
            {
                // The numeric branch passes every attribute 58 found on filter-17 elements to zx,
                // not only the first one that decided the branch.
                unitItemsRoot = SyncToNavigator(unitItemsRoot, n);
                unitItemsRoot.MoveToRoot();
                unitItems.Create(unitItemsRoot, m.GetNameFilter(17), false);
                while (unitItems.MoveNext())
                {
                    unitItemAttribute = SyncToNavigator(unitItemAttribute, unitItems.Current);
                    if (unitItemAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
                    {
                        zx(m, unitItemAttribute);
                    }
                }
            }
            else
            {
                // The text branch searches again and writes the first attribute 58 value
                // unchanged. If none exists it writes an empty string.
                XmlQueryOutput unitOutput = _output;
                unitTextRoot = SyncToNavigator(unitTextRoot, n);
                unitTextRoot.MoveToRoot();
                unitTextSearch.Create(unitTextRoot, m.GetNameFilter(17), false);
                string unitText = "";
                while (unitTextSearch.MoveNext())
                {
                    unitTextAttribute = SyncToNavigator(unitTextAttribute, unitTextSearch.Current);
                    if (unitTextAttribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
                    {
                        unitText = unitTextAttribute.Value;
                        break;
                    }
                }

                unitOutput.WriteStringUnchecked(unitText);
            }

            // Closes the font element. It is opened and closed only inside the unit branch, so the
            // nesting stays balanced either way.
            _output.WriteEndElement();
        }

        // Closes the h2. The ahv call comes after this, so its output lands below the heading.
        _output.WriteEndElement();
        ahv(m, n);
    }

    /// <summary>
    /// Writes an "Instituert av" heading and a table. When n has a child 63, the table starts with
    /// one header row and one data row. The HER-id column is always present when that child exists.
    /// The Inst and Dept columns appear only when some child 63 has a child 64 or 65. aht always
    /// writes into the same tbody, and an empty p follows the table.
    /// </summary>
    static void zf(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator institutionCheck = default;
        ElementContentIterator instHeaderOwners = default, instHeaderItems = default;
        ElementContentIterator deptHeaderOwners = default, deptHeaderItems = default;
        ElementContentIterator herIdOwners = default, herIdElements = default, herIdValues = default;
        ElementContentIterator instCellOwners = default, instCellItems = default;
        ElementContentIterator instValueOwners = default, instValueItems = default;
        ElementContentIterator deptCellOwners = default, deptCellItems = default;
        ElementContentIterator deptValueOwners = default, deptValueItems = default;
        XmlQueryOutput _output = m.Output;
        _output.WriteStartElementLocalName("h2");
        _output.StartElementContentUnchecked();
        _output.WriteStringUnchecked("Instituert av");
        _output.WriteEndElement();
        _output.WriteStartElementLocalName("table");
        _output.WriteStartElementLocalName("tbody");
        // With no child 63 the tbody gets no rows from this method, only whatever aht writes.
        institutionCheck.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
        if (institutionCheck.MoveNext())
        {
            _output.StartElementContentUnchecked();
            _output.WriteStartElementUnchecked("tr");
            _output.StartElementContentUnchecked();
            _output.WriteStartElementUnchecked("th");
            _output.WriteStartAttributeUnchecked("width");
            _output.WriteStringUnchecked("25%");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked("HER-id");
            _output.WriteEndElementUnchecked("th");
            // The same "any child 63 has child 64" test runs again later for the data cell.
            // Because both tests read the same nodes, the header and data rows always get matching
            // columns.
            bool hasInstHeader = false;
            instHeaderOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasInstHeader && instHeaderOwners.MoveNext())
            {
                instHeaderItems.Create(instHeaderOwners.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                hasInstHeader = instHeaderItems.MoveNext();
            }

            if (hasInstHeader)
            {
                _output.WriteStartElementUnchecked("th");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                _output.WriteStringUnchecked("Inst");
                _output.WriteEndElementUnchecked("th");
            }

            bool hasDeptHeader = false;
            deptHeaderOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasDeptHeader && deptHeaderOwners.MoveNext())
            {
                deptHeaderItems.Create(deptHeaderOwners.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                hasDeptHeader = deptHeaderItems.MoveNext();
            }

            if (hasDeptHeader)
            {
                _output.WriteStartElementUnchecked("th");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                _output.WriteStringUnchecked("Dept");
                _output.WriteEndElementUnchecked("th");
            }

            // The header row is closed and the data row opened with unchecked calls. The cells are
            // written in the same order as the headers: HER-id, Inst, Dept.
            _output.WriteEndElementUnchecked("tr");
            _output.WriteStartElementUnchecked("tr");
            _output.StartElementContentUnchecked();
            _output.WriteStartElementUnchecked("td");
            _output.WriteStartAttributeUnchecked("width");
            _output.WriteStringUnchecked("25%");
            _output.WriteEndAttributeUnchecked();
            _output.StartElementContentUnchecked();
            XmlQueryOutput herIdOutput = _output;
            // Finds the first child 66 under any child 63 that has a child with name 67 in
            // namespace 68. The cell holds that element's string value, or stays empty if none is
            // found.
            string herId = "";
            bool herIdFound = false;
            herIdOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!herIdFound && herIdOwners.MoveNext())
            {
                herIdElements.Create(herIdOwners.Current, m.GetAtomizedName(66), m.GetAtomizedName(14));
                while (herIdElements.MoveNext())
                {
                    // Unlike the other lookups, this one uses namespace index 68, so only a child
                    // in that namespace counts.
                    herIdValues.Create(herIdElements.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                    if (herIdValues.MoveNext())
                    {
                        herId = herIdValues.Current.Value;
                        herIdFound = true;
                        break;
                    }
                }
            }

            // The HER-id cell is written even when herId is empty, so the column always lines up
            // with its header.
            herIdOutput.WriteStringUnchecked(herId);
            _output.WriteEndElementUnchecked("td");
            bool hasInstCell = false;
            instCellOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasInstCell && instCellOwners.MoveNext())
            {
                instCellItems.Create(instCellOwners.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                hasInstCell = instCellItems.MoveNext();
            }

            if (hasInstCell)
            {
                _output.WriteStartElementUnchecked("td");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                XmlQueryOutput instOutput = _output;
                string instValue = "";
                // Takes the string value of the first child 64 found under the children 63, in
                // document order. Later matches are ignored.
                instValueOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
                while (instValueOwners.MoveNext())
                {
                    instValueItems.Create(instValueOwners.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                    if (instValueItems.MoveNext())
                    {
                        instValue = instValueItems.Current.Value;
                        break;
                    }
                }

                instOutput.WriteStringUnchecked(instValue);
                _output.WriteEndElementUnchecked("td");
            }

            bool hasDeptCell = false;
            deptCellOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
            while (!hasDeptCell && deptCellOwners.MoveNext())
            {
                deptCellItems.Create(deptCellOwners.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                hasDeptCell = deptCellItems.MoveNext();
            }

            if (hasDeptCell)
            {
                _output.WriteStartElementUnchecked("td");
                _output.WriteStartAttributeUnchecked("width");
                _output.WriteStringUnchecked("25%");
                _output.WriteEndAttributeUnchecked();
                _output.StartElementContentUnchecked();
                XmlQueryOutput deptOutput = _output;
                string deptValue = "";
                deptValueOwners.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
                while (deptValueOwners.MoveNext())
                {
                    deptValueItems.Create(deptValueOwners.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                    if (deptValueItems.MoveNext())
                    {
                        deptValue = deptValueItems.Current.Value;
                        break;
                    }
                }

                deptOutput.WriteStringUnchecked(deptValue);
                _output.WriteEndElementUnchecked("td");
            }

            _output.WriteEndElementUnchecked("tr");
        }

        // aht is called while tbody is still open, so any rows it writes belong to this table.
        aht(m, n);
        _output.WriteEndElement();
        _output.WriteEndElement();
        // An empty p is written after the table closes, as a separate element.
        _output.WriteStartElementLocalName("p");
        _output.WriteEndElement();
    }

    /// <summary>
    /// Writes an "Ekspederingsanmodning" h2 whose text comes from the children 69 of n, then calls
    /// ahr. If any child 69 has attribute 36, that text is shown. Otherwise a bold "Metode -
    /// Kodet:" label is written with the value of attribute 34.
    /// </summary>
    static void zg(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator textCheck = default;
        XPathNavigator textCheckAttribute = null;
        ElementContentIterator codeSearch = default;
        XPathNavigator codeAttribute = null;
        ElementContentIterator textSearch = default;
        XPathNavigator textAttribute = null;
        XmlQueryOutput _output = m.Output;
        _output.WriteStartElementLocalName("h2");
        _output.StartElementContentUnchecked();
        _output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
        // hasText becomes true as soon as one child 69 carries attribute 36. Later children are
        // not checked.
        bool hasText = false;
        textCheck.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
        while (textCheck.MoveNext())
        {
            textCheckAttribute = SyncToNavigator(textCheckAttribute, textCheck.Current);
            if (textCheckAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
            {
                hasText = true;
                break;
            }
        }

        // Worked case: with one child 69 that has only attribute 34="X", hasText is false. The h2
        // then shows the bold label followed by X.
        if (!hasText)
        {
            _output.WriteStartElementUnchecked("b");
            _output.StartElementContentUnchecked();
            _output.WriteStringUnchecked("Metode - Kodet: ");
            _output.WriteEndElementUnchecked("b");
            XmlQueryOutput codeOutput = _output;
            // Takes attribute 34 from the first child 69 that has it. With no such attribute the
            // label is followed by nothing.
            string code = "";
            codeSearch.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
            while (codeSearch.MoveNext())
            {
                codeAttribute = SyncToNavigator(codeAttribute, codeSearch.Current);
                if (codeAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
                {
                    code = codeAttribute.Value;
                    break;
                }
            }

            codeOutput.WriteStringUnchecked(code);
        }
        else
        {
            // Writes attribute 36 of the first child 69 that carries it. This is the same child
            // that set hasText, since both loops scan the children in the same order.
            XmlQueryOutput textOutput = _output;
            string text = "";
            textSearch.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14));
            while (textSearch.MoveNext())
            {
                textAttribute = SyncToNavigator(textAttribute, textSearch.Current);
                if (textAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                {
                    text = textAttribute.Value;
                    break;
                }
            }

            textOutput.WriteStringUnchecked(text);
        }

        // Closes the h2. The ahr call comes after it, so its output sits below the heading.
        _output.WriteEndElement();
        ahr(m, n);
    }
}

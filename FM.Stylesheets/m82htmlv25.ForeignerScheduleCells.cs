public static partial class m82htmlv25 {

    /// <summary>
    /// Writes an h2 heading "Utlending", then a table whose tbody holds up to two rows built from
    /// n's children, then calls ahq inside the same tbody, and ends with an empty p after the
    /// table. A header row and a data row are written only when the hasRows probe succeeds. Each of
    /// the three columns appears in both rows under the same existence test, so header and data
    /// cells stay aligned. A column is dropped from both rows when its source elements are absent.
    /// </summary>
    private static void zh(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator by = default, @do = default;
        System.Xml.XPath.XPathNavigator @if = default;
        System.Xml.Xsl.Runtime.ElementContentIterator @in = default, @is = default;
        System.Xml.XPath.XPathNavigator no = default;
        System.Xml.Xsl.Runtime.ElementContentIterator on = default, @or = default, @add = default, all = default, @and = default, bhv = default, bhw = default, bhx = default;
        System.Xml.XPath.XPathNavigator bhy = default;
        System.Xml.Xsl.Runtime.ElementContentIterator bhz = default;
        System.Xml.XPath.XPathNavigator bia = default;
        System.Xml.Xsl.Runtime.ElementContentIterator bib = default;
        System.Xml.XPath.XPathNavigator bic = default;
        System.Xml.Xsl.Runtime.ElementContentIterator bid = default, bie = default, bif = default, big = default;
        System.Xml.XPath.XPathNavigator bih = default;
        System.Xml.Xsl.Runtime.ElementContentIterator bii = default, bij = default;
        System.Xml.XPath.XPathNavigator bik = default;
        System.Xml.Xsl.Runtime.ElementContentIterator bil = default, bim = default;
        System.Xml.XPath.XPathNavigator bin = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput @as = m.Output;
        @as.WriteStartElementLocalName("h2");
        @as.StartElementContentUnchecked();
        @as.WriteStringUnchecked("Utlending");
        @as.WriteEndElement();
        @as.WriteStartElementLocalName("table");
        @as.WriteStartElementLocalName("tbody");
        by.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
        bool hasRows = by.MoveNext();
        if (!hasRows) {
            @do.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
            while (!hasRows && @do.MoveNext()) {
                // The navigator returned here is kept and handed back on the next pass. The loop
                // ends as soon as one element of this kind is found with the attribute.
                @if = SyncToNavigator(@if, @do.Current);
                hasRows = @if.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
            }
        }
        if (!hasRows) {
            @in.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            while (!hasRows && @in.MoveNext()) {
                // This is a nested scan: every child of the third kind is searched for
                // grandchildren. Both loops stop on the first grandchild that carries the
                // attribute.
                @is.Create(@in.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                while (!hasRows && @is.MoveNext()) {
                    no = SyncToNavigator(no, @is.Current);
                    hasRows = no.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                }
            }
        }
        if (hasRows) {
            @as.WriteStartElementLocalName("tr");
            // The first header cell uses the unchecked writer calls, which depend on the tr
            // content having been started right before it. The later cells use
            // WriteStartElementLocalName, so they work whether or not this cell was written.
            on.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
            if (on.MoveNext()) {
                @as.StartElementContentUnchecked();
                @as.WriteStartElementUnchecked("th");
                @as.WriteStartAttributeUnchecked("width");
                @as.WriteStringUnchecked("25%");
                @as.WriteEndAttributeUnchecked();
                @as.StartElementContentUnchecked();
                @as.WriteStringUnchecked("ArbeidstakerNorge");
                @as.WriteEndElementUnchecked("th");
            }
            @or.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
            if (@or.MoveNext()) {
                @as.WriteStartElementLocalName("th");
                @as.WriteStartAttributeUnchecked("width");
                @as.WriteStringUnchecked("25%");
                @as.WriteEndAttributeUnchecked();
                @as.StartElementContentUnchecked();
                @as.WriteStringUnchecked("Konvensjonsland");
                @as.WriteEndElement();
            }
            @add.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            // The third column is shown when any child of the third kind has at least one
            // grandchild of the kind scanned above. The loop stops at the first such child.
            bool hasCodeHeader = false;
            while (!hasCodeHeader && @add.MoveNext()) {
                all.Create(@add.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                hasCodeHeader = all.MoveNext();
            }
            if (hasCodeHeader) {
                @as.WriteStartElementLocalName("th");
                @as.WriteStartAttributeUnchecked("width");
                @as.WriteStringUnchecked("25%");
                @as.WriteEndAttributeUnchecked();
                @as.StartElementContentUnchecked();
                @as.WriteStringUnchecked("EEADok");
                @as.WriteEndElement();
            }
            // Closes the header tr before the data tr opens. The data cells below repeat the three
            // header tests in the same order.
            @as.WriteEndElement();
            @as.WriteStartElementLocalName("tr");
            @and.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
            if (@and.MoveNext()) {
                @as.StartElementContentUnchecked();
                @as.WriteStartElementUnchecked("td");
                @as.WriteStartAttributeUnchecked("width");
                @as.WriteStringUnchecked("25%");
                @as.WriteEndAttributeUnchecked();
                @as.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput bio = @as;
                bhv.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
                // Writes the string value of the first child of the first kind. The empty-string
                // fallback cannot be reached here, because the surrounding test has already found
                // such a child.
                bio.WriteStringUnchecked(!bhv.MoveNext() ? "" : bhv.Current.Value);
                @as.WriteEndElementUnchecked("td");
            }
            bhw.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
            if (bhw.MoveNext()) {
                @as.WriteStartElementLocalName("td");
                @as.WriteStartAttributeUnchecked("width");
                @as.WriteStringUnchecked("25%");
                @as.WriteEndAttributeUnchecked();
                @as.StartElementContentUnchecked();
                System.Xml.Xsl.Runtime.XmlQueryOutput biq = @as;
                bhx.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                // The second cell prefers attribute 36 on the first child of the second kind that
                // has it. If no child carries attribute 36, it falls back to attribute 34 on the
                // first child that has that one. For example, children [no attrs, 34="x"] give
                // "x", and [34="x", 36="y"] give "y".
                bool hasValue = false;
                while (!hasValue && bhx.MoveNext()) {
                    bhy = SyncToNavigator(bhy, bhx.Current);
                    hasValue = bhy.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                }
                string bir = null;
                if (hasValue) {
                    bib.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                    while (bir == null && bib.MoveNext()) {
                        bic = SyncToNavigator(bic, bib.Current);
                        if (bic.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            bir = bic.Value;
                        }
                    }
                }
                else {
                    bhz.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
                    while (bir == null && bhz.MoveNext()) {
                        bia = SyncToNavigator(bia, bhz.Current);
                        if (bia.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            bir = bia.Value;
                        }
                    }
                }
                // If neither attribute was found, bir is still null, so the cell is written with
                // empty content.
                biq.WriteStringUnchecked(bir ?? "");
                @as.WriteEndElement();
            }
            bid.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
            bool hasCodeCell = false;
            while (!hasCodeCell && bid.MoveNext()) {
                bie.Create(bid.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                hasCodeCell = bie.MoveNext();
            }
            // The width attribute is written before the branch is chosen.
            // StartElementContentUnchecked is deferred into each branch, so the probe that follows
            // must not write any output between the attribute and the content.
            if (hasCodeCell) {
                @as.WriteStartElementLocalName("td");
                @as.WriteStartAttributeUnchecked("width");
                @as.WriteStringUnchecked("25%");
                @as.WriteEndAttributeUnchecked();
                bif.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                bool hasCodeValue = false;
                while (!hasCodeValue && bif.MoveNext()) {
                    big.Create(bif.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                    while (!hasCodeValue && big.MoveNext()) {
                        bih = SyncToNavigator(bih, big.Current);
                        hasCodeValue = bih.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
                    }
                }
                // When some grandchild carries attribute 36, its first such value is written as
                // plain text. Otherwise a bold "Kodet: " label is written, followed by attribute
                // 34 of the first grandchild that has it, or by nothing.
                if (hasCodeValue) {
                    @as.StartElementContentUnchecked();
                    System.Xml.Xsl.Runtime.XmlQueryOutput biu = @as;
                    bil.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                    string biv = null;
                    while (biv == null && bil.MoveNext()) {
                        bim.Create(bil.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                        while (biv == null && bim.MoveNext()) {
                            bin = SyncToNavigator(bin, bim.Current);
                            if (bin.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                biv = bin.Value;
                            }
                        }
                    }
                    biu.WriteStringUnchecked(biv ?? "");
                }
                else {
                    @as.StartElementContentUnchecked();
                    @as.WriteStartElementUnchecked("b");
                    @as.StartElementContentUnchecked();
                    @as.WriteStringUnchecked("Kodet: ");
                    @as.WriteEndElementUnchecked("b");
                    System.Xml.Xsl.Runtime.XmlQueryOutput bis = @as;
                    bii.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
                    string bit = null;
                    while (bit == null && bii.MoveNext()) {
                        bij.Create(bii.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
                        while (bit == null && bij.MoveNext()) {
                            bik = SyncToNavigator(bik, bij.Current);
                            if (bik.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                bit = bik.Value;
                            }
                        }
                    }
                    bis.WriteStringUnchecked(bit ?? "");
                }
                @as.WriteEndElement();
            }
            // Closes the data tr; nothing is written for either row when hasRows was false.
            @as.WriteEndElement();
        }
        // ahq is called whether or not rows were written. Its output lands inside the still-open
        // tbody, which the next two WriteEndElement calls close along with the table.
        ahq(m, n);
        @as.WriteEndElement();
        @as.WriteEndElement();
        @as.WriteStartElementLocalName("p");
        @as.WriteEndElement();
    }

    /// <summary>
    /// Writes one 25%-wide td per call, by way of ahl, and recurses with teller + 1 while a
    /// computed limit is still greater than teller. Before that test it builds four intermediate
    /// trees from n: all, bhv, bie and big. Every call, recursive ones included, rebuilds these
    /// trees from the same n, ukedag, fyll and allFyll. When the limit is not greater than teller,
    /// it returns without writing anything.
    /// </summary>
    private static void zj(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator ukedag, double teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fyll, double allFyll) {
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence by = default;
        System.Xml.Xsl.Runtime.XmlSortKeyAccumulator @do = default;
        System.Xml.Xsl.Runtime.ElementContentIterator @if = default, @in = default;
        System.Xml.XPath.XPathNavigator @is = default;
        System.Xml.Xsl.Runtime.ElementContentIterator @or = default;
        System.Xml.XPath.XPathNavigator @add = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence @and = default, bhw = default;
        System.Xml.Xsl.Runtime.XmlSortKeyAccumulator bhx = default;
        System.Xml.Xsl.Runtime.ElementContentIterator bhy = default, bhz = default, bic = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence bid = default, bif = default;
        System.Xml.Xsl.Runtime.DescendantIterator bih = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput @as = m.Output;
        // From here until EndRtfConstruction, writes to @as go into a new tree, which becomes all.
        // The out parameter replaces the m.Output assigned just above.
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out @as);
        by = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(by);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence bil = by;
        @do.Create();
        // Collects n's children of this kind into by and gives each one sort key with collation 0.
        // The key is attribute 34 of its first sub-element of kind 79 that has the attribute, or
        // "" if none has it.
        @if.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
        while (true) {
            if (!@if.MoveNext()) {
                break;
            }
            bil.AddClone(@if.Current);
            System.Xml.Xsl.Runtime.XmlCollation bij = m.GetCollation(0);
            @in.Create(@if.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
            string bik = "";
            while (@in.MoveNext()) {
                @is = SyncToNavigator(@is, @in.Current);
                if (@is.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    bik = @is.Value;
                    break;
                }
            }
            @do.AddStringSortKey(bij, bik);
            // FinishSortKeys closes the key set for the current node, so SortByKeys sees exactly
            // one string key per collected node.
            @do.FinishSortKeys();
            bil = by;
        }
        by.SortByKeys(@do.Keys);
        int no = -1;
        System.Xml.XPath.XPathNavigator on;
        // Writes each sorted node's key string into all with no separator. For example, keys "B",
        // "A", "B" give "ABB".
        while (true) {
            no++;
            if (no >= by.Count) {
                break;
            }
            on = by[no];
            System.Xml.Xsl.Runtime.XmlQueryOutput bim = @as;
            @or.Create(on, m.GetAtomizedName(79), m.GetAtomizedName(41));
            string bin = "";
            while (@or.MoveNext()) {
                @add = SyncToNavigator(@add, @or.Current);
                if (@add.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    bin = @add.Value;
                    break;
                }
            }
            bim.WriteStringUnchecked(bin);
        }
        System.Xml.XPath.XPathNavigator all = m.EndRtfConstruction(out @as);
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out @as);
        System.Xml.Xsl.Runtime.XmlQueryRuntime bio = m;
        // zk receives all as a one-item sequence and collapses runs of equal characters, so "ABB"
        // becomes "AB" in bhv. Its length then drives the limit below.
        @and = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(@and, all);
        zk(bio, @and);
        System.Xml.XPath.XPathNavigator bhv = m.EndRtfConstruction(out @as);
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out @as);
        bhw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bhw);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence bir = bhw;
        bhx.Create();
        // The second pass sorts the same children by the string value of their first sub-element
        // of kind 80, using "" when there is none.
        bhy.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(41));
        while (true) {
            if (!bhy.MoveNext()) {
                break;
            }
            bir.AddClone(bhy.Current);
            System.Xml.Xsl.Runtime.XmlCollation bip = m.GetCollation(0);
            bhz.Create(bhy.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
            bhx.AddStringSortKey(bip, !bhz.MoveNext() ? "" : bhz.Current.Value);
            bhx.FinishSortKeys();
            bir = bhw;
        }
        bhw.SortByKeys(bhx.Keys);
        int bia = -1;
        System.Xml.XPath.XPathNavigator bib;
        while (true) {
            bia++;
            if (bia >= bhw.Count) {
                break;
            }
            bib = bhw[bia];
            // Unlike the key, which uses only the first sub-element, every sub-element of kind 80
            // is passed through wv in a nested tree. bis keeps the enclosing writer, so the
            // space-normalized text is appended to bie and not to the nested tree.
            bic.Create(bib, m.GetAtomizedName(80), m.GetAtomizedName(41));
            while (bic.MoveNext()) {
                System.Xml.Xsl.Runtime.XmlQueryOutput bis = @as;
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out @as);
                System.Xml.Xsl.Runtime.XmlQueryRuntime bit = m;
                bid = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bid, bic.Current);
                wv(bit, bid);
                bis.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out @as).Value));
            }
        }
        System.Xml.XPath.XPathNavigator bie = m.EndRtfConstruction(out @as);
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out @as);
        System.Xml.Xsl.Runtime.XmlQueryRuntime biu = m;
        // zm drops adjacent repeated 8-character blocks of bie, and the result becomes big.
        bif = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(bif, bie);
        zm(biu, bif);
        System.Xml.XPath.XPathNavigator big = m.EndRtfConstruction(out @as);
        System.Xml.Xsl.Runtime.XmlQueryRuntime biv = m;
        string bix;
        // The limit is the length of bhv plus 1; for example, "AB" gives 3. If bhv is empty, the
        // limit is big's length divided by 8, plus 1, so 24 characters give 4 and 20 give 4.5. If
        // big is also empty, the limit counts the matches instead.
        if (bhv.Value.Length > 0) {
            bix = System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bhv.Value.Length) + 1);
        }
        else if (big.Value.Length > 0) {
            bix = System.Xml.Xsl.Runtime.XsltConvert.ToString((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(big.Value.Length) / 8) + 1);
        }
        else {
            int biw = 0;
            // Counts the nodes below n, at any depth and excluding n itself, that match name
            // filter 31. With no matches the limit is 1.
            bih.Create(n, m.GetNameFilter(31), false);
            while (bih.MoveNext()) {
                biw = biw + 1;
            }
            bix = System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(biw) + 1);
        }
        // The limit is stored as text and converted back to a double for the comparison. With a
        // limit of 3 and a first call at teller 1, the calls at teller 1 and 2 each write a cell,
        // and the call at 3 stops.
        System.Xml.XPath.XPathNavigator bii = biv.TextRtfConstruction(bix, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(bii.Value) > teller) {
            @as.WriteStartElementLocalName("td");
            @as.WriteStartAttributeUnchecked("width");
            @as.WriteStringUnchecked("25%");
            @as.WriteEndAttributeUnchecked();
            ahl(m, n, bii, big, bie, bhv, all, allFyll, fyll, teller, ukedag);
            @as.WriteEndElement();
            // Only teller changes between recursive calls, so the recursion depth equals the
            // number of cells written.
            zj(m, n, ukedag, teller + 1, fyll, allFyll);
            return;
        }
    }

    /// <summary>
    /// Writes the string value of streng with each run of equal adjacent characters reduced to one.
    /// It works one character per recursive call using 1-based XPath substrings. A character is
    /// written only when it differs from the next one, or when it is the single character left,
    /// which always takes the length-1 branch. For example, "AABBA" gives "ABA". An empty string
    /// writes nothing.
    /// </summary>
    private static void zk(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> streng) {
        System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length == 1) {
            n.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng));
        }
        System.Xml.Xsl.Runtime.XmlQueryItemSequence @as = default;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length > 1) {

            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 1), System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 2, 1))) {
                n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 1));
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime by = m;
            @as = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(@as, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 2), 1, m));
            zk(by, @as);
            return;
        }
    }

    /// <summary>
    /// Writes one 25%-wide th per character of streng, in order, and passes that character to zq
    /// for the cell content. It recurses on the rest of the string until it is empty, so "ABC"
    /// gives three cells. An empty string gives none.
    /// </summary>
    private static void zl(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> streng) {
        System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence @as = default;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length > 0) {
            n.WriteStartElementLocalName("th");
            n.WriteStartAttributeUnchecked("width");
            n.WriteStringUnchecked("25%");
            n.WriteEndAttributeUnchecked();
            zq(m, System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 1));
            n.WriteEndElement();
            System.Xml.Xsl.Runtime.XmlQueryRuntime by = m;
            @as = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(@as, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 2), 1, m));
            zl(by, @as);
            return;
        }
    }

    /// <summary>
    /// Works like zk but on 8-character blocks: a block is written unless the next 8 characters
    /// equal it, and an exactly 8-character remainder is always written. A remainder of 1 to 7
    /// characters matches neither length test, so it is never written. For example, a 12-character
    /// string writes its first 8 characters only if they differ from the last 4.
    /// </summary>
    private static void zm(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> streng) {
        System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length == 8) {
            n.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng));
        }
        System.Xml.Xsl.Runtime.XmlQueryItemSequence @as = default;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length > 8) {

            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 8), System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 9, 8))) {
                n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 8));
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime by = m;
            @as = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(@as, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 9), 1, m));
            zm(by, @as);
            return;
        }
    }

    /// <summary>
    /// Writes one 25%-wide th per 8-character block of streng, with the block as plain text, and
    /// recurses on the string from position 9. The last cell may be shorter, so 20 characters give
    /// cells of 8, 8 and 4.
    /// </summary>
    private static void zn(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> streng) {
        System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence @as = default;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length > 0) {
            n.WriteStartElementLocalName("th");
            n.WriteStartAttributeUnchecked("width");
            n.WriteStringUnchecked("25%");
            n.WriteEndAttributeUnchecked();
            n.StartElementContentUnchecked();
            n.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 8));
            n.WriteEndElement();
            System.Xml.Xsl.Runtime.XmlQueryRuntime by = m;
            @as = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(@as, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 9), 1, m));
            zn(by, @as);
            return;
        }
    }

    /// <summary>
    /// Collapses runs of equal characters as zk does, but hands each kept character to zp instead
    /// of writing it. It writes ",\n      " after every kept character except the last. The last
    /// one reaches zp through the length-1 branch with the original sequence, so no separator
    /// follows it. For example, "AAB" calls zp with "A", writes the separator, then calls zp with
    /// "B".
    /// </summary>
    private static void zo(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> streng) {
        System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length == 1) {
            zp(m, streng);
        }
        System.Xml.Xsl.Runtime.XmlQueryItemSequence @as = default, by = default;
        if (System.Xml.Xsl.Runtime.XsltConvert.ToString(streng).Length > 1) {

            if (!string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 1), System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 2, 1))) {
                System.Xml.Xsl.Runtime.XmlQueryRuntime @do = m;
                @as = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(@as, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 1, 1), 1, m));
                zp(@do, @as);
                n.WriteString(",\n      ");
            }
            System.Xml.Xsl.Runtime.XmlQueryRuntime @if = m;
            by = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(by, System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(System.Xml.Xsl.Runtime.XsltConvert.ToString(streng), 2), 1, m));
            zo(@if, by);
            return;
        }
    }
}

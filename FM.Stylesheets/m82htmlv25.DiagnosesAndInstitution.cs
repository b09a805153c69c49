public static partial class m82htmlv25 {

    /// <summary>
    /// Writes a div holding one text run per descendant element matching name filter 93 anywhere in
    /// n's document. It then calls afs with the same arguments, whether or not the div was written.
    /// The text for each element is picked from four of its attributes. A code-system label is used
    /// when one matches. Otherwise a single fallback is chosen in a fixed order of precedence.
    /// </summary>
    private static void afr(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator documents = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.Xsl.Runtime.DescendantIterator fallbackDocuments = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator root = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput w = m.Output;
        // Only the document of n matters here: the navigator is moved to the root, so n's own
        // position within the document does not narrow the search.
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        documents.Create(root, m.GetNameFilter(93), false);
        // This first MoveNext only tests whether any match exists, so an empty document gets no
        // empty div. The iterator is re-created below because the probe has already consumed the
        // first match.
        if (documents.MoveNext()) {
            w.WriteStartElementLocalName("div");
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            documents.Create(root, m.GetNameFilter(93), false);
            while (documents.MoveNext()) {
                // The navigator is re-synced to the current element before each lookup because a
                // successful MoveToAttribute leaves it on the attribute node. Without the re-sync,
                // the next lookup would start from that attribute instead of the element.
                attribute = SyncToNavigator(attribute, documents.Current);
                // codeSystem falls back to "" rather than null so the Contains tests below always
                // get a string. The other three fall back to null so their absence can be tested.
                string codeSystem = attribute.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? attribute.Value : "";
                attribute = SyncToNavigator(attribute, documents.Current);
                string codeName = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : null;
                attribute = SyncToNavigator(attribute, documents.Current);
                string reason = attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? attribute.Value : null;
                attribute = SyncToNavigator(attribute, documents.Current);
                string description = attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? attribute.Value : null;

                // Contains is a substring test, so a value such as "17170" also matches. The
                // "7170" test runs first, so a value containing both strings gets the ICPC-2
                // label.
                string codeLabel = null;
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(codeSystem, "7170")) {
                    // The non-breaking space keeps the label on the same line as the code name
                    // written before it.
                    codeLabel = "\u00A0(ICPC-2)";
                }
                else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(codeSystem, "7110")) {
                    codeLabel = "\u00A0(ICD-10)";
                }

                // With a label, every present value is written in a fixed order with no separator
                // except the non-breaking spaces: code name plus label, then reason, then the bold
                // "Fritekst:" prefix and the description. A missing code name drops the label too.
                if (codeLabel != null) {
                    if (codeName != null) {
                        w.WriteString(codeName);
                        w.WriteStringUnchecked(codeLabel);
                    }
                    if (reason != null) {
                        w.WriteString(reason);
                        w.WriteStringUnchecked("\u00A0");
                    }
                    if (description != null) {
                        w.WriteStartElementLocalName("b");
                        w.StartElementContentUnchecked();
                        w.WriteStringUnchecked("Fritekst:\u00A0");
                        w.WriteEndElement();
                        w.WriteStringUnchecked(description);
                    }
                }
                else if (reason != null) {
                    w.WriteString(reason);
                }
                else if (description != null) {
                    // This branch marks the prefix with a span of class "strong", whereas the
                    // labeled branch uses a b element.
                    w.WriteStartElementLocalName("span");
                    w.WriteStartAttributeUnchecked("class");
                    w.WriteStringUnchecked("strong");
                    w.WriteEndAttributeUnchecked();
                    w.StartElementContentUnchecked();
                    w.WriteStringUnchecked("Fritekst:\u00A0");
                    w.WriteEndElement();
                    w.WriteStringUnchecked(description);
                }
                else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(codeSystem, "7434")) {
                    root = SyncToNavigator(root, documents.Current);
                    root.MoveToRoot();
                    fallbackDocuments.Create(root, m.GetNameFilter(94), false);
                    while (fallbackDocuments.MoveNext()) {
                        zv(m, fallbackDocuments.Current);
                    }
                }
                else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(codeSystem, "7435")) {
                    root = SyncToNavigator(root, documents.Current);
                    root.MoveToRoot();
                    fallbackDocuments.Create(root, m.GetNameFilter(94), false);
                    while (fallbackDocuments.MoveNext()) {
                        zw(m, fallbackDocuments.Current);
                    }
                }
                else {
                    // If codeName is absent, an empty string is written and the element
                    // contributes no visible text.
                    w.WriteString(codeName ?? "");
                }
            }
            // This closes the div opened above. It sits inside the same if, so start and end tags
            // stay paired when nothing matched.
            w.WriteEndElement();
        }
        afs(m, n);
    }

    /// <summary>
    /// Writes a div for the filter-94 descendants of n's document, or returns with no output when
    /// there are none. If any such element carries attribute 36, only the first value found in
    /// document order is written as text. Otherwise every filter-94 element is handed to zu in
    /// turn.
    /// </summary>
    private static void afs(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.DescendantIterator documents = default(System.Xml.Xsl.Runtime.DescendantIterator);
        System.Xml.XPath.XPathNavigator root = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput w = m.Output;
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        documents.Create(root, m.GetNameFilter(94), false);
        if (!documents.MoveNext()) {
            return;
        }
        w.WriteStartElementLocalName("div");
        // The loop stops at the first element that has the attribute. Earlier elements without it
        // are skipped, and later elements are never read.
        string reason = null;
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        documents.Create(root, m.GetNameFilter(94), false);
        while (reason == null && documents.MoveNext()) {
            attribute = SyncToNavigator(attribute, documents.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                reason = attribute.Value;
            }
        }
        if (reason != null) {
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked(reason);
        }
        else {
            // A fresh iterator from the root is needed because the search loop may have run the
            // previous one to its end.
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            documents.Create(root, m.GetNameFilter(94), false);
            while (documents.MoveNext()) {
                zu(m, documents.Current);
            }
        }
        w.WriteEndElement();
    }

    /// <summary>
    /// Writes a header row and a value row for n. Each row has one 25%-wide column for each of four
    /// child element names (atomized names 64, 65, 156 and 157 in namespace 9) that occurs at least
    /// once under n. Column order is fixed, and header and value cells use the same presence flags,
    /// so the two rows always line up. If none of the four children exists, nothing is written.
    /// </summary>
    private static void aft(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput w = m.Output;
        // Create resets the shared iterator, so each flag reflects only whether at least one
        // matching child element of n exists.
        children.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(9));
        bool hasInstitution = children.MoveNext();
        children.Create(n, m.GetAtomizedName(65), m.GetAtomizedName(9));
        bool hasDepartment = children.MoveNext();
        children.Create(n, m.GetAtomizedName(156), m.GetAtomizedName(9));
        bool hasNordic = children.MoveNext();
        children.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
        bool hasInstitutionId = children.MoveNext();
        if (!hasInstitution && !hasDepartment && !hasNordic && !hasInstitutionId) {
            return;
        }

        w.WriteStartElementLocalName("tr");
        if (hasInstitution) {
            // The unchecked calls are used only for this first possible column. Later columns use
            // the checked WriteStartElementLocalName, whichever of them ends up first in the row.
            w.StartElementContentUnchecked();
            w.WriteStartElementUnchecked("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked("Institusjon");
            w.WriteEndElementUnchecked("th");
        }
        if (hasDepartment) {
            w.WriteStartElementLocalName("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked("Avdeling");
            w.WriteEndElement();
        }
        if (hasNordic) {
            w.WriteStartElementLocalName("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked("Nordisk/eøs");
            w.WriteEndElement();
        }
        if (hasInstitutionId) {
            w.WriteStartElementLocalName("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked("InstitusjonsID");
            w.WriteEndElement();
        }
        w.WriteEndElement();

        w.WriteStartElementLocalName("tr");
        if (hasInstitution) {
            w.StartElementContentUnchecked();
            w.WriteStartElementUnchecked("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            children.Create(n, m.GetAtomizedName(64), m.GetAtomizedName(9));
            // Only the first matching child's string value is shown, even if several exist.
            w.WriteStringUnchecked(children.MoveNext() ? children.Current.Value : "");
            w.WriteEndElementUnchecked("td");
        }
        if (hasDepartment) {
            w.WriteStartElementLocalName("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            children.Create(n, m.GetAtomizedName(65), m.GetAtomizedName(9));
            w.WriteStringUnchecked(children.MoveNext() ? children.Current.Value : "");
            w.WriteEndElement();
        }
        if (hasNordic) {
            w.WriteStartElementLocalName("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            // The cell reads "Ja" when any matching child's string value equals "true" exactly.
            // The comparison is ordinal and untrimmed, so "True" or " true" alone gives "Nei".
            bool flag = false;
            children.Create(n, m.GetAtomizedName(156), m.GetAtomizedName(9));
            while (!flag && children.MoveNext()) {
                if (string.Equals(children.Current.Value, "true")) {
                    flag = true;
                }
            }
            w.WriteStringUnchecked(flag ? "Ja" : "Nei");
            w.WriteEndElement();
        }
        if (hasInstitutionId) {
            w.WriteStartElementLocalName("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            // Attribute 83 is searched across all matching children before attribute 36 is tried.
            // For example, a first child with only 36="x" and a second with 83="y" yields "y", not
            // "x".
            string institutionId = null;
            children.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
            while (institutionId == null && children.MoveNext()) {
                attribute = SyncToNavigator(attribute, children.Current);
                if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                    institutionId = attribute.Value;
                }
            }
            if (institutionId == null) {
                children.Create(n, m.GetAtomizedName(157), m.GetAtomizedName(9));
                while (institutionId == null && children.MoveNext()) {
                    attribute = SyncToNavigator(attribute, children.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                        institutionId = attribute.Value;
                    }
                }
            }
            // If neither attribute exists on any matching child, the cell is left empty.
            w.WriteStringUnchecked(institutionId ?? "");
            w.WriteEndElement();
        }
        w.WriteEndElement();
    }

    /// <summary>
    /// Writes a header row and a value row like aft, but for child names 158, 159 and 118, giving
    /// at most three 25%-wide columns. Nothing is written when all three are absent. Unlike the
    /// other headers, the 159 column's header embeds data: an attribute read from the children of
    /// the 159 elements, wrapped in parentheses.
    /// </summary>
    private static void afu(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator identifiers = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator attribute = default(System.Xml.XPath.XPathNavigator);
        System.Xml.Xsl.Runtime.XmlQueryOutput w = m.Output;
        children.Create(n, m.GetAtomizedName(158), m.GetAtomizedName(9));
        bool hasConfirmed = children.MoveNext();
        children.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
        bool hasDoctor = children.MoveNext();
        children.Create(n, m.GetAtomizedName(118), m.GetAtomizedName(9));
        bool hasJustification = children.MoveNext();
        if (!hasConfirmed && !hasDoctor && !hasJustification) {
            return;
        }

        w.WriteStartElementLocalName("tr");
        if (hasConfirmed) {
            w.StartElementContentUnchecked();
            w.WriteStartElementUnchecked("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked("Konferert med kunde");
            w.WriteEndElementUnchecked("th");
        }
        if (hasDoctor) {
            w.WriteStartElementLocalName("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            // The parenthesis stays open across the search below and is closed by the write of ")"
            // even when no value is found, giving "Legens Id ()".
            w.WriteStringUnchecked("Legens Id (");
            string doctorId = null;
            children.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
            // The inner loop scans every name-89 grandchild (namespace 68) of one 159 child before
            // the outer loop moves on. Both loops stop at the first grandchild that has attribute
            // 34.
            while (doctorId == null && children.MoveNext()) {
                identifiers.Create(children.Current, m.GetAtomizedName(89), m.GetAtomizedName(68));
                while (doctorId == null && identifiers.MoveNext()) {
                    attribute = SyncToNavigator(attribute, identifiers.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        doctorId = attribute.Value;
                    }
                }
            }
            w.WriteStringUnchecked(doctorId ?? "");
            w.WriteStringUnchecked(")");
            w.WriteEndElement();
        }
        if (hasJustification) {
            w.WriteStartElementLocalName("th");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            w.WriteStringUnchecked("Begrunnelse");
            w.WriteEndElement();
        }
        w.WriteEndElement();

        w.WriteStartElementLocalName("tr");
        if (hasConfirmed) {
            w.StartElementContentUnchecked();
            w.WriteStartElementUnchecked("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            // Same test as the matching column in aft: "Ja" only if some child's value is exactly
            // "true".
            bool flag = false;
            children.Create(n, m.GetAtomizedName(158), m.GetAtomizedName(9));
            while (!flag && children.MoveNext()) {
                if (string.Equals(children.Current.Value, "true")) {
                    flag = true;
                }
            }
            w.WriteStringUnchecked(flag ? "Ja" : "Nei");
            // This closes the td opened with WriteStartElementUnchecked above, matching the
            // unchecked pair used for the first column.
            w.WriteEndElementUnchecked("td");
        }
        if (hasDoctor) {
            w.WriteStartElementLocalName("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            string identifier = null;
            children.Create(n, m.GetAtomizedName(159), m.GetAtomizedName(9));
            // Only the first name-67 grandchild of each 159 child is read. Its value is taken even
            // when empty, and since "" is not null the search stops there. So an empty first
            // grandchild yields an empty cell even if a later 159 child has text.
            while (identifier == null && children.MoveNext()) {
                identifiers.Create(children.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                if (identifiers.MoveNext()) {
                    identifier = identifiers.Current.Value;
                }
            }
            w.WriteStringUnchecked(identifier ?? "");
            w.WriteEndElement();
        }
        if (hasJustification) {
            w.WriteStartElementLocalName("td");
            w.WriteStartAttributeUnchecked("width");
            w.WriteStringUnchecked("25%");
            w.WriteEndAttributeUnchecked();
            w.StartElementContentUnchecked();
            children.Create(n, m.GetAtomizedName(118), m.GetAtomizedName(9));
            // As in aft, only the first name-118 child's string value is written.
            w.WriteStringUnchecked(children.MoveNext() ? children.Current.Value : "");
            w.WriteEndElement();
        }
        w.WriteEndElement();
    }
}

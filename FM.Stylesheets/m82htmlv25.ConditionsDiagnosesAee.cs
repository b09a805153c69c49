/*
 * Renders two HTML fragments through the runtime's XmlQueryOutput writer. aee builds a two-row
 * table section: a header row of up to three th cells and a matching data row of td cells, one
 * pair for each kind of child element present under the context node. It writes nothing when none
 * of the three kinds is present. aef scans the whole document for elements matching one name
 * filter, wraps them in a div and writes each as code text chosen by which substring its system
 * attribute contains, then always hands over to aeg. aeg scans for a second filter and writes
 * either one attribute's text or passes each element to zu.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.Xml.Schema;

public static partial class m82htmlv25 {

    /// <summary>
    /// Each column is keyed by one child element name of n (atomized names 152, 153 and 154 with
    /// namespace 14). A column's th and td are written only when at least one such child exists,
    /// and both rows run the same test on the same node, so the header and data rows always have
    /// the same columns. With all three present the cells take 3 × 25% = 75% of the width.
    /// </summary>
    private static void aee(XmlQueryRuntime m, XPathNavigator n) {
      // Each pass over the children gets its own iterator and is rerun from the start rather than
      // rewinding an earlier one.
      ElementContentIterator earliestCheck = default(ElementContentIterator);
      ElementContentIterator dischargedCheck = default(ElementContentIterator);
      ElementContentIterator lockedCheck = default(ElementContentIterator);
      ElementContentIterator earliestHeader = default(ElementContentIterator);
      ElementContentIterator dischargedHeader = default(ElementContentIterator);
      ElementContentIterator lockedHeader = default(ElementContentIterator);
      ElementContentIterator earliestCell = default(ElementContentIterator);
      ElementContentIterator earliestItems = default(ElementContentIterator);
      ElementContentIterator dischargedCell = default(ElementContentIterator);
      ElementContentIterator dischargedTrue = default(ElementContentIterator);
      ElementContentIterator dischargedFalse = default(ElementContentIterator);
      ElementContentIterator lockedCell = default(ElementContentIterator);
      ElementContentIterator lockedTrue = default(ElementContentIterator);
      ElementContentIterator lockedFalse = default(ElementContentIterator);
      XmlQueryNodeSequence earliestSequence = default(XmlQueryNodeSequence);
      XmlQueryOutput os = m.Output;

      // Returns before writing anything unless n has a child matching at least one of the three
      // names; the checks stop at the first kind found.
      earliestCheck.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
      if (!earliestCheck.MoveNext()) {
        dischargedCheck.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
        if (!dischargedCheck.MoveNext()) {
          lockedCheck.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
          if (!lockedCheck.MoveNext()) return;
        }
      }

      os.WriteStartElementLocalName("tr");

      earliestHeader.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
      if (earliestHeader.MoveNext()) {
        // The unchecked writer calls do no state tracking, so the tr start tag is closed
        // explicitly here before the th is opened. The later columns use the checked
        // WriteStartElementLocalName, which copes with the tr start tag still being open when this
        // column is absent.
        os.StartElementContentUnchecked();
        os.WriteStartElementUnchecked("th");
        os.WriteStartAttributeUnchecked("width");
        os.WriteStringUnchecked("25%");
        os.WriteEndAttributeUnchecked();
        os.StartElementContentUnchecked();
        os.WriteStringUnchecked("Tidligste tillate utlevering");
        os.WriteEndElementUnchecked("th");
      }

      dischargedHeader.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
      if (dischargedHeader.MoveNext()) {
        os.WriteStartElementLocalName("th");
        os.WriteStartAttributeUnchecked("width");
        os.WriteStringUnchecked("25%");
        os.WriteEndAttributeUnchecked();
        os.StartElementContentUnchecked();
        os.WriteStringUnchecked("Utskrevet fra sykehus");
        os.WriteEndElement();
      }

      lockedHeader.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
      if (lockedHeader.MoveNext()) {
        os.WriteStartElementLocalName("th");
        os.WriteStartAttributeUnchecked("width");
        os.WriteStringUnchecked("25%");
        os.WriteEndAttributeUnchecked();
        os.StartElementContentUnchecked();
        os.WriteStringUnchecked("Låst resept");
        os.WriteEndElement();
      }
      // Ends the header row; the data row below repeats the same three presence tests.
      os.WriteEndElement();

      os.WriteStartElementLocalName("tr");

      earliestCell.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
      if (earliestCell.MoveNext()) {
        os.WriteStartElementLocalName("td");
        os.WriteStartAttributeUnchecked("width");
        os.WriteStringUnchecked("25%");
        os.WriteEndAttributeUnchecked();
        // All matching children, not just the first, are cloned into a new sequence (CreateOrReuse
        // is given null here, so it allocates) and passed together to wu between the td start and
        // end.
        earliestSequence = XmlQueryNodeSequence.CreateOrReuse(earliestSequence);
        earliestItems.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(14));
        while (earliestItems.MoveNext()) earliestSequence.AddClone(earliestItems.Current);
        wu(m, earliestSequence);
        os.WriteEndElement();
      }

      dischargedCell.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
      if (dischargedCell.MoveNext()) {
        os.WriteStartElementLocalName("td");
        os.WriteStartAttributeUnchecked("width");
        os.WriteStringUnchecked("25%");
        os.WriteEndAttributeUnchecked();
        // Cell text comes from string values compared exactly and case-sensitively. Any child
        // whose value is "true" gives "Ja"; otherwise any "false" gives "Nei"; anything else, such
        // as "True", " true" or "1", leaves the td with only its width attribute. Example:
        // children "x" and "true" give "Ja" because the scan goes on past the first child.
        bool isTrue = false;
        dischargedTrue.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
        while (dischargedTrue.MoveNext()) {
          if (string.Equals(dischargedTrue.Current.Value, "true")) { isTrue = true; break; }
        }
        if (isTrue) {
          os.StartElementContentUnchecked();
          os.WriteStringUnchecked("Ja");
        } else {
          // The false scan runs only when no child equals "true", so a node with both values shows
          // "Ja".
          bool isFalse = false;
          dischargedFalse.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(14));
          while (dischargedFalse.MoveNext()) {
            if (string.Equals(dischargedFalse.Current.Value, "false")) { isFalse = true; break; }
          }
          if (isFalse) {
            os.StartElementContentUnchecked();
            os.WriteStringUnchecked("Nei");
          }
        }
        os.WriteEndElement();
      }

      // Same true/false rule as the previous column, applied to the children named by 154.
      lockedCell.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
      if (lockedCell.MoveNext()) {
        os.WriteStartElementLocalName("td");
        os.WriteStartAttributeUnchecked("width");
        os.WriteStringUnchecked("25%");
        os.WriteEndAttributeUnchecked();
        bool isTrue = false;
        lockedTrue.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
        while (lockedTrue.MoveNext()) {
          if (string.Equals(lockedTrue.Current.Value, "true")) { isTrue = true; break; }
        }
        if (isTrue) {
          os.StartElementContentUnchecked();
          os.WriteStringUnchecked("Ja");
        } else {
          bool isFalse = false;
          lockedFalse.Create(n, m.GetAtomizedName(154), m.GetAtomizedName(14));
          while (lockedFalse.MoveNext()) {
            if (string.Equals(lockedFalse.Current.Value, "false")) { isFalse = true; break; }
          }
          if (isFalse) {
            os.StartElementContentUnchecked();
            os.WriteStringUnchecked("Nei");
          }
        }
        os.WriteEndElement();
      }
      // Ends the data row.
      os.WriteEndElement();
    }

    /// <summary>
    /// Name filter 65 is applied to descendants of the document root, not of n, so every matching
    /// element in the document is covered wherever n sits; n only locates the document. The first
    /// iterator is purely an existence check, so the div is written only when there is at least one
    /// match.
    /// </summary>
    private static void aef(XmlQueryRuntime m, XPathNavigator n) {
      DescendantIterator checkIter = default(DescendantIterator);
      DescendantIterator codeIter = default(DescendantIterator);
      DescendantIterator reasonIter = default(DescendantIterator);
      XPathNavigator rootNav = null;
      XPathNavigator attrNav = null;
      XmlQueryOutput os = m.Output;

      // rootNav is re-synced to n and moved to the root before each scan because MoveToRoot
      // repositions it and each iterator starts from its position.
      rootNav = SyncToNavigator(rootNav, n);
      rootNav.MoveToRoot();
      checkIter.Create(rootNav, m.GetNameFilter(65), false);
      if (checkIter.MoveNext()) {
        os.WriteStartElementLocalName("div");
        rootNav = SyncToNavigator(rootNav, n);
        rootNav.MoveToRoot();
        codeIter.Create(rootNav, m.GetNameFilter(65), false);
        while (codeIter.MoveNext()) {
          // Each attribute read first syncs attrNav back onto the current element. A successful
          // MoveToAttribute leaves the navigator on the attribute, and a further MoveToAttribute
          // from an attribute fails.
          attrNav = SyncToNavigator(attrNav, codeIter.Current);
          // The system value (attribute 155) picks one of five renderings through substring tests
          // in a fixed order: "7170", then "7110", then "7434", then "7435", then a default.
          // Contains matches anywhere in the value, so a value holding two of these strings goes
          // to the earliest test. A missing attribute reads as "" and falls through to the
          // default.
          string system = attrNav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? attrNav.Value : "";
          if (XsltFunctions.Contains(system, "7170")) {
            attrNav = SyncToNavigator(attrNav, codeIter.Current);
            // In this branch and the next, attributes 34, 36 and 83 are tested independently. Any
            // combination of them is written, always in that order, and a missing one is simply
            // skipped.
            if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              // The presence test above has already found the attribute, so the "" fallback is not
              // reached; the value is followed by a non-breaking space and the "(ICPC-2)" label.
              os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attrNav.Value : "");
              os.WriteStringUnchecked("\u00A0(ICPC-2)");
            }
            attrNav = SyncToNavigator(attrNav, codeIter.Current);
            if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? attrNav.Value : "");
              os.WriteStringUnchecked("\u00A0");
            }
            attrNav = SyncToNavigator(attrNav, codeIter.Current);
            if (attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
              os.WriteStartElementLocalName("b");
              os.StartElementContentUnchecked();
              os.WriteStringUnchecked("Fritekst:\u00A0");
              os.WriteEndElement();
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? attrNav.Value : "");
            }
          } else {
            // Re-reading attribute 155 gives the same value as before. This test looks for "7110"
            // and labels the code "(ICD-10)"; otherwise it matches the branch above.
            attrNav = SyncToNavigator(attrNav, codeIter.Current);
            system = attrNav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? attrNav.Value : "";
            if (XsltFunctions.Contains(system, "7110")) {
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              if (attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                attrNav = SyncToNavigator(attrNav, codeIter.Current);
                os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attrNav.Value : "");
                os.WriteStringUnchecked("\u00A0(ICD-10)");
              }
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                attrNav = SyncToNavigator(attrNav, codeIter.Current);
                os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? attrNav.Value : "");
                os.WriteStringUnchecked("\u00A0");
              }
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              if (attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                os.WriteStartElementLocalName("b");
                os.StartElementContentUnchecked();
                os.WriteStringUnchecked("Fritekst:\u00A0");
                os.WriteEndElement();
                attrNav = SyncToNavigator(attrNav, codeIter.Current);
                os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? attrNav.Value : "");
              }
            } else {
              attrNav = SyncToNavigator(attrNav, codeIter.Current);
              system = attrNav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? attrNav.Value : "";
              // For "7434" (and "7435" below) only one item is written, chosen as a cascade:
              // attribute 36 if present, else attribute 83 with a "strong" span prefix instead of
              // the b element used above, else a list rendering.
              if (XsltFunctions.Contains(system, "7434")) {
                attrNav = SyncToNavigator(attrNav, codeIter.Current);
                if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                  attrNav = SyncToNavigator(attrNav, codeIter.Current);
                  os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? attrNav.Value : "");
                } else {
                  attrNav = SyncToNavigator(attrNav, codeIter.Current);
                  if (attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                    os.WriteStartElementLocalName("span");
                    os.WriteStartAttributeUnchecked("class");
                    os.WriteStringUnchecked("strong");
                    os.WriteEndAttributeUnchecked();
                    os.StartElementContentUnchecked();
                    os.WriteStringUnchecked("Fritekst:\u00A0");
                    os.WriteEndElement();
                    attrNav = SyncToNavigator(attrNav, codeIter.Current);
                    os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? attrNav.Value : "");
                  } else {
                    // Fallback: walks every element matching filter 66 from the document root and
                    // passes each to zv. This runs for each code element that reaches here, so two
                    // such elements produce the list twice.
                    XPathNavigator reasonRoot = null;
                    reasonRoot = SyncToNavigator(reasonRoot, codeIter.Current);
                    reasonRoot.MoveToRoot();
                    for (reasonIter.Create(reasonRoot, m.GetNameFilter(66), false); reasonIter.MoveNext();) {
                      zv(m, reasonIter.Current);
                    }
                  }
                }
              } else {
                attrNav = SyncToNavigator(attrNav, codeIter.Current);
                system = attrNav.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? attrNav.Value : "";
                // Same cascade as the "7434" branch, except that the list fallback passes each
                // filter-66 element to zw.
                if (XsltFunctions.Contains(system, "7435")) {
                  attrNav = SyncToNavigator(attrNav, codeIter.Current);
                  if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    attrNav = SyncToNavigator(attrNav, codeIter.Current);
                    os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? attrNav.Value : "");
                  } else {
                    attrNav = SyncToNavigator(attrNav, codeIter.Current);
                    if (attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                      os.WriteStartElementLocalName("span");
                      os.WriteStartAttributeUnchecked("class");
                      os.WriteStringUnchecked("strong");
                      os.WriteEndAttributeUnchecked();
                      os.StartElementContentUnchecked();
                      os.WriteStringUnchecked("Fritekst:\u00A0");
                      os.WriteEndElement();
                      attrNav = SyncToNavigator(attrNav, codeIter.Current);
                      os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? attrNav.Value : "");
                    } else {
                      XPathNavigator reasonRoot = null;
                      reasonRoot = SyncToNavigator(reasonRoot, codeIter.Current);
                      reasonRoot.MoveToRoot();
                      for (reasonIter.Create(reasonRoot, m.GetNameFilter(66), false); reasonIter.MoveNext();) {
                        zw(m, reasonIter.Current);
                      }
                    }
                  }
                } else {
                  // Default for any other or missing system value: attribute 36, else attribute 83
                  // with its prefix, else attribute 34, which is written as an empty string when
                  // it is absent too.
                  attrNav = SyncToNavigator(attrNav, codeIter.Current);
                  if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    attrNav = SyncToNavigator(attrNav, codeIter.Current);
                    os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? attrNav.Value : "");
                  } else {
                    attrNav = SyncToNavigator(attrNav, codeIter.Current);
                    if (attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                      os.WriteStartElementLocalName("span");
                      os.WriteStartAttributeUnchecked("class");
                      os.WriteStringUnchecked("strong");
                      os.WriteEndAttributeUnchecked();
                      os.StartElementContentUnchecked();
                      os.WriteStringUnchecked("Fritekst:\u00A0");
                      os.WriteEndElement();
                      attrNav = SyncToNavigator(attrNav, codeIter.Current);
                      os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? attrNav.Value : "");
                    } else {
                      attrNav = SyncToNavigator(attrNav, codeIter.Current);
                      os.WriteString(attrNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attrNav.Value : "");
                    }
                  }
                }
              }
            }
          }
        }
        // Closes the div that holds all code elements; no separator is written between them.
        os.WriteEndElement();
      }
      // aeg runs whether or not the div above was written, since it does its own existence check
      // for filter 66.
      aeg(m, n);
    }

    /// <summary>
    /// Filter-66 elements across the whole document decide the output. With none, nothing is
    /// written. If any carries attribute 36, only the value of the first such attribute in document
    /// order is written. Otherwise every filter-66 element is passed to zu inside the div.
    /// </summary>
    private static void aeg(XmlQueryRuntime m, XPathNavigator n) {
      DescendantIterator checkIter = default(DescendantIterator);
      DescendantIterator searchIter = default(DescendantIterator);
      DescendantIterator reasonIter = default(DescendantIterator);
      DescendantIterator valueIter = default(DescendantIterator);
      XPathNavigator rootNav = null;
      XPathNavigator attrNav = null;
      XmlQueryOutput os = m.Output;

      rootNav = SyncToNavigator(rootNav, n);
      rootNav.MoveToRoot();
      checkIter.Create(rootNav, m.GetNameFilter(66), false);
      if (!checkIter.MoveNext()) return;

      os.WriteStartElementLocalName("div");
      rootNav = SyncToNavigator(rootNav, n);
      rootNav.MoveToRoot();
      bool hasText = false;
      // Existence pass for attribute 36: it stops at the first match and only sets the flag, so a
      // second identical scan reads the value.
      for (searchIter.Create(rootNav, m.GetNameFilter(66), false); searchIter.MoveNext();) {
        attrNav = SyncToNavigator(attrNav, searchIter.Current);
        if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) { hasText = true; break; }
      }

      if (hasText) {
        // Closes the div start tag before the text is written.
        os.StartElementContentUnchecked();
        rootNav = SyncToNavigator(rootNav, n);
        rootNav.MoveToRoot();
        string text = "";
        for (valueIter.Create(rootNav, m.GetNameFilter(66), false); valueIter.MoveNext();) {
          attrNav = SyncToNavigator(attrNav, valueIter.Current);
          if (attrNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) { text = attrNav.Value; break; }
        }
        // The flag scan found an attribute 36 in this same set, so text is empty here only when
        // that attribute's value is itself empty.
        os.WriteString(text);
      } else {
        rootNav = SyncToNavigator(rootNav, n);
        rootNav.MoveToRoot();
        // No element has attribute 36, so each is handed to zu in document order.
        for (reasonIter.Create(rootNav, m.GetNameFilter(66), false); reasonIter.MoveNext();) {
          zu(m, reasonIter.Current);
        }
      }
      os.WriteEndElement();
    }

}

public static partial class m252htmlv25 {
  /// <summary>
  /// Writes one HTML div describing a contact link for context node n, chosen by the attribute that
  /// atomized names 8 and 1 select. The branches are tried in order: tel: or callto:, then fax:,
  /// mailto: and http:, then a preceding sibling with a label attribute, then any preceding sibling
  /// carrying the same attribute as n, and finally a generic Kontakt line. Exactly one branch runs,
  /// and each closes the div it opens, so every call yields one div.
  /// </summary>
  private static void nf(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
    // Each attribute read syncs its own navigator to n first, because a successful MoveToAttribute
    // leaves that navigator on the attribute rather than on n.
    System.Xml.XPath.XPathNavigator telNav = default(System.Xml.XPath.XPathNavigator), calltoNav = default(System.Xml.XPath.XPathNavigator), telValueNav = default(System.Xml.XPath.XPathNavigator), faxNav = default(System.Xml.XPath.XPathNavigator), faxValueNav = default(System.Xml.XPath.XPathNavigator), mailNav = default(System.Xml.XPath.XPathNavigator), mailValueNav = default(System.Xml.XPath.XPathNavigator), webNav = default(System.Xml.XPath.XPathNavigator), webValueNav = default(System.Xml.XPath.XPathNavigator);
    System.Xml.XPath.XPathNavigator labelSiblingNav = default(System.Xml.XPath.XPathNavigator), hrefSiblingNav = default(System.Xml.XPath.XPathNavigator), contactNav = default(System.Xml.XPath.XPathNavigator), contactValueNav = default(System.Xml.XPath.XPathNavigator), contactPlainNav = default(System.Xml.XPath.XPathNavigator), siblingValueNav = default(System.Xml.XPath.XPathNavigator), labelNav = default(System.Xml.XPath.XPathNavigator), labelValueNav = default(System.Xml.XPath.XPathNavigator);
    System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
    telNav = SyncToNavigator(telNav, n);
    // A missing attribute reads as "", which matches no prefix and sends n on to the sibling
    // checks. Because of ||, the callto test runs only when the tel test fails.
    if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!telNav.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : telNav.Value, "tel:") || System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!(calltoNav = SyncToNavigator(calltoNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : calltoNav.Value, "callto:")) {
      output.WriteStartElementLocalName("div");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("b");
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Telefon:");
      output.WriteEndElementUnchecked("b");
      output.WriteStringUnchecked("\u00A0");
      // substring-after the first colon drops the scheme: "tel:12345" prints "12345", and
      // "callto:some.name" prints "some.name".
      output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!(telValueNav = SyncToNavigator(telValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : telValueNav.Value, ":"));
      // The trailing no-break space, newline and indent go into the div text exactly as written,
      // after the number.
      output.WriteStringUnchecked("\u00A0\n        ");
      output.WriteEndElement();
    }
     else {
      if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!(faxNav = SyncToNavigator(faxNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : faxNav.Value, "fax:")) {
        output.WriteStartElementLocalName("div");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("b");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Fax:");
        output.WriteEndElementUnchecked("b");
        output.WriteStringUnchecked("\u00A0");
        // This uses the same split as the telephone branch, so "fax:678" prints "678".
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!(faxValueNav = SyncToNavigator(faxValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : faxValueNav.Value, ":"));
        output.WriteStringUnchecked("\u00A0\n        ");
        output.WriteEndElement();
      }
       else {
        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!(mailNav = SyncToNavigator(mailNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : mailNav.Value, "mailto:")) {
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("b");
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("e-post:");
          output.WriteEndElementUnchecked("b");
          output.WriteStringUnchecked("\u00A0");
          // Only the mailto scheme is cut off, so "mailto:x@y" prints "x@y".
          output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!(mailValueNav = SyncToNavigator(mailValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : mailValueNav.Value, ":"));
          output.WriteStringUnchecked("\u00A0\n        ");
          output.WriteEndElement();
        }
         else {
          // The prefix test is exact and case-sensitive, so values starting "HTTP:" or "https:"
          // fail here and fall through to the sibling and Kontakt checks.
          if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(!(webNav = SyncToNavigator(webNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : webNav.Value, "http:")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Web:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            // Unlike the branches above, the value is written whole with its scheme.
            // substring-after would have given "//host..." instead.
            output.WriteStringUnchecked(!(webValueNav = SyncToNavigator(webValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : webValueNav.Value);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
          }
           else {
            // Looks for any preceding element sibling that has the attribute named by atomized
            // names 25 and 1, and the loop stops at the first hit.
            bool hasLabelSibling = false;
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
            labelSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
            while (labelSiblings.MoveNext()) {
              if ((labelSiblingNav = SyncToNavigator(labelSiblingNav, labelSiblings.Current)).MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                hasLabelSibling = true;
                break;
              }
            }

            if (hasLabelSibling) {
              output.WriteStartElementLocalName("div");
              output.StartElementContentUnchecked();
              output.WriteStartElementUnchecked("b");
              output.StartElementContentUnchecked();

              string label = "";
              // Walks the same siblings again to fetch the attribute value. The iterator runs in
              // document order, so the label comes from the earliest preceding sibling with that
              // attribute, not from the nearest one.
              System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSearch = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
              labelSearch.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
              while (labelSearch.MoveNext()) {
                if ((labelNav = SyncToNavigator(labelNav, labelSearch.Current)).MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                  label = labelNav.Value;
                  break;
                }
              }

              output.WriteStringUnchecked(label);
              // The colon, a newline and the indent end up inside the bold element, right after
              // the label text.
              output.WriteStringUnchecked(":\n          ");
              output.WriteEndElementUnchecked("b");
              output.WriteStringUnchecked("\u00A0");
              // The value is written whole, with no colon split and no trailing no-break space,
              // unlike the prefixed branches.
              output.WriteStringUnchecked(!(labelValueNav = SyncToNavigator(labelValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : labelValueNav.Value);
              output.WriteEndElement();
            }
             else {
              // This point is reached only when no preceding sibling has the label attribute. The
              // code now checks whether any preceding element sibling carries the same attribute
              // as n.
              bool hasHrefSibling = false;
              System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator hrefSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
              hrefSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
              while (hrefSiblings.MoveNext()) {
                if ((hrefSiblingNav = SyncToNavigator(hrefSiblingNav, hrefSiblings.Current)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1))) {
                  hasHrefSibling = true;
                  break;
                }
              }

              if (hasHrefSibling) {
                output.WriteStartElementLocalName("div");
                output.WriteStartElementLocalName("b");

                // ms runs for every preceding element sibling, not only those with the attribute.
                // Each call is followed by a colon, newline and indent, so three siblings give
                // three colon-terminated pieces inside the bold element.
                System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator templateSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
                templateSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
                while (templateSiblings.MoveNext()) {
                  ms(m, templateSiblings.Current);
                  output.WriteString(":\n            ");
                }

                // Closes the bold element, so the value that follows lands directly in the div.
                output.WriteEndElement();
                output.WriteStringUnchecked("\u00A0\n          ");
                output.WriteStringUnchecked(!(siblingValueNav = SyncToNavigator(siblingValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : siblingValueNav.Value);
                output.WriteEndElement();
              }
               else {
                // This is the fallback when no sibling helps. A value with a colon anywhere is
                // split at its first colon, so "sip:user" prints "user" and "a:b:c" prints "b:c".
                if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(!(contactNav = SyncToNavigator(contactNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : contactNav.Value, ":")) {
                  output.WriteStartElementLocalName("div");
                  output.StartElementContentUnchecked();
                  output.WriteStartElementUnchecked("b");
                  output.StartElementContentUnchecked();
                  output.WriteStringUnchecked("Kontakt:");
                  output.WriteEndElementUnchecked("b");
                  output.WriteStringUnchecked("\u00A0");
                  output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!(contactValueNav = SyncToNavigator(contactValueNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : contactValueNav.Value, ":"));
                  output.WriteStringUnchecked("\u00A0\n        ");
                  output.WriteEndElement();
                }
                 else {
                  output.WriteStartElementLocalName("div");
                  output.StartElementContentUnchecked();
                  output.WriteStartElementUnchecked("b");
                  output.StartElementContentUnchecked();
                  output.WriteStringUnchecked("Kontakt:");
                  output.WriteEndElementUnchecked("b");
                  output.WriteStringUnchecked("\u00A0");
                  // A value without any colon is written whole under the Kontakt label. This
                  // includes an empty or missing attribute, so that case still yields a div with
                  // an empty value.
                  output.WriteStringUnchecked(!(contactPlainNav = SyncToNavigator(contactPlainNav, n)).MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? "" : contactPlainNav.Value);
                  output.WriteStringUnchecked("\u00A0\n        ");
                  output.WriteEndElement();
                }
              }
            }
          }
        }
      }
    }
  }
}

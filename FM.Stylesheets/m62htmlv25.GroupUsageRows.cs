public static partial class m62htmlv25 {
    
    /// <summary>
    /// Gathers values from the current node's subtree into result tree fragments and strings. It
    /// then passes them, with position, last, two index values and a one-item sequence, to re in a
    /// fixed argument order.
    /// </summary>
    private static void vh(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, double position, double last, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Xml.XPath.XPathNavigator previousTimeDose, System.Xml.XPath.XPathNavigator currentTimeDose, System.Xml.XPath.XPathNavigator doseringOK) {
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence firstSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence secondSequence = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
      System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator outerIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), innerIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), leafIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.DescendantIterator descendantIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator attributeNavigator = default(System.Xml.XPath.XPathNavigator);
      System.Xml.Xsl.Runtime.XmlQueryItemSequence oneSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
      // output starts as the runtime's writer. Each StartRtfConstruction below replaces it through
      // the out parameter, so writes go into a fragment, and EndRtfConstruction gives back the
      // writer to use afterwards.
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

      runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl"
        , out output);
      // firstSequence is still null here, so CreateOrReuse builds a new sequence rather than
      // reusing one.
      firstSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(firstSequence);
      // Scans the direct children of current that have the atomized name and namespace (70, 41).
      // Only children carrying the attribute (19, 1) add a node, so the sequence can end up empty.
      childIterator.Create(current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(41));
      while (true) {
        if (!childIterator.MoveNext()) {
          break;
        }
        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
          firstSequence.AddClone(attributeNavigator);
        }
      }
      // oi runs while the fragment is open, so what it writes for the collected attributes becomes
      // firstUnionRtf instead of going to the page.
      oi(runtime, firstSequence, 0d);
      System.Xml.XPath.XPathNavigator firstUnionRtf = runtime.EndRtfConstruction(out output);

      runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl"
        , out output);
      secondSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(secondSequence);
      // Same collection as above, but over children named (111, 41). It builds the second fragment
      // independently of the first.
      childIterator.Create(current, runtime.GetAtomizedName(111), runtime.GetAtomizedName(41));
      while (true) {
        if (!childIterator.MoveNext()) {
          break;
        }
        attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
        if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
          secondSequence.AddClone(attributeNavigator);
        }
      }
      oi(runtime, secondSequence, 0d);
      System.Xml.XPath.XPathNavigator secondUnionRtf = runtime.EndRtfConstruction(out output);

      // firstIndex and secondIndex are both fixed at 1 and are only forwarded to re.
      double firstIndex = 1;

      // Finds the first attribute (19, 1) on any grandchild reached through (74, 41) and then (85,
      // 41), in document order. The inner break ends the scan of one element's children, and
      // hasReferenceAttribute stops the outer loop. If nothing is found, referenceValue stays
      // empty.
      bool hasReferenceAttribute = false;
      string referenceValue = string.Empty;
      outerIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
      while (!hasReferenceAttribute && outerIterator.MoveNext()) {
        innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(41));
        while (innerIterator.MoveNext()) {
          attributeNavigator = SyncToNavigator(attributeNavigator, innerIterator.Current);
          if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
            referenceValue = attributeNavigator.Value;
            hasReferenceAttribute = true;
            break;
          }
        }
      }
      // The per-day test is a separate scan, run only when a reference value was found. It is true
      // if any such grandchild has attribute (57, 1) exactly equal to "Døgn" (ordinal,
      // case-sensitive), and that grandchild need not be the one that supplied referenceValue.
      bool isPerDay = false;
      if (hasReferenceAttribute) {
        outerIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
        while (!isPerDay && outerIterator.MoveNext()) {
          innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(85), runtime.GetAtomizedName(41));
          while (innerIterator.MoveNext()) {
            attributeNavigator = SyncToNavigator(attributeNavigator, innerIterator.Current);
            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(57), runtime.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value
              , "Døgn")) {
              isPerDay = true;
              break;
            }
          }
        }
      }
      // Example: a referenceValue of "2" plus a matching "Døgn" attribute gives dayValue "2".
      // Without the match, or with no reference attribute at all, dayValue is "0".
      string dayValue = isPerDay ? referenceValue : "0";
      System.Xml.XPath.XPathNavigator dayValueRtf = runtime.TextRtfConstruction(dayValue, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");

      double secondIndex = 1;

      // Takes the string value, meaning its concatenated text, of the first (87, 41) element under
      // any (74, 41)/(86, 41) grandchild. A grandchild without one is skipped and the search moves
      // to the next. "0" is kept when nothing is found.
      string firstChildValue = "0";
      bool hasFirstChild = false;
      outerIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
      while (!hasFirstChild && outerIterator.MoveNext()) {
        innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(41));
        while (innerIterator.MoveNext()) {
          leafIterator.Create(innerIterator.Current, runtime.GetAtomizedName(87), runtime.GetAtomizedName(41));
          if (leafIterator.MoveNext()) {
            firstChildValue = leafIterator.Current.Value;
            hasFirstChild = true;
            break;
          }
        }
      }
      System.Xml.XPath.XPathNavigator firstChildValueRtf = runtime.TextRtfConstruction(firstChildValue, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");

      // Same search with (88, 41) as the leaf name, independent of the previous result and also
      // defaulting to "0".
      string secondChildValue = "0";
      bool hasSecondChild = false;
      outerIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
      while (!hasSecondChild && outerIterator.MoveNext()) {
        innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(41));
        while (innerIterator.MoveNext()) {
          leafIterator.Create(innerIterator.Current, runtime.GetAtomizedName(88), runtime.GetAtomizedName(41));
          if (leafIterator.MoveNext()) {
            secondChildValue = leafIterator.Current.Value;
            hasSecondChild = true;
            break;
          }
        }
      }
      System.Xml.XPath.XPathNavigator secondChildValueRtf = runtime.TextRtfConstruction(secondChildValue, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");

      // Opens a fragment whose content depends only on whether some (74, 41)/(86, 41) grandchild
      // has an (83, 41) child. That child's value is never read.
      runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl"
        , out output);
      bool hasThirdChild = false;
      outerIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
      while (!hasThirdChild && outerIterator.MoveNext()) {
        innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(86), runtime.GetAtomizedName(41));
        while (innerIterator.MoveNext()) {
          leafIterator.Create(innerIterator.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(41));
          if (leafIterator.MoveNext()) {
            hasThirdChild = true;
            break;
          }
        }
      }
      // The descendants listed are those of current that match name filter 70, not those of the
      // (83, 41) element, and current itself is left out because the orSelf flag is false. Values
      // are written back to back with no separator, and a descendant without attribute (19, 1)
      // adds an empty string: "A", none and "B" give "AB".
      if (hasThirdChild) {
        descendantIterator.Create(current, runtime.GetNameFilter(70), false);
        while (descendantIterator.MoveNext()) {
          attributeNavigator = SyncToNavigator(attributeNavigator, descendantIterator.Current);
          output.WriteStringUnchecked(!attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)) ? string.Empty : attributeNavigator.Value);
        }
      } else {
        // Without an (83, 41) element the fragment holds the text "0", like the defaults of the
        // string fragments above.
        output.WriteStringUnchecked("0");
      }
      System.Xml.XPath.XPathNavigator attributeValuesRtf = runtime.EndRtfConstruction(out output);

      // Builds a fresh one-item sequence, since oneSequence is null, holding the number 1 as an
      // atomic value.
      oneSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(oneSequence, System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(
        1, 2, runtime));
      // The argument order must match re's parameter list. The fragments go in the order they were
      // built, interleaved with the two index values.
      re(runtime, current, position, last, firstUnionRtf, secondUnionRtf, firstIndex, dayValueRtf, secondIndex, firstChildValueRtf, secondChildValueRtf, attributeValuesRtf, oneSequence);
    }
    
    /// <summary>
    /// Writes table rows mostly from lookups over the whole document rather than the current node's
    /// subtree. Only the final guide rows read a child of current.
    /// </summary>
    private static void vi(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
      System.Xml.Xsl.Runtime.DescendantIterator groupIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.Xsl.Runtime.DescendantIterator itemIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator rootNavigator = default(System.Xml.XPath.XPathNavigator);
      System.Xml.XPath.XPathNavigator attributeNavigator = default(System.Xml.XPath.XPathNavigator);
      System.Xml.Xsl.Runtime.ElementContentIterator guideIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;

      // Every document-wide check rebuilds the navigator at the root and re-creates the iterator,
      // because MoveNext consumes the iterator's position.
      rootNavigator = SyncToNavigator(rootNavigator, current);
      rootNavigator.MoveToRoot();
      groupIterator.Create(rootNavigator, runtime.GetNameFilter(18), false);
      // The header and data rows are written only if the document contains at least one filter-18
      // element or at least one filter-80 element. With neither, only the guide rows below can
      // appear.
      bool showRows = groupIterator.MoveNext();
      if (!showRows) {
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        itemIterator.Create(rootNavigator, runtime.GetNameFilter(80), false);
        showRows = itemIterator.MoveNext();
      }
      if (showRows) {
        // In the header row, each th cell appears only when its element kind exists, so the row
        // holds one or two cells.
        output.WriteStartElementLocalName("tr");
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        groupIterator.Create(rootNavigator, runtime.GetNameFilter(18), false);
        if (groupIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("th");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("Reseptgruppe");
          output.WriteEndElementUnchecked("th");
        }
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        itemIterator.Create(rootNavigator, runtime.GetNameFilter(80), false);
        // This cell uses the checked writer calls, which manage the row's content state
        // themselves. They therefore work whether or not the first branch started the row's
        // content.
        if (itemIterator.MoveNext()) {
          output.WriteStartElementLocalName("th");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("Varenummer");
          output.WriteEndElement();
        }
        output.WriteEndElement();

        // The data row uses the same existence tests and cell order as the header row, so its
        // cells line up under the headers.
        output.WriteStartElementLocalName("tr");
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        groupIterator.Create(rootNavigator, runtime.GetNameFilter(18), false);
        if (groupIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("td");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          rootNavigator = SyncToNavigator(rootNavigator, current);
          rootNavigator.MoveToRoot();
          groupIterator.Create(rootNavigator, runtime.GetNameFilter(18), false);
          // Prefers attribute (21, 1) from the first filter-18 element in document order that has
          // it. After the break, attributeNavigator still sits on that attribute, which is why its
          // Value is read below.
          bool hasText = false;
          while (groupIterator.MoveNext()) {
            attributeNavigator = SyncToNavigator(attributeNavigator, groupIterator.Current);
            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
              hasText = true;
              break;
            }
          }
          if (hasText) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(attributeNavigator.Value);
          } else {
            // Fallback: a bold "Kodet: " label followed by attribute (19, 1) of the first
            // filter-18 element that has one, or nothing if none does.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kodet: ");
            output.WriteEndElementUnchecked("b");
            rootNavigator = SyncToNavigator(rootNavigator, current);
            rootNavigator.MoveToRoot();
            groupIterator.Create(rootNavigator, runtime.GetNameFilter(18), false);
            string code = string.Empty;
            while (groupIterator.MoveNext()) {
              attributeNavigator = SyncToNavigator(attributeNavigator, groupIterator.Current);
              if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                code = attributeNavigator.Value;
                break;
              }
            }
            output.WriteStringUnchecked(code);
          }
          output.WriteEndElementUnchecked("td");
        }
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        itemIterator.Create(rootNavigator, runtime.GetNameFilter(80), false);
        if (itemIterator.MoveNext()) {
          output.WriteStartElementLocalName("td");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          // Shows the string value of the first filter-80 element in document order; any later
          // ones are ignored.
          output.WriteStringUnchecked(itemIterator.Current.Value);
          output.WriteEndElement();
        }
        output.WriteEndElement();
      }

      // Looks only at direct children of current named (117, 36). If one exists, a header row and
      // a value row are written, using the first such child's string value.
      guideIterator.Create(current, runtime.GetAtomizedName(117), runtime.GetAtomizedName(36));
      if (guideIterator.MoveNext()) {
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Bruksveiledning");
        output.WriteEndElementUnchecked("th");
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(guideIterator.Current.Value);
        output.WriteEndElementUnchecked("td");
        output.WriteEndElement();
      }
    }
    
    /// <summary>
    /// Writes one table row for current inside a single tr. It holds a text cell built from
    /// current's (53, 36) children, the value of the first filter-15 element anywhere in the
    /// document, and then whatever vk writes.
    /// </summary>
    private static void vj(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
      System.Xml.Xsl.Runtime.ElementContentIterator codeIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.DescendantIterator unitIterator = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator rootNavigator = default(System.Xml.XPath.XPathNavigator);
      System.Xml.XPath.XPathNavigator attributeNavigator = default(System.Xml.XPath.XPathNavigator);
      System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
      output.WriteStartElementLocalName("tr");
      // The combined layout is used only when current has a (53, 36) child and the document has a
      // filter-15 element. In that case the text and the unit share one td.
      bool wroteCombinedCell = false;
      codeIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
      if (codeIterator.MoveNext()) {
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        unitIterator.Create(rootNavigator, runtime.GetNameFilter(15), false);
        if (unitIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("td");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          // The text is chosen in order across all (53, 36) children. First attribute (21, 1) as
          // plain text; else attribute (25, 1) behind a "Fritekst:" label; else attribute (19, 1)
          // behind a "Kodet:" label, which is empty if absent. Each step is a separate scan, so
          // the steps may find different children.
          bool hasText = false;
          valueIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
          while (valueIterator.MoveNext()) {
            attributeNavigator = SyncToNavigator(attributeNavigator, valueIterator.Current);
            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
              hasText = true;
              break;
            }
          }
          if (hasText) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(attributeNavigator.Value);
          } else {
            bool hasFreeText = false;
            valueIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
            while (valueIterator.MoveNext()) {
              attributeNavigator = SyncToNavigator(attributeNavigator, valueIterator.Current);
              if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
                hasFreeText = true;
                break;
              }
            }
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            if (hasFreeText) {
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElementUnchecked("span");
              output.WriteStringUnchecked(attributeNavigator.Value);
            } else {
              output.WriteStringUnchecked("Kodet:\u00A0");
              output.WriteEndElementUnchecked("span");
              string code = string.Empty;
              valueIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
              while (valueIterator.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, valueIterator.Current);
                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                  code = attributeNavigator.Value;
                  break;
                }
              }
              output.WriteStringUnchecked(code);
            }
          }
          // The separator is a newline, indentation spaces and a slash. In normal HTML rendering
          // that whitespace collapses to one space, so the cell reads "text /unit".
          output.WriteStringUnchecked("\n              /");
          output.WriteStringUnchecked(unitIterator.Current.Value);
          output.WriteEndElementUnchecked("td");
          wroteCombinedCell = true;
        }
      }
      // The fallback writes at most one cell. With no (53, 36) child only the unit cell can
      // appear; with such a child but no filter-15 element only the text cell appears. This is
      // because the case with both was already handled as the combined cell.
      if (!wroteCombinedCell) {
        codeIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
        if (codeIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("td");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          // Same three-step text choice as in the combined cell, but without the trailing unit.
          bool hasText = false;
          valueIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
          while (valueIterator.MoveNext()) {
            attributeNavigator = SyncToNavigator(attributeNavigator, valueIterator.Current);
            if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(21), runtime.GetAtomizedName(1))) {
              hasText = true;
              break;
            }
          }
          if (hasText) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(attributeNavigator.Value);
          } else {
            bool hasFreeText = false;
            valueIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
            while (valueIterator.MoveNext()) {
              attributeNavigator = SyncToNavigator(attributeNavigator, valueIterator.Current);
              if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1))) {
                hasFreeText = true;
                break;
              }
            }
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("span");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            if (hasFreeText) {
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElementUnchecked("span");
              output.WriteStringUnchecked(attributeNavigator.Value);
            } else {
              output.WriteStringUnchecked("Kodet:\u00A0");
              output.WriteEndElementUnchecked("span");
              string code = string.Empty;
              valueIterator.Create(current, runtime.GetAtomizedName(53), runtime.GetAtomizedName(36));
              while (valueIterator.MoveNext()) {
                attributeNavigator = SyncToNavigator(attributeNavigator, valueIterator.Current);
                if (attributeNavigator.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1))) {
                  code = attributeNavigator.Value;
                  break;
                }
              }
              output.WriteStringUnchecked(code);
            }
          }
          output.WriteEndElementUnchecked("td");
        }
        rootNavigator = SyncToNavigator(rootNavigator, current);
        rootNavigator.MoveToRoot();
        unitIterator.Create(rootNavigator, runtime.GetNameFilter(15), false);
        // Reached with a result only when current has no (53, 36) child, since otherwise the
        // combined cell would already have used this element.
        if (unitIterator.MoveNext()) {
          output.WriteStartElementLocalName("td");
          output.WriteStartAttributeUnchecked("width");
          output.WriteStringUnchecked("25%");
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked(unitIterator.Current.Value);
          output.WriteEndElement();
        }
      }
      // vk writes into the row that is still open. The WriteEndElement after it closes the tr
      // opened at the start, so it must stay after the vk call.
      vk(runtime, current);
      output.WriteEndElement();
    }
}

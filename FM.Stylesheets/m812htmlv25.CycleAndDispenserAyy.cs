/*
 * Writes HTML pieces of a preview that describes medication: a cycle sentence of days or units
 * with and without medicine, a two-row identifier table, and a dispenser table with an address
 * cell. Each method reads values under the context node n with element-content iterators that
 * match children by atomized-name index. Where one value is needed, the method takes the first
 * match; where a test is needed, it stops at the first hit. All output goes to the runtime's
 * current writer, which ayy swaps for a result-tree-fragment writer while it builds the sorted
 * weekday list that it hands to aub. azb writes its first two rows and then calls azc before it
 * closes the table, so the two methods share one open tbody.
 */
using System.Xml.Xsl.Runtime;

#pragma warning disable 162

public static partial class m812htmlv25
{
    /// <summary>
    /// Chooses one of three cycle layouts for n, in priority order. The first is a count attribute
    /// above 1 on a grandchild under name 78 and name 96. The second is a name-98 element under
    /// name 78 and name 97. The third is any descendant that matches name filter 68. If none of
    /// these holds, the method writes nothing. The parameters after n are not read here.
    /// </summary>
    private static void ayy(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n,
        System.Xml.XPath.XPathNavigator ukedag,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose, 
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa, 
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {

      // Every iterator is a separate local that is reset by Create right before its loop, so each
      // query below runs its own scan from n and no scan disturbs another.
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.XPath.XPathNavigator navAttribute_v80 = null;
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.DescendantIterator iterDescendantOrSelf_v7 = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqNodes_v9 = null;
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqNodes_v10 = null;
      System.Xml.Xsl.Runtime.XmlQueryNodeSequence seqNodes_v11;
      System.Xml.Xsl.Runtime.XmlSortKeyAccumulator accSortKey_v12 = default(System.Xml.Xsl.Runtime.XmlSortKeyAccumulator);
      System.Xml.Xsl.Runtime.DescendantIterator iterDescendantOrSelf_v8 = default(System.Xml.Xsl.Runtime.DescendantIterator);
      System.Xml.XPath.XPathNavigator navAttribute_v60 = null;
      System.Xml.XPath.XPathNavigator navAttribute_v61 = null;
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v20 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v21 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v22 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v23 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v24 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v25 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v26 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v27 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v28 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v29 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v30 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v31 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v33 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v34 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.XPath.XPathNavigator navAttribute_v79 = null;
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v35 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v36 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.XPath.XPathNavigator navAttribute_v81 = null;
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v37 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v38 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.XPath.XPathNavigator navAttribute_v82 = null;
      // Kept in a local because the weekday branch reassigns it through out parameters: first to
      // the fragment writer, then back to the normal writer.
      var output = m.Output;

      bool hasValueAboveOne = false;
      // An existential test over every matching grandchild, as in XPath node-set comparison. The
      // loop stops at the first hit, so for values "1" and "3" it checks "1", gets false, then
      // checks "3" and stops with true.
      for (iterElementContent_v2.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); !hasValueAboveOne && iterElementContent_v2.MoveNext(); ) {
        for (iterElementContent_v4.Create(iterElementContent_v2.Current, m.GetAtomizedName(96), m.GetAtomizedName(84)); !hasValueAboveOne && iterElementContent_v4.MoveNext(); ) {
          navAttribute_v80 = SyncToNavigator(navAttribute_v80, iterElementContent_v4.Current);
          // A missing attribute makes the whole expression false. Text that is not a number
          // converts to NaN, and NaN > 1 is false, so such values never select this layout.
          hasValueAboveOne = navAttribute_v80.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && XsltConvert.ToDouble(navAttribute_v80.Value) > 1;
        }
      }

      // Count layout: one unit with medicine, then count minus one units without.
      if (hasValueAboveOne) {
        output.WriteStartElementLocalName("br");
        output.StartElementContentUnchecked();
        // The text "1" plus a non-breaking space goes inside the br element, ahead of the unit
        // text.
        output.WriteStringUnchecked("1\u00A0");

        string firstUnit = null;
        // Takes the name-58 attribute of the first grandchild that has one, which is not
        // necessarily the grandchild that passed the >1 test.
        for (iterElementContent_v33.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); firstUnit == null && iterElementContent_v33.MoveNext(); ) {
          for (iterElementContent_v34.Create(iterElementContent_v33.Current, m.GetAtomizedName(96), m.GetAtomizedName(84)); firstUnit == null && iterElementContent_v34.MoveNext(); ) {
            navAttribute_v79 = SyncToNavigator(navAttribute_v79, iterElementContent_v34.Current);
            if (navAttribute_v79.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
              firstUnit = navAttribute_v79.Value;
          }
        }
        // If no grandchild carries the unit attribute, the text is empty and only the separating
        // spaces remain.
        output.WriteStringUnchecked(firstUnit ?? "");

        output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
        output.WriteEndElement();

        string counterValue = null;
        // Takes the first name-34 attribute found in document order, which can be a different node
        // from the one whose value exceeded 1.
        for (iterElementContent_v35.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); counterValue == null && iterElementContent_v35.MoveNext(); ) {
          for (iterElementContent_v36.Create(iterElementContent_v35.Current, m.GetAtomizedName(96), m.GetAtomizedName(84)); counterValue == null && iterElementContent_v36.MoveNext(); ) {
            navAttribute_v81 = SyncToNavigator(navAttribute_v81, iterElementContent_v36.Current);
            if (navAttribute_v81.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)))
              counterValue = navAttribute_v81.Value;
          }
        }
        // The count is converted to a number, reduced by one and formatted back by XPath rules.
        // For "7" this writes "6". If no attribute is found, the empty string converts to NaN and
        // "NaN" is written.
        output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(counterValue ?? "") - 1));
        output.WriteStringUnchecked("\u00A0");

        string secondUnit = null;
        // Repeats the unit lookup from above, so both halves of the sentence show the same
        // first-found unit.
        for (iterElementContent_v37.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); secondUnit == null && iterElementContent_v37.MoveNext(); ) {
          for (iterElementContent_v38.Create(iterElementContent_v37.Current, m.GetAtomizedName(96), m.GetAtomizedName(84)); secondUnit == null && iterElementContent_v38.MoveNext(); ) {
            navAttribute_v82 = SyncToNavigator(navAttribute_v82, iterElementContent_v38.Current);
            if (navAttribute_v82.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
              secondUnit = navAttribute_v82.Value;
          }
        }
        output.WriteStringUnchecked(secondUnit ?? "");

        // The trailing newline and indentation are literal text in the output, not formatting of
        // this code.
        output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
      }
      else {
        bool hasDaysOn = false;
        // Tests whether any name-97 child of any name-78 child has a name-98 child. Only the first
        // name-98 child is checked per name-97 element, because one found child is enough.
        for (iterElementContent_v5.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); !hasDaysOn && iterElementContent_v5.MoveNext(); ) {
          for (iterElementContent_v6.Create(iterElementContent_v5.Current, m.GetAtomizedName(97), m.GetAtomizedName(84)); !hasDaysOn && iterElementContent_v6.MoveNext(); ) {
            iterElementContent_v7.Create(iterElementContent_v6.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
            hasDaysOn = iterElementContent_v7.MoveNext();
          }
        }

        // Day layout, for example "3 dager med legemiddel" followed by "4 dager uten legemiddel".
        if (hasDaysOn) {
          output.WriteStartElementLocalName("br");
          output.StartElementContentUnchecked();

          string daysOn = null;
          // Takes the text value of the first name-98 element in document order.
          for (iterElementContent_v20.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); daysOn == null && iterElementContent_v20.MoveNext(); ) {
            for (iterElementContent_v21.Create(iterElementContent_v20.Current, m.GetAtomizedName(97), m.GetAtomizedName(84)); daysOn == null && iterElementContent_v21.MoveNext(); ) {
              iterElementContent_v22.Create(iterElementContent_v21.Current, m.GetAtomizedName(98), m.GetAtomizedName(84));
              if (iterElementContent_v22.MoveNext())
                daysOn = iterElementContent_v22.Current.Value;
            }
          }
          output.WriteStringUnchecked(daysOn ?? "");

          // The suffix "er" is appended below only when the plural test succeeds, turning "dag"
          // into "dager".
          output.WriteStringUnchecked("\u00A0dag");

          bool daysOnPlural = false;
          // Plural test over every name-98 element, stopping at the first value above 1. A lone
          // "1" or "0.5" keeps the singular, while "2" appends "er". This can differ from the
          // value printed above when several elements exist.
          for (iterElementContent_v23.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); !daysOnPlural && iterElementContent_v23.MoveNext(); ) {
            for (iterElementContent_v24.Create(iterElementContent_v23.Current, m.GetAtomizedName(97), m.GetAtomizedName(84)); !daysOnPlural && iterElementContent_v24.MoveNext(); ) {
              for (iterElementContent_v25.Create(iterElementContent_v24.Current, m.GetAtomizedName(98), m.GetAtomizedName(84)); !daysOnPlural && iterElementContent_v25.MoveNext(); ) {
                daysOnPlural = XsltConvert.ToDouble(iterElementContent_v25.Current.Value) > 1;
              }
            }
          }
          if (daysOnPlural)
            output.WriteStringUnchecked("er");

          output.WriteStringUnchecked("\u00A0med\u00A0legemiddel");
          output.WriteEndElement();

          string daysOff = null;
          // Reads the first name-99 element the same way as the days-on value. If there is none,
          // the number is empty and the word stays singular.
          for (iterElementContent_v26.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); daysOff == null && iterElementContent_v26.MoveNext(); ) {
            for (iterElementContent_v27.Create(iterElementContent_v26.Current, m.GetAtomizedName(97), m.GetAtomizedName(84)); daysOff == null && iterElementContent_v27.MoveNext(); ) {
              iterElementContent_v28.Create(iterElementContent_v27.Current, m.GetAtomizedName(99), m.GetAtomizedName(84));
              if (iterElementContent_v28.MoveNext())
                daysOff = iterElementContent_v28.Current.Value;
            }
          }
          output.WriteStringUnchecked(daysOff ?? "");

          output.WriteStringUnchecked("\u00A0dag");

          bool daysOffPlural = false;
          // Same plural test as above, applied to the name-99 elements.
          for (iterElementContent_v29.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84)); !daysOffPlural && iterElementContent_v29.MoveNext(); ) {
            for (iterElementContent_v30.Create(iterElementContent_v29.Current, m.GetAtomizedName(97), m.GetAtomizedName(84)); !daysOffPlural && iterElementContent_v30.MoveNext(); ) {
              for (iterElementContent_v31.Create(iterElementContent_v30.Current, m.GetAtomizedName(99), m.GetAtomizedName(84)); !daysOffPlural && iterElementContent_v31.MoveNext(); ) {
                daysOffPlural = XsltConvert.ToDouble(iterElementContent_v31.Current.Value) > 1;
              }
            }
          }
          if (daysOffPlural)
            output.WriteStringUnchecked("er");

          // This text is written after the br element has closed, so the days-off phrase sits
          // outside it.
          output.WriteStringUnchecked("\u00A0uten\u00A0legemiddel\n                          ");
        }
        else {
          // Scans descendants of n only, because the third argument excludes n itself, and uses
          // only the first match as an existence test.
          iterDescendantOrSelf_v7.Create(n, m.GetNameFilter(68), false);
          if (iterDescendantOrSelf_v7.MoveNext()) {
            // Writes the heading "Faste ukedager" in its own br element before the sorted list.
            output.WriteStartElementLocalName("br");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Faste\u00A0ukedager");
            output.WriteEndElement();

            // From here until EndRtfConstruction, every write goes into a result tree fragment,
            // because the runtime replaces output with a fragment writer.
            m.StartRtfConstruction(@"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);

            // A node sequence is created or reused, and each descendant is copied into it together
            // with a matching sort key. The order of the sequence and the order of the keys must
            // stay aligned for SortByKeys.
            seqNodes_v10 = XmlQueryNodeSequence.CreateOrReuse(seqNodes_v10);
            seqNodes_v11 = seqNodes_v10;

            // The accumulator must be created before the first AddStringSortKey call. Each node
            // contributes exactly one string key, and FinishSortKeys closes it.
            accSortKey_v12.Create();

            iterDescendantOrSelf_v8.Create(n, m.GetNameFilter(68), false);
            while (iterDescendantOrSelf_v8.MoveNext()) {
              seqNodes_v11.AddClone(iterDescendantOrSelf_v8.Current);
              XmlCollation bkCollation = m.GetCollation(0);
              navAttribute_v60 = SyncToNavigator(navAttribute_v60, iterDescendantOrSelf_v8.Current);
              // Nodes without the name-34 attribute get an empty key. Keys are compared as strings
              // under collation 0 and not as numbers, so "10" sorts before "2".
              accSortKey_v12.AddStringSortKey(bkCollation, navAttribute_v60.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? navAttribute_v60.Value : "");
              accSortKey_v12.FinishSortKeys();
              seqNodes_v11 = seqNodes_v10;
            }
            // The copied nodes are reordered in place by the accumulated keys, and the loop below
            // walks them in that order.
            seqNodes_v10.SortByKeys(accSortKey_v12.Keys);

            { int i = -1; while (++i < seqNodes_v10.Count) {
                var n47 = seqNodes_v10[i];
                // Each sorted node's name-34 attribute value is written straight into the fragment
                // with no separator. A node without the attribute adds nothing.
                navAttribute_v61 = SyncToNavigator(navAttribute_v61, n47);
                output.WriteStringUnchecked(
                  navAttribute_v61.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? navAttribute_v61.Value : "");
              }}

            // Ending the construction returns the fragment and restores output. The fragment is
            // wrapped as a node sequence so that aub can take it as its argument.
            seqNodes_v9 = XmlQueryNodeSequence.CreateOrReuse(seqNodes_v9, m.EndRtfConstruction(out output));
            // aub receives the sorted weekday text as a single fragment and does all further
            // output for this layout.
            aub(m, seqNodes_v9);
            // Return right after aub. Nothing else remains in the method, so it ends the same way
            // with or without this statement.
            return;
          }
        }
      }
    }

    /// <summary>
    /// Calls atw with n, ukedag, the number 1, a one-item sequence holding 0, and a final flag. The
    /// flag is 1 when either of two conditions holds, otherwise 0. The first condition is teller
    /// compared with 1 under operator code 1. The second is fasteUkedager compared with 0 under
    /// operator code 4, together with the weekday value not occurring in fasteUkedager. Only
    /// teller, fasteUkedager and ukedag are read from the extra parameters.
    /// </summary>
    private static void ayz(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n,
        System.Xml.XPath.XPathNavigator ukedag,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> nyDose,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fasteUkedager, 
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerAv, 
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fastDagerPaa,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller2, 
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> intervall,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, 
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> slutt,
        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> start) {
      System.Xml.Xsl.Runtime.XmlQueryItemSequence seqItems_v36 = null;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence seqItems_v37 = null;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence seqItems_v49 = null;
      System.Xml.Xsl.Runtime.XmlQueryItemSequence seqItems_v53 = null;

      var output = m.Output;
      var library = m.XsltFunctions;
      // C# precedence groups this as A || (B && C): the teller comparison alone is enough, while
      // the weekday condition needs both the relational test and the Contains test. Each literal
      // is wrapped as a one-item sequence, and the cached sequence is reused on later calls.
      if (library.EqualityOperator(1, teller, seqItems_v36 = XmlQueryItemSequence.CreateOrReuse(seqItems_v36, 
            (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(1, 2, m)))
          || library.RelationalOperator(4, fasteUkedager, seqItems_v37 = XmlQueryItemSequence.CreateOrReuse(seqItems_v37, 
            (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, m)))
          && !System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltConvert.ToString(fasteUkedager), ukedag.Value))
      {
        // Both calls pass the same leading arguments. Only the last argument differs: 1 here and 0
        // in the else branch.
        atw(

            m,
            n,
            ukedag,
            1,

            seqItems_v49 = XmlQueryItemSequence.CreateOrReuse(seqItems_v49, 
              (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, m)),
            1);
      }
      else {
        atw(

            m,
            n,
            ukedag,
            1,

            seqItems_v53 = XmlQueryItemSequence.CreateOrReuse(seqItems_v53, 
              (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.DoubleToAtomicValue(0, 2, m)),
            0);
      }
    }

    /// <summary>
    /// Writes a two-row table fragment: a header row with up to two th cells and a value row with
    /// matching td cells. Whether each cell appears depends on whether the name-100 or name-101
    /// element exists under a name-72 child of n. If neither exists, the method writes nothing.
    /// </summary>
    private static void aza(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v4 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v5 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v18 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v19 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v20 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v21 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v22 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v23 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      var output = m.Output;

      bool hasCardId = false;
      // Early exit check: any name-72 child that has a name-100 child is enough to keep going.
      for (iterElementContent_v2.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); !hasCardId && iterElementContent_v2.MoveNext(); ) {
        iterElementContent_v4.Create(iterElementContent_v2.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
        hasCardId = iterElementContent_v4.MoveNext();
      }
      if (!hasCardId) {
        bool hasId = false;
        for (iterElementContent_v5.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); !hasId && iterElementContent_v5.MoveNext(); ) {
          iterElementContent_v6.Create(iterElementContent_v5.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
          hasId = iterElementContent_v6.MoveNext();
        }
        // Only reached when no name-100 element exists. If no name-101 element exists either, the
        // method writes no rows at all.
        if (!hasId)
          return;
      }

      // <xsl:element> : tr
      output.WriteStartElementLocalName("tr");

      // Each header and value cell repeats its own existence query, so the header row and the
      // value row always show the same set of columns.
      bool headerCardId = false;
      for (iterElementContent_v7.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); !headerCardId && iterElementContent_v7.MoveNext(); ) {
        iterElementContent_v8.Create(iterElementContent_v7.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
        headerCardId = iterElementContent_v8.MoveNext();
      }
      if (headerCardId) {
        // Element content is started here before the unchecked th writes, which skip that step
        // themselves.
        output.StartElementContentUnchecked();

        // <xsl:element> : th
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();

        // The header captions are fixed literal text, and each cell is set to a quarter of the
        // table width.
        output.WriteStringUnchecked("EEACardId");
        output.WriteEndElementUnchecked("th");
      }

      bool headerId = false;
      // Checks for the name-101 element, which decides whether the second header cell is written.
      for (iterElementContent_v9.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); !headerId && iterElementContent_v9.MoveNext(); ) {
        iterElementContent_v10.Create(iterElementContent_v9.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
        headerId = iterElementContent_v10.MoveNext();
      }
      if (headerId) {
        // <xsl:element> : th
        output.WriteStartElementLocalName("th");

        // <xsl:attribute> : width {}
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();

        output.WriteStringUnchecked("EEAId");
        output.WriteEndElement();
      }
      // Closes the header row. A tr stays empty when neither element exists, which only happens if
      // the early check above was bypassed.
      output.WriteEndElement();

      // <xsl:element> : tr
      output.WriteStartElementLocalName("tr");

      bool rowCardId = false;
      // The value row uses the same name-100 and name-101 existence tests as the header row, so
      // each value lines up under its caption.
      for (iterElementContent_v11.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); !rowCardId && iterElementContent_v11.MoveNext(); ) {
        iterElementContent_v12.Create(iterElementContent_v11.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
        rowCardId = iterElementContent_v12.MoveNext();
      }
      if (rowCardId) {
        output.StartElementContentUnchecked();

        // <xsl:element> : td
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();

        string cardId = null;
        // Takes the text of the first name-100 element across all name-72 children. Later matches
        // are ignored.
        for (iterElementContent_v18.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); cardId == null && iterElementContent_v18.MoveNext(); ) {
          iterElementContent_v19.Create(iterElementContent_v18.Current, m.GetAtomizedName(100), m.GetAtomizedName(15));
          if (iterElementContent_v19.MoveNext())
            cardId = iterElementContent_v19.Current.Value;
        }
        // The fallback to an empty string only applies if the element disappears between the
        // existence test and this read. In normal use the cell holds the found value.
        output.WriteStringUnchecked(cardId ?? "");

        output.WriteEndElementUnchecked("td");
      }

      bool rowId = false;
      for (iterElementContent_v20.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); !rowId && iterElementContent_v20.MoveNext(); ) {
        iterElementContent_v21.Create(iterElementContent_v20.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
        rowId = iterElementContent_v21.MoveNext();
      }
      if (rowId) {
        // <xsl:element> : td
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();

        string id = null;
        // Reads the first name-101 value the same way, which keeps the order of columns fixed: the
        // name-100 column before the name-101 column.
        for (iterElementContent_v22.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15)); id == null && iterElementContent_v22.MoveNext(); ) {
          iterElementContent_v23.Create(iterElementContent_v22.Current, m.GetAtomizedName(101), m.GetAtomizedName(15));
          if (iterElementContent_v23.MoveNext())
            id = iterElementContent_v23.Current.Value;
        }
        output.WriteStringUnchecked(id ?? "");

        // Closes the td, and the next WriteEndElement closes the value row.
        output.WriteEndElement();
      }

      // <xsl:element> : tr
      output.WriteEndElement();
    }

    /// <summary>
    /// Writes a dispenser table. The header row has name, contact and an optional address heading.
    /// The first data row has the name-103 and name-104 texts and an optional address cell spanning
    /// three rows. After that, azc adds more rows before the method closes tbody and table and
    /// appends an empty p element.
    /// </summary>
    private static void azb(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v2 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v6 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v7 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v8 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v9 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v10 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v11 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v12 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v13 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v14 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v15 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v16 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v17 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v18 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v19 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v20 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v21 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v22 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v23 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v24 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v25 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v26 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v27 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v28 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.XPath.XPathNavigator navElementContent_v20 = null;
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v29 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v30 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v31 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.Xsl.Runtime.ElementContentIterator iterElementContent_v32 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
      System.Xml.XPath.XPathNavigator navElementContent_v21 = null;
      var output = m.Output;

      // <xsl:element> : table
      output.WriteStartElementLocalName("table");

      // <xsl:element> : tbody
      output.WriteStartElementLocalName("tbody");
      // The unchecked writes from here on need the correct order of start, attribute, content and
      // end calls, because they do not check that order themselves.
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("tr");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("th");
      output.WriteStartAttributeUnchecked("width");
      output.WriteStringUnchecked("25%");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Utleverernavn");
      output.WriteEndElementUnchecked("th");
      output.WriteStartElementUnchecked("th");
      output.WriteStartAttributeUnchecked("width");
      output.WriteStringUnchecked("25%");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("Kontaktperson");
      output.WriteEndElementUnchecked("th");
      // The address heading appears only when n has a name-102 child. The address cell below uses
      // the same test, so the header row and the data row keep the same column count.
      iterElementContent_v2.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
      if (iterElementContent_v2.MoveNext()) {
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Adresse");
        output.WriteEndElementUnchecked("th");
      }

      // <xsl:element> : tr
      output.WriteEndElementUnchecked("tr");
      output.WriteStartElementUnchecked("tr");
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("td");
      output.WriteStartAttributeUnchecked("width");
      output.WriteStringUnchecked("25%");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();

      // Writes the first name-103 child's text, or nothing if there is none. The td is written
      // either way, so the column stays present even when empty.
      iterElementContent_v6.Create(n, m.GetAtomizedName(103), m.GetAtomizedName(15));
      output.WriteStringUnchecked(iterElementContent_v6.MoveNext() ? iterElementContent_v6.Current.Value : "");

      // <xsl:element> : td
      output.WriteEndElementUnchecked("td");
      output.WriteStartElementUnchecked("td");
      output.WriteStartAttributeUnchecked("width");
      output.WriteStringUnchecked("25%");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();

      // The contact cell follows the same pattern with the first name-104 child.
      iterElementContent_v7.Create(n, m.GetAtomizedName(104), m.GetAtomizedName(15));
      output.WriteStringUnchecked(iterElementContent_v7.MoveNext() ? iterElementContent_v7.Current.Value : "");

      output.WriteEndElementUnchecked("td");
      iterElementContent_v8.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15));
      if (iterElementContent_v8.MoveNext()) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        // rowspan 3 lets this address cell fill the same column for the data row and for rows that
        // azc writes next. Those rows then need one cell fewer to line up.
        output.WriteStartAttributeUnchecked("rowspan");
        output.WriteStringUnchecked("3");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();

        // The address parts are looked up under name-102 children with namespace index 68, unlike
        // the cells above, which use index 15.
        bool hasLine1 = false;
        for (iterElementContent_v9.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); !hasLine1 && iterElementContent_v9.MoveNext(); ) {
          iterElementContent_v10.Create(iterElementContent_v9.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
          hasLine1 = iterElementContent_v10.MoveNext();
        }
        // Element content is only started explicitly in this branch. The div branches below use
        // WriteStartElementLocalName, which does not need that explicit call.
        if (hasLine1) {
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("div");
          output.StartElementContentUnchecked();

          string line1 = null;
          for (iterElementContent_v11.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); line1 == null && iterElementContent_v11.MoveNext(); ) {
            iterElementContent_v12.Create(iterElementContent_v11.Current, m.GetAtomizedName(105), m.GetAtomizedName(68));
            if (iterElementContent_v12.MoveNext())
              line1 = iterElementContent_v12.Current.Value;
          }
          output.WriteStringUnchecked(line1 ?? "");

          // <xsl:element> : div
          output.WriteEndElementUnchecked("div");
        }

        bool hasPostal = false;
        for (iterElementContent_v13.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); !hasPostal && iterElementContent_v13.MoveNext(); ) {
          iterElementContent_v14.Create(iterElementContent_v13.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
          hasPostal = iterElementContent_v14.MoveNext();
        }
        // The postal line is written if either part exists, so a missing code or a missing city
        // still produces the line.
        if (!hasPostal) {
          for (iterElementContent_v15.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); !hasPostal && iterElementContent_v15.MoveNext(); ) {
            iterElementContent_v16.Create(iterElementContent_v15.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
            hasPostal = iterElementContent_v16.MoveNext();
          }
        }
        if (hasPostal) {
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();

          string postalCode = null;
          for (iterElementContent_v17.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); postalCode == null && iterElementContent_v17.MoveNext(); ) {
            iterElementContent_v18.Create(iterElementContent_v17.Current, m.GetAtomizedName(106), m.GetAtomizedName(68));
            if (iterElementContent_v18.MoveNext())
              postalCode = iterElementContent_v18.Current.Value;
          }
          // The code and the city are joined by a non-breaking space. With only a city "Bergen",
          // the div holds a leading space and then "Bergen".
          output.WriteStringUnchecked(postalCode ?? "");
          output.WriteStringUnchecked("\u00A0");

          string city = null;
          for (iterElementContent_v19.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); city == null && iterElementContent_v19.MoveNext(); ) {
            iterElementContent_v21.Create(iterElementContent_v19.Current, m.GetAtomizedName(107), m.GetAtomizedName(68));
            if (iterElementContent_v21.MoveNext())
              city = iterElementContent_v21.Current.Value;
          }
          output.WriteStringUnchecked(city ?? "");

          output.WriteEndElement();
        }

        // The post-box line is written only when a name-108 element exists, and it is prefixed
        // with the fixed label "Postboks:".
        bool hasPostbox = false;
        for (iterElementContent_v22.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); !hasPostbox && iterElementContent_v22.MoveNext(); ) {
          iterElementContent_v23.Create(iterElementContent_v22.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
          hasPostbox = iterElementContent_v23.MoveNext();
        }
        if (hasPostbox) {
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("Postboks:\u00A0");

          string postbox = null;
          for (iterElementContent_v24.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); postbox == null && iterElementContent_v24.MoveNext(); ) {
            iterElementContent_v20.Create(iterElementContent_v24.Current, m.GetAtomizedName(108), m.GetAtomizedName(68));
            if (iterElementContent_v20.MoveNext())
              postbox = iterElementContent_v20.Current.Value;
          }
          output.WriteStringUnchecked(postbox ?? "");

          output.WriteEndElement();
        }

        bool hasFirstContact = false;
        // Existence is tested on the name-109 element itself, but the printed value comes from its
        // name-36 attribute. An element without that attribute gives an empty div.
        for (iterElementContent_v25.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); !hasFirstContact && iterElementContent_v25.MoveNext(); ) {
          iterElementContent_v26.Create(iterElementContent_v25.Current, m.GetAtomizedName(109), m.GetAtomizedName(68));
          hasFirstContact = iterElementContent_v26.MoveNext();
        }
        if (hasFirstContact) {
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();

          string firstContact = null;
          for (iterElementContent_v27.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); firstContact == null && iterElementContent_v27.MoveNext(); ) {
            for (iterElementContent_v28.Create(iterElementContent_v27.Current, m.GetAtomizedName(109), m.GetAtomizedName(68)); firstContact == null && iterElementContent_v28.MoveNext(); ) {
              // Scans every name-109 element until one has the name-36 attribute, so a later
              // element can provide the value when the first one lacks it.
              navElementContent_v20 = SyncToNavigator(navElementContent_v20, iterElementContent_v28.Current);
              if (navElementContent_v20.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                firstContact = navElementContent_v20.Value;
            }
          }
          output.WriteStringUnchecked(firstContact ?? "");

          output.WriteEndElement();
        }

        bool hasSecondContact = false;
        // The second contact line repeats the same element-and-attribute pattern for name-110.
        for (iterElementContent_v29.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); !hasSecondContact && iterElementContent_v29.MoveNext(); ) {
          iterElementContent_v30.Create(iterElementContent_v29.Current, m.GetAtomizedName(110), m.GetAtomizedName(68));
          hasSecondContact = iterElementContent_v30.MoveNext();
        }
        if (hasSecondContact) {
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();

          string secondContact = null;
          for (iterElementContent_v31.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(15)); secondContact == null && iterElementContent_v31.MoveNext(); ) {
            for (iterElementContent_v32.Create(iterElementContent_v31.Current, m.GetAtomizedName(110), m.GetAtomizedName(68)); secondContact == null && iterElementContent_v32.MoveNext(); ) {
              navElementContent_v21 = SyncToNavigator(navElementContent_v21, iterElementContent_v32.Current);
              if (navElementContent_v21.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
                secondContact = navElementContent_v21.Value;
            }
          }
          output.WriteStringUnchecked(secondContact ?? "");

          output.WriteEndElement();
        }

        // <xsl:element> : td
        output.WriteEndElement();
      }

      // <xsl:element> : tr
      output.WriteEndElementUnchecked("tr");
      // Called while the first data row is closed and tbody is still open, so whatever azc writes
      // lands inside this same tbody, below the spanning address cell.
      azc(m, n);

      // <xsl:element> : tbody
      output.WriteEndElement();

      // <xsl:element> : table
      output.WriteEndElement();

      // <xsl:element> : p
      output.WriteStartElementLocalName("p");
      // An empty p element follows the closed table.
      output.WriteEndElement();
    }
}
#pragma warning restore 162

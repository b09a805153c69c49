/*
 * Writes the text of HTML table cells and rows from XML input through an XSLT runtime's output
 * writer. aoz fills one cell: it writes a fill value when one is given; otherwise it picks
 * matching child elements by weekday plus either an area letter or a clock slot, or else takes the
 * teller-th child after sorting. apa either re-invokes ajq with advanced counters and a rebuilt
 * start value, or writes a complete tr row and hands off to apc and apb. Iterators and navigators
 * are created once per call and re-pointed with Create or SyncToNavigator, so each loop that
 * reuses them starts its scan fresh.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class utlevering_body_wrapper {

    /// <summary>
    /// Chooses at most one mode per call: a nonzero allFyll wins, then area matching, then clock
    /// matching, then sorted position. In the area and clock modes a "0" is written when no child
    /// matches, and the value of every matching child is written in document order.
    /// </summary>
    private static void aoz(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator kolonner, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, double allFyll, IList<XPathItem> fyll, double teller, XPathNavigator ukedag) {
      DescendantIterator iter_iter0 = new DescendantIterator();
      DescendantIterator iter_iter1 = new DescendantIterator();
      ElementContentIterator iter_iter2 = new ElementContentIterator();
      DescendantIterator iter_iter3 = new DescendantIterator();
      XPathNavigator vnav0 = null;
      ElementContentIterator iter_iter4 = new ElementContentIterator();
      ElementContentIterator iter_iter5 = new ElementContentIterator();
      XPathNavigator vnav1 = null;
      ElementContentIterator iter_iter6 = new ElementContentIterator();
      XPathNavigator vnav2 = null;
      ElementContentIterator iter_iter7 = new ElementContentIterator();
      XmlQueryNodeSequence seqSorted0 = null;
      XmlSortKeyAccumulator acc0 = new XmlSortKeyAccumulator();
      // Later branches write through this writer, which ajq, akn and akm also redirect in apa, so
      // it is read once here.
      XmlQueryOutput output = runtime.Output;
      // Written as two comparisons so that only a strictly nonzero allFyll takes this path; a NaN
      // value fails both tests and falls through to the lookups below.
      if (allFyll < 0.0 || allFyll > 0.0) {
        // The unchecked writer assumes the content state has already been entered, so it is opened
        // before the raw string is written.
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(XsltConvert.ToString(fyll));
        return;
      }

      // Area mode needs both kinds of descendant under current: one matching filter 69 and one
      // matching filter 70. The second check is skipped when the first finds nothing.
      bool brukOmrade = false;
      iter_iter0.Create(current, runtime.GetNameFilter(69), false);
      if (iter_iter0.MoveNext()) {
        iter_iter1.Create(current, runtime.GetNameFilter(70), false);
        brukOmrade = iter_iter1.MoveNext();
      }
      if (brukOmrade) {
        bool funnet = false;
        // First pass only decides whether any child matches, so it can stop early and write "0"
        // before any value is emitted.
        iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
        while (!funnet && iter_iter2.MoveNext()) {
          bool dagFunnet = false;
          iter_iter3.Create(iter_iter2.Current, runtime.GetNameFilter(69), false);
          while (!dagFunnet && iter_iter3.MoveNext()) {
            vnav0 = SyncToNavigator(vnav0, iter_iter3.Current);
            // A child counts for the day when any of its filter-69 descendants carries attribute
            // 10 equal to the ukedag string.
            dagFunnet = vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(vnav0.Value, ukedag.Value);
          }
          if (dagFunnet) {
            iter_iter4.Create(iter_iter2.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(28));
            if (iter_iter4.MoveNext()) {
              iter_iter5.Create(iter_iter2.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(28));
              while (!funnet && iter_iter5.MoveNext()) {
                vnav1 = SyncToNavigator(vnav1, iter_iter5.Current);
                // XPath substring is 1-based, so teller 3 with unionUnikOmrade "ABC" compares
                // against "C"; a teller beyond the string's length yields "" and matches only an
                // empty attribute value.
                funnet = vnav1.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(vnav1.Value, XsltFunctions.Substring(unionUnikOmrade.Value, teller, 1.0));
              }
            }
          }
        }
        if (!funnet) {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("0");
          return;
        }
        // Second pass repeats the same day and area tests but does not stop at the first hit, so
        // several matching children each append their value.
        iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
        while (iter_iter2.MoveNext()) {
          bool dagFunnet = false;
          iter_iter3.Create(iter_iter2.Current, runtime.GetNameFilter(69), false);
          while (!dagFunnet && iter_iter3.MoveNext()) {
            vnav0 = SyncToNavigator(vnav0, iter_iter3.Current);
            dagFunnet = vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(vnav0.Value, ukedag.Value);
          }
          if (!dagFunnet) {
            continue;
          }
          iter_iter4.Create(iter_iter2.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(28));
          if (!iter_iter4.MoveNext()) {
            continue;
          }
          bool omradeFunnet = false;
          iter_iter5.Create(iter_iter2.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(28));
          while (!omradeFunnet && iter_iter5.MoveNext()) {
            vnav1 = SyncToNavigator(vnav1, iter_iter5.Current);
            omradeFunnet = vnav1.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(vnav1.Value, XsltFunctions.Substring(unionUnikOmrade.Value, teller, 1.0));
          }
          if (!omradeFunnet) {
            continue;
          }
          // Takes attribute 10 of the first name-35 child that has it; if none has it, an empty
          // string is written before the separator.
          string verdi = "";
          iter_iter6.Create(iter_iter2.Current, runtime.GetAtomizedName(35), runtime.GetAtomizedName(28));
          while (iter_iter6.MoveNext()) {
            vnav2 = SyncToNavigator(vnav2, iter_iter6.Current);
            if (vnav2.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
              verdi = vnav2.Value;
              break;
            }
          }
          output.WriteString(verdi);
          // The no-break space and newline with indentation keep the value visually separate from
          // the optional marker that follows.
          output.WriteString("\u00A0\n                  ");
          iter_iter7.Create(iter_iter2.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(28));
          while (iter_iter7.MoveNext()) {
            // The marker is written once per child, however many name-82 children hold "true".
            if (string.Equals(iter_iter7.Current.Value, "true")) {
              output.WriteString("Eksakt\u00A0tidspunkt");
              break;
            }
          }
        }
        return;
      }

      // Clock mode reuses the day test but matches a time slot of unionUnikKlokke instead of an
      // area letter. It needs descendants matching filters 69 and 71.
      bool brukKlokke = false;
      iter_iter0.Create(current, runtime.GetNameFilter(69), false);
      if (iter_iter0.MoveNext()) {
        iter_iter1.Create(current, runtime.GetNameFilter(71), false);
        brukKlokke = iter_iter1.MoveNext();
      }
      if (brukKlokke) {
        bool funnet = false;
        iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
        while (!funnet && iter_iter2.MoveNext()) {
          bool dagFunnet = false;
          iter_iter3.Create(iter_iter2.Current, runtime.GetNameFilter(69), false);
          while (!dagFunnet && iter_iter3.MoveNext()) {
            vnav0 = SyncToNavigator(vnav0, iter_iter3.Current);
            dagFunnet = vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(vnav0.Value, ukedag.Value);
          }
          if (dagFunnet) {
            iter_iter4.Create(iter_iter2.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(28));
            if (iter_iter4.MoveNext()) {
              iter_iter5.Create(iter_iter2.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(28));
              // Only the first name-64 child is compared, taking its characters 1 to 5. The slot
              // starts at teller*8-4: teller 1 covers characters 4 to 8 and teller 2 covers
              // characters 12 to 16, so the slots sit 8 characters apart.
              funnet = string.Equals(XsltFunctions.Substring(iter_iter5.MoveNext() ? iter_iter5.Current.Value : "", 1.0, 5.0), XsltFunctions.Substring(unionUnikKlokke.Value, teller * 8.0 - 4.0, 5.0));
            }
          }
        }
        if (!funnet) {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("0");
          return;
        }
        iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
        while (iter_iter2.MoveNext()) {
          bool dagFunnet = false;
          iter_iter3.Create(iter_iter2.Current, runtime.GetNameFilter(69), false);
          while (!dagFunnet && iter_iter3.MoveNext()) {
            vnav0 = SyncToNavigator(vnav0, iter_iter3.Current);
            dagFunnet = vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(vnav0.Value, ukedag.Value);
          }
          if (!dagFunnet) {
            continue;
          }
          iter_iter4.Create(iter_iter2.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(28));
          if (!iter_iter4.MoveNext()) {
            continue;
          }
          iter_iter5.Create(iter_iter2.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(28));
          // Same slot comparison as the first pass; a child whose first name-64 value differs is
          // skipped without output.
          if (!string.Equals(XsltFunctions.Substring(iter_iter5.MoveNext() ? iter_iter5.Current.Value : "", 1.0, 5.0), XsltFunctions.Substring(unionUnikKlokke.Value, teller * 8.0 - 4.0, 5.0))) {
            continue;
          }
          string verdi = "";
          iter_iter6.Create(iter_iter2.Current, runtime.GetAtomizedName(35), runtime.GetAtomizedName(28));
          while (iter_iter6.MoveNext()) {
            vnav2 = SyncToNavigator(vnav2, iter_iter6.Current);
            if (vnav2.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
              verdi = vnav2.Value;
              break;
            }
          }
          output.WriteString(verdi);
          output.WriteString("\u00A0\n                  ");
          iter_iter7.Create(iter_iter2.Current, runtime.GetAtomizedName(82), runtime.GetAtomizedName(28));
          while (iter_iter7.MoveNext()) {
            if (string.Equals(iter_iter7.Current.Value, "true")) {
              output.WriteString("Eksakt\u00A0tidspunkt");
              break;
            }
          }
        }
        return;
      }

      // Fallback when neither mode applies: the name-62 children are ordered by a string key, and
      // the one at 1-based position teller is written. A teller that is fractional, zero or past
      // the count writes nothing.
      int posisjon = 0;
      seqSorted0 = XmlQueryNodeSequence.CreateOrReuse(seqSorted0);
      acc0.Create();
      iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
      while (iter_iter2.MoveNext()) {
        // Nodes and their keys are added in step, so SortByKeys can reorder the nodes by their
        // matching keys.
        seqSorted0.AddClone(iter_iter2.Current);
        XmlCollation coll0 = runtime.GetCollation(0);
        string sortKey = "";
        // The key is attribute 10 of the first name-63 child that has it; children without one get
        // "" and sort by collation 0 against the others.
        iter_iter5.Create(iter_iter2.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(28));
        while (iter_iter5.MoveNext()) {
          vnav0 = SyncToNavigator(vnav0, iter_iter5.Current);
          if (vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
            sortKey = vnav0.Value;
            break;
          }
        }
        acc0.AddStringSortKey(coll0, sortKey);
        // Each node has exactly one key, so the key set is closed right after it is added.
        acc0.FinishSortKeys();
      }
      seqSorted0.SortByKeys(acc0.Keys);
      for (int idx0 = 0; idx0 < seqSorted0.Count; idx0++) {
        XPathNavigator node0 = seqSorted0[idx0];
        posisjon++;
        // The position counter is compared as a double because teller is a double. For teller 2,
        // only the second sorted node is written.
        if (XsltConvert.ToDouble(posisjon) == teller) {
          string verdi = "";
          iter_iter6.Create(node0, runtime.GetAtomizedName(35), runtime.GetAtomizedName(28));
          while (iter_iter6.MoveNext()) {
            vnav2 = SyncToNavigator(vnav2, iter_iter6.Current);
            if (vnav2.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
              verdi = vnav2.Value;
              break;
            }
          }
          output.WriteString(verdi);
          // This separator's indentation differs from the one in the matched modes, so output
          // whitespace differs between the paths.
          output.WriteString("\u00A0\n                ");
          iter_iter7.Create(node0, runtime.GetAtomizedName(82), runtime.GetAtomizedName(28));
          while (iter_iter7.MoveNext()) {
            if (string.Equals(iter_iter7.Current.Value, "true")) {
              output.WriteString("Eksakt\u00A0tidspunkt");
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Either recurses through ajq with one counter changed, or, once none of the three recursion
    /// tests applies, writes a tr row for the current element. The first two tests run before the
    /// slutt test, so the counters settle before a new period is started.
    /// </summary>
    private static void apa(XmlQueryRuntime runtime, XPathNavigator current, double position, double last, XPathNavigator ukedag, IList<XPathItem> nyDose, XPathNavigator fasteUkedager, XPathNavigator fastDagerAv, XPathNavigator fastDagerPaa, double teller2, XPathNavigator intervall, double teller, XPathNavigator slutt, XPathNavigator start) {
      XmlQueryNodeSequence seq0 = null;
      XmlQueryNodeSequence seq1 = null;
      XmlQueryItemSequence seq2 = null;
      XmlQueryItemSequence seq3 = null;
      FollowingSiblingIterator iter_iter0 = new FollowingSiblingIterator();
      ElementContentIterator iter_iter1 = new ElementContentIterator();
      ElementContentIterator iter_iter2 = new ElementContentIterator();
      ElementContentIterator iter_iter3 = new ElementContentIterator();
      DescendantIterator iter_iter4 = new DescendantIterator();
      XPathNavigator vnav0 = null;
      XPathNavigator vnav1 = null;
      XmlQueryOutput output = runtime.Output;
      // Because && binds tighter than ||, this reads as (fasteUkedager > 0 and teller2 not 7 and
      // fastDagerPaa 0) or (fastDagerPaa > 0 and not equal to teller2). For example, fastDagerPaa
      // 3 with teller2 1 recurses with teller2 2, and then with 3, before falling through.
      if (XsltConvert.ToDouble(fasteUkedager.Value) > 0.0 && teller2 != 7.0 && XsltConvert.ToDouble(fastDagerPaa.Value) == 0.0 || XsltConvert.ToDouble(fastDagerPaa.Value) > 0.0 && XsltConvert.ToDouble(fastDagerPaa.Value) != teller2) {
        // Two fragments are nested: the inner one captures akn's output for start, and the outer
        // one captures what akm writes from it. Each EndRtfConstruction hands back the writer that
        // was active before.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        akn(runtime, start);
        seq0 = XmlQueryNodeSequence.CreateOrReuse(seq0, runtime.EndRtfConstruction(out output));
        akm(runtime, seq0, 1.0);
        XPathNavigator val0 = runtime.EndRtfConstruction(out output);
        string nyDoseFlagg;
        // When the fixed-days-on condition caused the recursion, the flag is always "0".
        if (XsltConvert.ToDouble(fastDagerPaa.Value) > 0.0 && XsltConvert.ToDouble(fastDagerPaa.Value) != teller2) {
          nyDoseFlagg = "0";
        }
        else {
          seq2 = XmlQueryItemSequence.CreateOrReuse(seq2, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(1.0, 2, runtime));
          // The flag is "1" only when nyDose compares equal to the number 1, fasteUkedager is
          // positive, and its text does not contain the ukedag text; any other combination gives
          // "0".
          nyDoseFlagg = (!runtime.XsltFunctions.EqualityOperator(0.0, nyDose, seq2) || !(XsltConvert.ToDouble(fasteUkedager.Value) > 0.0) || XsltFunctions.Contains(fasteUkedager.Value, ukedag.Value)) ? "0" : "1";
        }
        // The flag is passed as a text fragment node, while the other branches pass a plain number
        // 0.
        seq1 = XmlQueryNodeSequence.CreateOrReuse(seq1, runtime.TextRtfConstruction(nyDoseFlagg, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl"));
        ajq(runtime, current, position, last, val0, slutt, teller, intervall, teller2 + 1.0, fastDagerPaa, fastDagerAv, fasteUkedager, seq1);
        return;
      }
      // Advances teller until it reaches intervall (when intervall > 1) or reaches fastDagerAv + 1
      // (when fastDagerAv > 0). For example, intervall 3 with teller 1 recurses with teller 2, and
      // then 3.
      if (XsltConvert.ToDouble(intervall.Value) > 1.0 && XsltConvert.ToDouble(intervall.Value) != teller || XsltConvert.ToDouble(fastDagerAv.Value) > 0.0 && teller != XsltConvert.ToDouble(fastDagerAv.Value) + 1.0) {
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        akn(runtime, start);
        seq0 = XmlQueryNodeSequence.CreateOrReuse(seq0, runtime.EndRtfConstruction(out output));
        akm(runtime, seq0, 1.0);
        XPathNavigator val1 = runtime.EndRtfConstruction(out output);
        seq3 = XmlQueryItemSequence.CreateOrReuse(seq3, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(0.0, 2, runtime));
        // Here teller grows by one while teller2 and the other counts are passed through
        // unchanged.
        ajq(runtime, current, position, last, val1, slutt, teller + 1.0, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, seq3);
        return;
      }
      // Any slutt other than the literal "-" restarts with teller 1 and the rebuilt start value.
      if (!string.Equals(slutt.Value, "-")) {
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        akn(runtime, start);
        seq0 = XmlQueryNodeSequence.CreateOrReuse(seq0, runtime.EndRtfConstruction(out output));
        akm(runtime, seq0, 1.0);
        XPathNavigator val2 = runtime.EndRtfConstruction(out output);
        seq3 = XmlQueryItemSequence.CreateOrReuse(seq3, (XPathItem)XmlILStorageConverter.DoubleToAtomicValue(0.0, 2, runtime));
        ajq(runtime, current, position, last, val2, slutt, 1.0, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, seq3);
        return;
      }
      // Every element except the last needs a following sibling with a name-58 child; without one,
      // no row is written.
      if (position != last) {
        bool harNeste = false;
        iter_iter0.Create(current, runtime.GetNameFilter(1));
        while (!harNeste && iter_iter0.MoveNext()) {
          iter_iter1.Create(iter_iter0.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(28));
          harNeste = iter_iter1.MoveNext();
        }
        if (!harNeste) {
          return;
        }
      }
      output.WriteStartElementLocalName("tr");
      bool sammeSekvens = false;
      // The first check looks for a name-83 child whose attribute 10 is numerically above 1. Only
      // when that fails does the mere presence of a name-84 child decide.
      iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
      while (!sammeSekvens && iter_iter2.MoveNext()) {
        iter_iter3.Create(iter_iter2.Current, runtime.GetAtomizedName(83), runtime.GetAtomizedName(28));
        while (!sammeSekvens && iter_iter3.MoveNext()) {
          vnav0 = SyncToNavigator(vnav0, iter_iter3.Current);
          sammeSekvens = vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && XsltConvert.ToDouble(vnav0.Value) > 1.0;
        }
      }
      if (!sammeSekvens) {
        iter_iter2.Create(current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(28));
        while (!sammeSekvens && iter_iter2.MoveNext()) {
          iter_iter3.Create(iter_iter2.Current, runtime.GetAtomizedName(84), runtime.GetAtomizedName(28));
          sammeSekvens = iter_iter3.MoveNext();
        }
      }
      if (sammeSekvens) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // Text is Norwegian: "from and including <date>, follow the same dosing sequence as the
        // period <…> to <slutt>".
        output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
        // akn's output is captured into a fragment, and the writer is restored before akm writes
        // its result straight into this cell.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        akn(runtime, start);
        seq0 = XmlQueryNodeSequence.CreateOrReuse(seq0, runtime.EndRtfConstruction(out output));
        akm(runtime, seq0, 1.0);
        output.WriteStringUnchecked(", følg\u00A0samme\u00A0doseringssekvens som\u00A0perioden\u00A0");
        // Collects attribute 10 of each name-58 child, in document order, as the node list akm
        // formats here with 0.0.
        seq1 = XmlQueryNodeSequence.CreateOrReuse(seq1);
        iter_iter2.Create(current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(28));
        while (iter_iter2.MoveNext()) {
          vnav0 = SyncToNavigator(vnav0, iter_iter2.Current);
          if (vnav0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
            seq1.AddClone(vnav0);
          }
        }
        akm(runtime, seq1, 0.0);
        output.WriteStringUnchecked(" til ");
        output.WriteStringUnchecked(slutt.Value);
        // apc writes inside this td, before the cell is closed.
        apc(runtime, current, ukedag, nyDose, fasteUkedager, fastDagerAv, fastDagerPaa, teller2, intervall, teller, slutt, start);
        output.WriteEndElement();
      }
      else {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Fra\u00A0og\u00A0med\u00A0");
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output);
        akn(runtime, start);
        seq0 = XmlQueryNodeSequence.CreateOrReuse(seq0, runtime.EndRtfConstruction(out output));
        akm(runtime, seq0, 1.0);
        output.WriteStringUnchecked(", fortsett\u00A0med\u00A0samme dosering\u00A0som\u00A0");
        // The raw value of start is written as text here, while the first part of the sentence
        // shows start as formatted by akn and akm.
        output.WriteStringUnchecked(start.Value);
        output.WriteEndElement();
      }
      // The navigator is re-pointed at current before moving it, so current itself is not moved;
      // if current has no parent, the marker cell is skipped.
      vnav1 = SyncToNavigator(vnav1, current);
      if (vnav1.MoveToParent()) {
        iter_iter4.Create(vnav1, runtime.GetNameFilter(17), false);
        if (iter_iter4.MoveNext()) {
          output.WriteStartElementUnchecked("td");
          output.StartElementContentUnchecked();
          // Adds one "*" cell when the parent has any descendant matching filter 17.
          output.WriteStringUnchecked("*");
          output.WriteEndElementUnchecked("td");
        }
      }
      // apb writes the row's remaining content before the tr is closed.
      apb(runtime, current, start, slutt, teller, intervall, teller2, fastDagerPaa, fastDagerAv, fasteUkedager, nyDose, ukedag);
      output.WriteEndElement();
    }
    
    /// <summary>
    /// Forwards current and ukedag to ajr, together with a one-item string sequence holding "*" and
    /// two fixed arguments of 1.0.
    /// </summary>
    private static void apb(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator start, XPathNavigator slutt, double teller, XPathNavigator intervall, double teller2, XPathNavigator fastDagerPaa, XPathNavigator fastDagerAv, XPathNavigator fasteUkedager, IList<XPathItem> nyDose, XPathNavigator ukedag) {
      XmlQueryItemSequence seq0 = null;
      seq0 = XmlQueryItemSequence.CreateOrReuse(seq0, (XPathItem)XmlILStorageConverter.StringToAtomicValue("*", 1, runtime));
      ajr(runtime, current, ukedag, 1.0, seq0, 1.0);
    }
}

/*
 * Writes one table cell's text for node n into the XSLT output. bal picks a single branch: the
 * fill text when allFyll is true; otherwise rows filtered by weekday plus area, or by weekday plus
 * clock; otherwise the row at position teller after sorting. The helpers walk n's rows and their
 * children through runtime iterators, using the atomized names held by the runtime m. Each row is
 * written by WriteRow, which emits an attribute value, a separator and an optional fixed label.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {
    private static void bal(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator kolonner, System.Xml.XPath.XPathNavigator unionUnikKlokke, System.Xml.XPath.XPathNavigator unionKlokke, System.Xml.XPath.XPathNavigator unionUnikOmrade, System.Xml.XPath.XPathNavigator unionOmrade, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> allFyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> fyll, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> teller, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ukedag) {
      XmlQueryOutput output = m.Output;
      // allFyll goes through XSLT boolean conversion, so a non-empty sequence counts as true here.
      if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(allFyll)) {
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(fyll));
      }
      else if (HasDescendant(m, n, 68) && HasDescendant(m, n, 69)) {
        WriteMatchingRows(m, output, n, row => IsWeekdayRow(m, row, ukedag) && IsAreaRow(m, row, unionUnikOmrade, teller));
      }
      else if (HasDescendant(m, n, 68) && HasDescendant(m, n, 70)) {
        WriteMatchingRows(m, output, n, row => IsWeekdayRow(m, row, ukedag) && IsClockRow(m, row, unionUnikKlokke, teller));
      }
      else {
        WriteRowAtPosition(m, output, n, teller);
      }
    }

    /// <summary>
    /// MoveNext stops at the first match, so the subtree is only walked until one descendant is
    /// found.
    /// </summary>
    private static bool HasDescendant(XmlQueryRuntime m, XPathNavigator context, int nameFilter) {
      DescendantIterator descendants = new DescendantIterator();
      descendants.Create(context, m.GetNameFilter(nameFilter), false);
      return descendants.MoveNext();
    }

    /// <summary>
    /// Gathers the attribute off every descendant of the row that carries it. These values are then
    /// compared as a whole sequence against ukedag.
    /// </summary>
    private static bool IsWeekdayRow(XmlQueryRuntime m, XPathNavigator row, IList<XPathItem> ukedag) {
      XmlQueryNodeSequence days = XmlQueryNodeSequence.CreateOrReuse(null);
      XPathNavigator attribute = null;
      DescendantIterator descendants = new DescendantIterator();
      descendants.Create(row, m.GetNameFilter(68), false);
      while (descendants.MoveNext()) {
        attribute = SyncToNavigator(attribute, descendants.Current);
        if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
          days.AddClone(attribute);
        }
      }
      return m.XsltFunctions.EqualityOperator(0d, days, ukedag);
    }

    /// <summary>
    /// Returns false straight away when the row has no child of name 79.
    /// </summary>
    private static bool IsAreaRow(XmlQueryRuntime m, XPathNavigator row, XPathNavigator unionUnikOmrade, IList<XPathItem> teller) {
      ElementContentIterator first = new ElementContentIterator();
      first.Create(row, m.GetAtomizedName(79), m.GetAtomizedName(84));
      if (!first.MoveNext()) {
        return false;
      }
      ElementContentIterator areas = new ElementContentIterator();
      areas.Create(row, m.GetAtomizedName(79), m.GetAtomizedName(84));
      XPathNavigator attribute = null;
      while (areas.MoveNext()) {
        attribute = SyncToNavigator(attribute, areas.Current);
        if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))
            && string.Equals(attribute.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1d))) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Only the first child of name 80 is checked, using the first five characters of its value.
    /// </summary>
    private static bool IsClockRow(XmlQueryRuntime m, XPathNavigator row, XPathNavigator unionUnikKlokke, IList<XPathItem> teller) {
      ElementContentIterator clocks = new ElementContentIterator();
      clocks.Create(row, m.GetAtomizedName(80), m.GetAtomizedName(84));
      if (!clocks.MoveNext()) {
        return false;
      }
      string clock = clocks.Current.Value;
      // The slice starts at teller*8-4. For example, teller 2 gives start 12, so characters 12 to
      // 16 are compared, and teller 1 gives characters 4 to 8.
      return string.Equals(XsltFunctions.Substring(clock, 1d, 5d), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8d - 4d, 5d));
    }

    /// <summary>
    /// Makes two passes over the same rows. The first pass only decides whether any row matches, so
    /// that "0" can be written once when none do. The second pass writes each matching row in
    /// document order.
    /// </summary>
    private static void WriteMatchingRows(XmlQueryRuntime m, XmlQueryOutput output, XPathNavigator n, Func<XPathNavigator, bool> matches) {
      bool anyMatch = false;
      ElementContentIterator candidates = new ElementContentIterator();
      candidates.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
      while (candidates.MoveNext()) {
        if (matches(candidates.Current)) {
          anyMatch = true;
          break;
        }
      }
      if (!anyMatch) {
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("0");
        return;
      }
      ElementContentIterator rows = new ElementContentIterator();
      rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
      while (rows.MoveNext()) {
        if (matches(rows.Current)) {
          WriteRow(m, output, rows.Current, "\u00a0\n                  ");
        }
      }
    }

    /// <summary>
    /// Sorts the rows by the string key from FirstAttributeValue for child 79, using collation 0.
    /// It then writes only the row whose 1-based sorted position equals teller; for example, teller
    /// 2 writes the second row.
    /// </summary>
    private static void WriteRowAtPosition(XmlQueryRuntime m, XmlQueryOutput output, XPathNavigator n, IList<XPathItem> teller) {
      XmlQueryNodeSequence sorted = XmlQueryNodeSequence.CreateOrReuse(null);
      XmlSortKeyAccumulator keys = new XmlSortKeyAccumulator();
      keys.Create();
      ElementContentIterator rows = new ElementContentIterator();
      rows.Create(n, m.GetAtomizedName(78), m.GetAtomizedName(84));
      while (rows.MoveNext()) {
        sorted.AddClone(rows.Current);
        XmlCollation collation = m.GetCollation(0);
        keys.AddStringSortKey(collation, FirstAttributeValue(m, rows.Current, 79));
        // Each row gets exactly one key, so the keys stay aligned with the entries in sorted.
        keys.FinishSortKeys();
      }
      sorted.SortByKeys(keys.Keys);
      int position = 0;
      for (int i = 0; i < sorted.Count; i++) {
        XPathNavigator row = sorted[i];
        position++;
        // The position is wrapped as an atomic double so it can be compared with teller in the
        // same way as the other sequence comparisons.
        XmlQueryItemSequence current = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(position), 2, m));
        if (m.XsltFunctions.EqualityOperator(0d, current, teller)) {
          WriteRow(m, output, row, "\u00a0\n                ");
        }
      }
    }

    /// <summary>
    /// The label is added only after the separator, and only when some child of name 95 holds
    /// "true".
    /// </summary>
    private static void WriteRow(XmlQueryRuntime m, XmlQueryOutput output, XPathNavigator row, string separator) {
      output.WriteString(FirstAttributeValue(m, row, 48));
      output.WriteString(separator);
      if (HasTrueChild(m, row)) {
        output.WriteString("Eksakt\u00a0tidspunkt");
      }
    }

    /// <summary>
    /// Returns the attribute from the first child of the given name that has one, skipping children
    /// without it. It returns an empty string when there is none.
    /// </summary>
    private static string FirstAttributeValue(XmlQueryRuntime m, XPathNavigator parent, int childName) {
      ElementContentIterator children = new ElementContentIterator();
      children.Create(parent, m.GetAtomizedName(childName), m.GetAtomizedName(84));
      XPathNavigator attribute = null;
      while (children.MoveNext()) {
        attribute = SyncToNavigator(attribute, children.Current);
        if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
          return attribute.Value;
        }
      }
      return "";
    }

    private static bool HasTrueChild(XmlQueryRuntime m, XPathNavigator row) {
      ElementContentIterator flags = new ElementContentIterator();
      flags.Create(row, m.GetAtomizedName(95), m.GetAtomizedName(84));
      while (flags.MoveNext()) {
        // The match is exact and case-sensitive with no trimming, so "True" or " true" do not
        // count.
        if (string.Equals(flags.Current.Value, "true")) {
          return true;
        }
      }
      return false;
    }
}

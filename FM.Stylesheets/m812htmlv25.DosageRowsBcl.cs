/*
 * Renders dosage entries from an XML source as HTML table rows through the output writer of the
 * XSLT runtime. bcl writes nothing unless the context node n has a child with atomized name 57 in
 * namespace 41. For the first position it writes a header row of th cells, then hands off to bcm
 * for the data row. bcm writes the start, end and dose cells and calls bcn inside the same tr; bco
 * writes three further dose-style cells and calls bcp for the last one. Header and data cells use
 * the same per-column test, so cells line up under their headings.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.CodeDom.Compiler;
public static partial class m812htmlv25 {
  
  /// <summary>
  /// Emits the optional header row and then the data row for one context node n. position is that
  /// node's position as a double, and doseringOK is only passed on to bcm.
  /// </summary>
  private static void bcl(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator doseringOK) {
    ElementContentIterator children = default(ElementContentIterator);
    XPathNavigator startParent = default(XPathNavigator);
    DescendantIterator startIter = default(DescendantIterator);
    XPathNavigator endParent = default(XPathNavigator);
    DescendantIterator endIter = default(DescendantIterator);
    XPathNavigator doseParent = default(XPathNavigator);
    DescendantIterator doseIter = default(DescendantIterator);
    XPathNavigator rateParent = default(XPathNavigator);
    DescendantIterator rateIter = default(DescendantIterator);
    XPathNavigator maxDailyParent = default(XPathNavigator);
    DescendantIterator maxDailyIter = default(DescendantIterator);
    XPathNavigator maxPeriodParent = default(XPathNavigator);
    DescendantIterator maxPeriodIter = default(DescendantIterator);
    XPathNavigator periodParent = default(XPathNavigator);
    DescendantIterator periodIter = default(DescendantIterator);
    XPathNavigator minDoseParent = default(XPathNavigator);
    DescendantIterator minDoseIter = default(DescendantIterator);
    XPathNavigator intervalParent = default(XPathNavigator);
    DescendantIterator intervalIter = default(DescendantIterator);
    XmlQueryOutput wri = m.Output;
    // Only children of n with atomized name 57 in namespace 41 count here. Without one, the method
    // returns before writing either the header or the data row.
    children.Create(n, m.GetAtomizedName(57), m.GetAtomizedName(41));
    if (!children.MoveNext()) {
      return;
    }
    // Only the node at position 1 writes the header. Three nodes that all pass the check above
    // give one header followed by three data rows, and nodes at position 2 or later write only
    // their data row.
    if (position == 1d) {
      wri.WriteStartElementLocalName("tr");
      // Each column is decided from the parent of n, not from n itself. A DescendantIterator that
      // excludes the parent finds any matching element in the subtrees of n and its siblings, so a
      // column appears if any entry has that element. If n has no parent, MoveToParent fails and
      // the column is left out.
      startParent = SyncToNavigator(startParent, n);
      if (startParent.MoveToParent()) {
        // Filter 27 decides the first column, the same filter bcm uses for its start cell. The
        // content of the tr is started explicitly before this first th is written inside it.
        startIter.Create(startParent, m.GetNameFilter(27), false);
        if (startIter.MoveNext()) {
          wri.StartElementContentUnchecked();
          wri.WriteStartElementUnchecked("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Start");
          wri.WriteEndElementUnchecked("th");
        }
      }
      endParent = SyncToNavigator(endParent, n);
      if (endParent.MoveToParent()) {
        endIter.Create(endParent, m.GetNameFilter(49), false);
        if (endIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Slutt");
          wri.WriteEndElement();
        }
      }
      // The order of these blocks sets the column order: filters 27, 49, 17, 28, 50, 51, 52, 53,
      // then 47. A data cell sits under the right heading only if the data cells follow this same
      // order.
      doseParent = SyncToNavigator(doseParent, n);
      if (doseParent.MoveToParent()) {
        doseIter.Create(doseParent, m.GetNameFilter(17), false);
        if (doseIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Enkeltdose");
          wri.WriteEndElement();
        }
      }
      rateParent = SyncToNavigator(rateParent, n);
      if (rateParent.MoveToParent()) {
        rateIter.Create(rateParent, m.GetNameFilter(28), false);
        if (rateIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Infusjonshastighet");
          wri.WriteEndElement();
        }
      }
      maxDailyParent = SyncToNavigator(maxDailyParent, n);
      if (maxDailyParent.MoveToParent()) {
        maxDailyIter.Create(maxDailyParent, m.GetNameFilter(50), false);
        if (maxDailyIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          // The labels use non-breaking spaces, so the words of a multi-word heading stay together
          // on one line in the rendered table.
          wri.WriteStringUnchecked("Maks\u00A0døgndose");
          wri.WriteEndElement();
        }
      }
      maxPeriodParent = SyncToNavigator(maxPeriodParent, n);
      if (maxPeriodParent.MoveToParent()) {
        maxPeriodIter.Create(maxPeriodParent, m.GetNameFilter(51), false);
        if (maxPeriodIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
          wri.WriteEndElement();
        }
      }
      periodParent = SyncToNavigator(periodParent, n);
      if (periodParent.MoveToParent()) {
        periodIter.Create(periodParent, m.GetNameFilter(52), false);
        if (periodIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
          wri.WriteEndElement();
        }
      }
      minDoseParent = SyncToNavigator(minDoseParent, n);
      if (minDoseParent.MoveToParent()) {
        minDoseIter.Create(minDoseParent, m.GetNameFilter(53), false);
        if (minDoseIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
          wri.WriteEndElement();
        }
      }
      intervalParent = SyncToNavigator(intervalParent, n);
      if (intervalParent.MoveToParent()) {
        intervalIter.Create(intervalParent, m.GetNameFilter(47), false);
        if (intervalIter.MoveNext()) {
          wri.WriteStartElementLocalName("th");
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("Tidsintervall");
          wri.WriteEndElement();
        }
      }
      // Closes the header tr. If no filter matched under the parent, an empty tr is still written.
      wri.WriteEndElement();
    }
    // The data row follows the header, so on position 1 the header always comes first in the
    // output.
    bcm(m, n, doseringOK);
  }


  /// <summary>
  /// Writes one data tr for n, with cells that use the same column tests and order as the header in
  /// bcl. The start, end and dose cells come first. The row is closed only after bcn returns, so
  /// anything bcn writes lands inside this tr.
  /// </summary>
  private static void bcm(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
    XPathNavigator startParent = default(XPathNavigator);
    DescendantIterator startIter = default(DescendantIterator);
    ElementContentIterator startCheck = default(ElementContentIterator);
    XmlQueryNodeSequence startValues = default(XmlQueryNodeSequence);
    ElementContentIterator startChildren = default(ElementContentIterator);
    XPathNavigator startValue = default(XPathNavigator), endParent = default(XPathNavigator);
    DescendantIterator endIter = default(DescendantIterator);
    ElementContentIterator endCheck = default(ElementContentIterator);
    XmlQueryNodeSequence endValues = default(XmlQueryNodeSequence);
    ElementContentIterator endChildren = default(ElementContentIterator);
    XPathNavigator endValue = default(XPathNavigator), doseParent = default(XPathNavigator);
    DescendantIterator doseIter = default(DescendantIterator), doseCheck = default(DescendantIterator), doseValueIter = default(DescendantIterator);
    XPathNavigator doseValue = default(XPathNavigator);
    DescendantIterator doseUnitIter = default(DescendantIterator);
    XPathNavigator doseUnit = default(XPathNavigator);
    XmlQueryOutput wri = m.Output;
    wri.WriteStartElementLocalName("tr");
    startParent = SyncToNavigator(startParent, n);
    if (startParent.MoveToParent()) {
      startIter.Create(startParent, m.GetNameFilter(27), false);
      if (startIter.MoveNext()) {
        // Every cell gets width 25% as an attribute before any content is written, because
        // attributes must come before child content in the output writer.
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        // The start value comes only from direct children of n with atomized name 74. When n has
        // none, the td is closed empty instead of showing "-" as the dose-style cells do.
        startCheck.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
        if (startCheck.MoveNext()) {
          // A reused or new sequence collects a clone of attribute 34 (namespace 1) from each such
          // child, and children without that attribute are skipped. For example, two children
          // where only one has the attribute give a one-item sequence.
          startValues = XmlQueryNodeSequence.CreateOrReuse(startValues);
          XmlQueryNodeSequence startTarget = startValues;
          startChildren.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
          while (startChildren.MoveNext()) {
            startValue = SyncToNavigator(startValue, startChildren.Current);
            if (startValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              startTarget.AddClone(startValue);
              startTarget = startValues;
            }
          }
          // The collected attribute nodes are handed to are together with 0. The sequence may be
          // empty when no child carried attribute 34.
          are(m, startValues, 0d);
        }
        wri.WriteEndElement();
      }
    }
    endParent = SyncToNavigator(endParent, n);
    if (endParent.MoveToParent()) {
      endIter.Create(endParent, m.GetNameFilter(49), false);
      if (endIter.MoveNext()) {
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        // The end cell repeats the start logic for children with atomized name 122. Its column
        // test uses filter 49 on the parent, matching the second header.
        endCheck.Create(n, m.GetAtomizedName(122), m.GetAtomizedName(41));
        if (endCheck.MoveNext()) {
          endValues = XmlQueryNodeSequence.CreateOrReuse(endValues);
          XmlQueryNodeSequence endTarget = endValues;
          endChildren.Create(n, m.GetAtomizedName(122), m.GetAtomizedName(41));
          while (endChildren.MoveNext()) {
            endValue = SyncToNavigator(endValue, endChildren.Current);
            if (endValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              endTarget.AddClone(endValue);
              endTarget = endValues;
            }
          }
          are(m, endValues, 0d);
        }
        wri.WriteEndElement();
      }
    }
    doseParent = SyncToNavigator(doseParent, n);
    if (doseParent.MoveToParent()) {
      doseIter.Create(doseParent, m.GetNameFilter(17), false);
      if (doseIter.MoveNext()) {
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        // Unlike the start and end cells, the dose value is looked up among all descendants of n
        // that match filter 17, not just its direct children.
        doseCheck.Create(n, m.GetNameFilter(17), false);
        if (doseCheck.MoveNext()) {
          wri.StartElementContentUnchecked();
          // The amount is attribute 34 of the first matching descendant that has it, and the break
          // ignores later matches. If no match has the attribute, amount stays empty and the cell
          // begins with the non-breaking space.
          string amount = "";
          doseValueIter.Create(n, m.GetNameFilter(17), false);
          while (doseValueIter.MoveNext()) {
            doseValue = SyncToNavigator(doseValue, doseValueIter.Current);
            if (doseValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = doseValue.Value;
              break;
            }
          }
          // Amount and unit are joined by a non-breaking space. An amount of 5 and a unit of mg
          // render as 5, a non-breaking space, then mg, which keeps the pair on one line.
          wri.WriteStringUnchecked(amount);
          wri.WriteStringUnchecked("\u00A0");
          string unit = "";
          // The unit search starts again from n and takes attribute 58 from the first matching
          // descendant that has it. That element need not be the one that supplied the amount.
          doseUnitIter.Create(n, m.GetNameFilter(17), false);
          while (doseUnitIter.MoveNext()) {
            doseUnit = SyncToNavigator(doseUnit, doseUnitIter.Current);
            if (doseUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = doseUnit.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(unit);
        } else {
          // Reached when some sibling has a filter-17 element but n does not. The column still
          // exists, so this row shows "-" to keep its cells aligned with the header.
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("-");
        }
        wri.WriteEndElement();
      }
    }
    // bcn runs before the tr is closed, so its output belongs to this row.
    bcn(m, n, doseringOK);
    wri.WriteEndElement();
  }


  /// <summary>
  /// Writes the cells for filters 51, 52 and 53 in the same order as their headers in bcl, then
  /// calls bcp for filter 47. It opens no tr, so its td elements go into whatever element is open
  /// in m.Output when it is called.
  /// </summary>
  private static void bco(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
    XPathNavigator maxPeriodParent = default(XPathNavigator);
    DescendantIterator maxPeriodIter = default(DescendantIterator), maxPeriodCheck = default(DescendantIterator), maxPeriodValueIter = default(DescendantIterator);
    XPathNavigator maxPeriodValue = default(XPathNavigator);
    DescendantIterator maxPeriodUnitIter = default(DescendantIterator);
    XPathNavigator maxPeriodUnit = default(XPathNavigator), periodParent = default(XPathNavigator);
    DescendantIterator periodIter = default(DescendantIterator), periodCheck = default(DescendantIterator), periodValueIter = default(DescendantIterator);
    XPathNavigator periodValue = default(XPathNavigator);
    DescendantIterator periodUnitIter = default(DescendantIterator);
    XPathNavigator periodUnit = default(XPathNavigator), minDoseParent = default(XPathNavigator);
    DescendantIterator minDoseIter = default(DescendantIterator), minDoseCheck = default(DescendantIterator), minDoseValueIter = default(DescendantIterator);
    XPathNavigator minDoseValue = default(XPathNavigator);
    DescendantIterator minDoseUnitIter = default(DescendantIterator);
    XPathNavigator minDoseUnit = default(XPathNavigator);
    XmlQueryOutput wri = m.Output;
    maxPeriodParent = SyncToNavigator(maxPeriodParent, n);
    if (maxPeriodParent.MoveToParent()) {
      maxPeriodIter.Create(maxPeriodParent, m.GetNameFilter(51), false);
      if (maxPeriodIter.MoveNext()) {
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        // Each column is decided from the parent, but the value check looks only at the
        // descendants of n. A row whose own subtree lacks the element while a sibling's has it
        // gets "-".
        maxPeriodCheck.Create(n, m.GetNameFilter(51), false);
        if (maxPeriodCheck.MoveNext()) {
          wri.StartElementContentUnchecked();
          string amount = "";
          // Attribute 34 of the first filter-51 descendant that has it becomes the amount; later
          // descendants are never read.
          maxPeriodValueIter.Create(n, m.GetNameFilter(51), false);
          while (maxPeriodValueIter.MoveNext()) {
            maxPeriodValue = SyncToNavigator(maxPeriodValue, maxPeriodValueIter.Current);
            if (maxPeriodValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = maxPeriodValue.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(amount);
          wri.WriteStringUnchecked("\u00A0");
          string unit = "";
          // The unit search is separate from the amount search, so amount and unit can come from
          // different filter-51 descendants.
          maxPeriodUnitIter.Create(n, m.GetNameFilter(51), false);
          while (maxPeriodUnitIter.MoveNext()) {
            maxPeriodUnit = SyncToNavigator(maxPeriodUnit, maxPeriodUnitIter.Current);
            if (maxPeriodUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = maxPeriodUnit.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(unit);
        } else {
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("-");
        }
        wri.WriteEndElement();
      }
    }
    // The period column follows the same pattern for filter 52. Its header is the seventh in bcl,
    // right after the filter-51 one.
    periodParent = SyncToNavigator(periodParent, n);
    if (periodParent.MoveToParent()) {
      periodIter.Create(periodParent, m.GetNameFilter(52), false);
      if (periodIter.MoveNext()) {
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        periodCheck.Create(n, m.GetNameFilter(52), false);
        if (periodCheck.MoveNext()) {
          wri.StartElementContentUnchecked();
          string amount = "";
          // Same rule as the dose cell: the first descendant carrying attribute 34 wins, and if
          // none does the amount stays an empty string.
          periodValueIter.Create(n, m.GetNameFilter(52), false);
          while (periodValueIter.MoveNext()) {
            periodValue = SyncToNavigator(periodValue, periodValueIter.Current);
            if (periodValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = periodValue.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(amount);
          wri.WriteStringUnchecked("\u00A0");
          string unit = "";
          periodUnitIter.Create(n, m.GetNameFilter(52), false);
          while (periodUnitIter.MoveNext()) {
            periodUnit = SyncToNavigator(periodUnit, periodUnitIter.Current);
            if (periodUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = periodUnit.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(unit);
        } else {
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("-");
        }
        wri.WriteEndElement();
      }
    }
    // The minimum-dose column uses filter 53 in the same way. With no match under the parent, no
    // td is written at all, just as no th was written.
    minDoseParent = SyncToNavigator(minDoseParent, n);
    if (minDoseParent.MoveToParent()) {
      minDoseIter.Create(minDoseParent, m.GetNameFilter(53), false);
      if (minDoseIter.MoveNext()) {
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        minDoseCheck.Create(n, m.GetNameFilter(53), false);
        if (minDoseCheck.MoveNext()) {
          wri.StartElementContentUnchecked();
          string amount = "";
          minDoseValueIter.Create(n, m.GetNameFilter(53), false);
          while (minDoseValueIter.MoveNext()) {
            minDoseValue = SyncToNavigator(minDoseValue, minDoseValueIter.Current);
            if (minDoseValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = minDoseValue.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(amount);
          wri.WriteStringUnchecked("\u00A0");
          string unit = "";
          // The unit comes from attribute 58 of the first filter-53 descendant that has it, and is
          // empty if none does.
          minDoseUnitIter.Create(n, m.GetNameFilter(53), false);
          while (minDoseUnitIter.MoveNext()) {
            minDoseUnit = SyncToNavigator(minDoseUnit, minDoseUnitIter.Current);
            if (minDoseUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = minDoseUnit.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(unit);
        } else {
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("-");
        }
        wri.WriteEndElement();
      }
    }
    // bcp appends the last column after these three cells, keeping the cell order the same as the
    // header order.
    bcp(m, n, doseringOK);
  }


  /// <summary>
  /// Writes the final column for filter 47, matching the last header cell in bcl. It uses the same
  /// amount-and-unit logic and opens or closes no row of its own.
  /// </summary>
  private static void bcp(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
    XPathNavigator intervalParent = default(XPathNavigator);
    DescendantIterator intervalIter = default(DescendantIterator), intervalCheck = default(DescendantIterator), intervalValueIter = default(DescendantIterator);
    XPathNavigator intervalValue = default(XPathNavigator);
    DescendantIterator intervalUnitIter = default(DescendantIterator);
    XPathNavigator intervalUnit = default(XPathNavigator);
    XmlQueryOutput wri = m.Output;
    intervalParent = SyncToNavigator(intervalParent, n);
    if (intervalParent.MoveToParent()) {
      intervalIter.Create(intervalParent, m.GetNameFilter(47), false);
      if (intervalIter.MoveNext()) {
        wri.WriteStartElementLocalName("td");
        wri.WriteStartAttributeUnchecked("width");
        wri.WriteStringUnchecked("25%");
        wri.WriteEndAttributeUnchecked();
        intervalCheck.Create(n, m.GetNameFilter(47), false);
        // The test is on the descendants of n. A row without a filter-47 element, in a table where
        // another row has one, falls through to "-".
        if (intervalCheck.MoveNext()) {
          wri.StartElementContentUnchecked();
          string amount = "";
          intervalValueIter.Create(n, m.GetNameFilter(47), false);
          while (intervalValueIter.MoveNext()) {
            intervalValue = SyncToNavigator(intervalValue, intervalValueIter.Current);
            if (intervalValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = intervalValue.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(amount);
          wri.WriteStringUnchecked("\u00A0");
          string unit = "";
          // As in the other cells, the unit lookup stops at the first descendant with attribute
          // 58. For an interval with amount 8 and unit h, the cell shows 8, a non-breaking space,
          // then h.
          intervalUnitIter.Create(n, m.GetNameFilter(47), false);
          while (intervalUnitIter.MoveNext()) {
            intervalUnit = SyncToNavigator(intervalUnit, intervalUnitIter.Current);
            if (intervalUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = intervalUnit.Value;
              break;
            }
          }
          wri.WriteStringUnchecked(unit);
        } else {
          // The "-" placeholder keeps this last cell in the row even when n itself has no interval
          // element.
          wri.StartElementContentUnchecked();
          wri.WriteStringUnchecked("-");
        }
        wri.WriteEndElement();
      }
    }
  }
}

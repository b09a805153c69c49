public static partial class m812htmlv25 {
  
  // Writes the header row of the dosage table when requested, then the dosage row
  private static void baz(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double mål, System.Xml.XPath.XPathNavigator doseringOK) {
    // None of these iterators or parent navigators is shared between columns. Each header column
    // gets its own pair, so moving one navigator to the parent cannot disturb the search for
    // another column.
    System.Xml.Xsl.Runtime.ElementContentIterator childIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.XPath.XPathNavigator startParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator startIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator endParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator endIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator doseParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator doseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator rateParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator rateIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxDailyParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxDailyIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxInPeriodParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxInPeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxPeriodParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxPeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator minInPeriodParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator minInPeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator intervalParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator intervalIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    // Every element and text node below goes through this one output writer. The order of the
    // calls is the order of the HTML produced.
    System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
    
    // Lists the child elements of n that match the atomized names 57 and 84. Only whether such a
    // child exists matters here; its content is never read.
    childIterator.Create(n, m.GetAtomizedName(57), m.GetAtomizedName(84));
    // If n has no matching child, nothing is written: no header row and no dosage row.
    if (childIterator.MoveNext()) {
      
      // The header row is written only when mål is exactly 1. For example, with mål = 0 or mål = 2
      // it is skipped, but bba below still writes the dosage row.
      if (mål == 1) {
        
        // Element [NamespaceUri = "", LocalName = "tr"]
        output.WriteStartElementLocalName("tr");
        
        // Each header column uses the same test. The navigator is moved from n to its parent, and
        // the column is added only if any descendant of that parent matches the column's name
        // filter. That parent's descendants include n's siblings and their contents, not just n
        // itself.
        startParent = SyncToNavigator(startParent, n);
        if (startParent.MoveToParent()) {
          // The false argument leaves the parent node out of the search. Filter 74 is the same
          // filter bba uses to decide whether to write the start cell, so this header and that
          // cell appear or disappear together.
          startIterator.Create(startParent, m.GetNameFilter(74), false);
          if (startIterator.MoveNext()) {
            
            // StartTag [Specified = "true"]
            output.StartElementContentUnchecked();
            
            // Element [NamespaceUri = "", LocalName = "th"]
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            
            // String Constant : Start
            output.WriteStringUnchecked("Start");
            
            // EndTag
            output.WriteEndElementUnchecked("th");
          }
        }
        
        // The end column follows the same parent-descendant test with filter 75, the filter bba
        // checks before writing the end cell.
        endParent = SyncToNavigator(endParent, n);
        if (endParent.MoveToParent()) {
          endIterator.Create(endParent, m.GetNameFilter(75), false);
          if (endIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Slutt");
            output.WriteEndElement();
          }
        }
        
        // Filter 36 decides the single dose column. bba tests the same filter on the same parent,
        // which keeps the header and data cells in step.
        doseParent = SyncToNavigator(doseParent, n);
        if (doseParent.MoveToParent()) {
          doseIterator.Create(doseParent, m.GetNameFilter(36), false);
          if (doseIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Enkeltdose");
            output.WriteEndElement();
          }
        }
        
        // Filter 71 decides the infusion rate column. No cell in this file is tied to filter 71.
        rateParent = SyncToNavigator(rateParent, n);
        if (rateParent.MoveToParent()) {
          rateIterator.Create(rateParent, m.GetNameFilter(71), false);
          if (rateIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Infusjonshastighet");
            output.WriteEndElement();
          }
        }
        
        // Filter 76 decides the maximum daily dose column. No cell in this file is tied to filter
        // 76.
        maxDailyParent = SyncToNavigator(maxDailyParent, n);
        if (maxDailyParent.MoveToParent()) {
          maxDailyIterator.Create(maxDailyParent, m.GetNameFilter(76), false);
          if (maxDailyIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Maks\u00A0døgndose");
            output.WriteEndElement();
          }
        }
        
        // Filters 77, 78 and 79 match the filters that bbc tests before writing its three cells.
        maxInPeriodParent = SyncToNavigator(maxInPeriodParent, n);
        if (maxInPeriodParent.MoveToParent()) {
          maxInPeriodIterator.Create(maxInPeriodParent, m.GetNameFilter(77), false);
          if (maxInPeriodIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
            output.WriteEndElement();
          }
        }
        
        maxPeriodParent = SyncToNavigator(maxPeriodParent, n);
        if (maxPeriodParent.MoveToParent()) {
          maxPeriodIterator.Create(maxPeriodParent, m.GetNameFilter(78), false);
          if (maxPeriodIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
            output.WriteEndElement();
          }
        }
        
        minInPeriodParent = SyncToNavigator(minInPeriodParent, n);
        if (minInPeriodParent.MoveToParent()) {
          minInPeriodIterator.Create(minInPeriodParent, m.GetNameFilter(79), false);
          if (minInPeriodIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
            output.WriteEndElement();
          }
        }
        
        // Filter 72 is the last header column. It pairs with the time interval cell written by
        // bbd.
        intervalParent = SyncToNavigator(intervalParent, n);
        if (intervalParent.MoveToParent()) {
          intervalIterator.Create(intervalParent, m.GetNameFilter(72), false);
          if (intervalIterator.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tidsintervall");
            output.WriteEndElement();
          }
        }
        
        // EndTag
        output.WriteEndElement();
      }
      
      // The dosage row is written whenever the child check at the top passed, whether or not a
      // header row was written first.
      bba(m, n, doseringOK);
    }
  }
  
  // Writes the dosage row: start, end and single dose cells, then the remaining cells
  private static void bba(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
    System.Xml.XPath.XPathNavigator startParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator startIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.ElementContentIterator startChildIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence startValues = null;
    System.Xml.Xsl.Runtime.ElementContentIterator startValueIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.XPath.XPathNavigator startValue = null, endParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator endIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.ElementContentIterator endChildIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence endValues = null;
    System.Xml.Xsl.Runtime.ElementContentIterator endValueIterator = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.XPath.XPathNavigator endValue = null, doseParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator doseIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator doseCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator doseAmountIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator doseAmount = null;
    System.Xml.Xsl.Runtime.DescendantIterator doseUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator doseUnit = null;
    System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
    
    // Element [NamespaceUri = "", LocalName = "tr"]
    output.WriteStartElementLocalName("tr");
    
    // The start cell appears only when the parent-descendant test with filter 74 matches, the same
    // test baz uses for the Start header. This keeps the number of td cells equal to the number of
    // th cells.
    startParent = SyncToNavigator(startParent, n);
    if (startParent.MoveToParent()) {
      startIterator.Create(startParent, m.GetNameFilter(74), false);
      if (startIterator.MoveNext()) {
        
        // Element [NamespaceUri = "", LocalName = "td"]
        output.WriteStartElementLocalName("td");
        
        // Attribute [NamespaceUri = "", LocalName = "width"]
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        // The cell's content comes from n's own child elements with atomized names 74 and 84. If
        // there are none, the td is closed empty.
        startChildIterator.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(84));
        if (startChildIterator.MoveNext()) {
          // CreateOrReuse either creates the sequence or reuses the one passed in. Since
          // startValues is null here, a fresh sequence is produced and filled below.
          startValues = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startValues);
          startValueIterator.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(84));
          // Goes through every matching child. From each one it keeps only the attribute with
          // atomized names 34 and 1; children without that attribute add nothing.
          while (startValueIterator.MoveNext()) {
            startValue = SyncToNavigator(startValue, startValueIterator.Current);
            if (startValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              // The attribute node itself is added to the sequence with AddClone, so the shared
              // startValue navigator can be moved again on the next loop pass without affecting
              // what was collected.
              startValues.AddClone(startValue);
            }
          }
          // The collected attribute nodes are passed to are together with the number 0.
          are(m, startValues, 0d);
        }
        
        // EndTag
        output.WriteEndElement();
      }
    }
    
    // The end column's presence is tested with filter 75, but its content is read below from n's
    // children with atomized name 122 rather than 75.
    endParent = SyncToNavigator(endParent, n);
    if (endParent.MoveToParent()) {
      endIterator.Create(endParent, m.GetNameFilter(75), false);
      if (endIterator.MoveNext()) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        // Children matching names 122 and 84 are collected in the same way as the start values,
        // through attribute names 34 and 1, and are also passed to are with 0.
        endChildIterator.Create(n, m.GetAtomizedName(122), m.GetAtomizedName(84));
        if (endChildIterator.MoveNext()) {
          endValues = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(endValues);
          endValueIterator.Create(n, m.GetAtomizedName(122), m.GetAtomizedName(84));
          while (endValueIterator.MoveNext()) {
            endValue = SyncToNavigator(endValue, endValueIterator.Current);
            if (endValue.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              endValues.AddClone(endValue);
            }
          }
          are(m, endValues, 0d);
        }
        
        output.WriteEndElement();
      }
    }
    
    // The single dose cell is written only if some descendant of n's parent matches filter 36. Its
    // content is then decided by n's own descendants.
    doseParent = SyncToNavigator(doseParent, n);
    if (doseParent.MoveToParent()) {
      doseIterator.Create(doseParent, m.GetNameFilter(36), false);
      if (doseIterator.MoveNext()) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        // This looks at n's descendants only. A sibling entry can therefore create the column
        // while this entry has no dose, and then the else branch writes "-" so the row keeps the
        // same number of cells.
        doseCheckIterator.Create(n, m.GetNameFilter(36), false);
        if (doseCheckIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          
          // The amount is taken from the first matching descendant that has attribute 34 in
          // namespace 1. If none has it, amount stays empty and the cell starts with the space.
          string amount = "";
          doseAmountIterator.Create(n, m.GetNameFilter(36), false);
          while (doseAmountIterator.MoveNext()) {
            doseAmount = SyncToNavigator(doseAmount, doseAmountIterator.Current);
            if (doseAmount.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = doseAmount.Value;
              break;
            }
          }
          output.WriteStringUnchecked(amount);
          // A non-breaking space separates amount and unit, so a value such as "5 mg" does not
          // wrap inside the cell.
          output.WriteStringUnchecked("\u00A0");
          
          // The unit is found by its own search and can come from a different element than the
          // amount. For example, with descendants A (58 = "mg", no 34) and B (34 = "5", 58 =
          // "ml"), the cell reads "5 mg".
          string unit = "";
          doseUnitIterator.Create(n, m.GetNameFilter(36), false);
          while (doseUnitIterator.MoveNext()) {
            doseUnit = SyncToNavigator(doseUnit, doseUnitIterator.Current);
            if (doseUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = doseUnit.Value;
              break;
            }
          }
          output.WriteStringUnchecked(unit);
        } else {
          // Nothing matched filter 36 among n's descendants, so a dash fills the cell in place of
          // a value.
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("-");
        }
        
        output.WriteEndElement();
      }
    }
    
    // The remaining cells are written inside the same tr before it is closed, so bbb must not
    // close the row itself.
    bbb(m, n, doseringOK);
    
    // EndTag
    output.WriteEndElement();
  }
  
  // Writes the cells for maximum dose in a period, that period and minimum dose in a period
  private static void bbc(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
    System.Xml.XPath.XPathNavigator maxInPeriodParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxInPeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator maxInPeriodCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator maxInPeriodAmountIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxInPeriodAmount = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxInPeriodUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxInPeriodUnit = null, maxPeriodParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxPeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator maxPeriodCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator maxPeriodAmountIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxPeriodAmount = null;
    System.Xml.Xsl.Runtime.DescendantIterator maxPeriodUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator maxPeriodUnit = null, minInPeriodParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator minInPeriodIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator minInPeriodCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator minInPeriodAmountIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator minInPeriodAmount = null;
    System.Xml.Xsl.Runtime.DescendantIterator minInPeriodUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator minInPeriodUnit = null;
    System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
    
    // Each of the three cells here follows the same steps as the single dose cell in bba. First
    // the parent-descendant test decides whether the td exists, then n's descendants give either
    // amount and unit or a dash.
    maxInPeriodParent = SyncToNavigator(maxInPeriodParent, n);
    if (maxInPeriodParent.MoveToParent()) {
      maxInPeriodIterator.Create(maxInPeriodParent, m.GetNameFilter(77), false);
      if (maxInPeriodIterator.MoveNext()) {
        
        // Element [NamespaceUri = "", LocalName = "td"]
        output.WriteStartElementLocalName("td");
        
        // Attribute [NamespaceUri = "", LocalName = "width"]
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        // Same filter 77 as the header test above, but applied only to n's descendants to decide
        // between a value and the dash.
        maxInPeriodCheckIterator.Create(n, m.GetNameFilter(77), false);
        if (maxInPeriodCheckIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          
          string amount = "";
          maxInPeriodAmountIterator.Create(n, m.GetNameFilter(77), false);
          while (maxInPeriodAmountIterator.MoveNext()) {
            maxInPeriodAmount = SyncToNavigator(maxInPeriodAmount, maxInPeriodAmountIterator.Current);
            // Only the first descendant carrying attribute 34 supplies the amount, because the
            // loop breaks as soon as it finds one.
            if (maxInPeriodAmount.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = maxInPeriodAmount.Value;
              break;
            }
          }
          output.WriteStringUnchecked(amount);
          output.WriteStringUnchecked("\u00A0");
          
          string unit = "";
          maxInPeriodUnitIterator.Create(n, m.GetNameFilter(77), false);
          while (maxInPeriodUnitIterator.MoveNext()) {
            maxInPeriodUnit = SyncToNavigator(maxInPeriodUnit, maxInPeriodUnitIterator.Current);
            // The unit uses attribute 58 and its own break, independent of which element supplied
            // the amount.
            if (maxInPeriodUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = maxInPeriodUnit.Value;
              break;
            }
          }
          output.WriteStringUnchecked(unit);
        } else {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("-");
        }
        
        // EndTag
        output.WriteEndElement();
      }
    }
    
    // The period cell with filter 78 is built the same way. Its amount and unit come from
    // attributes 34 and 58 of the first descendants that carry them.
    maxPeriodParent = SyncToNavigator(maxPeriodParent, n);
    if (maxPeriodParent.MoveToParent()) {
      maxPeriodIterator.Create(maxPeriodParent, m.GetNameFilter(78), false);
      if (maxPeriodIterator.MoveNext()) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        maxPeriodCheckIterator.Create(n, m.GetNameFilter(78), false);
        if (maxPeriodCheckIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          
          string amount = "";
          maxPeriodAmountIterator.Create(n, m.GetNameFilter(78), false);
          while (maxPeriodAmountIterator.MoveNext()) {
            maxPeriodAmount = SyncToNavigator(maxPeriodAmount, maxPeriodAmountIterator.Current);
            if (maxPeriodAmount.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = maxPeriodAmount.Value;
              break;
            }
          }
          output.WriteStringUnchecked(amount);
          output.WriteStringUnchecked("\u00A0");
          
          string unit = "";
          maxPeriodUnitIterator.Create(n, m.GetNameFilter(78), false);
          while (maxPeriodUnitIterator.MoveNext()) {
            maxPeriodUnit = SyncToNavigator(maxPeriodUnit, maxPeriodUnitIterator.Current);
            if (maxPeriodUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = maxPeriodUnit.Value;
              break;
            }
          }
          output.WriteStringUnchecked(unit);
        } else {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("-");
        }
        
        output.WriteEndElement();
      }
    }
    
    // The minimum dose cell uses filter 79. Its header, from baz, appears under the same
    // parent-descendant condition.
    minInPeriodParent = SyncToNavigator(minInPeriodParent, n);
    if (minInPeriodParent.MoveToParent()) {
      minInPeriodIterator.Create(minInPeriodParent, m.GetNameFilter(79), false);
      if (minInPeriodIterator.MoveNext()) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        minInPeriodCheckIterator.Create(n, m.GetNameFilter(79), false);
        if (minInPeriodCheckIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          
          string amount = "";
          minInPeriodAmountIterator.Create(n, m.GetNameFilter(79), false);
          while (minInPeriodAmountIterator.MoveNext()) {
            minInPeriodAmount = SyncToNavigator(minInPeriodAmount, minInPeriodAmountIterator.Current);
            if (minInPeriodAmount.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = minInPeriodAmount.Value;
              break;
            }
          }
          output.WriteStringUnchecked(amount);
          output.WriteStringUnchecked("\u00A0");
          
          string unit = "";
          minInPeriodUnitIterator.Create(n, m.GetNameFilter(79), false);
          while (minInPeriodUnitIterator.MoveNext()) {
            minInPeriodUnit = SyncToNavigator(minInPeriodUnit, minInPeriodUnitIterator.Current);
            if (minInPeriodUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = minInPeriodUnit.Value;
              break;
            }
          }
          output.WriteStringUnchecked(unit);
        } else {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("-");
        }
        
        output.WriteEndElement();
      }
    }
    
    // bbd writes the last cell, so this call must stay after the three cells above to keep the
    // column order the same as the header order.
    bbd(m, n, doseringOK);
  }
  
  // Writes the time interval cell
  private static void bbd(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, System.Xml.XPath.XPathNavigator doseringOK) {
    System.Xml.XPath.XPathNavigator intervalParent = null;
    System.Xml.Xsl.Runtime.DescendantIterator intervalIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator intervalCheckIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.Xsl.Runtime.DescendantIterator intervalAmountIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator intervalAmount = null;
    System.Xml.Xsl.Runtime.DescendantIterator intervalUnitIterator = new System.Xml.Xsl.Runtime.DescendantIterator();
    System.Xml.XPath.XPathNavigator intervalUnit = null;
    System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
    
    // The interval cell exists only when the parent-descendant test with filter 72 matches, the
    // same test as the last header column in baz.
    intervalParent = SyncToNavigator(intervalParent, n);
    if (intervalParent.MoveToParent()) {
      intervalIterator.Create(intervalParent, m.GetNameFilter(72), false);
      if (intervalIterator.MoveNext()) {
        
        // Element [NamespaceUri = "", LocalName = "td"]
        output.WriteStartElementLocalName("td");
        
        // Attribute [NamespaceUri = "", LocalName = "width"]
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        
        // When none of n's descendants match filter 72, the else branch writes a dash instead of
        // leaving the cell empty.
        intervalCheckIterator.Create(n, m.GetNameFilter(72), false);
        if (intervalCheckIterator.MoveNext()) {
          output.StartElementContentUnchecked();
          
          string amount = "";
          intervalAmountIterator.Create(n, m.GetNameFilter(72), false);
          while (intervalAmountIterator.MoveNext()) {
            intervalAmount = SyncToNavigator(intervalAmount, intervalAmountIterator.Current);
            // As in the other cells, the amount comes from the first descendant with attribute 34
            // in namespace 1, or is empty if none has it.
            if (intervalAmount.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              amount = intervalAmount.Value;
              break;
            }
          }
          output.WriteStringUnchecked(amount);
          output.WriteStringUnchecked("\u00A0");
          
          string unit = "";
          intervalUnitIterator.Create(n, m.GetNameFilter(72), false);
          while (intervalUnitIterator.MoveNext()) {
            intervalUnit = SyncToNavigator(intervalUnit, intervalUnitIterator.Current);
            // The unit is the first attribute 58 in namespace 1 found among n's matching
            // descendants. If none exists, only the amount and the non-breaking space are written.
            if (intervalUnit.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
              unit = intervalUnit.Value;
              break;
            }
          }
          output.WriteStringUnchecked(unit);
        } else {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked("-");
        }
        
        // EndTag
        output.WriteEndElement();
      }
    }
  }
}

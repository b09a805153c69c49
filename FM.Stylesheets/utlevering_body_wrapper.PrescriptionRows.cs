/*
 * Writes three pairs of HTML table rows for one context node. Each pair is a header row of th
 * cells followed by a data row of td cells, and every cell is 25% wide. aqe covers the date,
 * expiry and refund columns and then calls aqf unconditionally. aqf covers substitution, two
 * Ja/Nei flags and the reference number, and then calls aqg unconditionally for four more Ja/Nei
 * flags. A pair is written only when at least one of its columns has data. Each column's th and td
 * are guarded by the same test, so the two rows of a pair have the same cells in the same order.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
 using System.Xml.Xsl.Runtime; 


public static partial class utlevering_body_wrapper {
  /// <summary>
  /// Writes the first row pair for the context node n and then passes control to aqf with the same
  /// runtime and node. The date and expiry columns look only at child elements of n. The refund
  /// column looks for elements anywhere in the document.
  /// </summary>
  private static void aqe(XmlQueryRuntime m, XPathNavigator n) {
      // Every write in this method goes through this one output writer, so the order of the calls
      // below is the order of the markup.
      XmlQueryOutput h = m.Output;

      // Probes each column's source in turn until one exists. Only existence matters, so each
      // probe calls MoveNext once, and once hasRows is true the later probes are skipped. Element
      // names come from the runtime's atomized-name table, with index 23 as the namespace for
      // every child lookup in this file.
      ElementContentIterator dateCheck = default(ElementContentIterator);
      dateCheck.Create(n, m.GetAtomizedName(127), m.GetAtomizedName(23));
      bool hasRows = dateCheck.MoveNext();
      if (!hasRows) {
          ElementContentIterator expiryCheck = default(ElementContentIterator);
          expiryCheck.Create(n, m.GetAtomizedName(128), m.GetAtomizedName(23));
          hasRows = expiryCheck.MoveNext();
      }
      if (!hasRows) {
          // The refund probes start from the root of n's document rather than from n. A match for
          // filter 90 or 91 anywhere in the document therefore counts, even outside n's subtree.
          XPathNavigator codeCheckRoot = null;
          codeCheckRoot = SyncToNavigator(codeCheckRoot, n);
          codeCheckRoot.MoveToRoot();
          DescendantIterator codeCheck = default(DescendantIterator);
          // Passing false leaves the root itself out of the match, so only its descendants are
          // tested against filter 90.
          codeCheck.Create(codeCheckRoot, m.GetNameFilter(90), false);
          hasRows = codeCheck.MoveNext();
      }
      if (!hasRows) {
          XPathNavigator basisCheckRoot = null;
          basisCheckRoot = SyncToNavigator(basisCheckRoot, n);
          basisCheckRoot.MoveToRoot();
          DescendantIterator basisCheck = default(DescendantIterator);
          basisCheck.Create(basisCheckRoot, m.GetNameFilter(91), false);
          hasRows = basisCheck.MoveNext();
      }

      // When no probe found anything, no tr is opened, and the method goes straight to aqf at the
      // end.
      if (hasRows) {
          h.WriteStartElementLocalName("tr");

          // This header cell and the matching td further down use the same child test, so the date
          // column is present in both rows or in neither.
          ElementContentIterator dateHeader = default(ElementContentIterator);
          dateHeader.Create(n, m.GetAtomizedName(127), m.GetAtomizedName(23));
          if (dateHeader.MoveNext()) {
              // StartElementContentUnchecked ends the pending tr start tag before the unchecked th
              // write. The later header cells use WriteStartElementLocalName instead, so any of
              // them can be the first cell when the date column is absent.
              h.StartElementContentUnchecked();
              h.WriteStartElementUnchecked("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Forskrivningsdato");
              h.WriteEndElementUnchecked("th");
          }

          ElementContentIterator expiryHeader = default(ElementContentIterator);
          expiryHeader.Create(n, m.GetAtomizedName(128), m.GetAtomizedName(23));
          if (expiryHeader.MoveNext()) {
              h.WriteStartElementLocalName("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Utløper");
              h.WriteEndElement();
          }

          // The refund header appears when either filter 90 or filter 91 matches a descendant of
          // the root. This repeats the two refund probes from the hasRows check.
          XPathNavigator refundHeaderCodeRoot = null;
          refundHeaderCodeRoot = SyncToNavigator(refundHeaderCodeRoot, n);
          refundHeaderCodeRoot.MoveToRoot();
          DescendantIterator refundHeaderCode = default(DescendantIterator);
          refundHeaderCode.Create(refundHeaderCodeRoot, m.GetNameFilter(90), false);
          bool hasRefundHeader = refundHeaderCode.MoveNext();
          if (!hasRefundHeader) {
              XPathNavigator refundHeaderBasisRoot = null;
              refundHeaderBasisRoot = SyncToNavigator(refundHeaderBasisRoot, n);
              refundHeaderBasisRoot.MoveToRoot();
              DescendantIterator refundHeaderBasis = default(DescendantIterator);
              refundHeaderBasis.Create(refundHeaderBasisRoot, m.GetNameFilter(91), false);
              hasRefundHeader = refundHeaderBasis.MoveNext();
          }
          if (hasRefundHeader) {
              h.WriteStartElementLocalName("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();

              // Picks the header title from which refund filters match. If only filter 90 matches,
              // codeOnly is true and the title is Refusjonskode. If only filter 91 matches, the
              // else branch sets basisOnly and the title is Ref.hjemmel. If both match, codeOnly
              // is false and so is basisOnly, because otherCode finds a node, and the combined
              // title is used. The case where neither matches cannot reach this point, because
              // hasRefundHeader required one of them.
              XPathNavigator titleCodeRoot = null;
              titleCodeRoot = SyncToNavigator(titleCodeRoot, n);
              titleCodeRoot.MoveToRoot();
              DescendantIterator titleCode = default(DescendantIterator);
              titleCode.Create(titleCodeRoot, m.GetNameFilter(90), false);
              bool codeOnly = false;
              if (titleCode.MoveNext()) {
                  XPathNavigator titleBasisRoot = null;
                  titleBasisRoot = SyncToNavigator(titleBasisRoot, n);
                  titleBasisRoot.MoveToRoot();
                  DescendantIterator titleBasis = default(DescendantIterator);
                  titleBasis.Create(titleBasisRoot, m.GetNameFilter(91), false);
                  codeOnly = !titleBasis.MoveNext();
              }

              string refundTitle;
              if (codeOnly) {
                  refundTitle = "Refusjonskode";
              } else {
                  XPathNavigator otherCodeRoot = null;
                  otherCodeRoot = SyncToNavigator(otherCodeRoot, n);
                  otherCodeRoot.MoveToRoot();
                  DescendantIterator otherCode = default(DescendantIterator);
                  otherCode.Create(otherCodeRoot, m.GetNameFilter(90), false);
                  bool basisOnly = false;
                  // The filter-91 probe runs only when filter 90 found nothing. That is what makes
                  // basisOnly mean "basis without code".
                  if (!otherCode.MoveNext()) {
                      XPathNavigator otherBasisRoot = null;
                      otherBasisRoot = SyncToNavigator(otherBasisRoot, n);
                      otherBasisRoot.MoveToRoot();
                      DescendantIterator otherBasis = default(DescendantIterator);
                      otherBasis.Create(otherBasisRoot, m.GetNameFilter(91), false);
                      basisOnly = otherBasis.MoveNext();
                  }
                  refundTitle = basisOnly ? "Ref.hjemmel" : "Refusjonskode og ref.hjemmel";
              }

              // The title is written with an unchecked string write because
              // StartElementContentUnchecked above has already closed the th start tag.
              h.WriteStringUnchecked(refundTitle);
              h.WriteEndElement();
          }

          // Closes the header tr and opens the data tr. Each data cell below repeats its header's
          // condition, so cell positions line up with the headers.
          h.WriteEndElement();
          h.WriteStartElementLocalName("tr");

          // Same child test as the date header.
          ElementContentIterator dateCell = default(ElementContentIterator);
          dateCell.Create(n, m.GetAtomizedName(127), m.GetAtomizedName(23));
          if (dateCell.MoveNext()) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              // Every matching child, not just the first, is cloned into a new node sequence in
              // document order. The whole sequence goes to akp, so whatever akp writes lands
              // inside this open td.
              XmlQueryNodeSequence dateNodes = XmlQueryNodeSequence.CreateOrReuse(null);
              ElementContentIterator dateSource = default(ElementContentIterator);
              dateSource.Create(n, m.GetAtomizedName(127), m.GetAtomizedName(23));
              while (dateSource.MoveNext()) {
                  dateNodes.AddClone(dateSource.Current);
              }
              akp(m, dateNodes);
              h.WriteEndElement();
          }

          // Same pattern as the date cell, for the expiry children. The sequence of all matches is
          // handed to akp.
          ElementContentIterator expiryCell = default(ElementContentIterator);
          expiryCell.Create(n, m.GetAtomizedName(128), m.GetAtomizedName(23));
          if (expiryCell.MoveNext()) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              XmlQueryNodeSequence expiryNodes = XmlQueryNodeSequence.CreateOrReuse(null);
              ElementContentIterator expirySource = default(ElementContentIterator);
              expirySource.Create(n, m.GetAtomizedName(128), m.GetAtomizedName(23));
              while (expirySource.MoveNext()) {
                  expiryNodes.AddClone(expirySource.Current);
              }
              akp(m, expiryNodes);
              h.WriteEndElement();
          }

          // Same either-filter test as the refund header, so the refund td appears exactly when
          // its th did. It is evaluated again here rather than reusing hasRefundHeader.
          XPathNavigator refundCellCodeRoot = null;
          refundCellCodeRoot = SyncToNavigator(refundCellCodeRoot, n);
          refundCellCodeRoot.MoveToRoot();
          DescendantIterator refundCellCode = default(DescendantIterator);
          refundCellCode.Create(refundCellCodeRoot, m.GetNameFilter(90), false);
          bool hasRefundCell = refundCellCode.MoveNext();
          if (!hasRefundCell) {
              XPathNavigator refundCellBasisRoot = null;
              refundCellBasisRoot = SyncToNavigator(refundCellBasisRoot, n);
              refundCellBasisRoot.MoveToRoot();
              DescendantIterator refundCellBasis = default(DescendantIterator);
              refundCellBasis.Create(refundCellBasisRoot, m.GetNameFilter(91), false);
              hasRefundCell = refundCellBasis.MoveNext();
          }
          if (hasRefundCell) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              // The cell content is delegated to aqh, which receives n itself, not the refund
              // nodes found by the search.
              aqh(m, n);
              h.WriteEndElement();
          }

          h.WriteEndElement();
      }

      // Runs whether or not this section wrote any rows, so the next pair depends only on its own
      // data.
      aqf(m, n);
  }
  
  /// <summary>
  /// Writes the second row pair for n and then calls aqg. The substitution column searches the
  /// whole document with name filter 92. The guardian, doctor-name and reference columns test
  /// children of n with atomized names 132, 133 and 134.
  /// </summary>
  private static void aqf(XmlQueryRuntime m, XPathNavigator n) {
      XmlQueryOutput h = m.Output;

      // Same probe chain as in aqe. Any one source existing is enough to emit the pair, and later
      // probes are skipped once one succeeds.
      XPathNavigator substitutionCheckRoot = null;
      substitutionCheckRoot = SyncToNavigator(substitutionCheckRoot, n);
      substitutionCheckRoot.MoveToRoot();
      DescendantIterator substitutionCheck = default(DescendantIterator);
      substitutionCheck.Create(substitutionCheckRoot, m.GetNameFilter(92), false);
      bool hasRows = substitutionCheck.MoveNext();
      if (!hasRows) {
          ElementContentIterator guardianCheck = default(ElementContentIterator);
          guardianCheck.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(23));
          hasRows = guardianCheck.MoveNext();
      }
      if (!hasRows) {
          ElementContentIterator doctorNameCheck = default(ElementContentIterator);
          doctorNameCheck.Create(n, m.GetAtomizedName(133), m.GetAtomizedName(23));
          hasRows = doctorNameCheck.MoveNext();
      }
      if (!hasRows) {
          ElementContentIterator referenceCheck = default(ElementContentIterator);
          referenceCheck.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(23));
          hasRows = referenceCheck.MoveNext();
      }

      if (hasRows) {
          // Opens the header tr. The substitution header, if present, is written as the first cell
          // with the unchecked sequence.
          h.WriteStartElementLocalName("tr");

          XPathNavigator substitutionHeaderRoot = null;
          substitutionHeaderRoot = SyncToNavigator(substitutionHeaderRoot, n);
          substitutionHeaderRoot.MoveToRoot();
          DescendantIterator substitutionHeader = default(DescendantIterator);
          substitutionHeader.Create(substitutionHeaderRoot, m.GetNameFilter(92), false);
          if (substitutionHeader.MoveNext()) {
              h.StartElementContentUnchecked();
              h.WriteStartElementUnchecked("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Bytteres. rekvirent");
              h.WriteEndElementUnchecked("th");
          }

          // The guardian and doctor-name headers are guarded by the same child tests as their
          // Ja/Nei cells below.
          ElementContentIterator guardianHeader = default(ElementContentIterator);
          guardianHeader.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(23));
          if (guardianHeader.MoveNext()) {
              h.WriteStartElementLocalName("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Vergeinnsynsres.");
              h.WriteEndElement();
          }

          ElementContentIterator doctorNameHeader = default(ElementContentIterator);
          doctorNameHeader.Create(n, m.GetAtomizedName(133), m.GetAtomizedName(23));
          if (doctorNameHeader.MoveNext()) {
              h.WriteStartElementLocalName("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Rekv. i legens navn");
              h.WriteEndElement();
          }

          ElementContentIterator referenceHeader = default(ElementContentIterator);
          referenceHeader.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(23));
          if (referenceHeader.MoveNext()) {
              h.WriteStartElementLocalName("th");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Ref.nr.");
              h.WriteEndElement();
          }

          h.WriteEndElement();
          // Data row. The cells follow the same four conditions, in the same order, as the
          // headers.
          h.WriteStartElementLocalName("tr");

          XPathNavigator substitutionCellRoot = null;
          substitutionCellRoot = SyncToNavigator(substitutionCellRoot, n);
          substitutionCellRoot.MoveToRoot();
          DescendantIterator substitutionCell = default(DescendantIterator);
          substitutionCell.Create(substitutionCellRoot, m.GetNameFilter(92), false);
          if (substitutionCell.MoveNext()) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();

              // Walks every filter-92 descendant until one carries the attribute named by atomized
              // indices 9 and 1. Only whether such an attribute exists anywhere is recorded, so
              // one node with it is enough.
              XPathNavigator attributeSearchRoot = null;
              attributeSearchRoot = SyncToNavigator(attributeSearchRoot, n);
              attributeSearchRoot.MoveToRoot();
              DescendantIterator attributeSearch = default(DescendantIterator);
              attributeSearch.Create(attributeSearchRoot, m.GetNameFilter(92), false);
              XPathNavigator attributeProbe = null;
              bool hasAttribute = false;
              while (attributeSearch.MoveNext()) {
                  // The probe navigator is re-synced to each candidate before MoveToAttribute. A
                  // failed MoveToAttribute leaves it on the element, and the next sync moves it
                  // on.
                  attributeProbe = SyncToNavigator(attributeProbe, attributeSearch.Current);
                  if (attributeProbe.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                      hasAttribute = true;
                      break;
                  }
              }

              // When an attribute was found, the cell text is that attribute's value. Otherwise
              // the filter-92 nodes are rendered through akb.
              if (hasAttribute) {
                  h.StartElementContentUnchecked();
                  // Repeats the same walk to read the value of the first matching attribute in
                  // document order. Because hasAttribute proved that one exists, the empty initial
                  // value is always replaced before the write.
                  XPathNavigator valueSearchRoot = null;
                  valueSearchRoot = SyncToNavigator(valueSearchRoot, n);
                  valueSearchRoot.MoveToRoot();
                  DescendantIterator valueSearch = default(DescendantIterator);
                  valueSearch.Create(valueSearchRoot, m.GetNameFilter(92), false);
                  XPathNavigator valueProbe = null;
                  string @string = "";
                  while (valueSearch.MoveNext()) {
                      valueProbe = SyncToNavigator(valueProbe, valueSearch.Current);
                      if (valueProbe.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
                          @string = valueProbe.Value;
                          break;
                      }
                  }
                  h.WriteStringUnchecked(@string);
              } else {
                  // No filter-92 node carries the attribute, so each of them is passed to akb in
                  // document order. Their combined output forms the td content.
                  XPathNavigator templateRoot = null;
                  templateRoot = SyncToNavigator(templateRoot, n);
                  templateRoot.MoveToRoot();
                  DescendantIterator templateNodes = default(DescendantIterator);
                  templateNodes.Create(templateRoot, m.GetNameFilter(92), false);
                  while (templateNodes.MoveNext()) {
                      akb(m, templateNodes.Current);
                  }
              }

              h.WriteEndElement();
          }

          ElementContentIterator guardianCell = default(ElementContentIterator);
          guardianCell.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(23));
          if (guardianCell.MoveNext()) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              // Values are compared with ordinal, case-sensitive string equality. If any child's
              // text is exactly "true", the cell says Ja, even if other children say "false".
              ElementContentIterator guardianTrue = default(ElementContentIterator);
              guardianTrue.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(23));
              bool guardianIsTrue = false;
              while (guardianTrue.MoveNext()) {
                  if (string.Equals(guardianTrue.Current.Value, "true")) {
                      guardianIsTrue = true;
                      break;
                  }
              }
              // StartElementContentUnchecked is called only in the branches that write text. The
              // td is closed by WriteEndElement in every case.
              if (guardianIsTrue) {
                  h.StartElementContentUnchecked();
                  h.WriteStringUnchecked("Ja");
              } else {
                  // Reached only when no child was exactly "true". Any child equal to "false"
                  // gives Nei. Values such as "True", "1" or " true " match neither, and the td is
                  // left empty.
                  ElementContentIterator guardianFalse = default(ElementContentIterator);
                  guardianFalse.Create(n, m.GetAtomizedName(132), m.GetAtomizedName(23));
                  while (guardianFalse.MoveNext()) {
                      if (string.Equals(guardianFalse.Current.Value, "false")) {
                          h.StartElementContentUnchecked();
                          h.WriteStringUnchecked("Nei");
                          break;
                      }
                  }
              }
              h.WriteEndElement();
          }

          // Same Ja/Nei rule as the guardian cell, applied to the children with atomized name 133.
          ElementContentIterator doctorNameCell = default(ElementContentIterator);
          doctorNameCell.Create(n, m.GetAtomizedName(133), m.GetAtomizedName(23));
          if (doctorNameCell.MoveNext()) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              ElementContentIterator doctorNameTrue = default(ElementContentIterator);
              doctorNameTrue.Create(n, m.GetAtomizedName(133), m.GetAtomizedName(23));
              bool doctorNameIsTrue = false;
              while (doctorNameTrue.MoveNext()) {
                  if (string.Equals(doctorNameTrue.Current.Value, "true")) {
                      doctorNameIsTrue = true;
                      break;
                  }
              }
              if (doctorNameIsTrue) {
                  h.StartElementContentUnchecked();
                  h.WriteStringUnchecked("Ja");
              } else {
                  ElementContentIterator doctorNameFalse = default(ElementContentIterator);
                  doctorNameFalse.Create(n, m.GetAtomizedName(133), m.GetAtomizedName(23));
                  while (doctorNameFalse.MoveNext()) {
                      if (string.Equals(doctorNameFalse.Current.Value, "false")) {
                          h.StartElementContentUnchecked();
                          h.WriteStringUnchecked("Nei");
                          break;
                      }
                  }
              }
              h.WriteEndElement();
          }

          // Only the first matching child's text value is written, so any further matches are
          // ignored.
          ElementContentIterator referenceCell = default(ElementContentIterator);
          referenceCell.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(23));
          if (referenceCell.MoveNext()) {
              h.WriteStartElementLocalName("td");
              h.WriteStartAttributeUnchecked("width");
              h.WriteStringUnchecked("25%");
              h.WriteEndAttributeUnchecked();
              h.StartElementContentUnchecked();
              ElementContentIterator referenceValue = default(ElementContentIterator);
              referenceValue.Create(n, m.GetAtomizedName(134), m.GetAtomizedName(23));
              // The empty-string branch would cover a missing child, but referenceCell has just
              // shown that at least one exists.
              h.WriteStringUnchecked(!referenceValue.MoveNext() ? "" : referenceValue.Current.Value);
              h.WriteEndElement();
          }

          h.WriteEndElement();
      }

      // Called whether or not this section wrote rows. It is the last step of the chain started by
      // aqe.
      aqg(m, n);
  }
  
  /// <summary>
  /// Writes the third row pair for n. Its four columns come from children with atomized names 135
  /// to 138, and each is rendered as Ja, Nei or empty. Unlike aqe and aqf, it calls nothing after
  /// itself, so it can return early.
  /// </summary>
  private static void aqg(XmlQueryRuntime m, XPathNavigator n) {
      XmlQueryOutput h = m.Output;

      // Probes the four children in order and stops at the first one that exists.
      ElementContentIterator practiceCheck = default(ElementContentIterator);
      practiceCheck.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(23));
      bool hasRows = practiceCheck.MoveNext();
      if (!hasRows) {
          ElementContentIterator exemptionCheck = default(ElementContentIterator);
          exemptionCheck.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(23));
          hasRows = exemptionCheck.MoveNext();
      }
      if (!hasRows) {
          ElementContentIterator serviceCheck = default(ElementContentIterator);
          serviceCheck.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(23));
          hasRows = serviceCheck.MoveNext();
      }
      if (!hasRows) {
          ElementContentIterator individualRefundCheck = default(ElementContentIterator);
          individualRefundCheck.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(23));
          hasRows = individualRefundCheck.MoveNext();
      }
      // Nothing follows this method, so returning here just means no pair is written for this
      // section.
      if (!hasRows) {
          return;
      }

      h.WriteStartElementLocalName("tr");

      // The first header cell present closes the tr start tag. When the practice child is missing,
      // the next cell's WriteStartElementLocalName opens its th directly.
      ElementContentIterator practiceHeader = default(ElementContentIterator);
      practiceHeader.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(23));
      if (practiceHeader.MoveNext()) {
          h.StartElementContentUnchecked();
          h.WriteStartElementUnchecked("th");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          h.StartElementContentUnchecked();
          h.WriteStringUnchecked("Til egen praksis");
          h.WriteEndElementUnchecked("th");
      }

      ElementContentIterator exemptionHeader = default(ElementContentIterator);
      exemptionHeader.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(23));
      if (exemptionHeader.MoveNext()) {
          h.WriteStartElementLocalName("th");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          h.StartElementContentUnchecked();
          h.WriteStringUnchecked("Frikort");
          h.WriteEndElement();
      }

      ElementContentIterator serviceHeader = default(ElementContentIterator);
      serviceHeader.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(23));
      if (serviceHeader.MoveNext()) {
          h.WriteStartElementLocalName("th");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          h.StartElementContentUnchecked();
          h.WriteStringUnchecked("Verneplikt");
          h.WriteEndElement();
      }

      ElementContentIterator individualRefundHeader = default(ElementContentIterator);
      individualRefundHeader.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(23));
      if (individualRefundHeader.MoveNext()) {
          h.WriteStartElementLocalName("th");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          h.StartElementContentUnchecked();
          h.WriteStringUnchecked("Søkt Individrefusjon");
          h.WriteEndElement();
      }

      // Closes the header tr and opens the data tr. With all four columns present, the cells fill
      // 100% of the width.
      h.WriteEndElement();
      h.WriteStartElementLocalName("tr");

      // Ja when any 135 child is exactly "true". Otherwise Nei when any is exactly "false".
      // Otherwise the td is empty. A single child with "false" gives Nei after both loops.
      ElementContentIterator practiceCell = default(ElementContentIterator);
      practiceCell.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(23));
      if (practiceCell.MoveNext()) {
          h.WriteStartElementLocalName("td");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          ElementContentIterator practiceTrue = default(ElementContentIterator);
          practiceTrue.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(23));
          bool practiceIsTrue = false;
          while (practiceTrue.MoveNext()) {
              if (string.Equals(practiceTrue.Current.Value, "true")) {
                  practiceIsTrue = true;
                  break;
              }
          }
          if (practiceIsTrue) {
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Ja");
          } else {
              ElementContentIterator practiceFalse = default(ElementContentIterator);
              practiceFalse.Create(n, m.GetAtomizedName(135), m.GetAtomizedName(23));
              while (practiceFalse.MoveNext()) {
                  if (string.Equals(practiceFalse.Current.Value, "false")) {
                      h.StartElementContentUnchecked();
                      h.WriteStringUnchecked("Nei");
                      break;
                  }
              }
          }
          h.WriteEndElement();
      }

      // Same three-way rule for the 136 children, with one ordinal, case-sensitive pass for "true"
      // and a second pass for "false".
      ElementContentIterator exemptionCell = default(ElementContentIterator);
      exemptionCell.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(23));
      if (exemptionCell.MoveNext()) {
          h.WriteStartElementLocalName("td");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          ElementContentIterator exemptionTrue = default(ElementContentIterator);
          exemptionTrue.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(23));
          bool exemptionIsTrue = false;
          while (exemptionTrue.MoveNext()) {
              if (string.Equals(exemptionTrue.Current.Value, "true")) {
                  exemptionIsTrue = true;
                  break;
              }
          }
          if (exemptionIsTrue) {
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Ja");
          } else {
              ElementContentIterator exemptionFalse = default(ElementContentIterator);
              exemptionFalse.Create(n, m.GetAtomizedName(136), m.GetAtomizedName(23));
              while (exemptionFalse.MoveNext()) {
                  if (string.Equals(exemptionFalse.Current.Value, "false")) {
                      h.StartElementContentUnchecked();
                      h.WriteStringUnchecked("Nei");
                      break;
                  }
              }
          }
          h.WriteEndElement();
      }

      // Same rule for the 137 children. A mix like "false","true" gives Ja, because the "true"
      // pass runs first and stops at the first hit.
      ElementContentIterator serviceCell = default(ElementContentIterator);
      serviceCell.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(23));
      if (serviceCell.MoveNext()) {
          h.WriteStartElementLocalName("td");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          ElementContentIterator serviceTrue = default(ElementContentIterator);
          serviceTrue.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(23));
          bool serviceIsTrue = false;
          while (serviceTrue.MoveNext()) {
              if (string.Equals(serviceTrue.Current.Value, "true")) {
                  serviceIsTrue = true;
                  break;
              }
          }
          if (serviceIsTrue) {
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Ja");
          } else {
              ElementContentIterator serviceFalse = default(ElementContentIterator);
              serviceFalse.Create(n, m.GetAtomizedName(137), m.GetAtomizedName(23));
              while (serviceFalse.MoveNext()) {
                  if (string.Equals(serviceFalse.Current.Value, "false")) {
                      h.StartElementContentUnchecked();
                      h.WriteStringUnchecked("Nei");
                      break;
                  }
              }
          }
          h.WriteEndElement();
      }

      // Same rule for the 138 children. This is the last cell of the row.
      ElementContentIterator individualRefundCell = default(ElementContentIterator);
      individualRefundCell.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(23));
      if (individualRefundCell.MoveNext()) {
          h.WriteStartElementLocalName("td");
          h.WriteStartAttributeUnchecked("width");
          h.WriteStringUnchecked("25%");
          h.WriteEndAttributeUnchecked();
          ElementContentIterator individualRefundTrue = default(ElementContentIterator);
          individualRefundTrue.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(23));
          bool individualRefundIsTrue = false;
          while (individualRefundTrue.MoveNext()) {
              if (string.Equals(individualRefundTrue.Current.Value, "true")) {
                  individualRefundIsTrue = true;
                  break;
              }
          }
          if (individualRefundIsTrue) {
              h.StartElementContentUnchecked();
              h.WriteStringUnchecked("Ja");
          } else {
              ElementContentIterator individualRefundFalse = default(ElementContentIterator);
              individualRefundFalse.Create(n, m.GetAtomizedName(138), m.GetAtomizedName(23));
              while (individualRefundFalse.MoveNext()) {
                  if (string.Equals(individualRefundFalse.Current.Value, "false")) {
                      h.StartElementContentUnchecked();
                      h.WriteStringUnchecked("Nei");
                      break;
                  }
              }
          }
          h.WriteEndElement();
      }

      // Closes the data tr. This is the last output of the three-section chain for this node.
      h.WriteEndElement();
  }
}

/*
 * Renders one source element as an HTML table, then hands further children on for rendering after
 * it. wa opens a table and tbody and passes four groups of child elements to wf. When at least one
 * of four status children exists, it adds a header row and a matching value row, with one 25%
 * column per status present. After closing the table, wa calls wb, which passes two more child
 * groups to wf so that their output follows the table.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25 {
  
  private static void wa(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput output = m.Output;
    output.WriteStartElementLocalName("table");
    output.WriteStartElementLocalName("tbody");
    // One iterator is reused for every child scan; each Create restarts it over n's children with
    // the given local name and namespace.
    ElementContentIterator iterator = new ElementContentIterator();
    // The four loops go name by namespace, so every child of the first name in the first namespace
    // is rendered before any of the second name, not in document order.
    iterator.Create(n, m.GetAtomizedName(38), m.GetAtomizedName(80));
    while (iterator.MoveNext()) {
      wf(m, iterator.Current);
    }
    iterator.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(80));
    while (iterator.MoveNext()) {
      wf(m, iterator.Current);
    }
    iterator.Create(n, m.GetAtomizedName(38), m.GetAtomizedName(36));
    while (iterator.MoveNext()) {
      wf(m, iterator.Current);
    }
    iterator.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(36));
    while (iterator.MoveNext()) {
      wf(m, iterator.Current);
    }
    iterator.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(8));
    // Only existence is tested here; the values are read again when the cells are written.
    bool hasBatchNumber = iterator.MoveNext();
    iterator.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(8));
    bool hasCancelled = iterator.MoveNext();
    iterator.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(8));
    bool hasCompleted = iterator.MoveNext();
    iterator.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(8));
    bool hasReservation = iterator.MoveNext();
    // With none of the four status children, no rows are written and the tbody holds only what the
    // loops above produced.
    if (hasBatchNumber || hasCancelled || hasCompleted || hasReservation) {
      output.WriteStartElementLocalName("tr");
      if (hasBatchNumber) {
        // The tr start tag is still open, so its content is started before the unchecked th is
        // written; the later branches leave this to WriteStartElementLocalName.
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Batchnummer\u00A0på\u00A0pakning");
        output.WriteEndElementUnchecked("th");
      }
      if (hasCancelled) {
        output.WriteStartElementLocalName("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Annullert");
        output.WriteEndElement();
      }
      if (hasCompleted) {
        output.WriteStartElementLocalName("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Avsluttet");
        output.WriteEndElement();
      }
      if (hasReservation) {
        output.WriteStartElementLocalName("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Byttereservasjon");
        output.WriteEndElement();
      }
      output.WriteEndElement();
      // Data cells test the same four flags in the same order as the headers, so each value sits
      // under its own heading.
      output.WriteStartElementLocalName("tr");
      if (hasBatchNumber) {
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        iterator.Create(n, m.GetAtomizedName(149), m.GetAtomizedName(8));
        // Writes the first matching child's value; hasBatchNumber already found such a child, so a
        // cell is always emitted.
        output.WriteStringUnchecked(iterator.MoveNext() ? iterator.Current.Value : "");
        output.WriteEndElementUnchecked("td");
      }
      if (hasCancelled) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        string cancelled = "Nei";
        iterator.Create(n, m.GetAtomizedName(150), m.GetAtomizedName(8));
        while (iterator.MoveNext()) {
          // The match is exact and case-sensitive, so "True" or "1" leaves the cell at Nei; one
          // matching child among several is enough.
          if (string.Equals(iterator.Current.Value, "true")) {
            cancelled = "Ja";
            break;
          }
        }
        output.WriteStringUnchecked(cancelled);
        output.WriteEndElement();
      }
      if (hasCompleted) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        string completed = "Nei";
        XPathNavigator attributeNavigator = null;
        iterator.Create(n, m.GetAtomizedName(151), m.GetAtomizedName(8));
        while (iterator.MoveNext()) {
          // Positions attributeNavigator at the current child, so the attribute test below reads
          // that child.
          attributeNavigator = XmlQueryRuntime.SyncToNavigator(attributeNavigator, iterator.Current);
          // Completion comes from an attribute rather than the element text and counts only when
          // it equals "1"; a child without the attribute is passed over.
          if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, "1")) {
            completed = "Ja";
            break;
          }
        }
        output.WriteStringUnchecked(completed);
        output.WriteEndElement();
      }
      if (hasReservation) {
        output.WriteStartElementLocalName("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        string reserved = "Nei";
        iterator.Create(n, m.GetAtomizedName(152), m.GetAtomizedName(8));
        while (iterator.MoveNext()) {
          if (string.Equals(iterator.Current.Value, "true")) {
            reserved = "Ja";
            break;
          }
        }
        output.WriteStringUnchecked(reserved);
        output.WriteEndElement();
      }
      // Closes the value row; the two ends after it close tbody and then table.
      output.WriteEndElement();
    }
    output.WriteEndElement();
    output.WriteEndElement();
    // Called after the table is closed, so whatever wb renders follows the table instead of
    // sitting inside it.
    wb(m, n);
  }
  
  /// <summary>
  /// Passes children of n to wf in two passes, all of the first name before any of the second,
  /// however they are interleaved in the source.
  /// </summary>
  private static void wb(XmlQueryRuntime m, XPathNavigator n) {
    ElementContentIterator iterator = new ElementContentIterator();
    iterator.Create(n, m.GetAtomizedName(153), m.GetAtomizedName(8));
    while (iterator.MoveNext()) {
      wf(m, iterator.Current);
    }
    iterator.Create(n, m.GetAtomizedName(100), m.GetAtomizedName(8));
    while (iterator.MoveNext()) {
      wf(m, iterator.Current);
    }
  }
}

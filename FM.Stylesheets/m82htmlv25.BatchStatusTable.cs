/*
 * Renders a batch-status block as HTML. afv opens a table and tbody and hands four groups of child
 * elements of the context node to aiz. When any of four particular child elements exists, it also
 * adds a header row and a value row, with one 25%-wide column per element present. After closing
 * the table, afv calls afw, which passes two more sets of child elements to aiz, one set after the
 * other. All output goes through the runtime's XmlQueryOutput, so every start call must be matched
 * by an end call in nesting order.
 */
namespace FM.Stylesheets
{
   public static partial class m82htmlv25 
   {
      // Methods
      private static void afv (System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
         System.Xml.Xsl.Runtime.XmlQueryOutput o = m.Output;
         // r1 is used only by the cell for name 162 below; it starts null and is handed back into
         // SyncToNavigator on each match.
         System.Xml.XPath.XPathNavigator r1 = null;
         o.WriteStartElementLocalName("table");
         o.WriteStartElementLocalName("tbody");
         // The four passes below pair a local name (38 or 39) with a namespace (14 or 15) in the
         // fixed order 38/14, 39/14, 38/15, 39/15. All matches of one pair are rendered by aiz
         // before any of the next, whatever their document order.
         System.Xml.Xsl.Runtime.ElementContentIterator i1 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i1.Create (n, m.GetAtomizedName (38), m.GetAtomizedName (14));
         // The probe only tests that at least one match exists; a fresh iterator is then created
         // so the loop starts again from the first match, which the probe has already consumed.
         if (i1.MoveNext ()) {
            System.Xml.Xsl.Runtime.ElementContentIterator i1_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i1_0.Create (n, m.GetAtomizedName (38), m.GetAtomizedName (14));
            for (;;) {
               if (!i1_0.MoveNext ()) {
                  break;
               }
               aiz (m, i1_0.Current);
            }
         }
         System.Xml.Xsl.Runtime.ElementContentIterator i2 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i2.Create (n, m.GetAtomizedName (39), m.GetAtomizedName (14));
         if (i2.MoveNext ()) {
            System.Xml.Xsl.Runtime.ElementContentIterator i2_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i2_0.Create (n, m.GetAtomizedName (39), m.GetAtomizedName (14));
            for (;;) {
               if (!i2_0.MoveNext ()) {
                  break;
               }
               aiz (m, i2_0.Current);
            }
         }
         System.Xml.Xsl.Runtime.ElementContentIterator i3 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i3.Create (n, m.GetAtomizedName (38), m.GetAtomizedName (15));
         if (i3.MoveNext ()) {
            System.Xml.Xsl.Runtime.ElementContentIterator i3_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i3_0.Create (n, m.GetAtomizedName (38), m.GetAtomizedName (15));
            for (;;) {
               if (!i3_0.MoveNext ()) {
                  break;
               }
               aiz (m, i3_0.Current);
            }
         }
         System.Xml.Xsl.Runtime.ElementContentIterator i4 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i4.Create (n, m.GetAtomizedName (39), m.GetAtomizedName (15));
         if (i4.MoveNext ()) {
            System.Xml.Xsl.Runtime.ElementContentIterator i4_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i4_0.Create (n, m.GetAtomizedName (39), m.GetAtomizedName (15));
            for (;;) {
               if (!i4_0.MoveNext ()) {
                  break;
               }
               aiz (m, i4_0.Current);
            }
         }
         // One probe per element name 160 to 163 in namespace 9 decides whether the header and
         // value rows are written at all; with none present the tbody holds only what aiz
         // produced.
         System.Xml.Xsl.Runtime.ElementContentIterator i5 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i5.Create (n, m.GetAtomizedName (160), m.GetAtomizedName (9));
         System.Xml.Xsl.Runtime.ElementContentIterator i6 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i6.Create (n, m.GetAtomizedName (161), m.GetAtomizedName (9));
         System.Xml.Xsl.Runtime.ElementContentIterator i7 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i7.Create (n, m.GetAtomizedName (162), m.GetAtomizedName (9));
         System.Xml.Xsl.Runtime.ElementContentIterator i8 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i8.Create (n, m.GetAtomizedName (163), m.GetAtomizedName (9));
         // The || operators short-circuit, so once one probe matches, the later probes are never
         // advanced; none of these probes is used again.
         if ((i5.MoveNext () || i6.MoveNext ()) || (i7.MoveNext () || i8.MoveNext ())) {
            // Header and value rows test the same four names in the same order, so a column
            // appears in both rows or in neither and cells stay aligned; with only 161 and 163
            // present, each row gets two cells.
            o.WriteStartElementLocalName("tr");
            System.Xml.Xsl.Runtime.ElementContentIterator i9 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i9.Create (n, m.GetAtomizedName (160), m.GetAtomizedName (9));
            if (i9.MoveNext ()) {
               // The tr start tag must be closed before a child element is written; the unchecked
               // writer calls used for this first cell skip that step, which
               // WriteStartElementLocalName performs for the later cells.
               o.StartElementContentUnchecked();
               o.WriteStartElementUnchecked("th");
               // Each of the four columns gets 25%, so all four together fill the row width.
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               o.WriteStringUnchecked("Batchnummer\u00A0på\u00A0pakning");
               o.WriteEndElementUnchecked("th");
            }
            System.Xml.Xsl.Runtime.ElementContentIterator i10 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i10.Create (n, m.GetAtomizedName (161), m.GetAtomizedName (9));
            if (i10.MoveNext ()) {
               o.WriteStartElementLocalName("th");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               o.WriteStringUnchecked("Annullert");
               o.WriteEndElement();
            }
            System.Xml.Xsl.Runtime.ElementContentIterator i11 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i11.Create (n, m.GetAtomizedName (162), m.GetAtomizedName (9));
            if (i11.MoveNext ()) {
               o.WriteStartElementLocalName("th");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               o.WriteStringUnchecked("Avsluttet");
               o.WriteEndElement();
            }
            System.Xml.Xsl.Runtime.ElementContentIterator i12 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i12.Create (n, m.GetAtomizedName (163), m.GetAtomizedName (9));
            if (i12.MoveNext ()) {
               o.WriteStartElementLocalName("th");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               o.WriteStringUnchecked("Byttereservasjon");
               o.WriteEndElement();
            }
            // Closes the header row; the value row below repeats the same four presence tests.
            o.WriteEndElement();
            o.WriteStartElementLocalName("tr");
            System.Xml.Xsl.Runtime.ElementContentIterator i13 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i13.Create (n, m.GetAtomizedName (160), m.GetAtomizedName (9));
            if (i13.MoveNext ()) {
               // As in the header row, the tr content is started explicitly because the unchecked
               // calls that follow do not do it.
               o.StartElementContentUnchecked();
               o.WriteStartElementUnchecked("td");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               System.Xml.Xsl.Runtime.ElementContentIterator i13_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
               i13_0.Create (n, m.GetAtomizedName (160), m.GetAtomizedName (9));
               // Only the first match's string value is written; later elements with the same name
               // are ignored.
               if (i13_0.MoveNext ()) {
                  o.WriteStringUnchecked(i13_0.Current.Value);
               } else {
                  o.WriteStringUnchecked("");
               }
               o.WriteEndElementUnchecked("td");
            }
            System.Xml.Xsl.Runtime.ElementContentIterator i14 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i14.Create (n, m.GetAtomizedName (161), m.GetAtomizedName (9));
            if (i14.MoveNext ()) {
               o.WriteStartElementLocalName("td");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               System.Xml.Xsl.Runtime.ElementContentIterator i14_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
               i14_0.Create (n, m.GetAtomizedName (161), m.GetAtomizedName (9));
               // Scans every match and writes Ja as soon as one has a string value exactly equal
               // to true (ordinal, case-sensitive); when the scan ends with none, Nei is written.
               // For example, values false then true give Ja, while TRUE and yes give Nei.
               for (;;) {
                  if (i14_0.MoveNext ()) {
                     if (string.Equals (i14_0.Current.Value, "true")) {
                        o.WriteStringUnchecked("Ja");
                        break;
                     }
                  }
                  else {
                     o.WriteStringUnchecked("Nei");
                     break;
                  }
               }
               o.WriteEndElement();
            }
            System.Xml.Xsl.Runtime.ElementContentIterator i15 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i15.Create (n, m.GetAtomizedName (162), m.GetAtomizedName (9));
            if (i15.MoveNext ()) {
               o.WriteStartElementLocalName("td");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               System.Xml.Xsl.Runtime.ElementContentIterator i15_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
               i15_0.Create (n, m.GetAtomizedName (162), m.GetAtomizedName (9));
               for (;;) {
                  if (i15_0.MoveNext ()) {
                     // r1 is positioned on the current match so the attribute move below happens
                     // on r1, not on the iterator's node.
                     r1 = SyncToNavigator (r1, i15_0.Current);
                     // A match counts only if it carries the attribute named by indexes 34 and 1
                     // with exactly the value 1. A missing attribute or any other value, such as
                     // 01 or true, moves on to the next match, and Nei is written if none
                     // qualifies.
                     if (r1.MoveToAttribute (m.GetAtomizedName (34), m.GetAtomizedName (1)) && string.Equals (r1.Value, "1")) {
                        o.WriteStringUnchecked("Ja");
                        break;
                     }
                  }
                  else {
                     o.WriteStringUnchecked("Nei");
                     break;
                  }
               }
               o.WriteEndElement();
            }
            System.Xml.Xsl.Runtime.ElementContentIterator i16 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
            i16.Create (n, m.GetAtomizedName (163), m.GetAtomizedName (9));
            if (i16.MoveNext ()) {
               o.WriteStartElementLocalName("td");
               o.WriteStartAttributeUnchecked("width");
               o.WriteStringUnchecked("25%");
               o.WriteEndAttributeUnchecked();
               o.StartElementContentUnchecked();
               System.Xml.Xsl.Runtime.ElementContentIterator i16_0 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
               i16_0.Create (n, m.GetAtomizedName (163), m.GetAtomizedName (9));
               // Same rule as the 161 cell: Ja if any match's value is exactly true, otherwise
               // Nei.
               for (;;) {
                  if (i16_0.MoveNext ()) {
                     if (string.Equals (i16_0.Current.Value, "true")) {
                        o.WriteStringUnchecked("Ja");
                        break;
                     }
                  }
                  else {
                     o.WriteStringUnchecked("Nei");
                     break;
                  }
               }
               o.WriteEndElement();
            }
            // Closes the value row.
            o.WriteEndElement();
         }
         // Closes tbody and then table, which were opened unconditionally, so an empty table is
         // still written when nothing matches.
         o.WriteEndElement();
         o.WriteEndElement();
         // afw runs after the table is closed, so its output follows the table instead of landing
         // inside it.
         afw (m, n);
      }
      
      /// <summary>
      /// Unlike afv, afw applies aiz directly without a presence probe; with no matches it writes
      /// nothing.
      /// </summary>
      private static void afw (System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
         System.Xml.Xsl.Runtime.XmlQueryOutput o = m.Output;
         // All elements named by index 164 go to aiz first, in document order, and only then those
         // named by 111, both in namespace 9. Elements that alternate in the source therefore come
         // out grouped by name.
         System.Xml.Xsl.Runtime.ElementContentIterator i1 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i1.Create (n, m.GetAtomizedName (164), m.GetAtomizedName (9));
         for (;;) {
            if (!i1.MoveNext ()) {
               break;
            }
            aiz (m, i1.Current);
         }
         System.Xml.Xsl.Runtime.ElementContentIterator i2 = new System.Xml.Xsl.Runtime.ElementContentIterator ();
         i2.Create (n, m.GetAtomizedName (111), m.GetAtomizedName (9));
         for (;;) {
            if (!i2.MoveNext ()) {
               break;
            }
            aiz (m, i2.Current);
         }
      }
   }
}

/*
 * Renders parts of an XML record as HTML through the XSLT runtime's output: a professional's type,
 * role and names, a postal address, and telecom addresses labelled by their scheme prefix. Each
 * method takes the runtime m and a context node n, and writes into m.Output. Children are found by
 * rescanning n's element children with a fresh NodeKindContentIterator for each lookup, usually
 * taking the first match and breaking. Attribute values are read by moving a navigator obtained
 * through SyncToNavigator onto an attribute named by atomized-name indices.
 * WriteHealthcareProfessional passes each TeleCom child to atf after closing its own div, and
 * WriteTeleCom passes each TeleAddress child to atg; other pieces go to atj, ati, ath and atk. The
 * unchecked output calls assume element-start, attribute, content and end steps happen in that
 * order.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class m812htmlv25 {
  
  /// <summary>
  /// Writes one div holding the type text, an "og" joiner, the role text and the given, middle and
  /// family names, each segment followed by a non-breaking space. Then, outside that div, it hands
  /// every TeleCom child to atf. A section whose child element is absent writes nothing, so a node
  /// with only FamilyName yields a div containing just that name and a trailing non-breaking space.
  /// </summary>
  private static void WriteHealthcareProfessional(XmlQueryRuntime /*System.Xml.Xsl.Runtime.XmlQueryRuntime*/ m, XPathNavigator /*System.Xml.XPath.XPathNavigator*/ n) {
    // Each of the seventeen iterators and four navigators is tied to one lookup below. Create
    // resets an iterator, so sharing one between an outer and an inner loop, such as iter4 and
    // iter5, would restart the outer scan.
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter;
    iter = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter1;
    iter1 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav;
    localNav = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter2;
    iter2 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter3;
    iter3 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav0;
    localNav0 = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter4;
    iter4 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter5;
    iter5 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter6;
    iter6 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter7;
    iter7 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav1;
    localNav1 = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter8;
    iter8 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav2;
    localNav2 = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter9;
    iter9 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter10;
    iter10 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter11;
    iter11 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter12;
    iter12 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter13;
    iter13 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter14;
    iter14 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter15;
    iter15 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter16;
    iter16 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XmlQueryOutput /*System.Xml.Xsl.Runtime.XmlQueryOutput*/ q;
    // Every write below appends to this one output in the order the calls are made.
    q = m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/Output;
    // The div opened here is closed by the WriteEndElement after the FamilyName section, before
    // the TeleCom children are processed.
    q.WriteStartElementLocalName("div");
    // This outer pass only establishes that a TypeHealthcareProfessional child exists. Its body
    // runs for the first match and then breaks, so the type section is written at most once
    // however many such children there are.
    iter.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      // Matching is by LocalName alone, here and in every rescan, so an element with this local
      // name is accepted in any namespace.
      if (System.String.Equals(iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TypeHealthcareProfessional")) {
        bool hasAttribute = false;
        // Scans every TypeHealthcareProfessional child, not just the first, for the wanted
        // attribute. A hit on any one of them selects the attribute path.
        iter1.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter1./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter1./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TypeHealthcareProfessional")) {
            // The result of SyncToNavigator is stored back in localNav and passed in again on the
            // next match. MoveToAttribute then tries to move that navigator onto the attribute.
            localNav = m812htmlv25.SyncToNavigator(localNav, iter1./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
            // GetAtomizedName returns the runtime's stored names for indices 36 and 1, used as the
            // attribute's local name and namespace URI. Every attribute test on a child element in
            // this code uses this same pair.
            if (localNav./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
              hasAttribute = true;
              break;
            }
          }
        }
        if (hasAttribute) {
          // Ends the div's start tag before the unchecked text write below.
          q.StartElementContentUnchecked();
          string s = "";
          // Repeats the search to read the value. For example, if the first
          // TypeHealthcareProfessional child lacks the attribute and the second has it, s becomes
          // the second child's attribute value.
          iter2.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
          while (iter2./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
            if (System.String.Equals(iter2./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TypeHealthcareProfessional")) {
              localNav0 = m812htmlv25.SyncToNavigator(localNav0, iter2./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
              if (localNav0./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
                // The break keeps the first carrying child's value; later children with the
                // attribute are ignored.
                s = localNav0./*System.Xml.XPath.XPathNavigator*/Value;
                break;
              }
            }
          }
          q.WriteStringUnchecked(s);
        }
        else {
          // No TypeHealthcareProfessional child has the attribute, so each one is passed to atj in
          // document order, with one call per child.
          iter3.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
          while (iter3./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
            if (System.String.Equals(iter3./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TypeHealthcareProfessional")) {
              m812htmlv25.atj(m/*System.Xml.Xsl.Runtime.XmlQueryRuntime*/, iter3./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current/*System.Xml.XPath.XPathNavigator*/);
            }
          }
        }
        // On both branches, the type text is followed by a non-breaking space, a newline and
        // indentation, written with the checked WriteString.
        q.WriteString("\u00A0\n      ");
        // Leaves the outer scan after the first match, since the nested scans have already covered
        // all TypeHealthcareProfessional children.
        break;
      }
    }
    // Writes "og" between type and role only when both a TypeHealthcareProfessional and a
    // RoleToPatient child exist. The outer loop breaks after its first type match and the inner
    // loop after its first role match, so the joiner appears at most once.
    iter4.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter4./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter4./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TypeHealthcareProfessional")) {
        iter5.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter5./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter5./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "RoleToPatient")) {
            q.WriteString("\n        og\u00A0\n      ");
            break;
          }
        }
        break;
      }
    }
    // Mirrors the type section for RoleToPatient. The attribute from the first RoleToPatient child
    // that carries it is written; if none carries it, every RoleToPatient child goes to ati.
    iter6.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter6./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter6./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "RoleToPatient")) {
        bool hasAttribute0 = false;
        // hasAttribute0 becomes true if any RoleToPatient child has the index-36/index-1
        // attribute.
        iter7.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter7./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter7./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "RoleToPatient")) {
            localNav1 = m812htmlv25.SyncToNavigator(localNav1, iter7./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
            if (localNav1./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
              hasAttribute0 = true;
              break;
            }
          }
        }
        if (hasAttribute0) {
          // s0 receives the attribute value of the first RoleToPatient child that carries it.
          string s0 = "";
          iter8.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
          while (iter8./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
            if (System.String.Equals(iter8./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "RoleToPatient")) {
              localNav2 = m812htmlv25.SyncToNavigator(localNav2, iter8./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
              if (localNav2./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
                s0 = localNav2./*System.Xml.XPath.XPathNavigator*/Value;
                break;
              }
            }
          }
          q.WriteString(s0);
        }
        else {
          // Each RoleToPatient child is passed to ati in document order.
          iter9.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
          while (iter9./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
            if (System.String.Equals(iter9./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "RoleToPatient")) {
              m812htmlv25.ati(m/*System.Xml.Xsl.Runtime.XmlQueryRuntime*/, iter9./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current/*System.Xml.XPath.XPathNavigator*/);
            }
          }
        }
        // The role text gets the same non-breaking-space separator as the type text.
        q.WriteString("\u00A0\n      ");
        break;
      }
    }
    // Name parts are written in the fixed order given, middle, family. Each block first tests for
    // the element, then rescans to read the first one's Value, which for an element is the
    // concatenation of all its descendant text.
    iter10.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter10./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter10./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "GivenName")) {
        // s1 is always replaced by the inner scan, because it starts from the first child and
        // reaches the same GivenName the outer loop found.
        string s1 = "";
        iter11.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter11./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter11./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "GivenName")) {
            s1 = iter11./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/Value;
            break;
          }
        }
        q.WriteString(s1);
        q.WriteStringUnchecked("\u00A0\n      ");
        break;
      }
    }
    iter12.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter12./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      // MiddleName follows the same pattern. When it is absent, neither text nor separator is
      // written, so only one separator sits between the given and family names.
      if (System.String.Equals(iter12./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "MiddleName")) {
        string s2 = "";
        iter13.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter13./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter13./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "MiddleName")) {
            s2 = iter13./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/Value;
            break;
          }
        }
        q.WriteString(s2);
        q.WriteStringUnchecked("\u00A0\n      ");
        break;
      }
    }
    iter14.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter14./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      // FamilyName is the last segment inside the div. Its separator leaves a trailing
      // non-breaking space before the closing tag.
      if (System.String.Equals(iter14./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "FamilyName")) {
        string s3 = "";
        iter15.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter15./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter15./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "FamilyName")) {
            s3 = iter15./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/Value;
            break;
          }
        }
        q.WriteString(s3);
        q.WriteStringUnchecked("\u00A0\n      ");
        break;
      }
    }
    // Closes the div opened at the start of the method; everything after this is emitted as a
    // sibling of that div.
    q.WriteEndElement();
    // This loop has no break, so every TeleCom child is passed to atf in document order, after the
    // name div.
    iter16.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter16./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter16./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TeleCom")) {
        m812htmlv25.atf(m/*System.Xml.Xsl.Runtime.XmlQueryRuntime*/, iter16./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current/*System.Xml.XPath.XPathNavigator*/);
      }
    }
  }
  
  /// <summary>
  /// Writes an address as a run of divs: a NoPrint div with a bold label, then the street, a
  /// postal-code-and-city line, the county and the country. NoPrint divs holding commas separate
  /// the parts. The comma before the postal line depends on a StreetAdr being present, while the
  /// commas before County and Country are written whenever those elements exist.
  /// </summary>
  private static void WriteAddress(XmlQueryRuntime /*System.Xml.Xsl.Runtime.XmlQueryRuntime*/ m, XPathNavigator /*System.Xml.XPath.XPathNavigator*/ n) {
    // As in the other writer, each of the seventeen iterators and four navigators belongs to a
    // single lookup. Sharing one between nested scans would reset the outer scan.
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter;
    iter = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter1;
    iter1 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav;
    localNav = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter2;
    iter2 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter3;
    iter3 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav0;
    localNav0 = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter4;
    iter4 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter5;
    iter5 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter6;
    iter6 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter7;
    iter7 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter8;
    iter8 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter9;
    iter9 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter10;
    iter10 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter11;
    iter11 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter12;
    iter12 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter13;
    iter13 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav1;
    localNav1 = null;
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter14;
    iter14 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter15;
    iter15 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter16;
    iter16 = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav2;
    localNav2 = null;
    XmlQueryOutput /*System.Xml.Xsl.Runtime.XmlQueryOutput*/ q;
    q = m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/Output;
    // This outer NoPrint div wraps only the label. It is closed by the second WriteEndElement
    // after the label, before the street is written.
    q.WriteStartElementLocalName("div");
    q.WriteStartAttributeUnchecked("class");
    q.WriteStringUnchecked("NoPrint");
    q.WriteEndAttributeUnchecked();
    q.StartElementContentUnchecked();
    // A leading non-breaking space sits inside the NoPrint div, before the bold label.
    q.WriteStringUnchecked("\n      \u00A0\n      ");
    // The branches below that write unchecked text start the b element's content first.
    q.WriteStartElementLocalName("b");
    bool hasType = false;
    // hasType only records whether a Type child exists. With none, the label falls back to the
    // literal "Adresse:" followed by a non-breaking space.
    iter.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      // Only the existence of a Type child is tested here; the scans below decide which Type child
      // supplies the text.
      if (System.String.Equals(iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Type")) {
        hasType = true;
        break;
      }
    }
    if (hasType) {
      bool hasAttribute = false;
      // Uses the same two-step pattern as the professional's type. The first Type child with the
      // index-36 attribute supplies the label text; if none has it, each Type child is rendered by
      // ath.
      iter1.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
      while (iter1./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
        if (System.String.Equals(iter1./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Type")) {
          localNav = m812htmlv25.SyncToNavigator(localNav, iter1./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
          if (localNav./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
            hasAttribute = true;
            break;
          }
        }
      }
      if (hasAttribute) {
        q.StartElementContentUnchecked();
        string s = "";
        iter2.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter2./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter2./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Type")) {
            localNav0 = m812htmlv25.SyncToNavigator(localNav0, iter2./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
            if (localNav0./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
              s = localNav0./*System.Xml.XPath.XPathNavigator*/Value;
              break;
            }
          }
        }
        q.WriteStringUnchecked(s);
      }
      else {
        iter3.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter3./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter3./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Type")) {
            m812htmlv25.ath(m/*System.Xml.Xsl.Runtime.XmlQueryRuntime*/, iter3./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current/*System.Xml.XPath.XPathNavigator*/);
          }
        }
      }
      // Completes the label with a colon, a non-breaking space and indentation, whichever way the
      // Type text was produced. For example, an attribute value "Home" gives "Home:" followed by
      // the non-breaking space.
      q.WriteString(":\u00A0\n          ");
    }
    else {
      q.StartElementContentUnchecked();
      q.WriteStringUnchecked("Adresse:\u00A0");
    }
    // The first call closes b and the second closes the NoPrint div opened at the start of the
    // method.
    q.WriteEndElement();
    q.WriteEndElement();
    // The street line puts the first StreetAdr child's text into its own div. With no StreetAdr,
    // nothing is written here.
    iter4.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter4./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter4./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "StreetAdr")) {
        q.WriteStartElementLocalName("div");
        q.StartElementContentUnchecked();
        string s0 = "";
        iter5.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter5./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter5./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "StreetAdr")) {
            // Value concatenates all descendant text of the first StreetAdr. For example, text
            // "Main" followed by a child holding " 1" gives "Main 1".
            s0 = iter5./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/Value;
            break;
          }
        }
        q.WriteStringUnchecked(s0);
        q.WriteEndElement();
        break;
      }
    }
    // The postal line is shown when a PostalCode or a City child exists. City is checked only when
    // PostalCode was not found.
    bool hasPostalLine = false;
    iter6.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter6./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter6./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "PostalCode")) {
        hasPostalLine = true;
        break;
      }
    }
    if (!hasPostalLine) {
      iter7.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
      while (iter7./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
        if (System.String.Equals(iter7./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "City")) {
          hasPostalLine = true;
          break;
        }
      }
    }
    if (hasPostalLine) {
      // A NoPrint div with a comma and a non-breaking space goes between the street and the postal
      // line only if a StreetAdr child exists. An address without a street therefore starts its
      // body directly with the postal line.
      iter8.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
      while (iter8./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
        if (System.String.Equals(iter8./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "StreetAdr")) {
          q.WriteStartElementLocalName("div");
          q.WriteStartAttributeUnchecked("class");
          q.WriteStringUnchecked("NoPrint");
          q.WriteEndAttributeUnchecked();
          q.StartElementContentUnchecked();
          q.WriteStringUnchecked(",\u00A0");
          q.WriteEndElement();
          break;
        }
      }
      // The postal-line div holds the PostalCode text, a non-breaking space and indentation, then
      // the City text. For example, PostalCode "1234" and City "Town" give "1234", a non-breaking
      // space, a newline with spaces, then "Town". If only City exists, s1 stays empty and the
      // line starts with the separator.
      q.WriteStartElementLocalName("div");
      q.StartElementContentUnchecked();
      string s1 = "";
      iter9.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
      while (iter9./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
        if (System.String.Equals(iter9./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "PostalCode")) {
          s1 = iter9./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/Value;
          break;
        }
      }
      q.WriteStringUnchecked(s1);
      q.WriteStringUnchecked("\u00A0\n        ");
      string s2 = "";
      iter10.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
      while (iter10./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
        if (System.String.Equals(iter10./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "City")) {
          s2 = iter10./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/Value;
          break;
        }
      }
      q.WriteStringUnchecked(s2);
      // A closing non-breaking space is added only when neither County nor Country follows.
      // Otherwise the comma div of the next part follows directly.
      bool hasRegion = false;
      iter11.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
      while (iter11./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
        // One pass tests both names and stops at the first County or Country child.
        if (System.String.Equals(iter11./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "County") || System.String.Equals(iter11./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Country")) {
          hasRegion = true;
          break;
        }
      }
      if (!hasRegion) {
        q.WriteStringUnchecked("\u00A0");
      }
      q.WriteEndElement();
    }
    // The County section runs for the first County child. It always writes a NoPrint comma div,
    // even when no street or postal line came before, and then a div holding the county.
    iter12.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter12./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter12./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "County")) {
        q.WriteStartElementLocalName("div");
        q.WriteStartAttributeUnchecked("class");
        q.WriteStringUnchecked("NoPrint");
        q.WriteEndAttributeUnchecked();
        q.StartElementContentUnchecked();
        q.WriteStringUnchecked(",\u00A0");
        q.WriteEndElement();
        q.WriteStartElementLocalName("div");
        q.StartElementContentUnchecked();
        // Unlike StreetAdr, PostalCode and City, the county text comes from the index-36 attribute
        // of the first County child that carries it, not from the element's text. If no County
        // child carries it, the div gets only the optional trailing non-breaking space.
        string s3 = "";
        iter13.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter13./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter13./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "County")) {
            localNav1 = m812htmlv25.SyncToNavigator(localNav1, iter13./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
            if (localNav1./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
              s3 = localNav1./*System.Xml.XPath.XPathNavigator*/Value;
              break;
            }
          }
        }
        q.WriteStringUnchecked(s3);
        // The trailing non-breaking space after the county is written only when no Country child
        // follows.
        bool hasCountry = false;
        iter14.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter14./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter14./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Country")) {
            hasCountry = true;
            break;
          }
        }
        if (!hasCountry) {
          q.WriteStringUnchecked("\u00A0");
        }
        q.WriteEndElement();
        break;
      }
    }
    // The Country section runs for the first Country child. It writes a comma div, then a div with
    // the index-36 attribute value of the first Country child carrying it, always followed by a
    // non-breaking space and indentation.
    iter15.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter15./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter15./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Country")) {
        q.WriteStartElementLocalName("div");
        q.WriteStartAttributeUnchecked("class");
        q.WriteStringUnchecked("NoPrint");
        q.WriteEndAttributeUnchecked();
        q.StartElementContentUnchecked();
        q.WriteStringUnchecked(",\u00A0");
        q.WriteEndElement();
        q.WriteStartElementLocalName("div");
        q.StartElementContentUnchecked();
        string s4 = "";
        iter16.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
        while (iter16./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
          if (System.String.Equals(iter16./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "Country")) {
            localNav2 = m812htmlv25.SyncToNavigator(localNav2, iter16./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current);
            if (localNav2./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
              s4 = localNav2./*System.Xml.XPath.XPathNavigator*/Value;
              break;
            }
          }
        }
        q.WriteStringUnchecked(s4);
        q.WriteStringUnchecked("\u00A0\n      ");
        q.WriteEndElement();
        break;
      }
    }
  }
  
  /// <summary>
  /// Passes each TeleAddress child of n to atg in document order. With no such child, nothing is
  /// written.
  /// </summary>
  private static void WriteTeleCom(XmlQueryRuntime /*System.Xml.Xsl.Runtime.XmlQueryRuntime*/ m, XPathNavigator /*System.Xml.XPath.XPathNavigator*/ n) {
    NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/ iter;
    iter = new NodeKindContentIterator /*System.Xml.Xsl.Runtime.NodeKindContentIterator*/();
    iter.Create(n/*System.Xml.XPath.XPathNavigator*/, XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/);
    while (iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/MoveNext()) {
      if (System.String.Equals(iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current./*System.Xml.XPath.XPathNavigator*/LocalName/*System.Xml.XPath.XPathNavigator*/, "TeleAddress")) {
        m812htmlv25.atg(m/*System.Xml.Xsl.Runtime.XmlQueryRuntime*/, iter./*System.Xml.Xsl.Runtime.NodeKindContentIterator*/Current/*System.Xml.XPath.XPathNavigator*/);
      }
    }
  }
  
  /// <summary>
  /// Writes one div with a bold label and the value of n's own attribute at atomized-name index 34
  /// (namespace index 1), choosing the label from the value's prefix. The checks run in a fixed
  /// order: "tel:" or "callto:", then "fax:", "mailto:" and "http:", then fallbacks based on
  /// preceding element siblings and finally on whether the value contains a colon. A missing
  /// attribute reads as "", which matches no prefix and contains no colon. Unless a preceding
  /// sibling matches first, it ends with "Kontakt:" and an empty value.
  /// </summary>
  private static void WriteTeleAddress(XmlQueryRuntime /*System.Xml.Xsl.Runtime.XmlQueryRuntime*/ m, XPathNavigator /*System.Xml.XPath.XPathNavigator*/ n) {
    // Each navigator serves one attribute read. The value is read again rather than cached, so a
    // branch re-fetches the value it has just tested.
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav;
    localNav = null;
    XmlQueryOutput /*System.Xml.Xsl.Runtime.XmlQueryOutput*/ q;
    q = m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/Output;
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav0;
    localNav0 = null;
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav1;
    localNav1 = null;
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav2;
    localNav2 = null;
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav3;
    localNav3 = null;
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav4;
    localNav4 = null;
    XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav5;
    localNav5 = null;
    // localNav0 and localNav are separate navigators synced to n. The second is used only if the
    // "tel:" test fails, because || short-circuits.
    localNav0 = m812htmlv25.SyncToNavigator(localNav0, n/*System.Xml.XPath.XPathNavigator*/);
    // Prefix tests are case-sensitive and anchored at the start. So "TEL:123" or " tel:123" fall
    // through to later branches.
    if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((!localNav0./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav0./*System.Xml.XPath.XPathNavigator*/Value), "tel:")
        || System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((!(localNav = m812htmlv25.SyncToNavigator(localNav, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav./*System.Xml.XPath.XPathNavigator*/Value), "callto:")) {
      q.WriteStartElementLocalName("div");
      q.StartElementContentUnchecked();
      q.WriteStartElementUnchecked("b");
      q.StartElementContentUnchecked();
      q.WriteStringUnchecked("Telefon:");
      q.WriteEndElementUnchecked("b");
      q.WriteStringUnchecked("\u00A0");
      // SubstringAfter with ":" drops everything up to and including the first colon. So "tel:123"
      // prints "123", "callto:abc" prints "abc", and "tel:1:2" prints "1:2".
      localNav1 = m812htmlv25.SyncToNavigator(localNav1, n/*System.Xml.XPath.XPathNavigator*/);
      q.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!localNav1./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav1./*System.Xml.XPath.XPathNavigator*/Value, ":"));
      q.WriteStringUnchecked("\u00A0\n        ");
      q.WriteEndElement();
    }
    else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((!(localNav2 = m812htmlv25.SyncToNavigator(localNav2, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav2./*System.Xml.XPath.XPathNavigator*/Value), "fax:")) {
      q.WriteStartElementLocalName("div");
      q.StartElementContentUnchecked();
      q.WriteStartElementUnchecked("b");
      q.StartElementContentUnchecked();
      q.WriteStringUnchecked("Fax:");
      q.WriteEndElementUnchecked("b");
      q.WriteStringUnchecked("\u00A0");
      // The fax value is cut after its first colon in the same way, so "fax:456" prints "456".
      localNav3 = m812htmlv25.SyncToNavigator(localNav3, n/*System.Xml.XPath.XPathNavigator*/);
      q.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!localNav3./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav3./*System.Xml.XPath.XPathNavigator*/Value, ":"));
      q.WriteStringUnchecked("\u00A0\n        ");
      q.WriteEndElement();
    }
    else {
      // mailto is checked only after tel, callto and fax. The part after the first colon is
      // printed under "e-post:", so "mailto:a@b" prints "a@b".
      if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((!(localNav4 = m812htmlv25.SyncToNavigator(localNav4, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav4./*System.Xml.XPath.XPathNavigator*/Value), "mailto:")) {
        q.WriteStartElementLocalName("div");
        q.StartElementContentUnchecked();
        q.WriteStartElementUnchecked("b");
        q.StartElementContentUnchecked();
        q.WriteStringUnchecked("e-post:");
        q.WriteEndElementUnchecked("b");
        q.WriteStringUnchecked("\u00A0");
        localNav5 = m812htmlv25.SyncToNavigator(localNav5, n/*System.Xml.XPath.XPathNavigator*/);
        q.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(!localNav5./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav5./*System.Xml.XPath.XPathNavigator*/Value, ":"));
        q.WriteStringUnchecked("\u00A0\n        ");
        q.WriteEndElement();
      }
      else {
        // These navigators serve the remaining branches. localNav14 is shared by the two
        // "Kontakt:" branches, which exclude each other.
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav6;
        localNav6 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav7;
        localNav7 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav8;
        localNav8 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav9;
        localNav9 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav10;
        localNav10 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav11;
        localNav11 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav12;
        localNav12 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav13;
        localNav13 = null;
        XPathNavigator /*System.Xml.XPath.XPathNavigator*/ localNav14;
        localNav14 = null;
        // "http:" is matched literally, so an "https:" value does not match here. Unlike the
        // branches above, the web branch prints the whole value, scheme included.
        if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith((!(localNav6 = m812htmlv25.SyncToNavigator(localNav6, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav6./*System.Xml.XPath.XPathNavigator*/Value), "http:")) {
          q.WriteStartElementLocalName("div");
          q.StartElementContentUnchecked();
          q.WriteStartElementUnchecked("b");
          q.StartElementContentUnchecked();
          q.WriteStringUnchecked("Web:");
          q.WriteEndElementUnchecked("b");
          q.WriteStringUnchecked("\u00A0");
          q.WriteStringUnchecked((!(localNav7 = m812htmlv25.SyncToNavigator(localNav7, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav7./*System.Xml.XPath.XPathNavigator*/Value));
          q.WriteStringUnchecked("\u00A0\n        ");
          q.WriteEndElement();
        }
        else {
          // The fallback labels come from preceding element siblings of n. The iterator yields
          // them in document order, so the first match is the earliest sibling, not the one
          // directly before n.
          bool hasNamedSibling = false;
          PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/ iter;
          iter = new PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/();
          // GetTypeFilter(Element) limits the sibling scan to element nodes, so text and comment
          // siblings are skipped.
          iter./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Create(n/*System.Xml.XPath.XPathNavigator*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetTypeFilter(XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/));
          while (iter./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/MoveNext()) {
            localNav8 = m812htmlv25.SyncToNavigator(localNav8, iter./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Current);
            // Any preceding sibling element carrying the index-36 attribute selects the
            // named-label branch.
            if (localNav8./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
              hasNamedSibling = true;
              break;
            }
          }
          if (hasNamedSibling) {
            q.WriteStartElementLocalName("div");
            q.StartElementContentUnchecked();
            q.WriteStartElementUnchecked("b");
            q.StartElementContentUnchecked();
            // The label is the index-36 attribute value of the earliest such sibling, followed by
            // a colon inside the b element. The full index-34 value of n follows after a
            // non-breaking space, with no prefix removed.
            string s = "";
            PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/ iter0;
            iter0 = new PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/();
            iter0./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Create(n/*System.Xml.XPath.XPathNavigator*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetTypeFilter(XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/));
            while (iter0./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/MoveNext()) {
              localNav9 = m812htmlv25.SyncToNavigator(localNav9, iter0./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Current);
              if (localNav9./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(36)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
                s = localNav9./*System.Xml.XPath.XPathNavigator*/Value;
                break;
              }
            }
            // If the chosen sibling's attribute is empty, the bold label is just a colon.
            q.WriteStringUnchecked(s);
            q.WriteStringUnchecked(":\n          ");
            q.WriteEndElementUnchecked("b");
            q.WriteStringUnchecked("\u00A0");
            q.WriteStringUnchecked((!(localNav10 = m812htmlv25.SyncToNavigator(localNav10, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav10./*System.Xml.XPath.XPathNavigator*/Value));
            q.WriteEndElement();
          }
          else {
            // Runs only when no preceding sibling had the index-36 attribute. It looks for a
            // preceding sibling carrying the index-34 attribute instead.
            bool hasValuedSibling = false;
            PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/ iter1;
            iter1 = new PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/();
            iter1./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Create(n/*System.Xml.XPath.XPathNavigator*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetTypeFilter(XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/));
            while (iter1./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/MoveNext()) {
              localNav11 = m812htmlv25.SyncToNavigator(localNav11, iter1./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Current);
              if (localNav11./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/)) {
                hasValuedSibling = true;
                break;
              }
            }
            if (hasValuedSibling) {
              q.WriteStartElementLocalName("div");
              // atk is called for every preceding element sibling, not only those carrying the
              // attribute, and a colon with indentation follows each call. So two preceding
              // siblings give two label pieces, each followed by a colon.
              q.WriteStartElementLocalName("b");
              PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/ iter2;
              iter2 = new PrecedingSiblingDocOrderIterator /*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/();
              iter2./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Create(n/*System.Xml.XPath.XPathNavigator*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetTypeFilter(XPathNodeType.Element/*System.Xml.XPath.XPathNodeType*/));
              while (iter2./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/MoveNext()) {
                m812htmlv25.atk(m/*System.Xml.Xsl.Runtime.XmlQueryRuntime*/, iter2./*System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator*/Current/*System.Xml.XPath.XPathNavigator*/);
                q.WriteString(":\n            ");
              }
              // Closes b. n's index-34 value then follows in full after a non-breaking space and
              // indentation.
              q.WriteEndElement();
              q.WriteStringUnchecked("\u00A0\n          ");
              q.WriteStringUnchecked((!(localNav12 = m812htmlv25.SyncToNavigator(localNav12, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav12./*System.Xml.XPath.XPathNavigator*/Value));
              q.WriteEndElement();
            }
            else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains((!(localNav13 = m812htmlv25.SyncToNavigator(localNav13, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav13./*System.Xml.XPath.XPathNavigator*/Value), ":")) {
              q.WriteStartElementLocalName("div");
              q.StartElementContentUnchecked();
              q.WriteStartElementUnchecked("b");
              q.StartElementContentUnchecked();
              q.WriteStringUnchecked("Kontakt:");
              q.WriteEndElementUnchecked("b");
              q.WriteStringUnchecked("\u00A0");
              q.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter((!(localNav14 = m812htmlv25.SyncToNavigator(localNav14, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav14./*System.Xml.XPath.XPathNavigator*/Value), ":"));
              q.WriteStringUnchecked("\u00A0\n        ");
              q.WriteEndElement();
            }
            else {
              // The last resort covers a value with no known prefix, no labelled sibling and no
              // colon. The whole value, empty when the attribute is missing, is printed under
              // "Kontakt:".
              q.WriteStartElementLocalName("div");
              q.StartElementContentUnchecked();
              q.WriteStartElementUnchecked("b");
              q.StartElementContentUnchecked();
              q.WriteStringUnchecked("Kontakt:");
              q.WriteEndElementUnchecked("b");
              q.WriteStringUnchecked("\u00A0");
              q.WriteStringUnchecked((!(localNav14 = m812htmlv25.SyncToNavigator(localNav14, n/*System.Xml.XPath.XPathNavigator*/))./*System.Xml.XPath.XPathNavigator*/MoveToAttribute(m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(34)/*System.Xml.Xsl.Runtime.XmlILIndex*/, m./*System.Xml.Xsl.Runtime.XmlQueryRuntime*/GetAtomizedName(1)/*System.Xml.Xsl.Runtime.XmlILIndex*/) ? "" : localNav14./*System.Xml.XPath.XPathNavigator*/Value));
              q.WriteStringUnchecked("\u00A0\n        ");
              q.WriteEndElement();
            }
          }
        }
      }
    }
  }
}

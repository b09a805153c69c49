/*
 * Renders two HTML div blocks from the whole input document, always starting at its root whatever
 * node is passed in. ahh writes one div over every element matched by name filter 93, choosing a
 * label and layout by which substring attribute 155 contains, and then always hands control to
 * ahi. ahi writes a second div over elements matched by name filter 94, emitting the first
 * attribute 36 value it finds or, when none carries one, passing each such element to zu. Each div
 * is skipped entirely when no matching element exists, and the 7434 and 7435 branches pass work on
 * to zv and zw.
 */
using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25
{
  /// <summary>
  /// Writes the first div and then calls ahi, so the second block always follows the first in the
  /// output.
  /// </summary>
  static void ahh(XmlQueryRuntime m, XPathNavigator n)
  {
      XmlQueryOutput output = m.Output;
      // Probes for at least one filter-93 descendant of the root; with none, no div is written at
      // all and control goes straight to ahi.
      DescendantIterator iter = new DescendantIterator();
      XPathNavigator root = SyncToNavigator(null, n);
      root.MoveToRoot();
      iter.Create(root, m.GetNameFilter(93), false);
      if (iter.MoveNext())
      {
      output.WriteStartElementLocalName("div");
      XPathNavigator node = SyncToNavigator(null, n);
      node.MoveToRoot();
      // A new iterator is built so the loop starts from the first match again, since the probe
      // above has already advanced the old one.
      iter = new DescendantIterator();
      iter.Create(node, m.GetNameFilter(93), false);
      while (iter.MoveNext())
      {
          XPathNavigator node_in_loop = SyncToNavigator(null, iter.Current);
          // Branches are tested in the order 7170, 7110, 7434, 7435, each by substring
          // containment. A value containing several of these takes the first matching branch. A
          // missing attribute 155 compares as an empty string and falls through to the final else.
          if (XsltFunctions.Contains((node_in_loop.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? node_in_loop.Value : ""), "7170"))
          {
              // Attributes 34, 36 and 83 are each written only if present, in that order. An
              // element with all three yields value34, the ICPC-2 tag, value36 plus a non-breaking
              // space, then the bold Fritekst label and value83. Nothing separates consecutive
              // elements inside the div.
              if ((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))))
              {
              XPathNavigator code = SyncToNavigator(null, iter.Current);
              output.WriteString((code.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? code.Value : ""));
              output.WriteStringUnchecked("\u00A0(ICPC-2)");
              }
              if ((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))))
              {
              XPathNavigator text = SyncToNavigator(null, iter.Current);
              output.WriteString((text.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? text.Value : ""));
              output.WriteStringUnchecked("\u00A0");
              }
              if ((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))))
              {
              output.WriteStartElementLocalName("b");
              output.StartElementContentUnchecked();
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElement();
              XPathNavigator freeText = SyncToNavigator(null, iter.Current);
              output.WriteString((freeText.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? freeText.Value : ""));
              }
          }
          else
          {
              // Same layout as the 7170 branch, except that the tag after attribute 34 is
              // (ICD-10).
              XPathNavigator codeSystem = SyncToNavigator(null, iter.Current);
              if (XsltFunctions.Contains((codeSystem.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? codeSystem.Value : ""), "7110"))
              {
              if ((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))))
              {
              XPathNavigator code = SyncToNavigator(null, iter.Current);
              output.WriteString((code.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? code.Value : ""));
              output.WriteStringUnchecked("\u00A0(ICD-10)");
              }
              if ((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))))
              {
              XPathNavigator text = SyncToNavigator(null, iter.Current);
              output.WriteString((text.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? text.Value : ""));
              output.WriteStringUnchecked("\u00A0");
              }
              if ((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))))
              {
              output.WriteStartElementLocalName("b");
              output.StartElementContentUnchecked();
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElement();
              XPathNavigator freeText = SyncToNavigator(null, iter.Current);
              output.WriteString((freeText.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? freeText.Value : ""));
              }
              }
              else
              {
              codeSystem = SyncToNavigator(null, iter.Current);
              if (XsltFunctions.Contains((codeSystem.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? codeSystem.Value : ""), "7434"))
              {
              // For 7434, attribute 36 takes priority over attribute 83, and the code delegates
              // only when neither is present.
              if (!((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))))
              {
              if (!((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))))
              {
              // The delegation restarts from the document root, so every filter-94 element in the
              // whole document goes to zv. This happens once for each filter-93 element that
              // reaches this point: with two such elements, zv runs twice for each filter-94
              // element.
              XPathNavigator root0 = SyncToNavigator(null, iter.Current);
              root0.MoveToRoot();
              DescendantIterator iter0 = new DescendantIterator();
              iter0.Create(root0, m.GetNameFilter(94), false);
              while (iter0.MoveNext())
              {
                  zv(m, iter0.Current);
              }
              }
              else
              {
              // Unlike the 7170 and 7110 branches, the label here is a span with class strong
              // rather than a b element.
              output.WriteStartElementLocalName("span");
              output.WriteStartAttributeUnchecked("class");
              output.WriteStringUnchecked("strong");
              output.WriteEndAttributeUnchecked();
              output.StartElementContentUnchecked();
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElement();
              XPathNavigator freeText = SyncToNavigator(null, iter.Current);
              output.WriteString((freeText.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? freeText.Value : ""));
              }
              }
              else
              {
              XPathNavigator text = SyncToNavigator(null, iter.Current);
              output.WriteString((text.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? text.Value : ""));
              }
              }
              else
              {
              codeSystem = SyncToNavigator(null, iter.Current);
              if (XsltFunctions.Contains((codeSystem.MoveToAttribute(m.GetAtomizedName(155), m.GetAtomizedName(1)) ? codeSystem.Value : ""), "7435"))
              {
              // Mirrors the 7434 branch, including the whole-document scan from the root, but the
              // delegation target is zw.
              if (!((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))))
              {
              if (!((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))))
              {
              XPathNavigator root1 = SyncToNavigator(null, iter.Current);
              root1.MoveToRoot();
              DescendantIterator iter1 = new DescendantIterator();
              iter1.Create(root1, m.GetNameFilter(94), false);
              while (iter1.MoveNext())
              {
                  zw(m, iter1.Current);
              }
              }
              else
              {
              output.WriteStartElementLocalName("span");
              output.WriteStartAttributeUnchecked("class");
              output.WriteStringUnchecked("strong");
              output.WriteEndAttributeUnchecked();
              output.StartElementContentUnchecked();
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElement();
              XPathNavigator freeText = SyncToNavigator(null, iter.Current);
              output.WriteString((freeText.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? freeText.Value : ""));
              }
              }
              else
              {
              XPathNavigator text = SyncToNavigator(null, iter.Current);
              output.WriteString((text.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? text.Value : ""));
              }
              }
              else
              {
              // Fallback for any other attribute 155 value. Attribute 36 is written first if
              // present; otherwise the styled Fritekst label with attribute 83; only when both are
              // absent is attribute 34 written, and it comes out as an empty string if 34 is
              // missing too.
              if (!((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))))
              {
              if (!((SyncToNavigator(null, iter.Current).MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)))))
              {
              XPathNavigator code = SyncToNavigator(null, iter.Current);
              output.WriteString((code.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? code.Value : ""));
              }
              else
              {
              output.WriteStartElementLocalName("span");
              output.WriteStartAttributeUnchecked("class");
              output.WriteStringUnchecked("strong");
              output.WriteEndAttributeUnchecked();
              output.StartElementContentUnchecked();
              output.WriteStringUnchecked("Fritekst:\u00A0");
              output.WriteEndElement();
              XPathNavigator freeText = SyncToNavigator(null, iter.Current);
              output.WriteString((freeText.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1)) ? freeText.Value : ""));
              }
              }
              else
              {
              XPathNavigator text = SyncToNavigator(null, iter.Current);
              output.WriteString((text.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)) ? text.Value : ""));
              }
              }
              }
              }
          }
      }
      // Closes the div opened above. It sits inside the probe's if, so the open and the close
      // always pair up.
      output.WriteEndElement();
      }
      // Runs whether or not the first div was written.
      ahi(m, n);
  }

  /// <summary>
  /// Writes the second div, which depends only on filter-94 elements found from the document root.
  /// </summary>
  static void ahi(XmlQueryRuntime m, XPathNavigator n)
  {
      XmlQueryOutput output = m.Output;
      DescendantIterator iter = new DescendantIterator();
      XPathNavigator root = SyncToNavigator(null, n);
      root.MoveToRoot();
      iter.Create(root, m.GetNameFilter(94), false);
      if (iter.MoveNext())
      {
      output.WriteStartElementLocalName("div");
      // The first scan only decides whether any filter-94 element carries attribute 36, and it
      // stops at the first one that does.
      bool found = false;
      XPathNavigator node = SyncToNavigator(null, n);
      node.MoveToRoot();
      iter = new DescendantIterator();
      iter.Create(node, m.GetNameFilter(94), false);
      while (!found && iter.MoveNext())
      {
          XPathNavigator node_in_loop = SyncToNavigator(null, iter.Current);
          found = node_in_loop.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
      }

      if (found)
      {
      output.StartElementContentUnchecked();
      // The second scan repeats the search to fetch the value. Only the first match in document
      // order is written, and later attribute 36 values are ignored. text starts empty but is
      // always overwritten here, because found has already proved that a match exists.
      string text = "";
      XPathNavigator node_in_loop_root = SyncToNavigator(null, n);
      node_in_loop_root.MoveToRoot();
      DescendantIterator iter_in_loop = new DescendantIterator();
      iter_in_loop.Create(node_in_loop_root, m.GetNameFilter(94), false);
      while (iter_in_loop.MoveNext())
      {
          XPathNavigator node_in_loop = SyncToNavigator(null, iter_in_loop.Current);
          if (node_in_loop.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
          {
              text = node_in_loop.Value;
              break;
          }
      }
      output.WriteString(text);
      }
      else
      {
      // When no filter-94 element has attribute 36, each filter-94 element is passed to zu in
      // document order, and its output lands inside the div.
      XPathNavigator root0 = SyncToNavigator(null, n);
      root0.MoveToRoot();
      DescendantIterator iter0 = new DescendantIterator();
      iter0.Create(root0, m.GetNameFilter(94), false);
      while (iter0.MoveNext())
      {
          zu(m, iter0.Current);
      }
      }

      // Closes the div; like in ahh, this is reached only on the path where the probe found a
      // filter-94 element.
      output.WriteEndElement();
      }
  }
}

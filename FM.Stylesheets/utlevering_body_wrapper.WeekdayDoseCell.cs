/*
 * Writes the text of one cell to the query output for node n, trying four cases in turn. When
 * allFyll is true, the fyll text is written as it is. Otherwise, depending on which descendants n
 * has, its name-62 children are matched against ukedag plus one character of unionUnikOmrade, or
 * against ukedag plus a five-character slice of unionUnikKlokke; a literal "0" is written when no
 * child qualifies. If neither descendant test passes, the children are sorted and those at
 * position teller are written. Each written entry is an attribute value, a non-breaking space, and
 * the "Eksakt tidspunkt" text when a flag child reads "true".
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class utlevering_body_wrapper
{
	/// <summary>
	/// n is the context node, and m supplies the output, name filters, atomized names and XSLT
	/// functions. The IList arguments are XSLT values: allFyll is read as a boolean, fyll as a
	/// string, teller as a number or as a sequence for '=', and ukedag as a sequence for '='.
	/// </summary>
	private static void anm(XmlQueryRuntime m, XPathNavigator n, XPathNavigator kolonner, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, IList<XPathItem> allFyll, IList<XPathItem> fyll, IList<XPathItem> teller, IList<XPathItem> ukedag)
	{
		DescendantIterator descendantIterator = default(DescendantIterator), descendantIterator2 = default(DescendantIterator);
		ElementContentIterator elementContentIterator = default(ElementContentIterator);
		XmlQueryNodeSequence xmlQueryNodeSequence = default(XmlQueryNodeSequence);
		DescendantIterator descendantIterator3 = default(DescendantIterator);
		XPathNavigator xPathNavigator = default(XPathNavigator);
		ElementContentIterator elementContentIterator2 = default(ElementContentIterator), elementContentIterator3 = default(ElementContentIterator);
		XPathNavigator xPathNavigator2 = default(XPathNavigator);
		ElementContentIterator elementContentIterator4 = default(ElementContentIterator);
		XmlQueryNodeSequence xmlQueryNodeSequence2 = default(XmlQueryNodeSequence);
		DescendantIterator descendantIterator4 = default(DescendantIterator);
		XPathNavigator xPathNavigator3 = default(XPathNavigator);
		ElementContentIterator elementContentIterator5 = default(ElementContentIterator), elementContentIterator6 = default(ElementContentIterator);
		XPathNavigator xPathNavigator4 = default(XPathNavigator);
		ElementContentIterator elementContentIterator7 = default(ElementContentIterator);
		XPathNavigator xPathNavigator5 = default(XPathNavigator);
		ElementContentIterator elementContentIterator8 = default(ElementContentIterator);
		DescendantIterator descendantIterator5 = default(DescendantIterator), descendantIterator6 = default(DescendantIterator);
		ElementContentIterator elementContentIterator9 = default(ElementContentIterator);
		XmlQueryNodeSequence xmlQueryNodeSequence3 = default(XmlQueryNodeSequence);
		DescendantIterator descendantIterator7 = default(DescendantIterator);
		XPathNavigator xPathNavigator6 = default(XPathNavigator);
		ElementContentIterator elementContentIterator10 = default(ElementContentIterator), elementContentIterator11 = default(ElementContentIterator), elementContentIterator12 = default(ElementContentIterator);
		XmlQueryNodeSequence xmlQueryNodeSequence4 = default(XmlQueryNodeSequence);
		DescendantIterator descendantIterator8 = default(DescendantIterator);
		XPathNavigator xPathNavigator7 = default(XPathNavigator);
		ElementContentIterator elementContentIterator13 = default(ElementContentIterator), elementContentIterator14 = default(ElementContentIterator), elementContentIterator15 = default(ElementContentIterator);
		XPathNavigator xPathNavigator8 = default(XPathNavigator);
		ElementContentIterator elementContentIterator16 = default(ElementContentIterator);
		XmlQueryNodeSequence xmlQueryNodeSequence5 = default(XmlQueryNodeSequence);
		XmlSortKeyAccumulator xmlSortKeyAccumulator = default(XmlSortKeyAccumulator);
		ElementContentIterator elementContentIterator17 = default(ElementContentIterator), elementContentIterator18 = default(ElementContentIterator);
		XPathNavigator xPathNavigator9 = default(XPathNavigator);
		XmlQueryItemSequence xmlQueryItemSequence = default(XmlQueryItemSequence);
		ElementContentIterator elementContentIterator19 = default(ElementContentIterator);
		XPathNavigator xPathNavigator10 = default(XPathNavigator);
		ElementContentIterator elementContentIterator20 = default(ElementContentIterator);
		// All results go through this writer; the method returns nothing.
		XmlQueryOutput xmlQueryOutput = m.Output;
		// An empty allFyll converts to false, so fyll is written only when allFyll holds a true
		// value, and no other case runs then.
		if (XsltConvert.ToBoolean(allFyll))
		{
			xmlQueryOutput.StartElementContentUnchecked();
			xmlQueryOutput.WriteStringUnchecked(XsltConvert.ToString(fyll));
		}
		else
		{
			// Both descendant tests must succeed for the first case; if either fails, control
			// falls through to the next case below.
			descendantIterator.Create(n, m.GetNameFilter(40), orSelf: false);
			if (descendantIterator.MoveNext())
			{
				descendantIterator2.Create(n, m.GetNameFilter(41), orSelf: false);
				if (descendantIterator2.MoveNext())
				{
					// found only records whether any child qualifies. The loop stops at the first
					// match so the "0" decision is made before anything is written.
					bool found = false;
					elementContentIterator.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(79));
					while (!found && elementContentIterator.MoveNext())
					{
						XsltLibrary xsltFunctions = m.XsltFunctions;
						double x = 0.0;
						// CreateOrReuse empties the reused sequence, so each child is compared
						// only with the attribute values collected from its own descendants.
						xmlQueryNodeSequence = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence);
						XmlQueryNodeSequence xmlQueryNodeSequence6 = xmlQueryNodeSequence;
						descendantIterator3.Create(elementContentIterator.Current, m.GetNameFilter(40), orSelf: false);
						while (descendantIterator3.MoveNext())
						{
							xPathNavigator = SyncToNavigator(xPathNavigator, descendantIterator3.Current);
							if (xPathNavigator.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
							{
								xmlQueryNodeSequence6.AddClone(xPathNavigator);
								xmlQueryNodeSequence6 = xmlQueryNodeSequence;
							}
						}
						// EqualityOperator performs XPath general '=': it is true when any
						// collected value equals any item of ukedag. A child whose descendants
						// carry no such attribute therefore never matches.
						if (!xsltFunctions.EqualityOperator(x, xmlQueryNodeSequence, ukedag))
						{
							continue;
						}
						// A child with no name-63 child is skipped. The loop below then looks for
						// a name-63 child whose attribute equals the teller-th character of
						// unionUnikOmrade.
						elementContentIterator2.Create(elementContentIterator.Current, m.GetAtomizedName(63), m.GetAtomizedName(79));
						if (!elementContentIterator2.MoveNext())
						{
							continue;
						}
						elementContentIterator3.Create(elementContentIterator.Current, m.GetAtomizedName(63), m.GetAtomizedName(79));
						while (elementContentIterator3.MoveNext())
						{
							xPathNavigator2 = SyncToNavigator(xPathNavigator2, elementContentIterator3.Current);
							// XPath substring is 1-based, so with unionUnikOmrade.Value "ABC" and
							// teller 2 the compared text is "B". A teller past the end yields "",
							// which matches only an empty attribute value.
							if (xPathNavigator2.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)) && string.Equals(xPathNavigator2.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1.0)))
							{
								found = true;
								break;
							}
						}
					}
					// No child passed both tests, so the cell receives the literal 0 and nothing
					// else.
					if (!found)
					{
						xmlQueryOutput.StartElementContentUnchecked();
						xmlQueryOutput.WriteStringUnchecked("0");
						return;
					}
					// The second pass repeats the same two tests over every child. Unlike the
					// first pass it does not stop at a match, so each qualifying child is written
					// in document order.
					elementContentIterator4.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(79));
					while (elementContentIterator4.MoveNext())
					{
						XsltLibrary xsltFunctions2 = m.XsltFunctions;
						double x2 = 0.0;
						xmlQueryNodeSequence2 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence2);
						XmlQueryNodeSequence xmlQueryNodeSequence7 = xmlQueryNodeSequence2;
						descendantIterator4.Create(elementContentIterator4.Current, m.GetNameFilter(40), orSelf: false);
						while (descendantIterator4.MoveNext())
						{
							xPathNavigator3 = SyncToNavigator(xPathNavigator3, descendantIterator4.Current);
							if (xPathNavigator3.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
							{
								xmlQueryNodeSequence7.AddClone(xPathNavigator3);
								xmlQueryNodeSequence7 = xmlQueryNodeSequence2;
							}
						}
						if (!xsltFunctions2.EqualityOperator(x2, xmlQueryNodeSequence2, ukedag))
						{
							continue;
						}
						elementContentIterator5.Create(elementContentIterator4.Current, m.GetAtomizedName(63), m.GetAtomizedName(79));
						if (!elementContentIterator5.MoveNext())
						{
							continue;
						}
						// matched restarts for each child, so one child's result never carries
						// over to the next.
						bool matched = false;
						elementContentIterator6.Create(elementContentIterator4.Current, m.GetAtomizedName(63), m.GetAtomizedName(79));
						while (elementContentIterator6.MoveNext())
						{
							xPathNavigator4 = SyncToNavigator(xPathNavigator4, elementContentIterator6.Current);
							if (xPathNavigator4.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)) && string.Equals(xPathNavigator4.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1.0)))
							{
								matched = true;
								break;
							}
						}
						if (!matched)
						{
							continue;
						}
						// The label is the attribute of the first name-35 child that carries it.
						// Children without the attribute are passed over, and an empty string is
						// written if none has it.
						string name = "";
						elementContentIterator7.Create(elementContentIterator4.Current, m.GetAtomizedName(35), m.GetAtomizedName(79));
						while (elementContentIterator7.MoveNext())
						{
							xPathNavigator5 = SyncToNavigator(xPathNavigator5, elementContentIterator7.Current);
							if (xPathNavigator5.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
							{
								name = xPathNavigator5.Value;
								break;
							}
						}
						xmlQueryOutput.WriteString(name);
						// A non-breaking space, a newline and indentation separate the label from
						// the marker that may follow.
						xmlQueryOutput.WriteString("\u00a0\n                  ");
						// Only the first name-82 child whose string value is exactly "true" adds
						// the marker; any other value, such as "True", adds nothing.
						elementContentIterator8.Create(elementContentIterator4.Current, m.GetAtomizedName(82), m.GetAtomizedName(79));
						while (elementContentIterator8.MoveNext())
						{
							if (string.Equals(elementContentIterator8.Current.Value, "true"))
							{
								xmlQueryOutput.WriteString("Eksakt\u00a0tidspunkt");
								break;
							}
						}
					}
					// Returning here keeps the later cases from running once this case has
					// applied.
					return;
				}
			}
			// The second case again needs a filter-40 descendant, plus a filter-42 one. It matches
			// on a slice of unionUnikKlokke instead of one character of unionUnikOmrade.
			descendantIterator5.Create(n, m.GetNameFilter(40), orSelf: false);
			if (descendantIterator5.MoveNext())
			{
				descendantIterator6.Create(n, m.GetNameFilter(42), orSelf: false);
				if (descendantIterator6.MoveNext())
				{
					bool found = false;
					elementContentIterator9.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(79));
					while (!found && elementContentIterator9.MoveNext())
					{
						XsltLibrary xsltFunctions3 = m.XsltFunctions;
						double x3 = 0.0;
						xmlQueryNodeSequence3 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence3);
						XmlQueryNodeSequence xmlQueryNodeSequence8 = xmlQueryNodeSequence3;
						descendantIterator7.Create(elementContentIterator9.Current, m.GetNameFilter(40), orSelf: false);
						while (descendantIterator7.MoveNext())
						{
							xPathNavigator6 = SyncToNavigator(xPathNavigator6, descendantIterator7.Current);
							if (xPathNavigator6.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
							{
								xmlQueryNodeSequence8.AddClone(xPathNavigator6);
								xmlQueryNodeSequence8 = xmlQueryNodeSequence3;
							}
						}
						// This is the same ukedag test as in the first case: any collected
						// attribute value must equal an item of ukedag.
						if (!xsltFunctions3.EqualityOperator(x3, xmlQueryNodeSequence3, ukedag))
						{
							continue;
						}
						elementContentIterator10.Create(elementContentIterator9.Current, m.GetAtomizedName(64), m.GetAtomizedName(79));
						if (!elementContentIterator10.MoveNext())
						{
							continue;
						}
						elementContentIterator11.Create(elementContentIterator9.Current, m.GetAtomizedName(64), m.GetAtomizedName(79));
						// Only the first name-64 child is read ("" if there is none), and its
						// first five characters are compared with five characters of
						// unionUnikKlokke starting at teller*8-4. For teller 1 that is positions
						// 4-8 and for teller 2 positions 12-16, so each step of teller moves eight
						// characters along the string.
						if (string.Equals(XsltFunctions.Substring(elementContentIterator11.MoveNext() ? elementContentIterator11.Current.Value : "", 1.0, 5.0), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8.0 - 4.0, 5.0)))
						{
							found = true;
						}
					}
					// No child had both a matching ukedag value and a matching slice, so the cell
					// is written as the literal 0.
					if (!found)
					{
						xmlQueryOutput.StartElementContentUnchecked();
						xmlQueryOutput.WriteStringUnchecked("0");
						return;
					}
					// Writes every child that passes both tests, using the same label and marker
					// steps as the first case.
					elementContentIterator12.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(79));
					while (elementContentIterator12.MoveNext())
					{
						XsltLibrary xsltFunctions4 = m.XsltFunctions;
						double x4 = 0.0;
						xmlQueryNodeSequence4 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence4);
						XmlQueryNodeSequence xmlQueryNodeSequence9 = xmlQueryNodeSequence4;
						descendantIterator8.Create(elementContentIterator12.Current, m.GetNameFilter(40), orSelf: false);
						while (descendantIterator8.MoveNext())
						{
							xPathNavigator7 = SyncToNavigator(xPathNavigator7, descendantIterator8.Current);
							if (xPathNavigator7.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
							{
								xmlQueryNodeSequence9.AddClone(xPathNavigator7);
								xmlQueryNodeSequence9 = xmlQueryNodeSequence4;
							}
						}
						if (!xsltFunctions4.EqualityOperator(x4, xmlQueryNodeSequence4, ukedag))
						{
							continue;
						}
						elementContentIterator13.Create(elementContentIterator12.Current, m.GetAtomizedName(64), m.GetAtomizedName(79));
						if (!elementContentIterator13.MoveNext())
						{
							continue;
						}
						elementContentIterator14.Create(elementContentIterator12.Current, m.GetAtomizedName(64), m.GetAtomizedName(79));
						// A child whose slice differs is skipped; as above, only its first name-64
						// child counts.
						if (!string.Equals(XsltFunctions.Substring(elementContentIterator14.MoveNext() ? elementContentIterator14.Current.Value : "", 1.0, 5.0), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8.0 - 4.0, 5.0)))
						{
							continue;
						}
						string name = "";
						elementContentIterator15.Create(elementContentIterator12.Current, m.GetAtomizedName(35), m.GetAtomizedName(79));
						while (elementContentIterator15.MoveNext())
						{
							xPathNavigator8 = SyncToNavigator(xPathNavigator8, elementContentIterator15.Current);
							if (xPathNavigator8.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
							{
								name = xPathNavigator8.Value;
								break;
							}
						}
						xmlQueryOutput.WriteString(name);
						xmlQueryOutput.WriteString("\u00a0\n                  ");
						elementContentIterator16.Create(elementContentIterator12.Current, m.GetAtomizedName(82), m.GetAtomizedName(79));
						while (elementContentIterator16.MoveNext())
						{
							if (string.Equals(elementContentIterator16.Current.Value, "true"))
							{
								xmlQueryOutput.WriteString("Eksakt\u00a0tidspunkt");
								break;
							}
						}
					}
					// Stops here so the positional fallback below does not also write entries.
					return;
				}
			}
			// Fallback when neither descendant pair exists. num holds the 1-based position of the
			// current child in sorted order.
			int num = 0;
			xmlQueryNodeSequence5 = XmlQueryNodeSequence.CreateOrReuse(xmlQueryNodeSequence5);
			XmlQueryNodeSequence xmlQueryNodeSequence10 = xmlQueryNodeSequence5;
			// Each child gets exactly one string key, added in the same order as the child joins
			// the sequence, so keys and nodes stay aligned for SortByKeys.
			xmlSortKeyAccumulator.Create();
			elementContentIterator17.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(79));
			while (elementContentIterator17.MoveNext())
			{
				xmlQueryNodeSequence10.AddClone(elementContentIterator17.Current);
				XmlCollation collation = m.GetCollation(0);
				// The key is the attribute of the first name-63 child that carries it, or "" if
				// none does, compared under collation 0 from m.
				string sortKey = "";
				elementContentIterator18.Create(elementContentIterator17.Current, m.GetAtomizedName(63), m.GetAtomizedName(79));
				while (elementContentIterator18.MoveNext())
				{
					xPathNavigator9 = SyncToNavigator(xPathNavigator9, elementContentIterator18.Current);
					if (xPathNavigator9.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
					{
						sortKey = xPathNavigator9.Value;
						break;
					}
				}
				xmlSortKeyAccumulator.AddStringSortKey(collation, sortKey);
				// FinishSortKeys closes this child's key set, so it must run once per child after
				// that child's key is added.
				xmlSortKeyAccumulator.FinishSortKeys();
				xmlQueryNodeSequence10 = xmlQueryNodeSequence5;
			}
			// Reorders the collected children by their keys. From here on, positions refer to this
			// sorted order, not document order.
			xmlQueryNodeSequence5.SortByKeys(xmlSortKeyAccumulator.Keys);
			// num2 indexes the sorted sequence from 0, while num tracks the same position counted
			// from 1.
			int num2 = -1;
			while (true)
			{
				num2++;
				if (num2 >= xmlQueryNodeSequence5.Count)
				{
					break;
				}
				XPathNavigator currentNode = xmlQueryNodeSequence5[num2];
				num++;
				XsltLibrary xsltFunctions5 = m.XsltFunctions;
				double x5 = 0.0;
				// num is wrapped as a one-item double sequence so it can be compared with teller
				// using XPath '='. For example, teller 2 selects the second child in sorted order.
				xmlQueryItemSequence = XmlQueryItemSequence.CreateOrReuse(xmlQueryItemSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(num), 2, m));
				// If teller holds several numbers, every matching position is written. When no
				// position matches, nothing is written, not even "0".
				if (xsltFunctions5.EqualityOperator(x5, xmlQueryItemSequence, teller))
				{
					string name = "";
					elementContentIterator19.Create(currentNode, m.GetAtomizedName(35), m.GetAtomizedName(79));
					while (elementContentIterator19.MoveNext())
					{
						xPathNavigator10 = SyncToNavigator(xPathNavigator10, elementContentIterator19.Current);
						if (xPathNavigator10.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
						{
							name = xPathNavigator10.Value;
							break;
						}
					}
					xmlQueryOutput.WriteString(name);
					// Same separator as in the matching cases, with shorter indentation after the
					// newline.
					xmlQueryOutput.WriteString("\u00a0\n                ");
					// As above, only an exact "true" in a name-82 child adds the marker, and at
					// most once per child.
					elementContentIterator20.Create(currentNode, m.GetAtomizedName(82), m.GetAtomizedName(79));
					while (elementContentIterator20.MoveNext())
					{
						if (string.Equals(elementContentIterator20.Current.Value, "true"))
						{
							xmlQueryOutput.WriteString("Eksakt\u00a0tidspunkt");
							break;
						}
					}
				}
			}
		}
	}
}

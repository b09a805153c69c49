#pragma warning disable 0162
#pragma warning disable 1591

namespace System.Xml.Xsl.CompiledQuery {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class m62htmlv25
{
	/// <summary>
	/// Writes the text for one table cell from the rows under context. If allFyll is true it writes
	/// fyll; otherwise it picks rows in one of three modes and writes each chosen row's label text.
	/// Of the parameters, only context, allFyll, fyll, teller, ukedag, unionUnikOmrade and
	/// unionUnikKlokke are read.
	/// </summary>
	static void tb(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator kolonner, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, IList<XPathItem> allFyll, IList<XPathItem> fyll, IList<XPathItem> teller, IList<XPathItem> ukedag)
	{
		XmlQueryOutput output = runtime.Output;
		// The early return skips all row handling, so fyll becomes the cell's only text.
		if (XsltConvert.ToBoolean(allFyll))
		{
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(XsltConvert.ToString(fyll));
			return;
		}

		XPathNavigator attribute = null;
		ElementContentIterator rows = default(ElementContentIterator);
		ElementContentIterator areas = default(ElementContentIterator);
		ElementContentIterator labels = default(ElementContentIterator);
		ElementContentIterator exacts = default(ElementContentIterator);

		// Mode 1 needs descendants matching both filters 41 and 42. Mode 2 needs 41 and 43 but not
		// 42. Otherwise it stays 3, including when 41 matches but neither 42 nor 43 does.
		int mode = 3;
		DescendantIterator dayFilter = default(DescendantIterator);
		dayFilter.Create(context, runtime.GetNameFilter(41), false);
		if (dayFilter.MoveNext())
		{
			DescendantIterator areaFilter = default(DescendantIterator);
			areaFilter.Create(context, runtime.GetNameFilter(42), false);
			if (areaFilter.MoveNext())
			{
				mode = 1;
			}
			else
			{
				DescendantIterator timeFilter = default(DescendantIterator);
				timeFilter.Create(context, runtime.GetNameFilter(43), false);
				if (timeFilter.MoveNext())
					mode = 2;
			}
		}

		if (mode != 3)
		{
			bool anyMatch = false;
			XmlQueryNodeSequence days = null;
			rows.Create(context, runtime.GetAtomizedName(74), runtime.GetAtomizedName(81));
			while (rows.MoveNext())
			{
				XPathNavigator row = rows.Current;
				// One sequence is reused and refilled for each row, so days holds only the current
				// row's attribute values.
				days = XmlQueryNodeSequence.CreateOrReuse(days);
				DescendantIterator dayIterator = default(DescendantIterator);
				dayIterator.Create(row, runtime.GetNameFilter(41), false);
				while (dayIterator.MoveNext())
				{
					attribute = SyncToNavigator(attribute, dayIterator.Current);
					if (attribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)))
						days.AddClone(attribute);
				}

				// This is an XPath general comparison: a row passes if any of its collected
				// attribute values compares true against ukedag, and a row with no such attributes
				// never passes.
				if (!runtime.XsltFunctions.EqualityOperator(0d, days, ukedag))
					continue;

				bool matches = false;
				if (mode == 1)
				{
					areas.Create(row, runtime.GetAtomizedName(75), runtime.GetAtomizedName(81));
					while (areas.MoveNext())
					{
						attribute = SyncToNavigator(attribute, areas.Current);
						// Takes the single character at 1-based position teller of
						// unionUnikOmrade. For example, teller 3 selects the third character. Only
						// the first area attribute that equals it sets a match.
						if (attribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)) && string.Equals(attribute.Value, XsltFunctions.Substring(unionUnikOmrade.Value, XsltConvert.ToDouble(teller), 1d)))
						{
							matches = true;
							break;
						}
					}
				}
				else
				{
					ElementContentIterator times = default(ElementContentIterator);
					times.Create(row, runtime.GetAtomizedName(76), runtime.GetAtomizedName(81));
					if (times.MoveNext())
					{
						// Compares the first five characters of the row's first time child with a
						// five-character slice at start teller*8-4. For example, teller 1 starts
						// at 4 and teller 2 at 12, so entries are spaced eight characters apart.
						matches = string.Equals(XsltFunctions.Substring(times.Current.Value, 1d, 5d), XsltFunctions.Substring(unionUnikKlokke.Value, XsltConvert.ToDouble(teller) * 8d - 4d, 5d));
					}
				}

				if (!matches)
					continue;

				anyMatch = true;
				// A row without a label attribute still writes an empty label followed by the
				// separator.
				string label = "";
				labels.Create(row, runtime.GetAtomizedName(48), runtime.GetAtomizedName(81));
				while (labels.MoveNext())
				{
					attribute = SyncToNavigator(attribute, labels.Current);
					if (attribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)))
					{
						label = attribute.Value;
						break;
					}
				}

				output.WriteString(label);
				output.WriteString("\u00A0\n                  ");
				exacts.Create(row, runtime.GetAtomizedName(84), runtime.GetAtomizedName(81));
				while (exacts.MoveNext())
				{
					// The marker text is written at most once per row, because the loop stops at
					// the first child whose value is "true".
					if (string.Equals(exacts.Current.Value, "true"))
					{
						output.WriteString("Eksakt\u00A0tidspunkt");
						break;
					}
				}
			}

			// "0" is written only when no row passed both the ukedag test and the mode test.
			if (!anyMatch)
			{
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("0");
			}

			return;
		}

		// Mode 3 ignores ukedag and selects a row by its position after sorting.
		int position = 0;
		XmlQueryNodeSequence sortedRows = XmlQueryNodeSequence.CreateOrReuse(null);
		XmlSortKeyAccumulator sortKeys = default(XmlSortKeyAccumulator);
		sortKeys.Create();
		rows.Create(context, runtime.GetAtomizedName(74), runtime.GetAtomizedName(81));
		while (rows.MoveNext())
		{
			sortedRows.AddClone(rows.Current);
			XmlCollation collation = runtime.GetCollation(0);
			// A row with no attribute on its area children sorts with the empty key.
			string key = "";
			areas.Create(rows.Current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(81));
			while (areas.MoveNext())
			{
				attribute = SyncToNavigator(attribute, areas.Current);
				if (attribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)))
				{
					key = attribute.Value;
					break;
				}
			}

			sortKeys.AddStringSortKey(collation, key);
			// Finishing the keys inside the loop gives each row exactly one key, kept in step with
			// sortedRows.
			sortKeys.FinishSortKeys();
		}

		// Rows are ordered by collation 0 on their first area attribute value.
		sortedRows.SortByKeys(sortKeys.Keys);
		XmlQueryItemSequence positionSequence = null;
		for (int index = 0; index < sortedRows.Count; index++)
		{
			XPathNavigator row = sortedRows[index];
			position++;
			// Position is 1-based and is compared as a number, so teller 2 selects the second
			// sorted row. A non-integral teller selects no row, and nothing is written.
			positionSequence = XmlQueryItemSequence.CreateOrReuse(positionSequence, XmlILStorageConverter.DoubleToAtomicValue(XsltConvert.ToDouble(position), 2, runtime));
			if (!runtime.XsltFunctions.EqualityOperator(0d, positionSequence, teller))
				continue;

			string label = "";
			labels.Create(row, runtime.GetAtomizedName(48), runtime.GetAtomizedName(81));
			while (labels.MoveNext())
			{
				attribute = SyncToNavigator(attribute, labels.Current);
				if (attribute.MoveToAttribute(runtime.GetAtomizedName(19), runtime.GetAtomizedName(1)))
				{
					label = attribute.Value;
					break;
				}
			}

			output.WriteString(label);
			output.WriteString("\u00A0\n                ");
			exacts.Create(row, runtime.GetAtomizedName(84), runtime.GetAtomizedName(81));
			while (exacts.MoveNext())
			{
				if (string.Equals(exacts.Current.Value, "true"))
				{
					output.WriteString("Eksakt\u00A0tidspunkt");
					break;
				}
			}
		}
	}
}

}
#pragma warning restore 0162
#pragma warning restore 1591

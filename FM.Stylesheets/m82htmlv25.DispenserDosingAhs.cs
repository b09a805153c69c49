/*
 * Writes HTML table rows into the runtime's XmlQueryOutput. ahs and aht each write a header row
 * and a data row, and sometimes more rows, from children of the current node. ahw walks every
 * matching descendant of the document root and builds string fragments that summarise its dose
 * children and those of its preceding sibling. When that summary changes, ahw writes a
 * column-header row, then passes everything on through ahy and ahx. All three methods read child
 * elements with ElementContentIterator, keyed by atomized names from the runtime, and fall back to
 * an empty string when a child is missing. In ahw the shared output variable is swapped by each
 * StartRtfConstruction and restored by EndRtfConstruction, so each fragment must be closed before
 * the next one opens and before row output resumes.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class m82htmlv25
{
	/// <summary>
	/// Writes a two-cell header row and a data row holding the first value of two children of the
	/// current node. Then, only when a remark child exists, it writes a remark header row and a
	/// remark row. That row's single cell spans three columns when a further child is present and
	/// two otherwise. A missing child gives an empty cell rather than a skipped one, so the data
	/// row always lines up with the header.
	/// </summary>
	private static void ahs(XmlQueryRuntime runtime, XPathNavigator current)
	{
		ElementContentIterator dispenserIterator = default(ElementContentIterator);
		ElementContentIterator orgNumberIterator = default(ElementContentIterator);
		ElementContentIterator remarkCheckIterator = default(ElementContentIterator);
		ElementContentIterator layoutCheckIterator = default(ElementContentIterator);
		ElementContentIterator narrowRemarkIterator = default(ElementContentIterator);
		ElementContentIterator wideRemarkIterator = default(ElementContentIterator);
		XmlQueryOutput output = runtime.Output;
		// Attributes such as width must be written after each start tag and before
		// StartElementContentUnchecked, because the unchecked calls do no state checks and content
		// cannot precede attributes.
		output.WriteStartElementLocalName("tr");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("th");
		output.WriteStartAttributeUnchecked("width");
		output.WriteStringUnchecked("25%");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked("Utleverer");
		output.WriteEndElementUnchecked("th");
		output.WriteStartElementUnchecked("th");
		output.WriteStartAttributeUnchecked("width");
		output.WriteStringUnchecked("25%");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked("Orgnr. utlev.");
		output.WriteEndElementUnchecked("th");
		output.WriteEndElement();
		output.WriteStartElementLocalName("tr");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("td");
		output.WriteStartAttributeUnchecked("width");
		output.WriteStringUnchecked("25%");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		// Reads the first child with name pair 111/14. When there is none, MoveNext returns false
		// and the cell is written empty, so the column stays present.
		dispenserIterator.Create(current, runtime.GetAtomizedName(111), runtime.GetAtomizedName(14));
		output.WriteStringUnchecked((!dispenserIterator.MoveNext()) ? "" : dispenserIterator.Current.Value);
		output.WriteEndElementUnchecked("td");
		output.WriteStartElementUnchecked("td");
		output.WriteStartAttributeUnchecked("width");
		output.WriteStringUnchecked("25%");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		orgNumberIterator.Create(current, runtime.GetAtomizedName(112), runtime.GetAtomizedName(14));
		output.WriteStringUnchecked((!orgNumberIterator.MoveNext()) ? "" : orgNumberIterator.Current.Value);
		output.WriteEndElementUnchecked("td");
		output.WriteEndElement();
		// Probes for the remark child with the same name pair that is read again in either branch
		// below. When it is absent the method ends after the two-row block and no remark rows are
		// written.
		remarkCheckIterator.Create(current, runtime.GetAtomizedName(113), runtime.GetAtomizedName(14));
		if (!remarkCheckIterator.MoveNext())
		{
			return;
		}
		output.WriteStartElementLocalName("tr");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("th");
		output.WriteStartAttributeUnchecked("colspan");
		output.WriteStringUnchecked("3");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked("Merknad");
		output.WriteEndElementUnchecked("th");
		output.WriteEndElement();
		// The row is opened before the branch because both branches open its content the same way;
		// only the cell's colspan differs.
		output.WriteStartElementLocalName("tr");
		// The child with name pair 102 only chooses the layout: with it the remark cell spans 3
		// columns, without it 2. The remark text is read identically in both branches.
		layoutCheckIterator.Create(current, runtime.GetAtomizedName(102), runtime.GetAtomizedName(14));
		if (layoutCheckIterator.MoveNext())
		{
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("td");
			output.WriteStartAttributeUnchecked("colspan");
			output.WriteStringUnchecked("3");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			// Reads the remark value from the start with a fresh iterator; the earlier probe only
			// tested whether a remark exists.
			wideRemarkIterator.Create(current, runtime.GetAtomizedName(113), runtime.GetAtomizedName(14));
			output.WriteStringUnchecked((!wideRemarkIterator.MoveNext()) ? "" : wideRemarkIterator.Current.Value);
			output.WriteEndElementUnchecked("td");
		}
		else
		{
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("td");
			output.WriteStartAttributeUnchecked("colspan");
			output.WriteStringUnchecked("2");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			narrowRemarkIterator.Create(current, runtime.GetAtomizedName(113), runtime.GetAtomizedName(14));
			output.WriteStringUnchecked((!narrowRemarkIterator.MoveNext()) ? "" : narrowRemarkIterator.Current.Value);
			output.WriteEndElementUnchecked("td");
		}
		// Closes the remark row that was opened before the branch.
		output.WriteEndElement();
	}

	/// <summary>
	/// Writes a person table only when the current node has at least one child with name pair 114.
	/// The identifier column is always present. The name column appears when any such child has a
	/// 91 or 92 child, and the speciality column when any has a 93 child. The header and data rows
	/// repeat the same existence tests, so their cell counts match. Every data value is the first
	/// one found across all person children in document order, or empty.
	/// </summary>
	private static void aht(XmlQueryRuntime runtime, XPathNavigator current)
	{
		ElementContentIterator personIterator = default(ElementContentIterator);
		ElementContentIterator givenNameHeaderPersons = default(ElementContentIterator);
		ElementContentIterator givenNameHeader = default(ElementContentIterator);
		ElementContentIterator familyNameHeaderPersons = default(ElementContentIterator);
		ElementContentIterator familyNameHeader = default(ElementContentIterator);
		ElementContentIterator specialityHeaderPersons = default(ElementContentIterator);
		ElementContentIterator specialityHeader = default(ElementContentIterator);
		ElementContentIterator hprPersons = default(ElementContentIterator);
		ElementContentIterator hprIdentifiers = default(ElementContentIterator);
		ElementContentIterator hprValues = default(ElementContentIterator);
		ElementContentIterator givenNameCellPersons = default(ElementContentIterator);
		ElementContentIterator givenNameCell = default(ElementContentIterator);
		ElementContentIterator familyNameCellPersons = default(ElementContentIterator);
		ElementContentIterator familyNameCell = default(ElementContentIterator);
		ElementContentIterator givenNamePersons = default(ElementContentIterator);
		ElementContentIterator givenNames = default(ElementContentIterator);
		ElementContentIterator familyNamePersons = default(ElementContentIterator);
		ElementContentIterator familyNames = default(ElementContentIterator);
		ElementContentIterator specialityCellPersons = default(ElementContentIterator);
		ElementContentIterator specialityCell = default(ElementContentIterator);
		ElementContentIterator specialityPersons = default(ElementContentIterator);
		ElementContentIterator specialities = default(ElementContentIterator);
		XPathNavigator specialityNavigator = default(XPathNavigator);
		ElementContentIterator codedPersons = default(ElementContentIterator);
		ElementContentIterator codedSpecialities = default(ElementContentIterator);
		XPathNavigator codedNavigator = default(XPathNavigator);
		ElementContentIterator specialityTextPersons = default(ElementContentIterator);
		ElementContentIterator specialityTexts = default(ElementContentIterator);
		XPathNavigator specialityTextNavigator = default(XPathNavigator);
		XmlQueryOutput output = runtime.Output;
		// Early exit: with no 114 child, no rows at all are written.
		personIterator.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
		if (!personIterator.MoveNext())
		{
			return;
		}
		output.WriteStartElementLocalName("tr");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("th");
		output.WriteStartAttributeUnchecked("width");
		output.WriteStringUnchecked("25%");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked("HPR-id");
		output.WriteEndElementUnchecked("th");
		// The loop stops at the first person that has a 91 child. Only if none has one does the
		// second loop look for a 92 child, so the name header appears when either kind exists
		// anywhere among the persons.
		bool hasNameHeader = false;
		givenNameHeaderPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
		while (!hasNameHeader && givenNameHeaderPersons.MoveNext())
		{
			givenNameHeader.Create(givenNameHeaderPersons.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(14));
			hasNameHeader = givenNameHeader.MoveNext();
		}
		if (!hasNameHeader)
		{
			familyNameHeaderPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
			while (!hasNameHeader && familyNameHeaderPersons.MoveNext())
			{
				familyNameHeader.Create(familyNameHeaderPersons.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(14));
				hasNameHeader = familyNameHeader.MoveNext();
			}
		}
		if (hasNameHeader)
		{
			output.WriteStartElementUnchecked("th");
			output.WriteStartAttributeUnchecked("width");
			output.WriteStringUnchecked("25%");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Navn");
			output.WriteEndElementUnchecked("th");
		}
		// The same first-match search, for a 93 child, decides whether the speciality column
		// exists.
		bool hasSpecialityHeader = false;
		specialityHeaderPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
		while (!hasSpecialityHeader && specialityHeaderPersons.MoveNext())
		{
			specialityHeader.Create(specialityHeaderPersons.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(14));
			hasSpecialityHeader = specialityHeader.MoveNext();
		}
		if (hasSpecialityHeader)
		{
			output.WriteStartElementUnchecked("th");
			output.WriteStartAttributeUnchecked("width");
			output.WriteStringUnchecked("25%");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Spesialitet");
			output.WriteEndElementUnchecked("th");
		}
		// Closes the header row; the data row below must reproduce the same column decisions.
		output.WriteEndElement();
		output.WriteStartElementLocalName("tr");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("td");
		output.WriteStartAttributeUnchecked("width");
		output.WriteStringUnchecked("25%");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		// The identifier cell is always written, even when empty, to match the header cell that is
		// always present.
		string text = "";
		bool hprFound = false;
		// Nested search over persons, their 115 children and those children's 67/68 child. Both
		// loops test hprFound, so the first value found in document order ends the whole search.
		// Example: if the first person has no 115 child and the second has one with a value, the
		// second person's value is used.
		hprPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
		while (!hprFound && hprPersons.MoveNext())
		{
			hprIdentifiers.Create(hprPersons.Current, runtime.GetAtomizedName(115), runtime.GetAtomizedName(14));
			while (!hprFound && hprIdentifiers.MoveNext())
			{
				hprValues.Create(hprIdentifiers.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(68));
				if (hprValues.MoveNext())
				{
					text = hprValues.Current.Value;
					hprFound = true;
				}
			}
		}
		output.WriteStringUnchecked(text);
		output.WriteEndElementUnchecked("td");
		// Repeats the header's 91-then-92 test so the name cell is written exactly when the name
		// header was.
		bool hasNameCell = false;
		givenNameCellPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
		while (!hasNameCell && givenNameCellPersons.MoveNext())
		{
			givenNameCell.Create(givenNameCellPersons.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(14));
			hasNameCell = givenNameCell.MoveNext();
		}
		if (!hasNameCell)
		{
			familyNameCellPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
			while (!hasNameCell && familyNameCellPersons.MoveNext())
			{
				familyNameCell.Create(familyNameCellPersons.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(14));
				hasNameCell = familyNameCell.MoveNext();
			}
		}
		if (hasNameCell)
		{
			output.WriteStartElementUnchecked("td");
			output.WriteStartAttributeUnchecked("width");
			output.WriteStringUnchecked("25%");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			// Writes the first 91 value found across persons, a non-breaking space, then the first
			// 92 value found. The two searches are independent, so the parts may come from
			// different persons. When only a 92 child exists, the cell begins with the bare
			// non-breaking space.
			string text2 = "";
			givenNamePersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
			while (givenNamePersons.MoveNext())
			{
				givenNames.Create(givenNamePersons.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(14));
				if (givenNames.MoveNext())
				{
					text2 = givenNames.Current.Value;
					break;
				}
			}
			output.WriteStringUnchecked(text2);
			output.WriteStringUnchecked("\u00A0");
			string text3 = "";
			familyNamePersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
			while (familyNamePersons.MoveNext())
			{
				familyNames.Create(familyNamePersons.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(14));
				if (familyNames.MoveNext())
				{
					text3 = familyNames.Current.Value;
					break;
				}
			}
			output.WriteStringUnchecked(text3);
			output.WriteEndElementUnchecked("td");
		}
		// Mirrors the speciality header test so this cell appears exactly when its header did.
		bool hasSpecialityCell = false;
		specialityCellPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
		while (!hasSpecialityCell && specialityCellPersons.MoveNext())
		{
			specialityCell.Create(specialityCellPersons.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(14));
			hasSpecialityCell = specialityCell.MoveNext();
		}
		if (hasSpecialityCell)
		{
			output.WriteStartElementUnchecked("td");
			output.WriteStartAttributeUnchecked("width");
			output.WriteStringUnchecked("25%");
			output.WriteEndAttributeUnchecked();
			// If any 93 child of any person carries the attribute with name pair 36/1, the cell
			// shows that attribute's value. Otherwise it shows a bold label followed by attribute
			// 34 of the first 93 child that has one. Each branch opens the cell content itself,
			// after the width attribute.
			bool hasSpecialityText = false;
			specialityPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
			while (!hasSpecialityText && specialityPersons.MoveNext())
			{
				specialities.Create(specialityPersons.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(14));
				while (!hasSpecialityText && specialities.MoveNext())
				{
					specialityNavigator = SyncToNavigator(specialityNavigator, specialities.Current);
					hasSpecialityText = specialityNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
				}
			}
			if (hasSpecialityText)
			{
				output.StartElementContentUnchecked();
				string text4 = "";
				bool textFound = false;
				// A second pass finds the same first node carrying attribute 36 and reads its
				// value; the first pass only established that such a node exists.
				specialityTextPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
				while (!textFound && specialityTextPersons.MoveNext())
				{
					specialityTexts.Create(specialityTextPersons.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(14));
					while (!textFound && specialityTexts.MoveNext())
					{
						specialityTextNavigator = SyncToNavigator(specialityTextNavigator, specialityTexts.Current);
						if (specialityTextNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
						{
							text4 = specialityTextNavigator.Value;
							textFound = true;
						}
					}
				}
				output.WriteStringUnchecked(text4);
			}
			else
			{
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("b");
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("Kodet: ");
				output.WriteEndElementUnchecked("b");
				// If no 93 child has attribute 34 either, only the bold label is written and the
				// value stays empty.
				string text5 = "";
				bool codeFound = false;
				codedPersons.Create(current, runtime.GetAtomizedName(114), runtime.GetAtomizedName(14));
				while (!codeFound && codedPersons.MoveNext())
				{
					codedSpecialities.Create(codedPersons.Current, runtime.GetAtomizedName(93), runtime.GetAtomizedName(14));
					while (!codeFound && codedSpecialities.MoveNext())
					{
						codedNavigator = SyncToNavigator(codedNavigator, codedSpecialities.Current);
						if (codedNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
						{
							text5 = codedNavigator.Value;
							codeFound = true;
						}
					}
				}
				output.WriteStringUnchecked(text5);
			}
			output.WriteEndElementUnchecked("td");
		}
		// Closes the data row, whose cells follow the same column decisions as the header row.
		output.WriteEndElement();
	}

	/// <summary>
	/// Visits every descendant of the document root that matches name filter 13, in document order.
	/// For each one that has a 78/41 child, it builds six fragments: the concatenated code and
	/// value strings of its own 78 children, the same for its preceding sibling, the codes sorted
	/// by collation, zk's output over those, the normalised wv output of the values sorted by
	/// collation, and zm's output over that. It writes a header row when its own string differs
	/// from the sibling's, then calls ahy. ahx is called for every visited node, with or without 78
	/// children.
	/// </summary>
	private static void ahw(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator doseringOK)
	{
		XmlQueryNodeSequence allNodes = default(XmlQueryNodeSequence);
		DescendantIterator descendantIterator = default(DescendantIterator);
		XPathNavigator rootNavigator = default(XPathNavigator);
		ElementContentIterator doseIterator = default(ElementContentIterator);
		ElementContentIterator currentDoseIterator = default(ElementContentIterator);
		ElementContentIterator currentCodeIterator = default(ElementContentIterator);
		XPathNavigator currentCodeNavigator = default(XPathNavigator);
		ElementContentIterator currentValueIterator = default(ElementContentIterator);
		PrecedingSiblingIterator precedingIterator = default(PrecedingSiblingIterator);
		ElementContentIterator previousDoseIterator = default(ElementContentIterator);
		ElementContentIterator previousCodeIterator = default(ElementContentIterator);
		XPathNavigator previousCodeNavigator = default(XPathNavigator);
		ElementContentIterator previousValueIterator = default(ElementContentIterator);
		XmlQueryNodeSequence sortedByCode = default(XmlQueryNodeSequence);
		XmlSortKeyAccumulator codeSortKeys = default(XmlSortKeyAccumulator);
		ElementContentIterator codeSortDoseIterator = default(ElementContentIterator);
		ElementContentIterator codeSortKeyIterator = default(ElementContentIterator);
		XPathNavigator codeSortKeyNavigator = default(XPathNavigator);
		ElementContentIterator sortedCodeIterator = default(ElementContentIterator);
		XPathNavigator sortedCodeNavigator = default(XPathNavigator);
		XmlQueryNodeSequence unionOmradeSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence sortedByValue = default(XmlQueryNodeSequence);
		XmlSortKeyAccumulator valueSortKeys = default(XmlSortKeyAccumulator);
		ElementContentIterator valueSortDoseIterator = default(ElementContentIterator);
		ElementContentIterator valueSortKeyIterator = default(ElementContentIterator);
		ElementContentIterator sortedValueIterator = default(ElementContentIterator);
		XmlQueryNodeSequence valueSequence = default(XmlQueryNodeSequence);
		XmlQueryNodeSequence unionKlokkeSequence = default(XmlQueryNodeSequence);
		ElementContentIterator dateIterator = default(ElementContentIterator);
		DescendantIterator infusionIterator = default(DescendantIterator);
		DescendantIterator omradeIterator = default(DescendantIterator);
		XmlQueryNodeSequence omradeSequence = default(XmlQueryNodeSequence);
		DescendantIterator klokkeIterator = default(DescendantIterator);
		XmlQueryNodeSequence klokkeSequence = default(XmlQueryNodeSequence);
		XmlQueryOutput output = runtime.Output;
		// All matches are cloned into allNodes first, so the total count passed on is known before
		// any node is processed and stays fixed while rows are written.
		allNodes = XmlQueryNodeSequence.CreateOrReuse(allNodes);
		// Starts from the root rather than from current, so every match in the document is visited
		// wherever this method is called from.
		rootNavigator = SyncToNavigator(rootNavigator, current);
		rootNavigator.MoveToRoot();
		descendantIterator.Create(rootNavigator, runtime.GetNameFilter(13), orSelf: false);
		while (descendantIterator.MoveNext())
		{
			allNodes.AddClone(descendantIterator.Current);
		}
		// position starts at 1 and counts every matching node, including nodes skipped for lacking
		// 78 children. For three matches it takes the values 1, 2 and 3, and the count passed to
		// ahy is 3.
		int position = 0;
		int index = -1;
		while (true)
		{
			index++;
			if (index >= allNodes.Count)
			{
				break;
			}
			XPathNavigator node = allNodes[index];
			position++;
			// Only nodes with at least one 78/41 child get fragments, a possible header row and
			// the ahy call.
			doseIterator.Create(node, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
			if (doseIterator.MoveNext())
			{
				// StartRtfConstruction swaps output for a writer into a new fragment;
				// EndRtfConstruction restores the enclosing writer and returns a navigator over
				// what was written. Each pair below must be closed before the next opens, or later
				// text lands in the wrong fragment.
				runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
				currentDoseIterator.Create(node, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
				while (currentDoseIterator.MoveNext())
				{
					// For each 78 child, writes attribute 34 of its first 79 child that has that
					// attribute, or nothing, followed directly by its first 80 value, with no
					// separator. Entries with code X and value 1, then code Y and value 2, give
					// the string X1Y2.
					currentCodeIterator.Create(currentDoseIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(41));
					string text;
					while (true)
					{
						if (!currentCodeIterator.MoveNext())
						{
							text = "";
							break;
						}
						currentCodeNavigator = SyncToNavigator(currentCodeNavigator, currentCodeIterator.Current);
						if (currentCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
						{
							text = currentCodeNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(text);
					currentValueIterator.Create(currentDoseIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(41));
					output.WriteStringUnchecked((!currentValueIterator.MoveNext()) ? "" : currentValueIterator.Current.Value);
				}
				// currentTimeDose holds the node's own code-and-value string, used in the header
				// test and passed to ahy.
				XPathNavigator currentTimeDose = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
				// siblingCount makes the loop handle only the first node the preceding-sibling
				// iterator yields for filter 13 and stop on the second. With no such sibling the
				// fragment stays empty.
				int siblingCount = 0;
				precedingIterator.Create(node, runtime.GetNameFilter(13));
				while (precedingIterator.MoveNext())
				{
					siblingCount++;
					if (siblingCount != 1)
					{
						break;
					}
					previousDoseIterator.Create(precedingIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
					while (previousDoseIterator.MoveNext())
					{
						// Uses the same code-plus-value extraction as for the node's own children,
						// so the two strings compare like for like in the header test.
						previousCodeIterator.Create(previousDoseIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(41));
						string text2;
						while (true)
						{
							if (!previousCodeIterator.MoveNext())
							{
								text2 = "";
								break;
							}
							previousCodeNavigator = SyncToNavigator(previousCodeNavigator, previousCodeIterator.Current);
							if (previousCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
							{
								text2 = previousCodeNavigator.Value;
								break;
							}
						}
						output.WriteStringUnchecked(text2);
						previousValueIterator.Create(previousDoseIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(41));
						output.WriteStringUnchecked((!previousValueIterator.MoveNext()) ? "" : previousValueIterator.Current.Value);
					}
				}
				XPathNavigator previousTimeDose = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
				// Collects the node's 78 children with one string sort key each: the same code
				// value as above, or empty. SortByKeys then reorders the children by code under
				// collation 0. FinishSortKeys closes each child's key set, so every child gets
				// exactly one key.
				sortedByCode = XmlQueryNodeSequence.CreateOrReuse(sortedByCode);
				codeSortKeys.Create();
				codeSortDoseIterator.Create(node, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
				while (codeSortDoseIterator.MoveNext())
				{
					sortedByCode.AddClone(codeSortDoseIterator.Current);
					XmlCollation collation = runtime.GetCollation(0);
					codeSortKeyIterator.Create(codeSortDoseIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(41));
					string keyValue;
					while (true)
					{
						if (!codeSortKeyIterator.MoveNext())
						{
							keyValue = "";
							break;
						}
						codeSortKeyNavigator = SyncToNavigator(codeSortKeyNavigator, codeSortKeyIterator.Current);
						if (codeSortKeyNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
						{
							keyValue = codeSortKeyNavigator.Value;
							break;
						}
					}
					codeSortKeys.AddStringSortKey(collation, keyValue);
					codeSortKeys.FinishSortKeys();
				}
				sortedByCode.SortByKeys(codeSortKeys.Keys);
				// Writes the codes in sorted order back to back, so children with codes A, C and B
				// give the fragment text ABC.
				int codeIndex = -1;
				while (true)
				{
					codeIndex++;
					if (codeIndex >= sortedByCode.Count)
					{
						break;
					}
					XPathNavigator sortedDose = sortedByCode[codeIndex];
					sortedCodeIterator.Create(sortedDose, runtime.GetAtomizedName(79), runtime.GetAtomizedName(41));
					string text3;
					while (true)
					{
						if (!sortedCodeIterator.MoveNext())
						{
							text3 = "";
							break;
						}
						sortedCodeNavigator = SyncToNavigator(sortedCodeNavigator, sortedCodeIterator.Current);
						if (sortedCodeNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
						{
							text3 = sortedCodeNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(text3);
				}
				XPathNavigator unionOmrade = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
				// zk runs on the sorted-code fragment inside a new fragment, and what it writes
				// becomes unionUnikOmrade.
				unionOmradeSequence = XmlQueryNodeSequence.CreateOrReuse(unionOmradeSequence, unionOmrade);
				zk(runtime, unionOmradeSequence);
				XPathNavigator unionUnikOmrade = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
				// Same sort as for the codes, but keyed on each child's first 80 value, with an
				// empty string for a child that has none.
				sortedByValue = XmlQueryNodeSequence.CreateOrReuse(sortedByValue);
				valueSortKeys.Create();
				valueSortDoseIterator.Create(node, runtime.GetAtomizedName(78), runtime.GetAtomizedName(41));
				while (valueSortDoseIterator.MoveNext())
				{
					sortedByValue.AddClone(valueSortDoseIterator.Current);
					XmlCollation collation2 = runtime.GetCollation(0);
					valueSortKeyIterator.Create(valueSortDoseIterator.Current, runtime.GetAtomizedName(80), runtime.GetAtomizedName(41));
					valueSortKeys.AddStringSortKey(collation2, (!valueSortKeyIterator.MoveNext()) ? "" : valueSortKeyIterator.Current.Value);
					valueSortKeys.FinishSortKeys();
				}
				sortedByValue.SortByKeys(valueSortKeys.Keys);
				int valueIndex = -1;
				while (true)
				{
					valueIndex++;
					if (valueIndex >= sortedByValue.Count)
					{
						break;
					}
					XPathNavigator sortedValueDose = sortedByValue[valueIndex];
					sortedValueIterator.Create(sortedValueDose, runtime.GetAtomizedName(80), runtime.GetAtomizedName(41));
					// Every 80 child is handled, not only the first, so a child with two values
					// contributes two strings in a row.
					while (sortedValueIterator.MoveNext())
					{
						// The enclosing fragment's writer is kept in valueOutput because the
						// nested StartRtfConstruction replaces output. wv writes into the nested
						// fragment. Its whitespace-normalised string, for example ' a  b '
						// becoming 'a b', goes to the enclosing fragment once EndRtfConstruction
						// has restored output.
						XmlQueryOutput valueOutput = output;
						runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
						valueSequence = XmlQueryNodeSequence.CreateOrReuse(valueSequence, sortedValueIterator.Current);
						wv(runtime, valueSequence);
						valueOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(runtime.EndRtfConstruction(out output).Value));
					}
				}
				XPathNavigator unionKlokke = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out output);
				// zm processes the sorted-value fragment into unionUnikKlokke, inside its own
				// fragment.
				unionKlokkeSequence = XmlQueryNodeSequence.CreateOrReuse(unionKlokkeSequence, unionKlokke);
				zm(runtime, unionKlokkeSequence);
				XPathNavigator unionUnikKlokke = runtime.EndRtfConstruction(out output);
				// A header row is written only when the node's string is neither equal to nor a
				// prefix of the previous sibling's. Example: current X1 with previous X1Y2 is a
				// prefix, so no header. Current X1 with an empty previous gives a header. An empty
				// current string is a prefix of anything, so it never gets a header.
				if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value))
				{
					output.WriteStartElementLocalName("tr");
					// The row's content is opened only when a 74 child exists. That is why the
					// later header cells use the checked WriteStartElementLocalName and
					// WriteEndElement rather than the unchecked calls.
					dateIterator.Create(node, runtime.GetAtomizedName(74), runtime.GetAtomizedName(41));
					if (dateIterator.MoveNext())
					{
						output.StartElementContentUnchecked();
						output.WriteStartElementUnchecked("th");
						output.StartElementContentUnchecked();
						output.WriteStringUnchecked("Dato");
						output.WriteEndElementUnchecked("th");
					}
					// These descendant tests, with orSelf false, search anywhere below the node,
					// not just its children, for filters 28, 44 and 45.
					infusionIterator.Create(node, runtime.GetNameFilter(28), orSelf: false);
					if (infusionIterator.MoveNext())
					{
						output.WriteStartElementLocalName("th");
						output.StartElementContentUnchecked();
						output.WriteStringUnchecked("Infusjonshastighet");
						output.WriteEndElement();
					}
					omradeIterator.Create(node, runtime.GetNameFilter(44), orSelf: false);
					if (omradeIterator.MoveNext())
					{
						// zl and zn receive the fragments written by zk and zm, not the sorted
						// fragments those were built from.
						omradeSequence = XmlQueryNodeSequence.CreateOrReuse(omradeSequence, unionUnikOmrade);
						zl(runtime, omradeSequence);
					}
					klokkeIterator.Create(node, runtime.GetNameFilter(45), orSelf: false);
					if (klokkeIterator.MoveNext())
					{
						klokkeSequence = XmlQueryNodeSequence.CreateOrReuse(klokkeSequence, unionUnikKlokke);
						zn(runtime, klokkeSequence);
					}
					output.WriteEndElement();
				}
				// Numbers are passed as doubles, XSLT's numeric type. ahy gets both fragments of
				// each pair, the sibling's and the node's strings, and doseringOK unchanged.
				ahy(runtime, node, XsltConvert.ToDouble(position), XsltConvert.ToDouble(allNodes.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
			}
			// Runs for every matching node, after any rows already written above for that node.
			ahx(runtime, node, XsltConvert.ToDouble(position), doseringOK);
		}
	}

	/// <summary>
	/// Forwards to ahz with the same arguments; position is the 1-based index assigned in ahw.
	/// </summary>
	private static void ahx(XmlQueryRuntime runtime, XPathNavigator current, double position, XPathNavigator doseringOK)
	{
		ahz(runtime, current, position, doseringOK);
	}

	/// <summary>
	/// Forwards every argument unchanged to aie. Several parameters are navigators of the same
	/// type, so a swapped order here or in ahw's call would still compile while passing the wrong
	/// fragment.
	/// </summary>
	private static void ahy(XmlQueryRuntime runtime, XPathNavigator current, double position, double count, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK)
	{
		aie(runtime, current, position, count, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
	}
}

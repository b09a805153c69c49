/*
 * Renders HTML table rows for one dosage entry by walking the XML around a context node and
 * writing through the runtime's output writer. aex is the entry point: it writes nothing unless
 * the context node has a matching child element, writes a header row only for position 1, and then
 * hands off to aey for the data row. aey opens the data row, writes the start, end and single-dose
 * cells, calls aez, and only then closes the row. afa writes the maximum-dose, period and
 * minimum-dose cells and then calls afb, which writes the interval cell. Each header and cell is
 * gated by the same test: whether the matching element occurs anywhere below the context node's
 * parent, so all rows of a group share the same columns.
 */
#pragma warning disable 1591

public static partial class m82htmlv25
{
	/// <summary>
	/// Writes the optional header row and then the data row for the context node `current`;
	/// `position` is its 1-based place in the sequence being rendered, and `doseringOK` is only
	/// passed down the call chain.
	/// </summary>
	static private void aex(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, double position, global::System.Xml.XPath.XPathNavigator doseringOK)
	{
		global::System.Xml.Xsl.Runtime.ElementContentIterator dosageIterator = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
		global::System.Xml.XPath.XPathNavigator startParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator startIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator endParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator endIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator singleDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator singleDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator infusionRateParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator infusionRateIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator maxDailyDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator maxDailyDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator maxDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator maxDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator periodParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator periodIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator minimumDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator minimumDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator intervalParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator intervalIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		// Child elements of `current` matching atomized names 57 and 84 are looked up first. Only
		// whether at least one exists matters here; the iterator is not read further.
		dosageIterator.Create(current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(84));
		// With no such child the method returns before opening any element, so neither a header
		// row nor a data row is produced for this node.
		if (!dosageIterator.MoveNext()) {
			return;
		}
		// The header row comes only before the first item. With three sibling entries at positions
		// 1, 2 and 3, the header is written once, above the row for position 1.
		if (position == 1d) {
			// Every header test below looks at the descendants of `current`'s parent, not of
			// `current` itself. A column therefore appears if any sibling entry has that element,
			// which matches the test aey, afa and afb use before writing each cell.
			output.WriteStartElementLocalName("tr");
			startParent = SyncToNavigator(startParent, current);
			// If `current` has no parent, MoveToParent fails and this header cell is left out. The
			// same holds for each later column.
			if (startParent.MoveToParent()) {
				// A false final argument leaves the parent out of the descendant search, so only
				// nodes below it can satisfy name filter 74.
				startIterator.Create(startParent, runtime.GetNameFilter(74), false);
				if (startIterator.MoveNext()) {
					// This cell uses the unchecked writer calls and switches the row into content
					// mode itself. The later header cells use the checked calls, which accept
					// whatever state the row is in when earlier cells were skipped.
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Start");
					output.WriteEndElementUnchecked("th");
				}
			}
			endParent = SyncToNavigator(endParent, current);
			if (endParent.MoveToParent()) {
				endIterator.Create(endParent, runtime.GetNameFilter(75), false);
				if (endIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Slutt");
					output.WriteEndElement();
				}
			}
			singleDoseParent = SyncToNavigator(singleDoseParent, current);
			if (singleDoseParent.MoveToParent()) {
				singleDoseIterator.Create(singleDoseParent, runtime.GetNameFilter(36), false);
				if (singleDoseIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Enkeltdose");
					output.WriteEndElement();
				}
			}
			infusionRateParent = SyncToNavigator(infusionRateParent, current);
			if (infusionRateParent.MoveToParent()) {
				infusionRateIterator.Create(infusionRateParent, runtime.GetNameFilter(71), false);
				if (infusionRateIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Infusjonshastighet");
					output.WriteEndElement();
				}
			}
			maxDailyDoseParent = SyncToNavigator(maxDailyDoseParent, current);
			if (maxDailyDoseParent.MoveToParent()) {
				maxDailyDoseIterator.Create(maxDailyDoseParent, runtime.GetNameFilter(76), false);
				if (maxDailyDoseIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					// The words are joined with non-breaking spaces (U+00A0), so the header text
					// does not wrap at those points. The same joining is used in the later
					// multi-word headers.
					output.WriteStringUnchecked(@"Maks" + '\u00A0' + @"døgndose");
					output.WriteEndElement();
				}
			}
			maxDoseParent = SyncToNavigator(maxDoseParent, current);
			if (maxDoseParent.MoveToParent()) {
				maxDoseIterator.Create(maxDoseParent, runtime.GetNameFilter(77), false);
				if (maxDoseIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Maks" + '\u00A0' + @"dose i" + '\u00A0' + @"tidsrom");
					output.WriteEndElement();
				}
			}
			periodParent = SyncToNavigator(periodParent, current);
			if (periodParent.MoveToParent()) {
				periodIterator.Create(periodParent, runtime.GetNameFilter(78), false);
				if (periodIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Tidsrom" + '\u00A0' + @"for maks" + '\u00A0' + @"dose");
					output.WriteEndElement();
				}
			}
			minimumDoseParent = SyncToNavigator(minimumDoseParent, current);
			if (minimumDoseParent.MoveToParent()) {
				minimumDoseIterator.Create(minimumDoseParent, runtime.GetNameFilter(79), false);
				if (minimumDoseIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Minimum" + '\u00A0' + @"dose innenfor" + '\u00A0' + @"tidsintervall");
					output.WriteEndElement();
				}
			}
			intervalParent = SyncToNavigator(intervalParent, current);
			if (intervalParent.MoveToParent()) {
				intervalIterator.Create(intervalParent, runtime.GetNameFilter(72), false);
				if (intervalIterator.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"Tidsintervall");
					output.WriteEndElement();
				}
			}
			// Closes the header `tr`. If none of the columns matched, this leaves an empty row.
			output.WriteEndElement();
		}
		// The data row is written for every position, after the header when one was written.
		aey(runtime, current, doseringOK);
	}
	
	/// <summary>
	/// Opens the data row, writes the start, end and single-dose cells, lets aez add its cells to
	/// the same row, and then closes it.
	/// </summary>
	static private void aey(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, global::System.Xml.XPath.XPathNavigator doseringOK)
	{
		global::System.Xml.XPath.XPathNavigator startParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator startIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.ElementContentIterator startElements = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
		global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence startValues = default(global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		global::System.Xml.Xsl.Runtime.ElementContentIterator startValueIterator = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
		global::System.Xml.XPath.XPathNavigator startNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.XPath.XPathNavigator endParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator endIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.ElementContentIterator endElements = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
		global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence endValues = default(global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
		global::System.Xml.Xsl.Runtime.ElementContentIterator endValueIterator = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
		global::System.Xml.XPath.XPathNavigator endNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.XPath.XPathNavigator singleDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator singleDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator singleDoseElements = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator singleDoseValueIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator singleDoseValueNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator singleDoseUnitIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator singleDoseUnitNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName("tr");
		// The column test matches aex's header test for filter 74, so a data cell is written
		// exactly when the header column exists. A row for an entry without the element still gets
		// the cell, which keeps the columns aligned.
		startParent = SyncToNavigator(startParent, current);
		if (startParent.MoveToParent()) {
			startIterator.Create(startParent, runtime.GetNameFilter(74), false);
			if (startIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				// The width attribute must be written before any content of the `td`. That is why
				// it comes straight after the start tag in every cell.
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				// Unlike the column test, the value is taken only from `current`'s own child
				// elements with atomized names 74 and 84. If there are none, the cell is left
				// empty, with no "-" placeholder.
				startElements.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(84));
				if (startElements.MoveNext()) {
					// A fresh sequence is used here because the local starts out null.
					startValues = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(startValues);
					// A second iterator walks the same children from the beginning. The first one
					// was used only to check that at least one exists.
					startValueIterator.Create(current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(84));
					while (startValueIterator.MoveNext()) {
						startNavigator = SyncToNavigator(startNavigator, startValueIterator.Current);
						// Only children that carry attribute 34 in namespace 1 add a node, so the
						// sequence can end up empty even when matching children exist.
						if (startNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							// AddClone stores a copy of the navigator's position. That matters
							// because the same navigator is moved again on the next pass of the
							// loop.
							startValues.AddClone(startNavigator);
						}
					}
					// The gathered attribute nodes are handed to wr with 0 as its last argument.
					// wr writes into the currently open `td`.
					wr(runtime, startValues, 0d);
				}
				output.WriteEndElement();
			}
		}
		endParent = SyncToNavigator(endParent, current);
		if (endParent.MoveToParent()) {
			endIterator.Create(endParent, runtime.GetNameFilter(75), false);
			if (endIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				// The column test uses name filter 75, while the cell's values come from children
				// with atomized names 122 and 84. Apart from that, this cell follows the same
				// steps as the start cell.
				endElements.Create(current, runtime.GetAtomizedName(122), runtime.GetAtomizedName(84));
				if (endElements.MoveNext()) {
					endValues = global::System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(endValues);
					endValueIterator.Create(current, runtime.GetAtomizedName(122), runtime.GetAtomizedName(84));
					while (endValueIterator.MoveNext()) {
						endNavigator = SyncToNavigator(endNavigator, endValueIterator.Current);
						if (endNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							endValues.AddClone(endNavigator);
						}
					}
					wr(runtime, endValues, 0d);
				}
				output.WriteEndElement();
			}
		}
		singleDoseParent = SyncToNavigator(singleDoseParent, current);
		if (singleDoseParent.MoveToParent()) {
			// The single-dose cell uses the same filter (36) both for the column test under the
			// parent and for the lookup under `current`.
			singleDoseIterator.Create(singleDoseParent, runtime.GetNameFilter(36), false);
			if (singleDoseIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				// This lookup searches all descendants of `current`, not just its children, for
				// filter 36. Without a match, the else branch writes "-".
				singleDoseElements.Create(current, runtime.GetNameFilter(36), false);
				if (singleDoseElements.MoveNext()) {
					output.StartElementContentUnchecked();
					// The value starts out empty, so it stays empty if no matching descendant
					// carries attribute 34.
					string singleDoseValue = "";
					singleDoseValueIterator.Create(current, runtime.GetNameFilter(36), false);
					while (singleDoseValueIterator.MoveNext()) {
						singleDoseValueNavigator = SyncToNavigator(singleDoseValueNavigator, singleDoseValueIterator.Current);
						// The loop stops at the first matching descendant that has attribute 34.
						// Later matches are never read.
						if (singleDoseValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							singleDoseValue = singleDoseValueNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(singleDoseValue);
					// A non-breaking space is written between value and unit even when either of
					// them is empty. For example, a value of "5" with a unit of "mg" renders as
					// "5", then U+00A0, then "mg".
					output.WriteStringUnchecked(@"" + '\u00A0');
					string singleDoseUnit = "";
					// The unit is found by a separate scan for attribute 58. It can therefore come
					// from a different descendant than the value if the first descendant lacks one
					// of the two attributes.
					singleDoseUnitIterator.Create(current, runtime.GetNameFilter(36), false);
					while (singleDoseUnitIterator.MoveNext()) {
						singleDoseUnitNavigator = SyncToNavigator(singleDoseUnitNavigator, singleDoseUnitIterator.Current);
						if (singleDoseUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
							singleDoseUnit = singleDoseUnitNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(singleDoseUnit);
				}
				else {
					// An entry whose own subtree lacks the element still gets its cell, because a
					// sibling has one; "-" marks the gap.
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"-");
				}
				output.WriteEndElement();
			}
		}
		// aez writes its cells before the row is closed, so they land in the same `tr` after the
		// single-dose cell.
		aez(runtime, current, doseringOK);
		// Closes the data `tr` opened at the start of this method.
		output.WriteEndElement();
	}
	
	/// <summary>
	/// Writes the maximum-dose, period and minimum-dose cells for `current` into the currently open
	/// row, then calls afb. Each cell uses the same pattern as the single-dose cell: a column test
	/// under the parent, a descendant lookup under `current`, the first attribute 34 as the value,
	/// a non-breaking space, the first attribute 58 as the unit, and "-" when nothing matches.
	/// </summary>
	static private void afa(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, global::System.Xml.XPath.XPathNavigator doseringOK)
	{
		global::System.Xml.XPath.XPathNavigator maxDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator maxDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator maxDoseElements = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator maxDoseValueIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator maxDoseValueNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator maxDoseUnitIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator maxDoseUnitNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.XPath.XPathNavigator periodParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator periodIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator periodElements = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator periodValueIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator periodValueNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator periodUnitIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator periodUnitNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.XPath.XPathNavigator minimumDoseParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator minimumDoseIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator minimumDoseElements = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator minimumDoseValueIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator minimumDoseValueNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator minimumDoseUnitIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator minimumDoseUnitNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		maxDoseParent = SyncToNavigator(maxDoseParent, current);
		// Filter 77 here matches the header test aex uses for the column headed "Maks dose i
		// tidsrom", so a header and its cells appear together.
		if (maxDoseParent.MoveToParent()) {
			maxDoseIterator.Create(maxDoseParent, runtime.GetNameFilter(77), false);
			if (maxDoseIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				maxDoseElements.Create(current, runtime.GetNameFilter(77), false);
				// When `current`'s subtree has no filter-77 element but a sibling's does, the cell
				// still appears and shows "-".
				if (maxDoseElements.MoveNext()) {
					output.StartElementContentUnchecked();
					string maxDoseValue = "";
					maxDoseValueIterator.Create(current, runtime.GetNameFilter(77), false);
					while (maxDoseValueIterator.MoveNext()) {
						maxDoseValueNavigator = SyncToNavigator(maxDoseValueNavigator, maxDoseValueIterator.Current);
						if (maxDoseValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							maxDoseValue = maxDoseValueNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(maxDoseValue);
					// The separator is written even when no value attribute was found, so a cell
					// can hold only a non-breaking space followed by a unit.
					output.WriteStringUnchecked(@"" + '\u00A0');
					string maxDoseUnit = "";
					maxDoseUnitIterator.Create(current, runtime.GetNameFilter(77), false);
					while (maxDoseUnitIterator.MoveNext()) {
						maxDoseUnitNavigator = SyncToNavigator(maxDoseUnitNavigator, maxDoseUnitIterator.Current);
						if (maxDoseUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
							maxDoseUnit = maxDoseUnitNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(maxDoseUnit);
				}
				else {
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"-");
				}
				output.WriteEndElement();
			}
		}
		periodParent = SyncToNavigator(periodParent, current);
		// The period column is tested with filter 78, the same filter aex uses for the header
		// "Tidsrom for maks dose".
		if (periodParent.MoveToParent()) {
			periodIterator.Create(periodParent, runtime.GetNameFilter(78), false);
			if (periodIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				periodElements.Create(current, runtime.GetNameFilter(78), false);
				// The value and unit scans below each stop at their own first match and are
				// independent of each other.
				if (periodElements.MoveNext()) {
					output.StartElementContentUnchecked();
					string periodValue = "";
					periodValueIterator.Create(current, runtime.GetNameFilter(78), false);
					while (periodValueIterator.MoveNext()) {
						periodValueNavigator = SyncToNavigator(periodValueNavigator, periodValueIterator.Current);
						if (periodValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							periodValue = periodValueNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(periodValue);
					output.WriteStringUnchecked(@"" + '\u00A0');
					string periodUnit = "";
					periodUnitIterator.Create(current, runtime.GetNameFilter(78), false);
					while (periodUnitIterator.MoveNext()) {
						periodUnitNavigator = SyncToNavigator(periodUnitNavigator, periodUnitIterator.Current);
						if (periodUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
							periodUnit = periodUnitNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(periodUnit);
				}
				else {
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"-");
				}
				output.WriteEndElement();
			}
		}
		minimumDoseParent = SyncToNavigator(minimumDoseParent, current);
		// The minimum-dose column uses filter 79 for the column test, the descendant lookup and
		// both attribute scans.
		if (minimumDoseParent.MoveToParent()) {
			minimumDoseIterator.Create(minimumDoseParent, runtime.GetNameFilter(79), false);
			if (minimumDoseIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				minimumDoseElements.Create(current, runtime.GetNameFilter(79), false);
				if (minimumDoseElements.MoveNext()) {
					output.StartElementContentUnchecked();
					string minimumDoseValue = "";
					minimumDoseValueIterator.Create(current, runtime.GetNameFilter(79), false);
					while (minimumDoseValueIterator.MoveNext()) {
						minimumDoseValueNavigator = SyncToNavigator(minimumDoseValueNavigator, minimumDoseValueIterator.Current);
						if (minimumDoseValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							minimumDoseValue = minimumDoseValueNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(minimumDoseValue);
					output.WriteStringUnchecked(@"" + '\u00A0');
					string minimumDoseUnit = "";
					minimumDoseUnitIterator.Create(current, runtime.GetNameFilter(79), false);
					while (minimumDoseUnitIterator.MoveNext()) {
						minimumDoseUnitNavigator = SyncToNavigator(minimumDoseUnitNavigator, minimumDoseUnitIterator.Current);
						if (minimumDoseUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
							minimumDoseUnit = minimumDoseUnitNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(minimumDoseUnit);
				}
				else {
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"-");
				}
				output.WriteEndElement();
			}
		}
		// afb writes the last cell. The row itself is opened and closed by aey.
		afb(runtime, current, doseringOK);
	}
	
	/// <summary>
	/// Writes the interval cell (filter 72, matching the "Tidsintervall" header) into the open row,
	/// using the same steps as the other value-and-unit cells. It is the last cell in aex's header
	/// order.
	/// </summary>
	static private void afb(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator current, global::System.Xml.XPath.XPathNavigator doseringOK)
	{
		global::System.Xml.XPath.XPathNavigator intervalParent = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator intervalIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator intervalElements = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.Xsl.Runtime.DescendantIterator intervalValueIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator intervalValueNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.DescendantIterator intervalUnitIterator = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
		global::System.Xml.XPath.XPathNavigator intervalUnitNavigator = default(global::System.Xml.XPath.XPathNavigator);
		global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		intervalParent = SyncToNavigator(intervalParent, current);
		// If `current` has no parent, or no node under the parent matches filter 72, nothing is
		// written and the row ends without this column.
		if (intervalParent.MoveToParent()) {
			intervalIterator.Create(intervalParent, runtime.GetNameFilter(72), false);
			if (intervalIterator.MoveNext()) {
				output.WriteStartElementLocalName("td");
				output.WriteStartAttributeUnchecked("width");
				output.WriteStringUnchecked(@"25%");
				output.WriteEndAttributeUnchecked();
				intervalElements.Create(current, runtime.GetNameFilter(72), false);
				// The lookup covers all descendants of `current`. Without a match, the cell gets
				// "-" instead of a value and unit.
				if (intervalElements.MoveNext()) {
					output.StartElementContentUnchecked();
					string intervalValue = "";
					intervalValueIterator.Create(current, runtime.GetNameFilter(72), false);
					while (intervalValueIterator.MoveNext()) {
						intervalValueNavigator = SyncToNavigator(intervalValueNavigator, intervalValueIterator.Current);
						// Only attribute 34 of the first descendant that has it becomes the value;
						// an empty string is kept if none does.
						if (intervalValueNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
							intervalValue = intervalValueNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(intervalValue);
					output.WriteStringUnchecked(@"" + '\u00A0');
					string intervalUnit = "";
					intervalUnitIterator.Create(current, runtime.GetNameFilter(72), false);
					while (intervalUnitIterator.MoveNext()) {
						intervalUnitNavigator = SyncToNavigator(intervalUnitNavigator, intervalUnitIterator.Current);
						// The unit comes from the first descendant carrying attribute 58, found
						// independently of the value scan above.
						if (intervalUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(58), runtime.GetAtomizedName(1))) {
							intervalUnit = intervalUnitNavigator.Value;
							break;
						}
					}
					output.WriteStringUnchecked(intervalUnit);
				}
				else {
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked(@"-");
				}
				output.WriteEndElement();
			}
		}
	}
}

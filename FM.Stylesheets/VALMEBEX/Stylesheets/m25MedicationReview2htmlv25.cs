/*
 * Writes parts of an HTML medication-review table to runtime.Output, reading the source XML
 * through XPathNavigator. bhe writes one tr: its first six cells come from cutting pieces out of
 * the string value of konvertertBase64 with XPath string functions, and bhf then hands off to bhg
 * for the dispenser, first-dose, last-dose and HerId cells before bhe closes the row. bhc writes a
 * cell of updated, confirmed and comment lines, and bhd writes a cell that names either a health
 * person or organisations. Every method shares the same open writer, so each is called where a td
 * or tr may start and closes every element it opens.
 */
namespace VALMEBEX.Stylesheets
{
	using System;
	using System.Xml.Schema;
	using System.Xml.XPath;
	using System.Xml.Xsl.Runtime;
	
	public static partial class m25MedicationReview2htmlv25
	{
		
		/// <summary>
		/// Writes a td with up to three div lines: one for the updated child, one for the confirmed
		/// child and one for the comment child. All three children are found by the same pair of
		/// atomized names, differing only in the local-name index. If none of the three is present,
		/// the method returns without writing anything, so the row gets no cell from this method at
		/// all.
		/// </summary>
		private static void bhc(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			ElementContentIterator updatedCheck = new ElementContentIterator();
			// Each check iterator is only advanced once, to learn whether the child exists. Later,
			// a fresh iterator is built for the output so that it starts again from the first
			// match.
			updatedCheck.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(15));
			bool hasUpdated = updatedCheck.MoveNext();
			ElementContentIterator confirmedCheck = new ElementContentIterator();
			confirmedCheck.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(15));
			bool hasConfirmed = confirmedCheck.MoveNext();
			ElementContentIterator commentCheck = new ElementContentIterator();
			commentCheck.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(15));
			bool hasComment = commentCheck.MoveNext();
			if (!hasUpdated && !hasConfirmed && !hasComment)
			{
				return;
			}
			// The checked start call is used here, with no explicit content start, because the
			// first child div is written through a checked call too.
			output.WriteStartElementLocalName("td");
			if (hasUpdated)
			{
				output.WriteStartElementLocalName("div");
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("b");
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("Oppdatert:");
				output.WriteEndElementUnchecked("b");
				output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
				// Every matching updated child is cloned into one sequence, so a repeated element
				// reaches bet as a single call with several nodes rather than as several calls.
				XmlQueryNodeSequence updatedNodes = XmlQueryNodeSequence.CreateOrReuse(null);
				ElementContentIterator updatedIterator = new ElementContentIterator();
				updatedIterator.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(15));
				while (updatedIterator.MoveNext())
				{
					updatedNodes.AddClone(updatedIterator.Current);
				}
				bet(runtime, updatedNodes);
				output.WriteEndElement();
			}
			if (hasConfirmed)
			{
				output.WriteStartElementLocalName("div");
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("b");
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("Avkreftet:");
				output.WriteEndElementUnchecked("b");
				output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
				ElementContentIterator confirmedIterator = new ElementContentIterator();
				confirmedIterator.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(15));
				// The value defaults to "Nei" and becomes "Ja" only when some confirmed child's
				// string value is exactly "true". The comparison is ordinal, with no trimming or
				// case folding, so "True" or " true" still gives "Nei".
				string confirmedText = "Nei";
				while (confirmedIterator.MoveNext())
				{
					if (string.Equals(confirmedIterator.Current.Value, "true"))
					{
						confirmedText = "Ja";
						break;
					}
				}
				output.WriteStringUnchecked(confirmedText);
				output.WriteEndElement();
			}
			if (hasComment)
			{
				output.WriteStartElementLocalName("div");
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("b");
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("Kommentar:");
				output.WriteEndElementUnchecked("b");
				output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
				ElementContentIterator commentIterator = new ElementContentIterator();
				commentIterator.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(15));
				// Only the first comment child is written. The empty-string branch is reached only
				// if no comment child is found, which cannot happen here because hasComment was
				// true.
				output.WriteStringUnchecked(!commentIterator.MoveNext() ? "" : commentIterator.Current.Value);
				output.WriteEndElement();
			}
			// This closes the td opened above. Each div has already been closed by its own
			// WriteEndElement.
			output.WriteEndElement();
		}
		
		/// <summary>
		/// Writes one td that names either the health person or the organisations under current.
		/// Children are matched by LocalName only, so their namespace is ignored. Each part is
		/// written only when its element exists, and each part is followed by a non-breaking space.
		/// </summary>
		private static void bhd(XmlQueryRuntime runtime, XPathNavigator current)
		{
			XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("td");
			output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
			bool hasPerson = false;
			// A single Helseperson child anywhere among the element children selects the person
			// branch. In that case, the Organisasjon children are never read.
			NodeKindContentIterator personCheck = new NodeKindContentIterator();
			personCheck.Create(current, XPathNodeType.Element);
			while (personCheck.MoveNext())
			{
				if (string.Equals(personCheck.Current.LocalName, "Helseperson"))
				{
					hasPerson = true;
					break;
				}
			}
			if (!hasPerson)
			{
				NodeKindContentIterator organisationIterator = new NodeKindContentIterator();
				organisationIterator.Create(current, XPathNodeType.Element);
				// Every Organisasjon child is written in turn into the same cell, with nothing
				// between them except the trailing spaces of their parts.
				while (organisationIterator.MoveNext())
				{
					if (!string.Equals(organisationIterator.Current.LocalName, "Organisasjon"))
					{
						continue;
					}
					XPathNavigator organisation = organisationIterator.Current;

					// Only the first Inst child counts. If it is missing, institution stays null
					// and nothing is written for it.
					string institution = null;
					NodeKindContentIterator institutionIterator = new NodeKindContentIterator();
					institutionIterator.Create(organisation, XPathNodeType.Element);
					while (institutionIterator.MoveNext())
					{
						if (string.Equals(institutionIterator.Current.LocalName, "Inst"))
						{
							institution = institutionIterator.Current.Value;
							break;
						}
					}
					if (institution != null)
					{
						// A checked write is used because the td start tag may still be open at
						// this point, since no content start was issued after the namespace
						// declaration.
						output.WriteString(institution);
						output.WriteStringUnchecked("\u00A0");
					}

					string department = null;
					NodeKindContentIterator departmentIterator = new NodeKindContentIterator();
					departmentIterator.Create(organisation, XPathNodeType.Element);
					while (departmentIterator.MoveNext())
					{
						if (string.Equals(departmentIterator.Current.LocalName, "Dept"))
						{
							department = departmentIterator.Current.Value;
							break;
						}
					}
					if (department != null)
					{
						output.WriteString(department);
						output.WriteStringUnchecked("\u00A0");
					}

					// The value is the attribute (by atomized names 25 and 1) of the first
					// InstitusjonsID child that carries that attribute. An InstitusjonsID without
					// the attribute is skipped, and the search moves on to the next one.
					string institutionId = null;
					XPathNavigator institutionIdAttribute = null;
					NodeKindContentIterator institutionIdIterator = new NodeKindContentIterator();
					institutionIdIterator.Create(organisation, XPathNodeType.Element);
					while (institutionIdIterator.MoveNext())
					{
						if (string.Equals(institutionIdIterator.Current.LocalName, "InstitusjonsID"))
						{
							// SyncToNavigator reuses one navigator across iterations,
							// repositioning it on each match. MoveToAttribute then moves that
							// copy, not the iterator's own node.
							institutionIdAttribute = XmlQueryRuntime.SyncToNavigator(institutionIdAttribute, institutionIdIterator.Current);
							if (institutionIdAttribute.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
							{
								institutionId = institutionIdAttribute.Value;
								break;
							}
						}
					}
					if (institutionId != null)
					{
						output.WriteStartElementLocalName("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("strong");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteStringUnchecked("RESH");
						output.WriteEndElement();
						output.WriteStringUnchecked(":\u00A0");
						output.WriteStringUnchecked(institutionId);
						output.WriteStringUnchecked("\u00A0");
					}

					// hasHerId becomes true as soon as any HerId child exists, even one with no Id
					// child. In that case the HER label is still written, followed by an empty
					// value.
					bool hasHerId = false;
					string herId = null;
					NodeKindContentIterator herIdIterator = new NodeKindContentIterator();
					herIdIterator.Create(organisation, XPathNodeType.Element);
					// The loop keeps looking through further HerId children until one yields an
					// Id. It then stops because herId is no longer null.
					while (herId == null && herIdIterator.MoveNext())
					{
						if (!string.Equals(herIdIterator.Current.LocalName, "HerId"))
						{
							continue;
						}
						hasHerId = true;
						NodeKindContentIterator idIterator = new NodeKindContentIterator();
						idIterator.Create(herIdIterator.Current, XPathNodeType.Element);
						while (idIterator.MoveNext())
						{
							if (string.Equals(idIterator.Current.LocalName, "Id"))
							{
								herId = idIterator.Current.Value;
								break;
							}
						}
					}
					if (hasHerId)
					{
						output.WriteStartElementLocalName("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("strong");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteStringUnchecked("HER");
						output.WriteEndElement();
						output.WriteStringUnchecked(":\u00A0");
						output.WriteStringUnchecked(herId ?? "");
						output.WriteStringUnchecked("\u00A0");
					}
				}
			}
			else
			{
				// The person branch mirrors the organisation branch: every Helseperson child is
				// written in turn, showing its first Fornavn, first Etternavn, the Spesialitet
				// attribute and an HPR label.
				NodeKindContentIterator personIterator = new NodeKindContentIterator();
				personIterator.Create(current, XPathNodeType.Element);
				while (personIterator.MoveNext())
				{
					if (!string.Equals(personIterator.Current.LocalName, "Helseperson"))
					{
						continue;
					}
					XPathNavigator person = personIterator.Current;

					string firstName = null;
					NodeKindContentIterator firstNameIterator = new NodeKindContentIterator();
					firstNameIterator.Create(person, XPathNodeType.Element);
					while (firstNameIterator.MoveNext())
					{
						if (string.Equals(firstNameIterator.Current.LocalName, "Fornavn"))
						{
							firstName = firstNameIterator.Current.Value;
							break;
						}
					}
					if (firstName != null)
					{
						output.WriteString(firstName);
						output.WriteStringUnchecked("\u00A0");
					}

					string lastName = null;
					NodeKindContentIterator lastNameIterator = new NodeKindContentIterator();
					lastNameIterator.Create(person, XPathNodeType.Element);
					while (lastNameIterator.MoveNext())
					{
						if (string.Equals(lastNameIterator.Current.LocalName, "Etternavn"))
						{
							lastName = lastNameIterator.Current.Value;
							break;
						}
					}
					if (lastName != null)
					{
						output.WriteString(lastName);
						output.WriteStringUnchecked("\u00A0");
					}

					// The Spes value comes from the same atomized attribute pair used for
					// InstitusjonsID, taken from the first Spesialitet child that has that
					// attribute.
					string speciality = null;
					XPathNavigator specialityAttribute = null;
					NodeKindContentIterator specialityIterator = new NodeKindContentIterator();
					specialityIterator.Create(person, XPathNodeType.Element);
					while (specialityIterator.MoveNext())
					{
						if (string.Equals(specialityIterator.Current.LocalName, "Spesialitet"))
						{
							specialityAttribute = XmlQueryRuntime.SyncToNavigator(specialityAttribute, specialityIterator.Current);
							if (specialityAttribute.MoveToAttribute(runtime.GetAtomizedName(25), runtime.GetAtomizedName(1)))
							{
								speciality = specialityAttribute.Value;
								break;
							}
						}
					}
					if (speciality != null)
					{
						output.WriteStartElementLocalName("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("strong");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteStringUnchecked("Spes");
						output.WriteEndElement();
						output.WriteStringUnchecked(":\u00A0");
						output.WriteStringUnchecked(speciality);
						output.WriteStringUnchecked("\u00A0");
					}

					// As with HerId, the HPR label is written if any HprId child exists. The value
					// comes from the first HprId that has an Id child, and it is empty if none has
					// one.
					bool hasHprId = false;
					string hprId = null;
					NodeKindContentIterator hprIdIterator = new NodeKindContentIterator();
					hprIdIterator.Create(person, XPathNodeType.Element);
					while (hprId == null && hprIdIterator.MoveNext())
					{
						if (!string.Equals(hprIdIterator.Current.LocalName, "HprId"))
						{
							continue;
						}
						hasHprId = true;
						NodeKindContentIterator idIterator = new NodeKindContentIterator();
						idIterator.Create(hprIdIterator.Current, XPathNodeType.Element);
						while (idIterator.MoveNext())
						{
							if (string.Equals(idIterator.Current.LocalName, "Id"))
							{
								hprId = idIterator.Current.Value;
								break;
							}
						}
					}
					if (hasHprId)
					{
						output.WriteStartElementLocalName("span");
						output.WriteStartAttributeUnchecked("class");
						output.WriteStringUnchecked("strong");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteStringUnchecked("HPR");
						output.WriteEndElement();
						output.WriteStringUnchecked(":\u00A0");
						output.WriteStringUnchecked(hprId ?? "");
						output.WriteStringUnchecked("\u00A0");
					}
				}
			}
			output.WriteEndElement();
		}
		
		/// <summary>
		/// Writes one table row for a dispensed item. All text comes from konvertertBase64.Value,
		/// which is searched as plain text for element names. XPath substring-after and
		/// substring-before return an empty string when the marker is missing, so a chain with a
		/// missing marker yields an empty string rather than failing.
		/// </summary>
		private static void bhe(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator konvertertBase64)
		{
			XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("tr");
			output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
			output.StartElementContentUnchecked();
			// The first cell holds the dispense date when one is present. It is always written, so
			// it keeps the columns aligned with the header.
			output.WriteStartElementUnchecked("td");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "Utleveringsdato"))
			{
				// Trace: for the text `<Utleveringsdato V="x">abc</Utleveringsdato>`, the part
				// after the name is ` V="x">abc</…`. The part after the next ">" is `abc</…`, and
				// the part before "</" is `abc`. That string is wrapped as a one-item atomic
				// sequence and passed to ber.
				XmlQueryItemSequence dispensingDate = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleveringsdato"), ">"), "</"), 1, runtime));
				ber(runtime, dispensingDate);
			}
			// This text is written before the date cell closes, so it stays inside the first cell.
			output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t\t");
			output.WriteEndElementUnchecked("td");
			output.WriteStartElementUnchecked("td");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			// The trailing space in "Bruk " matches the start tag but not the closing tag
			// "</Bruk>".
			if (XsltFunctions.Contains(konvertertBase64.Value, "Bruk "))
			{
				output.StartElementContentUnchecked();
				// Trace: for the text `<Bruk V="1" DN="Fast"/>`, cutting after "Bruk " and before
				// "/" leaves `V="1" DN="Fast"`. The part between DN=" and the next quote is
				// `Fast`.
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Bruk "), "/"), "DN=\""), "\""));
			}
			// A checked write is used because the content of this td has been started only when
			// "Bruk " was found.
			output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t");
			output.WriteEndElementUnchecked("td");
			output.WriteStartElementLocalName("td");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "Atc "))
			{
				// bdw receives all of the text that follows the first "Atc ", not just the Atc
				// tag.
				bdw(runtime, XsltFunctions.SubstringAfter(konvertertBase64.Value, "Atc "));
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName("td");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "NavnFormStyrke"))
			{
				output.StartElementContentUnchecked();
				// The name is split at the first space after the ">" that follows NavnFormStyrke.
				// For example, `>Abc tab 10 mg</` gives "Abc", then a line break and a
				// non-breaking space, then "tab 10 mg".
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "));
				output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "NavnFormStyrke"), ">"), " "), "</"));
			}
			// The guard looks for "Atc" without the angle bracket. The DN test and the extraction,
			// however, use only the `<Atc ` start tag, cut off at its first "/", so the emphasised
			// line appears only when that tag carries a DN attribute.
			if (XsltFunctions.Contains(konvertertBase64.Value, "Atc") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN"))
			{
				output.WriteStartElementLocalName("div");
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("\u00A0\u00A0\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\t");
				output.WriteStartElementUnchecked("em");
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<Atc "), "/"), "DN=\""), "\""));
				output.WriteEndElementUnchecked("em");
				output.WriteEndElement();
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName("td");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "DosVeiledEnkel"))
			{
				output.StartElementContentUnchecked();
				// The dosage text is split at its first space, the same way as NavnFormStyrke: the
				// first word, then a break and a non-breaking space, then the rest up to "</".
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "));
				output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), " "), "</"));
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName("td");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "Pakningsstr"))
			{
				output.StartElementContentUnchecked();
				// The pack size is split at its first space into two parts in the same way. The
				// unit name from EnhetPakning follows in the same cell.
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "));
				output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), " "), "</"));
			}
			// The guard tests for "EnhetPakning", so the unit DN is shown whenever its start tag
			// carries a DN.
			if (XsltFunctions.Contains(konvertertBase64.Value, "EnhetPakning") && XsltFunctions.Contains(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN"))
			{
				output.WriteString("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0\n\t\t\t\t\t\t\t\t\t\t\t");
				// Trace: for `<EnhetPakning V="x" DN="stk"/>`, the result is `stk`. It is written
				// after a non-breaking space in the same cell as the pack size.
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "<EnhetPakning "), "/"), "DN=\""), "\""));
			}
			output.WriteEndElement();
			// bhf must run before the row's closing WriteEndElement, so that the cells written by
			// bhg land inside this tr.
			bhf(runtime, current, konvertertBase64);
			output.WriteEndElement();
		}
		
		/// <summary>
		/// Only forwards its arguments to bhg, so that the remaining cells of the row are written.
		/// </summary>
		private static void bhf(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator konvertertBase64)
		{
			bhg(runtime, current, konvertertBase64);
		}
		
		/// <summary>
		/// Writes the last four cells of the row started by bhe: the dispenser, the first-dose
		/// date, the last-dose date and the HerId. Every td declares the b64 prefix and is always
		/// written, even when empty, so the column count stays the same.
		/// </summary>
		private static void bhg(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator konvertertBase64)
		{
			XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("td");
			output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "Utleverer"))
			{
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), " "));
				output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\t\u00A0");
				// Trace: from `<Utleverer><Navn>Xyz</Navn>`, the text after "Navn" is
				// `>Xyz</Navn>`. Cutting before "</" gives `>Xyz`, and cutting after ">" gives
				// `Xyz`.
				output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Utleverer"), ">"), "Navn"), "</"), ">"));
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName("td");
			output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			// The dose children are matched by LocalName only. The check loop stops at the first
			// match, and the collecting loop below then gathers every match.
			bool hasFirstDose = false;
			NodeKindContentIterator firstDoseCheck = new NodeKindContentIterator();
			firstDoseCheck.Create(current, XPathNodeType.Element);
			while (firstDoseCheck.MoveNext())
			{
				if (string.Equals(firstDoseCheck.Current.LocalName, "DatoForsteDose"))
				{
					hasFirstDose = true;
					break;
				}
			}
			if (hasFirstDose)
			{
				XmlQueryNodeSequence firstDoses = XmlQueryNodeSequence.CreateOrReuse(null);
				NodeKindContentIterator firstDoseIterator = new NodeKindContentIterator();
				firstDoseIterator.Create(current, XPathNodeType.Element);
				while (firstDoseIterator.MoveNext())
				{
					if (string.Equals(firstDoseIterator.Current.LocalName, "DatoForsteDose"))
					{
						firstDoses.AddClone(firstDoseIterator.Current);
					}
				}
				// All DatoForsteDose children go to ber as one sequence. The padding text is
				// written only when at least one child was found.
				ber(runtime, firstDoses);
				output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName("td");
			output.WriteNamespaceDeclaration("b64", "http://ehelse.no/xmlstds/xslt_base64");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			bool hasLastDose = false;
			NodeKindContentIterator lastDoseCheck = new NodeKindContentIterator();
			lastDoseCheck.Create(current, XPathNodeType.Element);
			while (lastDoseCheck.MoveNext())
			{
				if (string.Equals(lastDoseCheck.Current.LocalName, "DatoSisteDose"))
				{
					hasLastDose = true;
					break;
				}
			}
			if (hasLastDose)
			{
				XmlQueryNodeSequence lastDoses = XmlQueryNodeSequence.CreateOrReuse(null);
				NodeKindContentIterator lastDoseIterator = new NodeKindContentIterator();
				lastDoseIterator.Create(current, XPathNodeType.Element);
				while (lastDoseIterator.MoveNext())
				{
					if (string.Equals(lastDoseIterator.Current.LocalName, "DatoSisteDose"))
					{
						lastDoses.AddClone(lastDoseIterator.Current);
					}
				}
				// All DatoSisteDose children go to ber as one sequence. The padding text is
				// written only when at least one child was found.
				ber(runtime, lastDoses);
				output.WriteString("\u00A0\n\t\t\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t");
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName("td");
			output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
			output.WriteStartAttributeUnchecked("valign");
			output.WriteStringUnchecked("top");
			output.WriteEndAttributeUnchecked();
			if (XsltFunctions.Contains(konvertertBase64.Value, "HerId"))
			{
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked("\n\t\t\t\t\t\t\t\t\t\t\t\u00A0");
				// Trace: from `<HerId> <Id>abc</Id>`, the text after ">" is ` <Id>abc</Id>`.
				// Cutting after the first space gives `<Id>abc</Id>`, cutting before "</" gives
				// `<Id>abc`, and cutting after ">" gives `abc`.
				output.WriteStringUnchecked(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "HerId"), ">"), " "), "</"), ">"));
			}
			output.WriteEndElement();
		}
	}
}

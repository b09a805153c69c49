[System.CodeDom.Compiler.GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class utlevering_body_wrapper {

	// Type declarations
	private static System.Type[] ebTypes;
	
		// Global methods
		private static System.Xml.XPath.XPathNavigator SyncToNavigator(System.Xml.XPath.XPathNavigator cached, System.Xml.XPath.XPathNavigator target)  {
			if (cached != null && cached.MoveTo(target)) {
				return cached;
			}
			return target.Clone();
		}
		private static void Execute(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime)  {
			Root(runtime);
		}
		private static void Root(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime)  {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartRoot();
			aqo(runtime, runtime.ExternalContext.DefaultDataSource);
			output.WriteEndRoot();
		}
		private static void WriteUtleveringPage(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("html");
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("head");
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("title");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Utlevering");
			output.WriteEndElementUnchecked("title");
			output.WriteStartElementUnchecked("meta");
			output.WriteStartAttributeUnchecked("http-equiv");
			output.WriteStringUnchecked("content-type");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("content");
			output.WriteStringUnchecked("text/html; charset=UTF-8");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("meta");
			output.WriteStartElementUnchecked("style");
			output.WriteStartAttributeUnchecked("type");
			output.WriteStringUnchecked("text/css");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			System.Xml.Xsl.Runtime.XmlQueryOutput styleOutput = output;
			System.Xml.XPath.XPathNavigator css = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/utlevering_body_wrapper.xsl");
			styleOutput.WriteRawUnchecked(css == null ? "" : css.Value);
			output.WriteEndElementUnchecked("style");
			output.WriteEndElementUnchecked("head");
			output.WriteStartElementLocalName("body");
			WriteOneLineDocBody(runtime, current);
			output.WriteEndElement();
			output.WriteEndElement();
		}
		private static void WriteOneLineDocBody(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("div");
			output.WriteStartAttributeUnchecked("class");
			output.WriteStringUnchecked("One-line-doc");
			output.WriteEndAttributeUnchecked();
			System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			children.Create(current, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
			while (children.MoveNext()) {
				aqo(runtime, children.Current);
			}
			output.WriteEndElement();
		}
		private static void WriteUtleveringHeading(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("h1");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Utlevering\u00A0\u00A0-\u00A0\n\t\t\t");
			System.Xml.Xsl.Runtime.XmlQueryRuntime templateRuntime = runtime;
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence nodes = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
			nodes = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(nodes);
			System.Xml.Xsl.Runtime.XmlQueryNodeSequence target = nodes;
			System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			children.Create(current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(4));
			while (children.MoveNext()) {
				target.AddClone(children.Current);
				target = nodes;
			}
			akr(templateRuntime, nodes);
			output.WriteEndElement();
			aql(runtime, current);
		}
		private static void WriteIntervensjon(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.ElementContentIterator check = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			System.Xml.Xsl.Runtime.ElementContentIterator codeIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), changeIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			System.Xml.XPath.XPathNavigator codeNavigator = default(System.Xml.XPath.XPathNavigator), changeNavigator = default(System.Xml.XPath.XPathNavigator);
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("h2");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Intervensjon");
			output.WriteEndElement();
			output.WriteStartElementLocalName("table");
			output.WriteStartElementLocalName("tbody");
			check.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(4));
			bool hasRows = check.MoveNext();
			if (!hasRows) {
				check.Create(current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(4));
				hasRows = check.MoveNext();
			}
			if (hasRows) {
				output.WriteStartElementLocalName("tr");
				check.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("Intervensjonskode");
					output.WriteEndElementUnchecked("th");
				}
				check.Create(current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("Endringstype");
					output.WriteEndElement();
				}
				output.WriteEndElement();
				output.WriteStartElementLocalName("tr");
				check.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					System.Xml.Xsl.Runtime.XmlQueryOutput codeOutput = output;
					bool hasPrimaryCode = false;
					codeIterator.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(4));
					while (codeIterator.MoveNext()) {
						codeNavigator = SyncToNavigator(codeNavigator, codeIterator.Current);
						if (codeNavigator.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
							hasPrimaryCode = true;
							break;
						}
					}
					string code = "";
					codeIterator.Create(current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(4));
					if (hasPrimaryCode) {
						while (codeIterator.MoveNext()) {
							codeNavigator = SyncToNavigator(codeNavigator, codeIterator.Current);
							if (codeNavigator.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
								code = codeNavigator.Value;
								break;
							}
						}
					}
					else {
						while (codeIterator.MoveNext()) {
							codeNavigator = SyncToNavigator(codeNavigator, codeIterator.Current);
							if (codeNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
								code = codeNavigator.Value;
								break;
							}
						}
					}
					codeOutput.WriteStringUnchecked(code);
					output.WriteEndElementUnchecked("td");
				}
				check.Create(current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.WriteStartElementLocalName("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					System.Xml.Xsl.Runtime.XmlQueryOutput changeOutput = output;
					bool hasPrimaryChange = false;
					changeIterator.Create(current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(4));
					while (changeIterator.MoveNext()) {
						changeNavigator = SyncToNavigator(changeNavigator, changeIterator.Current);
						if (changeNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
							hasPrimaryChange = true;
							break;
						}
					}
					string change = "";
					changeIterator.Create(current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(4));
					if (hasPrimaryChange) {
						while (changeIterator.MoveNext()) {
							changeNavigator = SyncToNavigator(changeNavigator, changeIterator.Current);
							if (changeNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
								change = changeNavigator.Value;
								break;
							}
						}
					}
					else {
						while (changeIterator.MoveNext()) {
							changeNavigator = SyncToNavigator(changeNavigator, changeIterator.Current);
							if (changeNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
								change = changeNavigator.Value;
								break;
							}
						}
					}
					changeOutput.WriteStringUnchecked(change);
					output.WriteEndElement();
				}
				output.WriteEndElement();
			}
			aqk(runtime, current);
			output.WriteEndElement();
			output.WriteEndElement();
		}
		private static void WriteUtleverer(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.ElementContentIterator check = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			System.Xml.Xsl.Runtime.ElementContentIterator ownerIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), nameIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			System.Xml.XPath.XPathNavigator identifierNavigator = default(System.Xml.XPath.XPathNavigator);
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("h2");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Utleverer");
			output.WriteEndElement();
			output.WriteStartElementLocalName("table");
			output.WriteStartElementLocalName("tbody");
			check.Create(current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(4));
			bool hasRows = check.MoveNext();
			if (!hasRows) {
				check.Create(current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(4));
				hasRows = check.MoveNext();
			}
			if (hasRows) {
				output.WriteStartElementLocalName("tr");
				check.Create(current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("HER-id (");
					System.Xml.Xsl.Runtime.XmlQueryOutput herIdOutput = output;
					bool herIdFound = false;
					string herId = "";
					ownerIterator.Create(current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(4));
					while (!herIdFound && ownerIterator.MoveNext()) {
						childIterator.Create(ownerIterator.Current, runtime.GetAtomizedName(13), runtime.GetAtomizedName(14));
						while (childIterator.MoveNext()) {
							identifierNavigator = SyncToNavigator(identifierNavigator, childIterator.Current);
							if (identifierNavigator.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1))) {
								herId = identifierNavigator.Value;
								herIdFound = true;
								break;
							}
						}
					}
					herIdOutput.WriteStringUnchecked(herId);
					output.WriteStringUnchecked(")");
					output.WriteEndElementUnchecked("th");
				}
				check.Create(current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("Organisasjonsnavn");
					output.WriteEndElement();
				}
				output.WriteEndElement();
				output.WriteStartElementLocalName("tr");
				check.Create(current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					System.Xml.Xsl.Runtime.XmlQueryOutput valueOutput = output;
					string value = "";
					ownerIterator.Create(current, runtime.GetAtomizedName(11), runtime.GetAtomizedName(4));
					while (ownerIterator.MoveNext()) {
						childIterator.Create(ownerIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(14));
						if (childIterator.MoveNext()) {
							value = childIterator.Current.Value;
							break;
						}
					}
					valueOutput.WriteStringUnchecked(value);
					output.WriteEndElementUnchecked("td");
				}
				check.Create(current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.WriteStartElementLocalName("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					System.Xml.Xsl.Runtime.XmlQueryOutput nameOutput = output;
					nameIterator.Create(current, runtime.GetAtomizedName(12), runtime.GetAtomizedName(4));
					nameOutput.WriteStringUnchecked(!nameIterator.MoveNext() ? "" : nameIterator.Current.Value);
					output.WriteEndElement();
				}
				output.WriteEndElement();
			}
			output.WriteEndElement();
			output.WriteEndElement();
		}
		private static void WriteRekvirentPapirresept(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.ElementContentIterator check = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			System.Xml.Xsl.Runtime.ElementContentIterator ownerIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator), specialityIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			System.Xml.XPath.XPathNavigator specialityNavigator = default(System.Xml.XPath.XPathNavigator);
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("h2");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Rekvirent papirresept");
			output.WriteEndElement();
			output.WriteStartElementLocalName("table");
			output.WriteStartElementLocalName("tbody");
			check.Create(current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
			bool hasRows = check.MoveNext();
			if (!hasRows) {
				check.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(4));
				hasRows = check.MoveNext();
			}
			if (!hasRows) {
				check.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
				hasRows = check.MoveNext();
			}
			if (!hasRows) {
				check.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(4));
				hasRows = check.MoveNext();
			}
			if (hasRows) {
				output.WriteStartElementLocalName("tr");
				check.Create(current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("HPR-nr");
					output.WriteEndElementUnchecked("th");
				}
				check.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(4));
				bool hasName = check.MoveNext();
				if (!hasName) {
					check.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
					hasName = check.MoveNext();
				}
				if (hasName) {
					output.WriteStartElementLocalName("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("Navn");
					output.WriteEndElement();
				}
				check.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.WriteStartElementLocalName("th");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked("Spesialitet");
					output.WriteEndElement();
				}
				output.WriteEndElement();
				output.WriteStartElementLocalName("tr");
				check.Create(current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					System.Xml.Xsl.Runtime.XmlQueryOutput hprOutput = output;
					string hprNumber = "";
					ownerIterator.Create(current, runtime.GetAtomizedName(16), runtime.GetAtomizedName(4));
					while (ownerIterator.MoveNext()) {
						childIterator.Create(ownerIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(14));
						if (childIterator.MoveNext()) {
							hprNumber = childIterator.Current.Value;
							break;
						}
					}
					hprOutput.WriteStringUnchecked(hprNumber);
					output.WriteEndElementUnchecked("td");
				}
				check.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(4));
				hasName = check.MoveNext();
				if (!hasName) {
					check.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
					hasName = check.MoveNext();
				}
				if (hasName) {
					output.WriteStartElementLocalName("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					check.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
					if (check.MoveNext()) {
						output.StartElementContentUnchecked();
						System.Xml.Xsl.Runtime.XmlQueryOutput lastNameOutput = output;
						valueIterator.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(4));
						lastNameOutput.WriteStringUnchecked(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
						output.WriteStringUnchecked(",\u00A0");
					}
					check.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(4));
					if (check.MoveNext()) {
						System.Xml.Xsl.Runtime.XmlQueryOutput firstNameOutput = output;
						valueIterator.Create(current, runtime.GetAtomizedName(17), runtime.GetAtomizedName(4));
						firstNameOutput.WriteString(!valueIterator.MoveNext() ? "" : valueIterator.Current.Value);
					}
					output.WriteEndElement();
				}
				check.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(4));
				if (check.MoveNext()) {
					output.WriteStartElementLocalName("td");
					output.WriteStartAttributeUnchecked("width");
					output.WriteStringUnchecked("25%");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					System.Xml.Xsl.Runtime.XmlQueryOutput specialityOutput = output;
					bool hasPrimarySpeciality = false;
					specialityIterator.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(4));
					while (specialityIterator.MoveNext()) {
						specialityNavigator = SyncToNavigator(specialityNavigator, specialityIterator.Current);
						if (specialityNavigator.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
							hasPrimarySpeciality = true;
							break;
						}
					}
					string speciality = "";
					specialityIterator.Create(current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(4));
					if (hasPrimarySpeciality) {
						while (specialityIterator.MoveNext()) {
							specialityNavigator = SyncToNavigator(specialityNavigator, specialityIterator.Current);
							if (specialityNavigator.MoveToAttribute(runtime.GetAtomizedName(8), runtime.GetAtomizedName(1))) {
								speciality = specialityNavigator.Value;
								break;
							}
						}
					}
					else {
						while (specialityIterator.MoveNext()) {
							specialityNavigator = SyncToNavigator(specialityNavigator, specialityIterator.Current);
							if (specialityNavigator.MoveToAttribute(runtime.GetAtomizedName(9), runtime.GetAtomizedName(1))) {
								speciality = specialityNavigator.Value;
								break;
							}
						}
					}
					specialityOutput.WriteStringUnchecked(speciality);
					output.WriteEndElement();
				}
				output.WriteEndElement();
			}
			aqj(runtime, current);
			output.WriteEndElement();
			output.WriteEndElement();
		}
		private static void WriteM1ReseptPage(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
			output.WriteStartElementLocalName("html");
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("head");
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("title");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("M1 Resept");
			output.WriteEndElementUnchecked("title");
			output.WriteStartElementUnchecked("meta");
			output.WriteStartAttributeUnchecked("http-equiv");
			output.WriteStringUnchecked("content-type");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("content");
			output.WriteStringUnchecked("text/html; charset=utf-8");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("meta");
			output.WriteStartElementUnchecked("style");
			output.WriteStartAttributeUnchecked("type");
			output.WriteStringUnchecked("text/css");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			System.Xml.Xsl.Runtime.XmlQueryOutput baseStyleOutput = output;
			System.Xml.XPath.XPathNavigator baseCss = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
			baseStyleOutput.WriteRawUnchecked(baseCss == null ? "" : baseCss.Value);
			output.WriteEndElementUnchecked("style");
			output.WriteStartElementUnchecked("style");
			output.WriteStartAttributeUnchecked("type");
			output.WriteStringUnchecked("text/css");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			System.Xml.Xsl.Runtime.XmlQueryOutput smoothStyleOutput = output;
			System.Xml.XPath.XPathNavigator smoothCss = runtime.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
			smoothStyleOutput.WriteRawUnchecked(smoothCss == null ? "" : smoothCss.Value);
			output.WriteEndElementUnchecked("style");
			output.WriteEndElementUnchecked("head");
			output.WriteStartElementLocalName("body");
			System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
			children.Create(current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(21));
			while (children.MoveNext()) {
				aqo(runtime, children.Current);
			}
			output.WriteEndElement();
			output.WriteEndElement();
		}
		private static void WriteOneLineDocSections(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current)  {
			amd(runtime, current);
			aji(runtime, current);
			ame(runtime, current, "One-line-doc");
		}
}

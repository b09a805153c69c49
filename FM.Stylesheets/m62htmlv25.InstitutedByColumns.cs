using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

[GeneratedCode( "System.Xml.Xsl.XslCompiledTransform", "4.0.0.0" )]
public static partial class m62htmlv25 {
	private static void WriteInstitutedBy( XmlQueryRuntime runtime, XPathNavigator root ) {
		ElementContentIterator testIter = new ElementContentIterator();
		ElementContentIterator parentIter = new ElementContentIterator();
		ElementContentIterator childIter = new ElementContentIterator();
		ElementContentIterator leafIter = new ElementContentIterator();
		XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName( "h2" );
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked( "Instituert av" );
		output.WriteEndElement();
		output.WriteStartElementLocalName( "table" );
		output.WriteStartElementLocalName( "tbody" );
		testIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
		if ( testIter.MoveNext() ) {
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked( "tr" );
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked( "th" );
			output.WriteStartAttributeUnchecked( "width" );
			output.WriteStringUnchecked( "25%" );
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked( "HER-id" );
			output.WriteEndElementUnchecked( "th" );
			bool hasInst = false;
			parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 63 ), runtime.GetAtomizedName( 36 ) );
				if ( childIter.MoveNext() ) {
					hasInst = true;
					break;
				}
			}
			if ( hasInst ) {
				output.WriteStartElementUnchecked( "th" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked( "Inst" );
				output.WriteEndElementUnchecked( "th" );
			}
			bool hasDept = false;
			parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 64 ), runtime.GetAtomizedName( 36 ) );
				if ( childIter.MoveNext() ) {
					hasDept = true;
					break;
				}
			}
			if ( hasDept ) {
				output.WriteStartElementUnchecked( "th" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked( "Dept" );
				output.WriteEndElementUnchecked( "th" );
			}
			output.WriteEndElementUnchecked( "tr" );
			output.WriteStartElementUnchecked( "tr" );
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked( "td" );
			output.WriteStartAttributeUnchecked( "width" );
			output.WriteStringUnchecked( "25%" );
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			string herId = "";
			bool herIdFound = false;
			parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
			while ( !herIdFound && parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 26 ), runtime.GetAtomizedName( 36 ) );
				while ( childIter.MoveNext() ) {
					leafIter.Create( childIter.Current, runtime.GetAtomizedName( 30 ), runtime.GetAtomizedName( 29 ) );
					if ( leafIter.MoveNext() ) {
						herId = leafIter.Current.Value;
						herIdFound = true;
						break;
					}
				}
			}
			output.WriteStringUnchecked( herId );
			output.WriteEndElementUnchecked( "td" );
			hasInst = false;
			parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 63 ), runtime.GetAtomizedName( 36 ) );
				if ( childIter.MoveNext() ) {
					hasInst = true;
					break;
				}
			}
			if ( hasInst ) {
				output.WriteStartElementUnchecked( "td" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				string inst = "";
				parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
				while ( parentIter.MoveNext() ) {
					childIter.Create( parentIter.Current, runtime.GetAtomizedName( 63 ), runtime.GetAtomizedName( 36 ) );
					if ( childIter.MoveNext() ) {
						inst = childIter.Current.Value;
						break;
					}
				}
				output.WriteStringUnchecked( inst );
				output.WriteEndElementUnchecked( "td" );
			}
			hasDept = false;
			parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 64 ), runtime.GetAtomizedName( 36 ) );
				if ( childIter.MoveNext() ) {
					hasDept = true;
					break;
				}
			}
			if ( hasDept ) {
				output.WriteStartElementUnchecked( "td" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				string dept = "";
				parentIter.Create( root, runtime.GetAtomizedName( 62 ), runtime.GetAtomizedName( 36 ) );
				while ( parentIter.MoveNext() ) {
					childIter.Create( parentIter.Current, runtime.GetAtomizedName( 64 ), runtime.GetAtomizedName( 36 ) );
					if ( childIter.MoveNext() ) {
						dept = childIter.Current.Value;
						break;
					}
				}
				output.WriteStringUnchecked( dept );
				output.WriteEndElementUnchecked( "td" );
			}
			output.WriteEndElementUnchecked( "tr" );
		}
		uw( runtime, root );
		output.WriteEndElement();
		output.WriteEndElement();
		output.WriteStartElementLocalName( "p" );
		output.WriteEndElement();
	}
	private static void WriteDispensingRequest( XmlQueryRuntime runtime, XPathNavigator root ) {
		ElementContentIterator iter = new ElementContentIterator();
		XPathNavigator nav = null;
		XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName( "h2" );
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked( "Ekspederingsanmodning - \n      " );
		bool hasCode = false;
		iter.Create( root, runtime.GetAtomizedName( 65 ), runtime.GetAtomizedName( 36 ) );
		while ( iter.MoveNext() ) {
			nav = XmlQueryRuntime.SyncToNavigator( nav, iter.Current );
			if ( nav.MoveToAttribute( runtime.GetAtomizedName( 21 ), runtime.GetAtomizedName( 1 ) ) ) {
				hasCode = true;
				break;
			}
		}
		string text = "";
		if ( hasCode ) {
			iter.Create( root, runtime.GetAtomizedName( 65 ), runtime.GetAtomizedName( 36 ) );
			while ( iter.MoveNext() ) {
				nav = XmlQueryRuntime.SyncToNavigator( nav, iter.Current );
				if ( nav.MoveToAttribute( runtime.GetAtomizedName( 21 ), runtime.GetAtomizedName( 1 ) ) ) {
					text = nav.Value;
					break;
				}
			}
		}
		else {
			output.WriteStartElementUnchecked( "b" );
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked( "Metode - Kodet: " );
			output.WriteEndElementUnchecked( "b" );
			iter.Create( root, runtime.GetAtomizedName( 65 ), runtime.GetAtomizedName( 36 ) );
			while ( iter.MoveNext() ) {
				nav = XmlQueryRuntime.SyncToNavigator( nav, iter.Current );
				if ( nav.MoveToAttribute( runtime.GetAtomizedName( 19 ), runtime.GetAtomizedName( 1 ) ) ) {
					text = nav.Value;
					break;
				}
			}
		}
		output.WriteStringUnchecked( text );
		output.WriteEndElement();
		uu( runtime, root );
	}
	private static void WriteForeignCitizen( XmlQueryRuntime runtime, XPathNavigator root ) {
		ElementContentIterator testIter = new ElementContentIterator();
		ElementContentIterator parentIter = new ElementContentIterator();
		ElementContentIterator childIter = new ElementContentIterator();
		XPathNavigator nav = null;
		XmlQueryOutput output = runtime.Output;
		output.WriteStartElementLocalName( "h2" );
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked( "Utlending" );
		output.WriteEndElement();
		output.WriteStartElementLocalName( "table" );
		output.WriteStartElementLocalName( "tbody" );
		bool showRows = false;
		testIter.Create( root, runtime.GetAtomizedName( 66 ), runtime.GetAtomizedName( 36 ) );
		if ( testIter.MoveNext() ) {
			showRows = true;
		}
		else {
			parentIter.Create( root, runtime.GetAtomizedName( 67 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				nav = XmlQueryRuntime.SyncToNavigator( nav, parentIter.Current );
				if ( nav.MoveToAttribute( runtime.GetAtomizedName( 21 ), runtime.GetAtomizedName( 1 ) ) ) {
					showRows = true;
					break;
				}
			}
			if ( !showRows ) {
				parentIter.Create( root, runtime.GetAtomizedName( 68 ), runtime.GetAtomizedName( 36 ) );
				while ( !showRows && parentIter.MoveNext() ) {
					childIter.Create( parentIter.Current, runtime.GetAtomizedName( 69 ), runtime.GetAtomizedName( 36 ) );
					while ( childIter.MoveNext() ) {
						nav = XmlQueryRuntime.SyncToNavigator( nav, childIter.Current );
						if ( nav.MoveToAttribute( runtime.GetAtomizedName( 21 ), runtime.GetAtomizedName( 1 ) ) ) {
							showRows = true;
							break;
						}
					}
				}
			}
		}
		if ( showRows ) {
			output.WriteStartElementLocalName( "tr" );
			testIter.Create( root, runtime.GetAtomizedName( 66 ), runtime.GetAtomizedName( 36 ) );
			if ( testIter.MoveNext() ) {
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked( "th" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked( "ArbeidstakerNorge" );
				output.WriteEndElementUnchecked( "th" );
			}
			testIter.Create( root, runtime.GetAtomizedName( 67 ), runtime.GetAtomizedName( 36 ) );
			if ( testIter.MoveNext() ) {
				output.WriteStartElementLocalName( "th" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked( "Konvensjonsland" );
				output.WriteEndElement();
			}
			bool hasDocument = false;
			parentIter.Create( root, runtime.GetAtomizedName( 68 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 69 ), runtime.GetAtomizedName( 36 ) );
				if ( childIter.MoveNext() ) {
					hasDocument = true;
					break;
				}
			}
			if ( hasDocument ) {
				output.WriteStartElementLocalName( "th" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked( "EOSDok" );
				output.WriteEndElement();
			}
			output.WriteEndElement();
			output.WriteStartElementLocalName( "tr" );
			testIter.Create( root, runtime.GetAtomizedName( 66 ), runtime.GetAtomizedName( 36 ) );
			if ( testIter.MoveNext() ) {
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked( "td" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				parentIter.Create( root, runtime.GetAtomizedName( 66 ), runtime.GetAtomizedName( 36 ) );
				output.WriteStringUnchecked( parentIter.MoveNext() ? parentIter.Current.Value : "" );
				output.WriteEndElementUnchecked( "td" );
			}
			testIter.Create( root, runtime.GetAtomizedName( 67 ), runtime.GetAtomizedName( 36 ) );
			if ( testIter.MoveNext() ) {
				output.WriteStartElementLocalName( "td" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				bool hasCountryCode = false;
				parentIter.Create( root, runtime.GetAtomizedName( 67 ), runtime.GetAtomizedName( 36 ) );
				while ( parentIter.MoveNext() ) {
					nav = XmlQueryRuntime.SyncToNavigator( nav, parentIter.Current );
					if ( nav.MoveToAttribute( runtime.GetAtomizedName( 21 ), runtime.GetAtomizedName( 1 ) ) ) {
						hasCountryCode = true;
						break;
					}
				}
				string country = "";
				parentIter.Create( root, runtime.GetAtomizedName( 67 ), runtime.GetAtomizedName( 36 ) );
				while ( parentIter.MoveNext() ) {
					nav = XmlQueryRuntime.SyncToNavigator( nav, parentIter.Current );
					if ( nav.MoveToAttribute( runtime.GetAtomizedName( hasCountryCode ? 21 : 19 ), runtime.GetAtomizedName( 1 ) ) ) {
						country = nav.Value;
						break;
					}
				}
				output.WriteStringUnchecked( country );
				output.WriteEndElement();
			}
			hasDocument = false;
			parentIter.Create( root, runtime.GetAtomizedName( 68 ), runtime.GetAtomizedName( 36 ) );
			while ( parentIter.MoveNext() ) {
				childIter.Create( parentIter.Current, runtime.GetAtomizedName( 69 ), runtime.GetAtomizedName( 36 ) );
				if ( childIter.MoveNext() ) {
					hasDocument = true;
					break;
				}
			}
			if ( hasDocument ) {
				output.WriteStartElementLocalName( "td" );
				output.WriteStartAttributeUnchecked( "width" );
				output.WriteStringUnchecked( "25%" );
				output.WriteEndAttributeUnchecked();
				bool hasDocumentCode = false;
				parentIter.Create( root, runtime.GetAtomizedName( 68 ), runtime.GetAtomizedName( 36 ) );
				while ( !hasDocumentCode && parentIter.MoveNext() ) {
					childIter.Create( parentIter.Current, runtime.GetAtomizedName( 69 ), runtime.GetAtomizedName( 36 ) );
					while ( childIter.MoveNext() ) {
						nav = XmlQueryRuntime.SyncToNavigator( nav, childIter.Current );
						if ( nav.MoveToAttribute( runtime.GetAtomizedName( 21 ), runtime.GetAtomizedName( 1 ) ) ) {
							hasDocumentCode = true;
							break;
						}
					}
				}
				output.StartElementContentUnchecked();
				if ( !hasDocumentCode ) {
					output.WriteStartElementUnchecked( "b" );
					output.StartElementContentUnchecked();
					output.WriteStringUnchecked( "Kodet: " );
					output.WriteEndElementUnchecked( "b" );
				}
				string documentCode = "";
				bool documentCodeFound = false;
				parentIter.Create( root, runtime.GetAtomizedName( 68 ), runtime.GetAtomizedName( 36 ) );
				while ( !documentCodeFound && parentIter.MoveNext() ) {
					childIter.Create( parentIter.Current, runtime.GetAtomizedName( 69 ), runtime.GetAtomizedName( 36 ) );
					while ( childIter.MoveNext() ) {
						nav = XmlQueryRuntime.SyncToNavigator( nav, childIter.Current );
						if ( nav.MoveToAttribute( runtime.GetAtomizedName( hasDocumentCode ? 21 : 19 ), runtime.GetAtomizedName( 1 ) ) ) {
							documentCode = nav.Value;
							documentCodeFound = true;
							break;
						}
					}
				}
				output.WriteStringUnchecked( documentCode );
				output.WriteEndElement();
			}
			output.WriteEndElement();
		}
		ut( runtime, root );
		output.WriteEndElement();
		output.WriteEndElement();
		output.WriteStartElementLocalName( "p" );
		output.WriteEndElement();
	}
	private static void WriteColumns( XmlQueryRuntime runtime, XPathNavigator root, XPathNavigator ukedag, double teller, IList<XPathItem> fyll, double allFyll ) {
		XmlQueryNodeSequence sortedNodes = null;
		XmlQueryNodeSequence firstSequence = null;
		XmlQueryNodeSequence secondNodes = null;
		XmlQueryNodeSequence itemSequence = null;
		XmlQueryNodeSequence secondSequence = null;
		XmlSortKeyAccumulator sortKeys = new XmlSortKeyAccumulator();
		XmlSortKeyAccumulator secondKeys = new XmlSortKeyAccumulator();
		ElementContentIterator nodeIter = new ElementContentIterator();
		ElementContentIterator childIter = new ElementContentIterator();
		DescendantIterator descendantIter = new DescendantIterator();
		XPathNavigator nav = null;
		XmlQueryOutput output = runtime.Output;
		runtime.StartRtfConstruction( @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output );
		sortedNodes = XmlQueryNodeSequence.CreateOrReuse( sortedNodes );
		sortKeys.Create();
		nodeIter.Create( root, runtime.GetAtomizedName( 74 ), runtime.GetAtomizedName( 41 ) );
		while ( nodeIter.MoveNext() ) {
			sortedNodes.AddClone( nodeIter.Current );
			XmlCollation collation = runtime.GetCollation( 0 );
			string key = "";
			childIter.Create( nodeIter.Current, runtime.GetAtomizedName( 75 ), runtime.GetAtomizedName( 41 ) );
			while ( childIter.MoveNext() ) {
				nav = XmlQueryRuntime.SyncToNavigator( nav, childIter.Current );
				if ( nav.MoveToAttribute( runtime.GetAtomizedName( 19 ), runtime.GetAtomizedName( 1 ) ) ) {
					key = nav.Value;
					break;
				}
			}
			sortKeys.AddStringSortKey( collation, key );
			sortKeys.FinishSortKeys();
		}
		sortedNodes.SortByKeys( sortKeys.Keys );
		for ( int i = 0; i < sortedNodes.Count; i++ ) {
			XPathNavigator node = sortedNodes[ i ];
			string value = "";
			childIter.Create( node, runtime.GetAtomizedName( 75 ), runtime.GetAtomizedName( 41 ) );
			while ( childIter.MoveNext() ) {
				nav = XmlQueryRuntime.SyncToNavigator( nav, childIter.Current );
				if ( nav.MoveToAttribute( runtime.GetAtomizedName( 19 ), runtime.GetAtomizedName( 1 ) ) ) {
					value = nav.Value;
					break;
				}
			}
			output.WriteStringUnchecked( value );
		}
		XPathNavigator firstText = runtime.EndRtfConstruction( out output );
		runtime.StartRtfConstruction( @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output );
		firstSequence = XmlQueryNodeSequence.CreateOrReuse( firstSequence, firstText );
		WriteWithoutRepeats( runtime, firstSequence );
		XPathNavigator distinctText = runtime.EndRtfConstruction( out output );
		runtime.StartRtfConstruction( @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output );
		secondNodes = XmlQueryNodeSequence.CreateOrReuse( secondNodes );
		secondKeys.Create();
		nodeIter.Create( root, runtime.GetAtomizedName( 74 ), runtime.GetAtomizedName( 41 ) );
		while ( nodeIter.MoveNext() ) {
			secondNodes.AddClone( nodeIter.Current );
			XmlCollation collation = runtime.GetCollation( 0 );
			childIter.Create( nodeIter.Current, runtime.GetAtomizedName( 76 ), runtime.GetAtomizedName( 41 ) );
			secondKeys.AddStringSortKey( collation, childIter.MoveNext() ? childIter.Current.Value : "" );
			secondKeys.FinishSortKeys();
		}
		secondNodes.SortByKeys( secondKeys.Keys );
		for ( int i = 0; i < secondNodes.Count; i++ ) {
			childIter.Create( secondNodes[ i ], runtime.GetAtomizedName( 76 ), runtime.GetAtomizedName( 41 ) );
			while ( childIter.MoveNext() ) {
				XmlQueryOutput cellOutput = output;
				runtime.StartRtfConstruction( @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output );
				itemSequence = XmlQueryNodeSequence.CreateOrReuse( itemSequence, childIter.Current );
				om( runtime, itemSequence );
				cellOutput.WriteStringUnchecked( XsltFunctions.NormalizeSpace( runtime.EndRtfConstruction( out output ).Value ) );
			}
		}
		XPathNavigator secondText = runtime.EndRtfConstruction( out output );
		runtime.StartRtfConstruction( @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out output );
		secondSequence = XmlQueryNodeSequence.CreateOrReuse( secondSequence, secondText );
		ri( runtime, secondSequence );
		XPathNavigator processedText = runtime.EndRtfConstruction( out output );
		string columnText;
		if ( distinctText.Value.Length > 0 ) {
			columnText = XsltConvert.ToString( XsltConvert.ToDouble( distinctText.Value.Length ) + 1d );
		}
		else if ( processedText.Value.Length > 0 ) {
			columnText = XsltConvert.ToString( XsltConvert.ToDouble( processedText.Value.Length ) / 8d + 1d );
		}
		else {
			int count = 0;
			descendantIter.Create( root, runtime.GetNameFilter( 28 ), false );
			while ( descendantIter.MoveNext() ) {
				count = count + 1;
			}
			columnText = XsltConvert.ToString( XsltConvert.ToDouble( count ) + 1d );
		}
		XPathNavigator columnCount = runtime.TextRtfConstruction( columnText, @"file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl" );
		if ( XsltConvert.ToDouble( columnCount.Value ) > teller ) {
			output.WriteStartElementLocalName( "td" );
			output.WriteStartAttributeUnchecked( "width" );
			output.WriteStringUnchecked( "25%" );
			output.WriteEndAttributeUnchecked();
			uo( runtime, root, columnCount, processedText, secondText, distinctText, firstText, allFyll, fyll, teller, ukedag );
			output.WriteEndElement();
			WriteColumns( runtime, root, ukedag, teller + 1d, fyll, allFyll );
		}
	}
	private static void WriteWithoutRepeats( XmlQueryRuntime runtime, IList<XPathItem> streng ) {
		XmlQueryOutput output = runtime.Output;
		if ( XsltConvert.ToString( streng ).Length == 1 ) {
			output.WriteString( XsltConvert.ToString( streng ) );
		}
		XmlQueryItemSequence rest = null;
		if ( XsltConvert.ToString( streng ).Length > 1 ) {
			if ( !string.Equals( XsltFunctions.Substring( XsltConvert.ToString( streng ), 1d, 1d ), XsltFunctions.Substring( XsltConvert.ToString( streng ), 2d, 1d ) ) ) {
				output.WriteString( XsltFunctions.Substring( XsltConvert.ToString( streng ), 1d, 1d ) );
			}
			rest = XmlQueryItemSequence.CreateOrReuse( rest, XmlILStorageConverter.StringToAtomicValue( XsltFunctions.Substring( XsltConvert.ToString( streng ), 2d ), 1, runtime ) );
			WriteWithoutRepeats( runtime, rest );
		}
	}
	private static void WriteCharacterHeaders( XmlQueryRuntime runtime, IList<XPathItem> streng ) {
		XmlQueryOutput output = runtime.Output;
		XmlQueryItemSequence rest = null;
		if ( XsltConvert.ToString( streng ).Length > 0 ) {
			output.WriteStartElementLocalName( "th" );
			output.WriteStartAttributeUnchecked( "width" );
			output.WriteStringUnchecked( "25%" );
			output.WriteEndAttributeUnchecked();
			rm( runtime, XsltFunctions.Substring( XsltConvert.ToString( streng ), 1d, 1d ) );
			output.WriteEndElement();
			rest = XmlQueryItemSequence.CreateOrReuse( rest, XmlILStorageConverter.StringToAtomicValue( XsltFunctions.Substring( XsltConvert.ToString( streng ), 2d ), 1, runtime ) );
			WriteCharacterHeaders( runtime, rest );
		}
	}
}

/*
 * Wraps an XML element holding an IdKunde child followed by a ReseptId child, and exposes the two
 * as typed properties that read and write the wrapped element tree directly. A static constructor
 * runs once per type. It fills a name-to-type map and a two-entry sequence content model. The
 * IXMetaData members hand these, the schema name and the shared type manager to the LINQ to XSD
 * runtime. Casting from XElement, Load, Parse, Save and Clone are all delegated to
 * FmTypedServices, and the Save overloads write the Untyped element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Felleskomponent.V1;

namespace FM.Common.DataModel.M9NA3.V2016_06_06
{
	public class M9NA3 : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Maps each child element name to the CLR type it is read as. It is static, so all
		/// instances share it, and it is exposed through IXMetaData.LocalElementsDictionary.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		/// <summary>
		/// Expected order of the child elements. It is built once in the static constructor and
		/// handed out unchanged by GetContentModel.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		/// <summary>
		/// Wraps an existing XElement as M9NA3 through FmTypedServices, using the shared type
		/// manager instance.
		/// </summary>
		public static explicit operator M9NA3(global::System.Xml.Linq.XElement xe)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M9NA3>(xe, LinqToXsdTypeManager.Instance);
		}
		static M9NA3()
		{
			#pragma warning disable 612, 618
			// The dictionary must exist before BuildElementDictionary adds to it. Swapping these
			// two steps would throw a NullReferenceException inside the type initializer, and
			// every later use of M9NA3 would then fail with TypeInitializationException.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			#pragma warning restore 612, 618
			BuildElementDictionary();
			// A sequence model recording that IdKunde comes before ReseptId. Keep it in step with
			// BuildElementDictionary when adding or renaming a child.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
			(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"))
				}
			);
		}
		public M9NA3()
		{
		}
		
		public global::FM.Common.DataModel.Felleskomponent.V1.Ident IdKunde
		{
			get
			{
				// The fetched child is cast to Ident. The entry added in BuildElementDictionary is
				// what pairs this element name with Ident.
				return (global::FM.Common.DataModel.Felleskomponent.V1.Ident)GetElement(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"), value);
			}
		}
		
		public string ReseptId
		{
			get
			{
				// ReseptId is a simple element. Its text is converted with the built-in xs:string
				// datatype, and the setter writes it back with the same datatype, so reads and
				// writes agree.
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				return global::System.Xml.Linq.XName.Get("M9NA3", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.XSD;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Save to file.
		/// </summary>
		public void Save(string xmlFile)
		{
			// Writes only the wrapped Untyped element, not a surrounding document.
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		
		/// <summary>
		/// Save using TextWriter.
		/// </summary>
		public void Save(System.IO.TextWriter tw)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
		}
		
		/// <summary>
		/// Save using XmlWriter.
		/// </summary>
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static global::FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3 Load(string xmlFile)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA3>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3 Load(System.IO.TextReader xmlFile)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA3>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3 Parse(string xml)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M9NA3>(xml);
		}
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M9NA3>(this);
		}
		#pragma warning disable 612, 618
		/// <summary>
		/// Adds one entry per child. Repeating a name would make Add throw ArgumentException during
		/// static construction.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na3/2016-06-06"), typeof(string));
		}
		#pragma warning restore 612, 618
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}

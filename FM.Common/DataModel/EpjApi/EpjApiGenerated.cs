/*
 * Typed wrappers over XML elements in a single schema namespace, built on the LINQ to XSD base
 * class XTypedElement. Each class keeps its data in the underlying XElement, so a property read or
 * write goes straight to a named child element and is converted with a built-in XML Schema
 * datatype. Each class also builds two static tables in its static constructor: a
 * child-name-to-CLR-type dictionary and a sequence content model. The IXMetaData members hand
 * those tables and the shared LinqToXsdTypeManager to the library. Instances come from the
 * constructor, an explicit cast from XElement, Load, Parse or Clone, and are written out through
 * Save.
 */
namespace FM.Common.DataModel.EpjApi
{
#pragma warning disable 1591


	/// <summary>
	/// Wraps a record element with twelve possible children: string identifiers, a last-changed
	/// timestamp, a start date, two typed child records and three boolean or code fields. Every
	/// accessor reads or writes the child with the matching local name in the schema namespace.
	/// </summary>
	public class LibOppforing : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Static, so it is shared by every instance. It maps each child element name to the CLR
		/// type its value is read as, and IXMetaData.LocalElementsDictionary returns it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type> localElementDictionary;

		/// <summary>
		/// Sequence content model shared by all instances and returned by
		/// IXMetaData.GetContentModel. It is assigned once in the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

		/// <summary>
		/// Wraps an existing XElement as a LibOppforing through the library's ToXTypedElement,
		/// passing the shared type manager so that typed children resolve to their wrapper classes.
		/// </summary>
		public static explicit operator LibOppforing (global::System.Xml.Linq.XElement xe)
		{
		return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LibOppforing>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Runs once, before first use of the type, and fills both static tables that the metadata
		/// members return.
		/// </summary>
		static LibOppforing ()
		{
		// The dictionary has to exist before BuildElementDictionary runs, because that method only
		// calls Add on it; swapping these two lines would throw a NullReferenceException inside
		// the type initializer.
		localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type>();
		// Dictionary.Add throws on a repeated key, so listing any child name twice in
		// BuildElementDictionary would make the type initializer fail and leave the class
		// unusable.
		BuildElementDictionary();
		    // Lists the twelve children in sequence order, the same order as the properties and
		    // the dictionary entries. A new child element must be added here in its schema
		    // position as well as in the dictionary.
		    contentModel =  new global::Xml.Schema.Linq.SequenceContentModelEntity
			          (new global::Xml.Schema.Linq.ContentModelEntity[] {
			                                    new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LibId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TidligereReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MeonaId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SeponertVedUtskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SeponeringsInfomasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SneksKode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
		});
		}

		/// <summary>
		/// Creates an empty wrapper; children are created only when their setters are called.
		/// </summary>
		public LibOppforing()
		{}

		///<summary>
		/// ID for Lib-objektet.
		///</summary>
		public string LibId
		{
			get
			{
				// Reads the LibId child as an xs:string through ParseValue. All the string
				// properties in this class follow this same get and set pattern, changing only the
				// element name.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("LibId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("LibId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		///<summary>
		/// ID for aktuell resept.
		///</summary>
		public string ReseptId
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		///<summary>
		/// Reseptens tidligere ID.
		///</summary>
		public string TidligereReseptId
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("TidligereReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("TidligereReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		///<summary>
		/// ID til Meona.
		///</summary>
		public string MeonaId
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("MeonaId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("MeonaId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		/// <summary>
		/// Unlike the other value children, this one is a plain DateTime rather than Nullable, and
		/// it is converted with the xs:dateTime datatype.
		/// </summary>
		public System.DateTime SistEndret
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(GetElement(global::System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
		}

		/// <summary>
		/// A nullable date read and written with the xs:date datatype rather than xs:dateTime, so
		/// its lexical form differs from SistEndret even though both map to DateTime.
		/// </summary>
		public System.Nullable<System.DateTime> DatoOppstart
		{
			get
			{
				global::System.Xml.Linq.XElement xe = GetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				// When no DatoOppstart child exists, the getter returns null instead of parsing;
				// otherwise the element text is parsed as a date and wrapped in a Nullable.
				return xe == null ? default(global::System.Nullable<System.DateTime>) :  new System.Nullable<System.DateTime>(global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}

		///<summary>
		/// Aktuell resept.
		///</summary>
		public ReseptDokLegemiddel ReseptDokLegemiddel
		{
			get
			{
				// GetElement returns a plain XElement, and the cast runs ReseptDokLegemiddel's
				// explicit conversion from XElement to give a typed wrapper over the same child.
				return (ReseptDokLegemiddel) GetElement(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
			}
			set
			{
				// A typed child is stored with the two-argument SetElement, with no simple
				// datatype, because its content is an element tree rather than a single text
				// value.
				SetElement(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}

		/// <summary>
		/// Nullable boolean using the xs:boolean datatype; the getter returns null when the child
		/// is absent.
		/// </summary>
		public System.Nullable<bool> SeponertVedUtskrivning
		{
			get
			{
				global::System.Xml.Linq.XElement xe = GetElement(global::System.Xml.Linq.XName.Get("SeponertVedUtskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				// The element is fetched once and checked for null before ParseValue, so an absent
				// SeponertVedUtskrivning element gives null rather than false.
				return xe == null ? default(global::System.Nullable<bool>) :  new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("SeponertVedUtskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}

		public SeponeringsInfomasjon SeponeringsInfomasjon
		{
			get
			{
				// Same pattern as ReseptDokLegemiddel: the child XElement is converted to the
				// SeponeringsInfomasjon wrapper through its explicit conversion.
				return (SeponeringsInfomasjon) GetElement(global::System.Xml.Linq.XName.Get("SeponeringsInfomasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("SeponeringsInfomasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}

		///<summary>
		/// NMTOKEN
		///</summary>
		public string SneksKode
		{
			get
			{
				// Read with the xs:NMTOKEN datatype, so the text is handled as a name token rather
				// than a free string.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("SneksKode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
			}
			set
			{
				// The only setter here that validates: the value is checked against the type
				// definition exposed by Sneks before it is stored, under the element name
				// "SneksKode". The getter does no such check.
				SetElementWithValidation(global::System.Xml.Linq.XName.Get("SneksKode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, "SneksKode", global::FM.Common.DataModel.EpjApi.Sneks.TypeDefinition);
			}
		}

		/// <summary>
		/// Nullable boolean with the same absent-means-null rule as SeponertVedUtskrivning.
		/// </summary>
		public System.Nullable<bool> LastResept
		{
			get
			{
				global::System.Xml.Linq.XElement xe = GetElement(global::System.Xml.Linq.XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				return xe == null ? default(global::System.Nullable<bool>) :  new System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}

		public string RefNr
		{
			get
			{
				// RefNr is the last child in the sequence, and it is read as an xs:string like the
				// identifier properties.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		/// <summary>
		/// Explicit IXMetaData implementation that exposes the static name-to-type table, so every
		/// instance reports the same table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}

		/// <summary>
		/// Name of the schema type this class maps to, in the same namespace as its children.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				return global::System.Xml.Linq.XName.Get("LibOppforing", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
			}
		}

		/// <summary>
		/// Reports the type as defined locally in the schema.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return global::Xml.Schema.Linq.SchemaOrigin.Local;
			}
		}

		/// <summary>
		/// Returns the same type manager singleton that the explicit conversion uses, so typed
		/// children resolve the same way along both paths.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}

		/// <summary>
		/// Writes the untyped XElement behind this wrapper to the named file. The TextWriter and
		/// XmlWriter overloads below write the same element to those targets.
		/// </summary>
		public void Save (string xmlFile)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}

		public void Save (global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}

		public void Save (global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}

		/// <summary>
		/// Reads a file and returns it as a typed LibOppforing; the TextReader overload does the
		/// same from a reader.
		/// </summary>
		public static global::FM.Common.DataModel.EpjApi.LibOppforing Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<LibOppforing>(xmlFile);
		}

		public static global::FM.Common.DataModel.EpjApi.LibOppforing Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<LibOppforing>(xmlFile);
		}


		/// <summary>
		/// Parses an XML string into a typed LibOppforing.
		/// </summary>
		public static LibOppforing Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<LibOppforing>(xml);
		}
		/// <summary>
		/// Returns a new LibOppforing wrapper produced by the library's CloneXTypedElement.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LibOppforing>(this);
		}

		#region ElementBuilder
		/// <summary>
		/// Registers each child name with the CLR type its value maps to. Value children map to
		/// string, DateTime or bool, and the two record children map to their wrapper classes.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LibId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligereReseptId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MeonaId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (System.DateTime));
			// DatoOppstart is registered as DateTime, the same as SistEndret; the
			// date-versus-dateTime difference lies only in the datatype that its accessors pass.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (ReseptDokLegemiddel));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SeponertVedUtskrivning", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (bool));
			// The entry maps to the wrapper class, not to a primitive, which matches the cast in
			// the SeponeringsInfomasjon getter.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SeponeringsInfomasjon", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (SeponeringsInfomasjon));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SneksKode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LastResept", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));}
		#endregion
		
		/// <summary>
		/// Hands the static sequence model to the library through IXMetaData.
		/// </summary>
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
		    return contentModel;
		}
	}

	/// <summary>
	/// Wrapper element with one typed child, LoginInfo, accessed in the same way as the typed
	/// children of LibOppforing.
	/// </summary>
	public class SkrivSystemInfo : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Shared map of this type's single child name to its wrapper type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type> localElementDictionary;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

		/// <summary>
		/// Wraps an existing XElement as a SkrivSystemInfo using the shared type manager.
		/// </summary>
		public static explicit operator SkrivSystemInfo (global::System.Xml.Linq.XElement xe)
		{
		return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SkrivSystemInfo>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Same initialization order as in LibOppforing: create the dictionary, fill it, then build
		/// a one-entry sequence model.
		/// </summary>
		static SkrivSystemInfo ()
		{
		localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type>();
		BuildElementDictionary();
		    // A sequence containing only LoginInfo; any further child element has to be added here
		    // and in BuildElementDictionary in schema order.
		    contentModel =  new global::Xml.Schema.Linq.SequenceContentModelEntity
			          (new global::Xml.Schema.Linq.ContentModelEntity[] {
			                                    new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LoginInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
		});
		}

		public SkrivSystemInfo()
		{}

		public LoginInfo LoginInfo
		{
			get
			{
				// Converts the LoginInfo child through LoginInfo's explicit conversion from
				// XElement.
				return (LoginInfo) GetElement(global::System.Xml.Linq.XName.Get("LoginInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
			}
			set
			{
				// Stores a typed child, so no simple datatype is passed.
				SetElement(global::System.Xml.Linq.XName.Get("LoginInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Schema type name that the library uses for this class.
				return global::System.Xml.Linq.XName.Get("SkrivSystemInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return global::Xml.Schema.Linq.SchemaOrigin.Local;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}

		/// <summary>
		/// The Save overloads write the underlying untyped element to a file, a TextWriter or an
		/// XmlWriter.
		/// </summary>
		public void Save (string xmlFile)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}

		public void Save (global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}

		public void Save (global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}

		/// <summary>
		/// The Load overloads and Parse return typed SkrivSystemInfo instances read from a file, a
		/// reader or a string.
		/// </summary>
		public static global::FM.Common.DataModel.EpjApi.SkrivSystemInfo Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<SkrivSystemInfo>(xmlFile);
		}

		public static global::FM.Common.DataModel.EpjApi.SkrivSystemInfo Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<SkrivSystemInfo>(xmlFile);
		}


		public static SkrivSystemInfo Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<SkrivSystemInfo>(xml);
		}
		/// <summary>
		/// Returns a new SkrivSystemInfo wrapper produced by CloneXTypedElement.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SkrivSystemInfo>(this);
		}

		#region ElementBuilder
		private static void BuildElementDictionary()
		{
			// Single dictionary entry; Add throws if the name is already present, so it must stay
			// unique.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LoginInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (LoginInfo));}
		#endregion
		
		/// <summary>
		/// Returns the one-child sequence model built in the static constructor.
		/// </summary>
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
		    return contentModel;
		}
	}

	/// <summary>
	/// Reply element made of an optional integer return code and two string messages. Besides
	/// IXMetaData it also implements IEpjApiSvar.
	/// </summary>
	public class SkrivSystemInfoSvar : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, global::FM.Common.DataModel.EpjApi.IEpjApiSvar
	{
		/// <summary>
		/// Static name-to-type table shared by all reply instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type> localElementDictionary;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

		/// <summary>
		/// Wraps an existing XElement as a SkrivSystemInfoSvar through the shared type manager.
		/// </summary>
		public static explicit operator SkrivSystemInfoSvar (global::System.Xml.Linq.XElement xe)
		{
		return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SkrivSystemInfoSvar>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Same setup order as the other classes: the dictionary must exist before
		/// BuildElementDictionary adds to it, and the three-child sequence model follows.
		/// </summary>
		static SkrivSystemInfoSvar ()
		{
		localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type>();
		BuildElementDictionary();
		    // Sequence order Returkode, Feilmelding, InternFeilmelding, matching the property
		    // order.
		    contentModel =  new global::Xml.Schema.Linq.SequenceContentModelEntity
			          (new global::Xml.Schema.Linq.ContentModelEntity[] {
			                                    new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		                                        new  global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
		});
		}

		public SkrivSystemInfoSvar()
		{}

		/// <summary>
		/// Nullable integer read and written with the xs:int datatype.
		/// </summary>
		public System.Nullable<int> Returkode
		{
			get
			{
				global::System.Xml.Linq.XElement xe = GetElement(global::System.Xml.Linq.XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				// An absent Returkode element gives null, so callers can tell a missing code apart
				// from 0; when the element is present its text is parsed as xs:int.
				return xe == null ? default(global::System.Nullable<int>) :  new System.Nullable<int>(global::Xml.Schema.Linq.XTypedServices.ParseValue<int>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}
		}

		public string Feilmelding
		{
			get
			{
				// Reads the Feilmelding child as an xs:string; InternFeilmelding below uses the
				// same pattern under its own name.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		public string InternFeilmelding
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName,global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Explicit IXMetaData member exposing the static three-entry table.
				return localElementDictionary;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Schema type name for the reply element.
				return global::System.Xml.Linq.XName.Get("SkrivSystemInfoSvar", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				// The reply type is reported as locally defined, like the other two classes.
				return global::Xml.Schema.Linq.SchemaOrigin.Local;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				// Returns the shared type manager singleton.
				return LinqToXsdTypeManager.Instance;
			}
		}

		/// <summary>
		/// Writes the underlying untyped reply element; the other two overloads target a TextWriter
		/// and an XmlWriter.
		/// </summary>
		public void Save (string xmlFile)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}

		public void Save (global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}

		public void Save (global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}

		/// <summary>
		/// Load from a file or a reader, or Parse from a string, each giving a typed reply.
		/// </summary>
		public static global::FM.Common.DataModel.EpjApi.SkrivSystemInfoSvar Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<SkrivSystemInfoSvar>(xmlFile);
		}

		public static global::FM.Common.DataModel.EpjApi.SkrivSystemInfoSvar Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<SkrivSystemInfoSvar>(xmlFile);
		}


		public static SkrivSystemInfoSvar Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<SkrivSystemInfoSvar>(xml);
		}
		/// <summary>
		/// Returns a new SkrivSystemInfoSvar wrapper produced by CloneXTypedElement.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SkrivSystemInfoSvar>(this);
		}

		#region ElementBuilder
		private static void BuildElementDictionary()
		{
			// Returkode maps to int here while its property is Nullable<int>; the nullability
			// comes only from the getter's null check.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (int));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof (string));}
		#endregion
		
		/// <summary>
		/// Returns the sequence model built once in the static constructor.
		/// </summary>
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
		    return contentModel;
		}
	}
}
#pragma warning restore 1591

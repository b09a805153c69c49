/*
 * Gives typed access to one HandelsvareForskrivningsInfo XML element built on the LINQ to XSD
 * runtime, with all names in a single fixed namespace. Each property finds its child element by
 * exact qualified name through GetElement and SetElement. Simple values are converted with the XML
 * Schema built-in string, date, dateTime and boolean datatypes, while complex children are cast to
 * their own generated types. A static constructor builds two shared tables, a child-name-to-type
 * map and a sequence content model, which the library reads through the IXMetaData members. Save,
 * Load, Parse, Clone and the explicit XElement conversion all delegate to XTypedServices, and
 * RefIdExtension returns the Id value.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Collections.Generic;
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
	/// <summary>Typed representation of the &lt;HandelsvareForskrivningsInfo&gt; element.</summary>
	public class HandelsvareForskrivningsInfo : XTypedElement, IXMetaData, IReseptData {
		
		/// <summary>
		/// Maps each qualified child element name to the CLR type its value takes. It is filled
		/// once per process by the static constructor and shared by every instance, and
		/// IXMetaData.LocalElementsDictionary returns this same object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		
		/// <summary>
		/// Sequence model holding the 18 child element names in schema order. A single instance is
		/// shared by all objects and returned from IXMetaData.GetContentModel.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		
		/// <summary>
		/// Runs once, before the type is first used. The dictionary must exist before
		/// BuildElementDictionary calls Add on it; reversing the two steps would throw there and
		/// leave the type unusable with a TypeInitializationException.
		/// </summary>
		static HandelsvareForskrivningsInfo() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
			// The order of entries is the element sequence the schema defines for this element,
			// from Id first to ReseptDokHandelsvare last. Names are compared as exact
			// namespace-qualified XNames, so renaming a child means changing it here, in
			// BuildElementDictionary and in its property alike.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
				new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
		}
		
		/// <summary>
		/// Adds no child elements itself. Values arrive through the property setters, or the object
		/// is produced by Load, Parse or the explicit XElement conversion instead.
		/// </summary>
		public HandelsvareForskrivningsInfo() {
		}
		
		/// <summary>
		/// Lifts an untyped XElement read elsewhere into this class by asking the shared
		/// LinqToXsdTypeManager instance for the typed view. The same manager is returned by
		/// IXMetaData.TypeManager.
		/// </summary>
		public static explicit operator HandelsvareForskrivningsInfo(global::System.Xml.Linq.XElement xe) {
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<HandelsvareForskrivningsInfo>(xe, (global::Xml.Schema.Linq.ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>Gets or sets the &lt;Id&gt; element.</summary>
		public string Id {
			// Reads the Id child's text through the built-in xs:string datatype. RefIdExtension
			// returns whatever this getter yields.
			get {
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			// Writes value as the Id child, formatted through the xs:string datatype, so Id and
			// RefIdExtension change together.
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;Forskrivningsdato&gt; element.</summary>
		public global::System.Nullable<global::System.DateTime> Forskrivningsdato {
			// A missing Forskrivningsdato child yields null, which keeps "not given" apart from
			// any real date. Otherwise the text is parsed as xs:date, a calendar date with no
			// time-of-day part.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<global::System.DateTime>(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
			}
			// Takes a nullable DateTime, and a non-null value is written in xs:date form through
			// the Date datatype passed here.
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;ForskrivningsType&gt; element.</summary>
		public CS ForskrivningsType {
			get {
				return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			// No datatype is passed because ForskrivningsType is a complex child of its own type
			// rather than simple text. Spesialitet, EkspAnm and ReseptDokHandelsvare are set the
			// same way.
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>Gets or sets the &lt;Utloper&gt; element.</summary>
		public global::System.Nullable<global::System.DateTime> Utloper {
			// Follows the Forskrivningsdato pattern: null when the element is absent, otherwise
			// parsed as xs:date.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<global::System.DateTime>(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;Vernepliktig&gt; element.</summary>
		public global::System.Nullable<bool> Vernepliktig {
			// Parsed with the XML Schema boolean rules, which accept "true", "false", "1" and "0".
			// Element text "1" therefore reads back as true, and a missing element reads as null
			// rather than false.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			// The Boolean datatype controls how a non-null value is written as text.
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;SoktIndividRefusjon&gt; element.</summary>
		public global::System.Nullable<bool> SoktIndividRefusjon {
			// Same nullable boolean pattern as Vernepliktig: absent means null, and present text
			// is read as xs:boolean.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;Frikort&gt; element.</summary>
		public global::System.Nullable<bool> Frikort {
			// Frikort is a three-state flag, true, false or null when absent, read through
			// xs:boolean.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;Vergeinnsynsreservasjon&gt; element.</summary>
		public global::System.Nullable<bool> Vergeinnsynsreservasjon {
			// Vergeinnsynsreservasjon uses the shared nullable boolean pattern, so callers must
			// handle null as well as false.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;TilEgenPraksis&gt; element.</summary>
		public global::System.Nullable<bool> TilEgenPraksis {
			// TilEgenPraksis is read as xs:boolean, and null means the child element is not
			// present.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;RekvLegensNavn&gt; element.</summary>
		public global::System.Nullable<bool> RekvLegensNavn {
			// Stored and read as xs:boolean like the flags above, so the value is true, false or
			// null and never free text.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;RefNr&gt; element.</summary>
		public string RefNr {
			// Read through xs:string like Id, but RefIdExtension does not use this value.
			get {
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;Spesialitet&gt; element.</summary>
		public CV Spesialitet {
			// Returns the child cast to CV and takes no datatype, since the child is a complex
			// element.
			get {
				return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>Gets or sets the &lt;EkspAnm&gt; element.</summary>
		public EkspAnm EkspAnm {
			// The property and its element type share the name EkspAnm. The getter casts the child
			// element to that generated class.
			get {
				return ((EkspAnm)(base.GetElement(global::System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>Gets or sets the &lt;OppdatertFest&gt; element.</summary>
		public global::System.Nullable<global::System.DateTime> OppdatertFest {
			// This is the only member here parsed as xs:dateTime instead of xs:date, so its text
			// carries a time of day and the DateTime keeps it. The Date datatype used by the other
			// date properties would not accept text with a time part.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<global::System.DateTime>(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype));
			}
			// Writes through the DateTime datatype, so the time of day in value is kept in the
			// output.
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;TidligsteUtlevering&gt; element.</summary>
		public global::System.Nullable<global::System.DateTime> TidligsteUtlevering {
			// TidligsteUtlevering is a date-only value: null when absent, otherwise parsed as
			// xs:date.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<global::System.DateTime>(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;UtskrevetSykehus&gt; element.</summary>
		public global::System.Nullable<bool> UtskrevetSykehus {
			// UtskrevetSykehus uses the shared nullable xs:boolean pattern.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;LastResept&gt; element.</summary>
		public global::System.Nullable<bool> LastResept {
			// LastResept uses the shared nullable xs:boolean pattern, so null, true and false are
			// all possible results.
			get {
				global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
				if ((x == null)) {
					return null;
				}
				return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>Gets or sets the &lt;ReseptDokHandelsvare&gt; element.</summary>
		public ReseptDokHandelsvare ReseptDokHandelsvare {
			// ReseptDokHandelsvare is the last child in the content model, and the getter casts it
			// to the generated type of the same name.
			get {
				return ((ReseptDokHandelsvare)(base.GetElement(global::System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// Gives the LINQ to XSD runtime the static name-to-type map. The shared object itself is
		/// returned, so a change made through it would be seen by every instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		/// <summary>
		/// Qualified name of the element this class stands for, in the same namespace as all its
		/// children.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
			}
		}
		
		/// <summary>
		/// Marks the type as generated from a global element declaration rather than from a named
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		/// <summary>
		/// The same singleton type manager used by the explicit XElement conversion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Writes the underlying untyped element, not a copy made here, to the file at the given
		/// path.
		/// </summary>
		public void Save(string xmlFile) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}
		
		/// <summary>
		/// Same as the file overload, but the XML goes to a caller-owned TextWriter.
		/// </summary>
		public void Save(global::System.IO.TextWriter tw) {
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}
		
		/// <summary>
		/// Writes through a caller-supplied XmlWriter, so that writer's settings control the output
		/// format.
		/// </summary>
		public void Save(global::System.Xml.XmlWriter xmlWriter) {
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}
		
		/// <summary>
		/// Reads XML from the file at the given path and returns its element typed as this class.
		/// </summary>
		public static HandelsvareForskrivningsInfo Load(string xmlFile) {
			return global::Xml.Schema.Linq.XTypedServices.Load<HandelsvareForskrivningsInfo>(xmlFile);
		}
		
		/// <summary>
		/// Reads from a caller-owned TextReader instead of a file path.
		/// </summary>
		public static HandelsvareForskrivningsInfo Load(global::System.IO.TextReader xmlFile) {
			return global::Xml.Schema.Linq.XTypedServices.Load<HandelsvareForskrivningsInfo>(xmlFile);
		}
		
		/// <summary>
		/// Builds the typed element from XML text already held in memory.
		/// </summary>
		public static HandelsvareForskrivningsInfo Parse(string xml) {
			return global::Xml.Schema.Linq.XTypedServices.Parse<HandelsvareForskrivningsInfo>(xml);
		}
		
		/// <summary>
		/// Delegates to CloneXTypedElement, but the declared return type is XTypedElement, so
		/// callers must cast the result back to HandelsvareForskrivningsInfo.
		/// </summary>
		public override XTypedElement Clone() {
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<HandelsvareForskrivningsInfo>(this);
		}
		
		/// <summary>
		/// Registers 18 entries, one for each name in the content model. Both xs:date and
		/// xs:dateTime children map to DateTime, flags map to bool, and complex children map to
		/// their generated classes. Dictionary.Add throws on a duplicate name, so repeating an
		/// entry would fail the static constructor and with it every use of the type.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForskrivningsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EkspAnm));
			// Registered as DateTime just like the date-only children, even though its property
			// uses the dateTime datatype. The time part is set by the property, not by this map.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("UtskrevetSykehus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LastResept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ReseptDokHandelsvare));
		}
		
		/// <summary>
		/// Returns the single sequence model built in the static constructor. The runtime gets the
		/// expected child order from it.
		/// </summary>
		global::Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
		
		/// <summary>
		/// Has no storage of its own and simply returns Id, so it is read-only here and follows
		/// every change made through the Id setter.
		/// </summary>
		public string RefIdExtension {
			get {
				return this.Id;
			}
		}
	}
}

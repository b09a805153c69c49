/*
 * Wraps a Refusjon element as a typed object: a repeating list of RefRefusjonsgruppe references
 * followed by three dates. The references are exposed as strings typed as xs:IDREF, and the dates
 * as DateTime. The two later dates are optional and read as null when their element is absent. A
 * static constructor builds the name-to-type map and a sequence content model that fixes the child
 * order, both read by the LinqToXsd runtime through IXMetaData. Conversion, loading, saving and
 * cloning delegate to FmTypedServices with the shared MsgHead type manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
	public class Refusjon : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<String> RefRefusjonsgruppeField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary <XName, System.Type> localElementDictionary;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator Refusjon(XElement xe) {
			return FmTypedServices.ToXTypedElement<Refusjon>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static Refusjon() {
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// The four children keep the order given here: the references first, then
			// GyldigFraDato, ForskrivesTilDato and UtleveresTilDato.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
			new NamedContentModelEntity(XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
			new NamedContentModelEntity(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
			new NamedContentModelEntity(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
			new NamedContentModelEntity(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
		}
		
		public Refusjon() {
		}
		
		
		
		/// <summary>
		/// Each list item is one RefRefusjonsgruppe child element, and its text goes through the
		/// xs:IDREF datatype. Assigning null drops the cached wrapper, so the next get builds a new
		/// one. Otherwise the given items initialize a new wrapper, or update an existing one
		/// through FmTypedServices.SetList.
		/// </summary>
		public IList<String> RefRefusjonsgruppe {
			get {
				if ((RefRefusjonsgruppeField == null)) {
					RefRefusjonsgruppeField = new XSimpleList<String>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				}
				return RefRefusjonsgruppeField;
			}
			set {
				if ((value == null)) {
					RefRefusjonsgruppeField = null;
				}
				else {
					if ((RefRefusjonsgruppeField == null)) {
						RefRefusjonsgruppeField = XSimpleList<String>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
					}
					else {
						FmTypedServices.SetList(RefRefusjonsgruppeField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Generated from XmlElementAttribute.
		/// </summary>
		/// <remarks>
		/// Primitive type: dato.
		/// </remarks>
		public DateTime GyldigFraDato {
			get {
				// Unlike the two later dates, this getter has no presence check: whatever
				// GetElement returns goes straight to ParseValue with the xs:date datatype, and
				// the result is a plain DateTime, not a nullable one.
				return FmTypedServices.ParseValue<DateTime>(this.GetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set {
				this.SetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>
		/// Generated from XmlElementAttribute.
		/// </summary>
		/// <remarks>
		/// Primitive type: dato.
		/// </remarks>
		public DateTime? ForskrivesTilDato {
			get {
				// A missing element yields null rather than a default DateTime, so a caller can
				// tell an absent date from a set one. When the element is present, its text is
				// parsed as xs:date.
				XElement xElem = this.GetElement(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				if ((xElem == null)) {
					return default(DateTime?);
				}
				return FmTypedServices.ParseValue<DateTime>(xElem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set {
				// The nullable value goes to SetElement unchanged, with the same xs:date datatype
				// the getter uses.
				this.SetElement(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>
		/// Generated from XmlElementAttribute.
		/// </summary>
		/// <remarks>
		/// Primitive type: dato.
		/// </remarks>
		public DateTime? UtleveresTilDato {
			get {
				// Same null-on-absent handling as ForskrivesTilDato: no element gives null,
				// otherwise the text is parsed as xs:date.
				XElement xElem = this.GetElement(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				if ((xElem == null)) {
					return default(DateTime?);
				}
				return FmTypedServices.ParseValue<DateTime>(xElem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set {
				this.SetElement(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				return XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				// Reports Element as its origin, whereas Dosering and Doseringsregel report
				// XsdInference.
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public void Save(String xmlFile) {
			FmTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			FmTypedServices.Save(tw, Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static Refusjon Load(String xmlFile) {
			return FmTypedServices.Load<Refusjon>(xmlFile);
		}
		
		public static Refusjon Load(System.IO.TextReader xmlFile) {
			return FmTypedServices.Load<Refusjon>(xmlFile);
		}
		
		public static Refusjon Parse(String xml) {
			return FmTypedServices.Parse<Refusjon>(xml);
		}
		
		public override XTypedElement Clone() {
			return FmTypedServices.CloneXTypedElement<Refusjon>(this);
		}
		
		
		private static void BuildElementDictionary() {
			// RefRefusjonsgruppe maps to String even though it repeats, because the map holds the
			// item type rather than a list type. All three dates map to DateTime, including the
			// two that the properties expose as nullable.
			localElementDictionary.Add(XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(String));
			localElementDictionary.Add(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(DateTime));
			localElementDictionary.Add(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(DateTime));
			localElementDictionary.Add(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(DateTime));
		}
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}

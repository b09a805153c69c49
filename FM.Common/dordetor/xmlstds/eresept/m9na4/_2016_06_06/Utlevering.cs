/*
 * Models one item of M9NA4's Utlevering list, with six ordered children: two strings, a PQ value,
 * two decimal counts and a timestamp. Each property reads its child by qualified name on every
 * access and converts the text with the matching XML Schema datatype. Setters write the value back
 * the same way, so the wrapped XElement is the only store of state. Static tables built once per
 * type, a name-to-type map and an ordered sequence content model, reach the LinqToXsd runtime
 * through IXMetaData. Instances come from the XElement cast, Load or Parse, and Save serialises
 * the element.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;
using System.CodeDom.Compiler;

namespace dordetor.xmlstds.eresept.m9na4._2016_06_06 {
    using VALMEBEX = global::FM;
	public class Utlevering : XTypedElement, IXMetaData {
		public static explicit operator Utlevering(XElement xe) {
			return XTypedServices.ToXTypedElement<Utlevering>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public Utlevering() {
		}
		
		public String Nr {
			get {
				XElement e = GetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Nr is held as xs:string, so text such as "007" comes back unchanged, with its
				// leading zeros kept.
				return XTypedServices.ParseValue<String>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}		
		
		public String NavnFormStyrke {
			get {
				XElement e = GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Read as plain xs:string text, like Nr.
				return XTypedServices.ParseValue<String>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Stds.PQ Pakningsstr {
			get {
				XElement e = GetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Converted by PQ's explicit XElement cast; the setter stores the given PQ as this
				// child.
				return (VALMEBEX.Common.DataModel.Stds.PQ)e;
			}
			set {
				SetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		public Decimal AntallPakningerUtlevertTotalt {
			get {
				XElement e = GetElement(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Parsed as xs:decimal, so a fractional count such as 1.5 is kept exactly. The
				// xs:decimal form has no exponent, so text like 1E2 does not parse.
				return XTypedServices.ParseValue<Decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
			set {
				SetElement(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
		}		
		
		public Decimal AntallPakningerUtlevertSiste {
			get {
				XElement e = GetElement(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Same decimal handling as the total above. Nothing here ties the two counts
				// together, so callers keep them consistent themselves.
				return XTypedServices.ParseValue<Decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
			set {
				SetElement(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
		}		
		
		public DateTime TidspunktSisteUtlevering {
			get {
				XElement e = GetElement(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Uses xs:dateTime, so the time of day is kept. StartEgenandelsperiode in
				// Egenandel is read as xs:date instead.
				return XTypedServices.ParseValue<DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
			set {
				SetElement(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
		}		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get { return localElementDictionary; }
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			// Must stay equal to the child name M9NA4 uses for its Utlevering list and registers
			// in its dictionary.
			get { return XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"); }
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get { return SchemaOrigin.ImportedSchema; }
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}
		
		public void Save(string xmlFile) {
			// Saves Untyped, the element every property writes into, so all property changes are
			// included.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Utlevering Load(string xmlFile) {
			return XTypedServices.Load<Utlevering>(xmlFile);
		}
		
		public static Utlevering Load(TextReader xmlFile) {
			return XTypedServices.Load<Utlevering>(xmlFile);
		}
		
		public static Utlevering Parse(string xml) {
			return XTypedServices.Parse<Utlevering>(xml);
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<Utlevering>(this);
		}
		
		private static void BuildElementDictionary() {
			// Six entries, one per child, with types matching the accessors: String twice, PQ,
			// Decimal twice and DateTime.
			localElementDictionary.Add(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(String));
			localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(String));
			localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.PQ));
			localElementDictionary.Add(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(Decimal));
			localElementDictionary.Add(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(Decimal));
			localElementDictionary.Add(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(DateTime));
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		static Utlevering() {
			// The dictionary must be created before BuildElementDictionary runs, since Add on a
			// null field would throw.
			localElementDictionary = new Dictionary<XName,Type>();
			BuildElementDictionary();
			// Declares the six children as an ordered sequence in the same order as the
			// dictionary. Renaming a child means changing its name here, in the dictionary and in
			// its accessor.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))});
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}

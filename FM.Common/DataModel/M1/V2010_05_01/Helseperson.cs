/*
 * Wraps one XML element with four named children as a typed object. Each property finds its child
 * by local name plus namespace on the underlying XElement. String children are converted through
 * the built-in XML Schema string datatype, and the other children are cast to their own wrapper
 * types. A static constructor builds the name-to-type dictionary and the sequence content model
 * once, and the library reads both back through the IXMetaData members. Save, Load, Parse and the
 * explicit cast move between this wrapper and plain XML, and
 * RemoveEmptyElementsAndElementsNotUsedInM1 rewrites every child through GetStrippedValue.
 */
namespace FM.Common.DataModel.M1.V2010_05_01 {
	using System.Xml.Linq;
	using Xml.Schema.Linq;
	
	
	public class Helseperson : XTypedElement, IXMetaData {
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// Wraps an existing XElement using the type manager from the MsgHead.V2006_05_24
		/// namespace, the same one the TypeManager member below returns.
		/// </summary>
		public static explicit operator Helseperson(XElement xe) {
			return XTypedServices.ToXTypedElement<Helseperson>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static Helseperson() {
			// The dictionary has to exist before BuildElementDictionary adds to it, so these two
			// steps cannot swap.
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// The sequence fixes the child order HprId, Fornavn, Etternavn, Spesialitet; the
			// library reads it through GetContentModel when it places a child written by
			// SetElement.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
		}
		
		public Helseperson() {
		}
		
		public FM.Common.DataModel.Felleskomponent.V1.Ident HprId {
			get {
				// The lookup needs both the local name and the namespace, so an HprId child in
				// another namespace is not found.
				XElement element = base.GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(element));
			}
			set {
				this.SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
		public string Fornavn {
			get {
				XElement element = base.GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				// Reads the child's text as an XML Schema string; the setter below writes it back
				// with the same datatype.
				return XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public string Etternavn {
			get {
				XElement element = base.GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public FM.Common.DataModel.Stds.CV Spesialitet {
			get {
				XElement element = base.GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Stds.CV)(element));
			}
			set {
				this.SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public void Save(string xmlFile) {
			// Saves Untyped, the underlying XElement, so the output holds exactly the children
			// present at the time of the call.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Helseperson Load(string xmlFile) {
			return XTypedServices.Load<Helseperson>(xmlFile);
		}
		
		public static Helseperson Load(System.IO.TextReader xmlFile) {
			return XTypedServices.Load<Helseperson>(xmlFile);
		}
		
		public static Helseperson Parse(string xml) {
			return XTypedServices.Parse<Helseperson>(xml);
		}
		
		public override XTypedElement Clone() {
			// Copies through the library helper as a Helseperson, although the declared return
			// type is the base XTypedElement.
			return XTypedServices.CloneXTypedElement<Helseperson>(this);
		}
		
		private static void BuildElementDictionary() {
			// Dictionary.Add throws on a repeated key, so each child name may appear only once in
			// this list.
			localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}

        public  void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Each child is read through its getter, passed to GetStrippedValue, and written back
            // through its setter under the same name. The result therefore replaces the child in
            // place, and the content model decides where a rewritten child goes.
            HprId = this.GetStrippedValue(HprId);
            Fornavn = this.GetStrippedValue(Fornavn);
            Etternavn = this.GetStrippedValue(Etternavn);
            Spesialitet = this.GetStrippedValue(Spesialitet);
        }
	}
}

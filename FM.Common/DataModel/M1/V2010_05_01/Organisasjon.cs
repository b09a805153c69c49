/*
 * Wraps one XML element with four named children as a typed object. Ident and CV children are
 * returned as their wrapper types, and string children are parsed as XML Schema strings. A static
 * constructor fills the shared name-to-type dictionary and the sequence content model once, and
 * the library reads them back through the IXMetaData members. Save, Load, Parse and the explicit
 * cast convert between this wrapper and XML. RemoveEmptyElementsAndElementsNotUsedInM1 sends each
 * of the four children through GetStrippedValue and stores the result back.
 */
namespace FM.Common.DataModel.M1.V2010_05_01 {
	using System.Xml.Linq;
	using Xml.Schema.Linq;
	
	
	public class Organisasjon : XTypedElement, IXMetaData {
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator Organisasjon(XElement xe) {
			// Uses the MsgHead.V2006_05_24 type manager, the same instance TypeManager returns, so
			// cast and metadata agree on the manager.
			return XTypedServices.ToXTypedElement<Organisasjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static Organisasjon() {
			// Creation comes before BuildElementDictionary because that method calls Add on this
			// field.
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// The sequence orders the children HerId, Inst, Dept, InstitusjonsID; GetContentModel
			// hands it to the library, which uses it when SetElement places a child.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")),
                    new NamedContentModelEntity(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
		}
		
		public Organisasjon() {
		}
		
		public FM.Common.DataModel.Felleskomponent.V1.Ident HerId {
			get {
				// Matches on local name and namespace together; a child with the right local name
				// in another namespace is not found.
				XElement element = base.GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(element));
			}
			set {
				this.SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
		public string Inst {
			get {
				XElement element = base.GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				// Parses the Inst child's text with the built-in string datatype, and the setter
				// writes it back with that same datatype.
				return XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public string Dept {
			get {
				XElement element = base.GetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public FM.Common.DataModel.Stds.CV InstitusjonsID {
			get {
				XElement element = base.GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Stds.CV)(element));
			}
			set {
				this.SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				// Hands out the static dictionary itself rather than a per-instance one.
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				// The element's own qualified name uses the same namespace as its four children.
				return XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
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
			// Saves the underlying XElement as it stands, so any cleanup has to happen before this
			// call.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Organisasjon Load(string xmlFile) {
			return XTypedServices.Load<Organisasjon>(xmlFile);
		}
		
		public static Organisasjon Load(System.IO.TextReader xmlFile) {
			return XTypedServices.Load<Organisasjon>(xmlFile);
		}
		
		public static Organisasjon Parse(string xml) {
			return XTypedServices.Parse<Organisasjon>(xml);
		}
		
		public override XTypedElement Clone() {
			// The library helper copies the object as an Organisasjon, even though the declared
			// return type is the base XTypedElement.
			return XTypedServices.CloneXTypedElement<Organisasjon>(this);
		}

		private static void BuildElementDictionary() {
			// Add throws if a key is already present, so every child name may be listed only once.
			localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
			localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}

        public  void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Each value goes from its getter through GetStrippedValue and back through its
            // setter, replacing the child under the same name. The order of these four lines does
            // not affect where a child sits, because placement follows the content model.
            HerId = this.GetStrippedValue(HerId);
            Inst = this.GetStrippedValue(Inst);
            Dept = this.GetStrippedValue(Dept);
            InstitusjonsID = this.GetStrippedValue(InstitusjonsID);
        }
	}
}

/*
 * Wraps one XML element holding code, quantity, text and coded children, plus three typed children
 * from a second namespace. Each property reads or writes its child by qualified name on the
 * underlying XElement. Antall maps an absent child to an empty Nullable<decimal>. Unlike the other
 * wrappers, this type keeps no content model field; GetContentModel returns the library default.
 * RemoveEmptyElementsAndElementsNotUsedInM1 strips the simple children, always drops Brystprotese,
 * and asks MedForbMatr and Naringsmiddel to clean themselves.
 */
namespace FM.Common.DataModel.M1.V2010_05_01 {
	using System.Xml.Linq;
	using Xml.Schema.Linq;
	
	
	public class ReseptDokHandelsvare : XTypedElement, IXMetaData {
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		
		public static explicit operator ReseptDokHandelsvare(XElement xe) {
			// Wraps an existing XElement with the MsgHead.V2006_05_24 type manager, the same
			// instance that TypeManager returns.
			return XTypedServices.ToXTypedElement<ReseptDokHandelsvare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static ReseptDokHandelsvare() {
			// The dictionary must be created before BuildElementDictionary calls Add on it; unlike
			// the other wrappers, no content model is built here.
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
		}
		
		public ReseptDokHandelsvare() {
		}
		
		public FM.Common.DataModel.Stds.CS Varegruppekode {
			get {
				XElement element = base.GetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Stds.CS)(element));
			}
			set {
				this.SetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
		public System.Nullable<decimal> Antall {
			get {
				XElement element = base.GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				// A missing Antall child gives an empty Nullable rather than zero, so callers can
				// tell absent from 0; for example, a child with text 2.5 yields 2.5m.
				if ((element == null)) {
					return new System.Nullable<decimal>();
				}
				// The child's text is parsed with the XML Schema decimal datatype and then wrapped
				// in a Nullable.
				return new System.Nullable<decimal>(XTypedServices.ParseValue<decimal>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
			}
			set {
				// Passes the Nullable value with the decimal datatype, so the number is written in
				// XML Schema decimal form.
				this.SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
			}
		}
		
		public string Merknad {
			get {
				XElement element = base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public FM.Common.DataModel.Stds.CV RefHjemmel {
			get {
				XElement element = base.GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Stds.CV)(element));
			}
			set {
				this.SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
		public string Bruksveiledning {
			get {
				XElement element = base.GetElement(XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public FM.Common.DataModel.Stds.CV ProdGruppe {
			get {
				XElement element = base.GetElement(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
				return ((FM.Common.DataModel.Stds.CV)(element));
			}
			set {
				this.SetElement(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
			}
		}
		
        public FM.Common.DataModel.Forskrivning.V2010_04_01.Brystprotese Brystprotese {
			get {
				// This child and the next two are looked up in a second namespace, not the one
				// used by the children above; the dictionary keys use the same second namespace.
				XElement element = base.GetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				return ((FM.Common.DataModel.Forskrivning.V2010_04_01.Brystprotese)(element));
			}
			set {
				this.SetElement(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
        public FM.Common.DataModel.Forskrivning.V2010_04_01.Naringsmiddel Naringsmiddel {
			get {
				XElement element = base.GetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				return ((FM.Common.DataModel.Forskrivning.V2010_04_01.Naringsmiddel)(element));
			}
			set {
				this.SetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
        public FM.Common.DataModel.Forskrivning.V2010_04_01.MedForbMatr MedForbMatr {
			get {
				XElement element = base.GetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				return ((FM.Common.DataModel.Forskrivning.V2010_04_01.MedForbMatr)(element));
			}
			set {
				this.SetElement(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
				// The element's own name sits in the first namespace, although three of its
				// children use the second.
				return XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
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
			// Saves Untyped, the underlying XElement, so the output shows the children exactly as
			// they are at call time.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static ReseptDokHandelsvare Load(string xmlFile) {
			return XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
		}
		
		public static ReseptDokHandelsvare Load(System.IO.TextReader xmlFile) {
			return XTypedServices.Load<ReseptDokHandelsvare>(xmlFile);
		}
		
		public static ReseptDokHandelsvare Parse(string xml) {
			return XTypedServices.Parse<ReseptDokHandelsvare>(xml);
		}
		
		public override XTypedElement Clone() {
			// Copies through the library helper as a ReseptDokHandelsvare, although the declared
			// return type is the base XTypedElement.
			return XTypedServices.CloneXTypedElement<ReseptDokHandelsvare>(this);
		}

		private static void BuildElementDictionary() {
			// Add throws on a duplicate key, so each qualified name may be registered only once;
			// the same local name in two namespaces would count as two keys.
			localElementDictionary.Add(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(decimal));
			localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
			localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("Bruksveiledning", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
			localElementDictionary.Add(XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.V2010_04_01.Brystprotese));
			localElementDictionary.Add(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.V2010_04_01.Naringsmiddel));
			localElementDictionary.Add(XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.V2010_04_01.MedForbMatr));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			// With no sequence declared here, where a newly set child goes is decided by the
			// library's default model rather than by a fixed order.
			return ContentModelEntity.Default;
		}

        public  void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Simple and coded children go through GetStrippedValue and are written back under the
            // same name. Antall is not touched by this method.
            Bruksveiledning = this.GetStrippedValue(Bruksveiledning);
            // Assigning null passes null to SetElement, which in LinqToXsd removes the
            // Brystprotese child, so it is dropped on every call whatever it held.
            Brystprotese = null;
            // MedForbMatr and Naringsmiddel are cleaned in place by their own
            // RemoveEmptyElementsAndElementsNotUsedInM1, and only when the getter finds them. The
            // getter is read twice, once for the check and once for the call.
            if (MedForbMatr != null)
            {
                MedForbMatr.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            Merknad = this.GetStrippedValue(Merknad);
            if (Naringsmiddel != null)
            {
                Naringsmiddel.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            // ProdGruppe and RefHjemmel are CV children and Varegruppekode is a CS child. Each
            // goes through the GetStrippedValue overload for its own type and is written back
            // through its setter.
            ProdGruppe = this.GetStrippedValue(ProdGruppe);
            RefHjemmel = this.GetStrippedValue(RefHjemmel);
            Varegruppekode = this.GetStrippedValue(Varegruppekode);
        }
	}
}

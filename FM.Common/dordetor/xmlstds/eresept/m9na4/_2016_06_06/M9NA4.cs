/*
 * Models a message element with six single-valued children (a string plus CS, CV and Ident values)
 * followed by two repeating children holding Egenandel and Utlevering items. Single values are
 * read and written on each access through GetElement and SetElement. The repeating children are
 * exposed as lazily created XTypedList wrappers, cached per instance and bound to this element.
 * The static constructor registers all eight child names with their CLR types and an ordered
 * content model, which IXMetaData passes to the LinqToXsd runtime. Load, Parse and the XElement
 * cast produce instances, and Save writes the untyped element.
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
	public class M9NA4 : XTypedElement, IXMetaData {
		public static explicit operator M9NA4(XElement xe) {
			return XTypedServices.ToXTypedElement<M9NA4>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public M9NA4() {
		}
		
		public String ReseptId {
			get {
				XElement e = GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Read as xs:string, so the child's text is returned without numeric conversion.
				return XTypedServices.ParseValue<String>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Stds.CS Status {
			get {
				XElement e = GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Status and BytteresRekvirent share the CS type, and RefKode and Kortdose share
				// CV. Each accessor looks up only its own child name, so two children of the same
				// type never mix.
				return (VALMEBEX.Common.DataModel.Stds.CS)e;
			}
			set {
				SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Stds.CV RefKode {
			get {
				XElement e = GetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				return (VALMEBEX.Common.DataModel.Stds.CV)e;
			}
			set {
				SetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident InstitusjonsID {
			get {
				XElement e = GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				return (VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident)e;
			}
			set {
				SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Stds.CS BytteresRekvirent {
			get {
				XElement e = GetElement(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				return (VALMEBEX.Common.DataModel.Stds.CS)e;
			}
			set {
				SetElement(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Stds.CV Kortdose {
			get {
				XElement e = GetElement(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				return (VALMEBEX.Common.DataModel.Stds.CV)e;
			}
			set {
				SetElement(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<Egenandel> EgenandelField;
		public IList<Egenandel> Egenandel {
			get {
				// The first read builds a wrapper over this element's children named Egenandel. An
				// element with none still yields a non-null list that callers can add to.
				if (EgenandelField == null) {
					EgenandelField = new XTypedList<Egenandel>(this, LinqToXsdTypeManager.Instance, XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				}
				return EgenandelField;
			}
			set {
				// Assigning null resets only the cached wrapper. The next read builds a new one
				// for the same child name.
				if (value == null) {
					EgenandelField = null;
				}
				else {
					if (EgenandelField == null) {
						// With no cached wrapper, Initialize creates one bound to this element and
						// fills it from value.
						EgenandelField = XTypedList<Egenandel>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
					}
					else {
						// With a wrapper already cached, SetList puts value's items into it, so
						// the same list object keeps serving later reads.
						XTypedServices.SetList<Egenandel>(EgenandelField, value);
					}
				}
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<Utlevering> UtleveringField;
		/// <summary>
		/// Follows the Egenandel pattern with its own cache field and child name, so work on one
		/// list leaves the other list's field alone.
		/// </summary>
		public IList<Utlevering> Utlevering {
			get {
				if (UtleveringField == null) {
					UtleveringField = new XTypedList<Utlevering>(this, LinqToXsdTypeManager.Instance, XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				}
				return UtleveringField;
			}
			set {
				if (value == null) {
					UtleveringField = null;
				}
				else {
					if (UtleveringField == null) {
						UtleveringField = XTypedList<Utlevering>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
					}
					else {
						XTypedServices.SetList<Utlevering>(UtleveringField, value);
					}
				}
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
			get { return XName.Get("M9NA4", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"); }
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
			// Untyped is the live element that the properties and both lists edit, so their
			// changes are all included in what is saved.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static M9NA4 Load(string xmlFile) {
			// Reads from a file path; the TextReader overload below reads from any reader. Both
			// return a typed M9NA4.
			return XTypedServices.Load<M9NA4>(xmlFile);
		}
		
		public static M9NA4 Load(TextReader xmlFile) {
			return XTypedServices.Load<M9NA4>(xmlFile);
		}
		
		public static M9NA4 Parse(string xml) {
			return XTypedServices.Parse<M9NA4>(xml);
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<M9NA4>(this);
		}
		
		private static void BuildElementDictionary() {
			// Eight entries, one per child, in content-model order. Egenandel and Utlevering are
			// registered with their item types, not IList types.
			localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(String));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(Egenandel));
			localElementDictionary.Add(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(Utlevering));
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		static M9NA4() {
			// The dictionary must exist before BuildElementDictionary adds to it, or the Add calls
			// would hit a null field.
			localElementDictionary = new Dictionary<XName,Type>();
			BuildElementDictionary();
			// Sequence order is ReseptId, Status, RefKode, InstitusjonsID, BytteresRekvirent,
			// Kortdose, Egenandel, Utlevering. Each qualified name is spelled separately here, in
			// the dictionary and in its accessor, so renaming a child means changing all three.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))});
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}

/*
 * Presents one XML element as a typed prescription record. Each property reads or writes a named
 * child element of the underlying XElement in a single schema namespace. Simple values are
 * converted through the XML Schema built-in datatypes, and complex children are returned as their
 * own typed wrapper classes. A static dictionary, filled once when the type is first used, maps
 * each child element name to the CLR type it holds; the Xml.Schema.Linq library reads it through
 * the IXMetaData members when it wraps children. Instances come from the explicit XElement cast,
 * Load or Parse, and Save writes the underlying element back out.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.EpjApi {
	/// <summary>
	/// Apart from the two cached list views, all state lives in the wrapped XElement rather than in
	/// fields, so two wrappers over one element see each other's changes through GetElement and
	/// SetElement.
	/// </summary>
	public class Resept : XTypedElement, IXMetaData {
		/// <summary>
		/// Shared by every instance and written only during type initialization, so later reads by
		/// the library need no locking. A duplicate key in BuildElementDictionary would make Add
		/// throw, and the type would then fail to initialize on first use.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		/// <summary>
		/// The dictionary must be allocated before BuildElementDictionary runs, because every Add
		/// in that method goes through this static field and would fail on a null reference.
		/// </summary>
		static Resept() {
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
		}
		public Resept() {
		}
		/// <summary>
		/// Lets callers that already hold an XElement, for example one taken from a larger
		/// document, get a Resept without going back through text or a file; the shared type
		/// manager performs the conversion.
		/// </summary>
		public static explicit operator Resept(XElement xe) {
			return XTypedServices.ToXTypedElement<Resept>(xe, LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Every property repeats the full namespace literal. A namespace change must be made in
		/// every XName.Get call and in BuildElementDictionary together, or lookups find no element
		/// and return nothing.
		/// </summary>
		public string ReseptId {
			get {
				// String properties pass the GetElement result straight to ParseValue with the
				// xs:string datatype. There is no separate missing-element check like the one the
				// date and boolean properties have.
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				// SetElement writes the value as the element's text, formatted by the xs:string
				// datatype. No other validation happens here, so any string is accepted.
				this.SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string ForskrivningsId {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ForskrivningsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("ForskrivningsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Stored as an independent string. Nothing in this class ties its value to ForskrivningsId
		/// or checks that the two differ.
		/// </summary>
		public string ForrigeForskrivningsId {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ForrigeForskrivningsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("ForrigeForskrivningsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Held as free text. Any restriction on the allowed status values would have to be applied
		/// by callers, because this getter and setter check nothing beyond xs:string.
		/// </summary>
		public string VibStatus {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("VibStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("VibStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// GetElement returns the child already wrapped in the type registered for its name in
		/// localElementDictionary. The cast here therefore succeeds only while the entry added in
		/// BuildElementDictionary names this same class.
		/// </summary>
		public ReseptDokLegemiddel ReseptDokLegemiddel {
			get {
				return ((ReseptDokLegemiddel)(this.GetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				// The setter without a datatype argument is the complex-child overload: it places
				// the given typed element's XML under this element instead of writing text.
				this.SetElement(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		/// <summary>
		/// Both ReseptDokLegemiddel and ReseptDokHandelsvare are exposed side by side. This class
		/// does not enforce that only one of them is present; that is left to the schema or to
		/// callers.
		/// </summary>
		public ReseptDokHandelsvare ReseptDokHandelsvare {
			get {
				return ((ReseptDokHandelsvare)(this.GetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		public string AnsvarligLege {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string InstituertAv {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Unlike the string properties, this getter checks for a missing element first. An absent
		/// InstitueringsDato then yields null rather than reaching ParseValue, which for a
		/// non-nullable DateTime would have no value to return.
		/// </summary>
		public System.Nullable<System.DateTime> InstitueringsDato {
			get {
				XElement e = base.GetElement(XName.Get("InstitueringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((e == null)) {
					return null;
				}
				// Parsed with the xs:date datatype, so the text must be in date form.
				// GodkjenningsDato uses xs:dateTime instead, and moving a field from one to the
				// other changes how its text is read and written.
				return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set {
				this.SetElement(XName.Get("InstitueringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		/// <summary>
		/// The property name and the element name share the spelling SeponeringsInfomasjon. Both
		/// must stay exactly as the XML uses it, or the lookup finds no element.
		/// </summary>
		public SeponeringsInfomasjon SeponeringsInfomasjon {
			get {
				return ((SeponeringsInfomasjon)(this.GetElement(XName.Get("SeponeringsInfomasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("SeponeringsInfomasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		public SlettingsInformasjon SlettingsInformasjon {
			get {
				return ((SlettingsInformasjon)(this.GetElement(XName.Get("SlettingsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("SlettingsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		public string RegistreringsType {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RegistreringsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("RegistreringsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// The only child typed from another namespace of the data model, FM.Common.DataModel.Stds.
		/// Its dictionary entry must use that same fully qualified type for the cast to hold.
		/// </summary>
		public FM.Common.DataModel.Stds.CV Kortdose {
			get {
				return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		/// <summary>
		/// Follows the same pattern as InstitueringsDato: null when the element is absent,
		/// otherwise parsed with the xs:date datatype.
		/// </summary>
		public System.Nullable<System.DateTime> ForskrivningsDato {
			get {
				XElement e = base.GetElement(XName.Get("ForskrivningsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((e == null)) {
					return null;
				}
				return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set {
				this.SetElement(XName.Get("ForskrivningsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		public string Varenavn {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string Styrke {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string Legemiddelform {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Three states: null when the element is absent, otherwise the xs:boolean value. XML
		/// Schema accepts "true", "false", "1" and "0", so an element whose text is "1" reads as
		/// true.
		/// </summary>
		public System.Nullable<bool> Kladd {
			get {
				XElement e = base.GetElement(XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((e == null)) {
					return null;
				}
				return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
			set {
				// Passing the nullable straight to SetElement uses the same call for both the null
				// and the non-null case; what happens to the element on null is decided inside
				// SetElement.
				this.SetElement(XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
		}
		public string RegistrertAv {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string SignertAv {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("SignertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("SignertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Forskriver, InteraksjonsInformasjon, AkInformasjon and CaveVarsel all follow the same
		/// pattern as ReseptDokLegemiddel: a cast of the wrapped child, valid only while its
		/// dictionary entry matches.
		/// </summary>
		public Forskriver Forskriver {
			get {
				return ((Forskriver)(this.GetElement(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		public InteraksjonsInformasjon InteraksjonsInformasjon {
			get {
				return ((InteraksjonsInformasjon)(this.GetElement(XName.Get("InteraksjonsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("InteraksjonsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		/// <summary>
		/// Lazily created list view over the VarselSlv children. It is kept so that repeated gets
		/// return the same list object instead of building a new one on each call.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<VarselSlv> VarselSlvField;
		public System.Collections.Generic.IList<VarselSlv> VarselSlv {
			// Never returns null. The first get builds a list view bound to this element and the
			// VarselSlv name, so an element with no such children yields an empty list, not null.
			get {
				if ((this.VarselSlvField == null)) {
					this.VarselSlvField = new XTypedList<VarselSlv>(this, LinqToXsdTypeManager.Instance, XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				}
				return this.VarselSlvField;
			}
			set {
				// Assigning null only drops the cached view. Nothing in this branch touches the
				// child elements themselves, and the next get builds a new view.
				if ((value == null)) {
					this.VarselSlvField = null;
				}
				else {
					// With no cached view, Initialize binds a new list to this element and fills
					// it from the given items. With a cached view, SetList replaces that list's
					// contents, so references callers already hold stay the same object.
					if ((this.VarselSlvField == null)) {
						this.VarselSlvField = XTypedList<VarselSlv>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
					}
					else {
						XTypedServices.SetList(this.VarselSlvField, value);
					}
				}
			}
		}
		public string LibId {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string BegrunnelseReservasjonGeneriskBytte {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<Administrering> AdministreringField;
		/// <summary>
		/// Follows the same caching and null-handling rules as VarselSlv. The two lists are
		/// independent, and each has its own cached field.
		/// </summary>
		public System.Collections.Generic.IList<Administrering> Administrering {
			get {
				if ((this.AdministreringField == null)) {
					this.AdministreringField = new XTypedList<Administrering>(this, LinqToXsdTypeManager.Instance, XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				}
				return this.AdministreringField;
			}
			set {
				if ((value == null)) {
					this.AdministreringField = null;
				}
				else {
					if ((this.AdministreringField == null)) {
						this.AdministreringField = XTypedList<Administrering>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
					}
					else {
						XTypedServices.SetList(this.AdministreringField, value);
					}
				}
			}
		}
		/// <summary>
		/// Returns a DateTime like the two date properties but is parsed with xs:dateTime, so its
		/// text carries a time of day as well as a date.
		/// </summary>
		public System.Nullable<System.DateTime> GodkjenningsDato {
			get {
				XElement e = base.GetElement(XName.Get("GodkjenningsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((e == null)) {
					return null;
				}
				// The null check above guarantees that ParseValue receives an element here. A text
				// value that is not in dateTime form is therefore a parse failure, not a null
				// result.
				return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
			set {
				this.SetElement(XName.Get("GodkjenningsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
		}
		public AkInformasjon AkInformasjon {
			get {
				return ((AkInformasjon)(this.GetElement(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		public CaveVarsel CaveVarsel {
			get {
				return ((CaveVarsel)(this.GetElement(XName.Get("CaveVarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			set {
				this.SetElement(XName.Get("CaveVarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}
		/// <summary>
		/// Held as a string even though its name suggests a warning flag. No boolean conversion
		/// happens, so callers get the raw element text.
		/// </summary>
		public string DobbeltForskrivningsvarsel {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("DobbeltForskrivningsvarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("DobbeltForskrivningsvarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Explicit interface members stay hidden from normal Resept callers. The library reaches
		/// them through IXMetaData to learn which CLR type to build for each child name.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				// Returns the shared static instance, not a copy, so anything that modified it
				// would affect every Resept.
				return localElementDictionary;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				// Marks the type as coming from a schema fragment; the library uses this value
				// when it inspects the type's metadata.
				return Xml.Schema.Linq.SchemaOrigin.Fragment;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				// Returns the same singleton that the explicit cast and both list views use, so
				// all of them resolve element types through one registry.
				return LinqToXsdTypeManager.Instance;
			}
		}
		/// <summary>
		/// All three Save overloads write Untyped, the underlying XElement. Any edits made through
		/// the typed properties are therefore included, because they were applied to that element.
		/// </summary>
		public void Save(string xmlFile) {
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		public void Save(System.IO.TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		public void Save(System.Xml.XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		/// <summary>
		/// Reads the XML and returns its root element as a Resept. Whether a root with some other
		/// name is accepted or rejected is decided by XTypedServices, not here.
		/// </summary>
		public static Resept Load(string xmlFile) {
			return XTypedServices.Load<Resept>(xmlFile);
		}
		public static Resept Load(System.IO.TextReader xmlFile) {
			return XTypedServices.Load<Resept>(xmlFile);
		}
		/// <summary>
		/// Parses XML held in a string rather than a file or reader; otherwise it gives the same
		/// result as Load.
		/// </summary>
		public static Resept Parse(string xml) {
			return XTypedServices.Parse<Resept>(xml);
		}
		/// <summary>
		/// The override returns XTypedElement, so callers need a cast to get a Resept back.
		/// </summary>
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
		}
		/// <summary>
		/// Fills the name-to-type map with exactly one entry for each of the 30 element properties
		/// above. Value children map to the plain CLR types DateTime and bool, not their nullable
		/// forms, and list children map to their item types.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("ForskrivningsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("ForrigeForskrivningsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("VibStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			// Complex children map to their wrapper classes. Each entry must name the same type
			// that the matching property casts to, or the cast in the getter throws.
			localElementDictionary.Add(XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptDokLegemiddel));
			localElementDictionary.Add(XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptDokHandelsvare));
			localElementDictionary.Add(XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("InstitueringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("SeponeringsInfomasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SeponeringsInfomasjon));
			localElementDictionary.Add(XName.Get("SlettingsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SlettingsInformasjon));
			localElementDictionary.Add(XName.Get("RegistreringsType", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			// Registered with the fully qualified Stds type, matching the Kortdose property
			// exactly.
			localElementDictionary.Add(XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("ForskrivningsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
			localElementDictionary.Add(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("SignertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Forskriver));
			localElementDictionary.Add(XName.Get("InteraksjonsInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(InteraksjonsInformasjon));
			// For repeating children, the entry gives the type of each item, here VarselSlv, not a
			// list type.
			localElementDictionary.Add(XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VarselSlv));
			localElementDictionary.Add(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			localElementDictionary.Add(XName.Get("BegrunnelseReservasjonGeneriskBytte", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
			// Same rule as VarselSlv: the entry gives the item type Administrering.
			localElementDictionary.Add(XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Administrering));
			localElementDictionary.Add(XName.Get("GodkjenningsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("AkInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(AkInformasjon));
			localElementDictionary.Add(XName.Get("CaveVarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CaveVarsel));
			localElementDictionary.Add(XName.Get("DobbeltForskrivningsvarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
		}
		/// <summary>
		/// Returns the library's default content model, so no type-specific ordering model is
		/// declared in this class.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
}

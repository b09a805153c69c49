/*
 * Wraps an XML element of the prescription namespace as a typed object and keeps no field values
 * of its own: each scalar property reads or writes a named child element through the XTypedElement
 * base's GetElement and SetElement, and simple values are converted with XML Schema built-in
 * datatypes. Repeating children are exposed as list views bound to this element, created on first
 * use and cached in private fields. A static constructor runs once per type and builds an
 * element-name-to-type dictionary and a sequence content model of 21 child names. The IXMetaData
 * members hand these to the LINQ to XSD runtime. Load, Parse, Save, Clone and the explicit
 * XElement conversion move whole elements in and out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{

	/// <summary>
	/// Describes a top-level element (TypeOrigin reports Element) named LegemiddelMerkevare; the
	/// only per-instance state is the six cached list wrappers below, and everything else is read
	/// from the underlying element on each property access.
	/// </summary>
	public class LegemiddelMerkevare : XTypedElement, IXMetaData
    {	
		
		/// <summary>
		/// Cached view over the RefVilkar children; it stays null until the getter first runs or
		/// the setter assigns a list, and assigning null only drops this cache, so the next get
		/// builds a fresh view over whatever RefVilkar elements the XML still holds.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<string> RefVilkarField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrkeField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XSimpleList<string> RefvirkestoffField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<Reseptgyldighet> ReseptgyldighetField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<Hjelpestoff> HjelpestoffField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<Preparatomtaleavsnitt> PreparatomtaleavsnittField;
		
		/// <summary>
		/// Shared by every instance and filled once by the static constructor; it maps each child
		/// XName to the CLR type used for that child, so all 21 names must stay unique or
		/// Dictionary.Add throws during type initialization.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		
		/// <summary>
		/// Shared, read-only after the static constructor; GetContentModel returns this same object
		/// to every caller.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		/// <summary>
		/// Lets code cast an XElement obtained elsewhere (for example from an XDocument query)
		/// straight to this type; the wrapping is done by XTypedServices using the same type
		/// manager the list properties use.
		/// </summary>
		public static explicit operator LegemiddelMerkevare(XElement xe) {
			return XTypedServices.ToXTypedElement<LegemiddelMerkevare>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once before the first use of the type; the dictionary must be created before
		/// BuildElementDictionary fills it, otherwise its first Add would hit a null reference and
		/// the type could not be initialized.
		/// </summary>
		static LegemiddelMerkevare() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			// Lists the children in the order the schema sequence expects; keep it in step with
			// BuildElementDictionary and the properties when a child is added, renamed or moved,
			// since each name appears in all three places.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
            new NamedContentModelEntity(XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
		}
		
		/// <summary>
		/// Creates an instance with no children; values are added only as properties are assigned.
		/// </summary>
		public LegemiddelMerkevare() {
		}

		/// <summary>
		/// The child element is cast to the CV wrapper type, which matches the typeof(CV) entry
		/// registered for Atc in BuildElementDictionary.
		/// </summary>
		public FM.Common.DataModel.Stds.CV Atc {
			get {
				return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		public string NavnFormStyrke {
			get {
				// Parsed with the built-in xs:string datatype, so the text content comes back as
				// is; the setter passes the same datatype so reading and writing stay symmetric.
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
			set {
				base.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")
                    , value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public FM.Common.DataModel.Stds.CS Reseptgruppe {
			get {
				return ((FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		public FM.Common.DataModel.Stds.CV LegemiddelformKort {
			get {
				return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		/// <summary>
		/// Each item is an xs:IDREF string, so a value is meant to match the xs:ID of some element
		/// elsewhere in the document, in the same way that the Id property below is written as
		/// xs:ID.
		/// </summary>
		public IList<string> RefVilkar {
			get {
				// The wrapper is built only on first read, and later reads return the same cached
				// instance, so adding to the returned list writes RefVilkar elements into this
				// element.
				if ((this.RefVilkarField == null)) {
					this.RefVilkarField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				}
				return this.RefVilkarField;
			}
			set {
				// There are three cases: null clears the cache, a first assignment builds the
				// wrapper from the given items through Initialize, and a later assignment goes
				// through XTypedServices.SetList on the cached wrapper so existing callers holding
				// it see the new contents.
				if ((value == null)) {
					this.RefVilkarField = null;
				}
				else {
					if ((this.RefVilkarField == null)) {
						this.RefVilkarField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
					}
					else {
						XTypedServices.SetList(this.RefVilkarField, value);
					}
				}
			}
		}
		
		public FM.Common.DataModel.Stds.CS Preparattype {
			get {
				return ((FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		public FM.Common.DataModel.Stds.CS TypeSoknadSlv {
			get {
				return ((FM.Common.DataModel.Stds.CS)(base.GetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		/// <summary>
		/// Nullable so that a missing element can be told apart from an explicit false.
		/// </summary>
		public Nullable<bool> Opioidsoknad {
			get {
				XElement e = base.GetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				// ParseValue<bool> cannot yield null, so the absent case is handled here: with no
				// Opioidsoknad child the result is null, with text "true" or "1" it is true, and
				// with "false" or "0" it is false, following the xs:boolean lexical forms.
				if ((e == null)) {
					return default(Nullable<bool>);
				}
				return XTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
			set {
				// The nullable value goes to SetElement together with the xs:boolean datatype, so
				// true is written in that datatype's lexical form.
				base.SetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>
		/// The property type has the same name as the property; the cast uses the Refusjon type
		/// registered for this child in the dictionary.
		/// </summary>
		public Refusjon Refusjon {
			get {
				return ((Refusjon)(base.GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		public PakningByttegruppe PakningByttegruppe {
			get {
				return ((PakningByttegruppe)(base.GetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		public AdministreringLegemiddel AdministreringLegemiddel {
			get {
				return ((AdministreringLegemiddel)(base.GetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		/// <summary>
		/// Uses the xs:ID datatype, which makes this element's value the target that RefVilkar and
		/// Refvirkestoff entries of type xs:IDREF can point to.
		/// </summary>
		public string Id {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")
                    , value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
			}
		}
		
		public string Varenavn {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")
                    , value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string LegemiddelformLang {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")
                    , value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// A typed list: the type manager is passed so that every SortertVirkestoffMedStyrke child
		/// element is surfaced as a SortertVirkestoffMedStyrke object, and items added to the list
		/// become child elements of this element.
		/// </summary>
		public IList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrke {
			get {
				if ((this.SortertVirkestoffMedStyrkeField == null)) {
					this.SortertVirkestoffMedStyrkeField = new XTypedList<SortertVirkestoffMedStyrke>(this, LinqToXsdTypeManager.Instance, XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				}
				return this.SortertVirkestoffMedStyrkeField;
			}
			// The setter follows the same three cases as RefVilkar: null drops the cache, the
			// first assignment calls Initialize with the given items, and later assignments
			// replace the contents through SetList.
			set {
				if ((value == null)) {
					this.SortertVirkestoffMedStyrkeField = null;
				}
				else {
					if ((this.SortertVirkestoffMedStyrkeField == null)) {
						this.SortertVirkestoffMedStyrkeField = XTypedList<SortertVirkestoffMedStyrke>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
					}
					else {
						XTypedServices.SetList(this.SortertVirkestoffMedStyrkeField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Another list of xs:IDREF strings, built lazily and cached exactly like RefVilkar.
		/// </summary>
		public IList<string> Refvirkestoff {
			get {
				if ((this.RefvirkestoffField == null)) {
					this.RefvirkestoffField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				}
				return this.RefvirkestoffField;
			}
			set {
				if ((value == null)) {
					this.RefvirkestoffField = null;
				}
				else {
					if ((this.RefvirkestoffField == null)) {
						this.RefvirkestoffField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
					}
					else {
						XTypedServices.SetList(this.RefvirkestoffField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Although it holds a running number by its element name, it is read and written as an
		/// xs:string, so values are not checked or converted as numbers here.
		/// </summary>
		public string Lopenr {
			get {
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")
                    , value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public ProduktInfo ProduktInfo {
			get {
				return ((ProduktInfo)(base.GetElement(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
			}
			set {
				base.SetElement(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}
		
		/// <summary>
		/// Typed list over the Reseptgyldighet children, created on first read and cached; its
		/// setter handles null, a first assignment and a replacement in the same way as the other
		/// list properties.
		/// </summary>
		public IList<Reseptgyldighet> Reseptgyldighet {
			get {
				if ((this.ReseptgyldighetField == null)) {
					this.ReseptgyldighetField = new XTypedList<Reseptgyldighet>(this, LinqToXsdTypeManager.Instance, XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				}
				return this.ReseptgyldighetField;
			}
			set {
				if ((value == null)) {
					this.ReseptgyldighetField = null;
				}
				else {
					if ((this.ReseptgyldighetField == null)) {
						this.ReseptgyldighetField = XTypedList<Reseptgyldighet>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
					}
					else {
						XTypedServices.SetList(this.ReseptgyldighetField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Typed list over the Hjelpestoff children, following the same lazy-creation and
		/// three-case setter pattern.
		/// </summary>
		public IList<Hjelpestoff> Hjelpestoff {
			get {
				if ((this.HjelpestoffField == null)) {
					this.HjelpestoffField = new XTypedList<Hjelpestoff>(this, LinqToXsdTypeManager.Instance, XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				}
				return this.HjelpestoffField;
			}
			set {
				if ((value == null)) {
					this.HjelpestoffField = null;
				}
				else {
					if ((this.HjelpestoffField == null)) {
						this.HjelpestoffField = XTypedList<Hjelpestoff>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
					}
					else {
						XTypedServices.SetList(this.HjelpestoffField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Typed list over the Preparatomtaleavsnitt children, the last of the 21 entries in the
		/// content model sequence.
		/// </summary>
		public IList<Preparatomtaleavsnitt> Preparatomtaleavsnitt {
			get {
				if ((this.PreparatomtaleavsnittField == null)) {
					this.PreparatomtaleavsnittField = new XTypedList<Preparatomtaleavsnitt>(this, LinqToXsdTypeManager.Instance, XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				}
				return this.PreparatomtaleavsnittField;
			}
			set {
				if ((value == null)) {
					this.PreparatomtaleavsnittField = null;
				}
				else {
					if ((this.PreparatomtaleavsnittField == null)) {
						this.PreparatomtaleavsnittField = XTypedList<Preparatomtaleavsnitt>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
					}
					else {
						XTypedServices.SetList(this.PreparatomtaleavsnittField, value);
					}
				}
			}
		}

		#region IXMetaData Members
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				// Element rather than a type origin, consistent with Load and Parse treating
				// LegemiddelMerkevare as a document root.
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get {
				// The qualified name this class answers to; it must match the root element name of
				// documents given to Load or Parse.
				return XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
			}
		}
		
		/// <summary>
		/// Returns the one sequence model built in the static constructor; every instance shares
		/// it, since it depends only on the type.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		#endregion
		/// <summary>
		/// Serializes the underlying element (Untyped) to the named file; the three overloads
		/// differ only in destination.
		/// </summary>
		public void Save(string xmlFile) {
			XTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			XTypedServices.Save(tw, Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, Untyped);
		}
		
		/// <summary>
		/// Reads a file and returns it typed as LegemiddelMerkevare; the file-name and TextReader
		/// overloads both delegate to XTypedServices.Load with this type.
		/// </summary>
		public static LegemiddelMerkevare Load(string xmlFile) {
			return XTypedServices.Load<LegemiddelMerkevare>(xmlFile);
		}
		
		public static LegemiddelMerkevare Load(System.IO.TextReader xmlFile) {
			return XTypedServices.Load<LegemiddelMerkevare>(xmlFile);
		}
		
		/// <summary>
		/// Parses XML text held in a string rather than reading from a file or stream.
		/// </summary>
		public static LegemiddelMerkevare Parse(string xml) {
			return XTypedServices.Parse<LegemiddelMerkevare>(xml);
		}
		
		/// <summary>
		/// Delegates to XTypedServices.CloneXTypedElement and returns the result as the base type,
		/// so callers cast it back to LegemiddelMerkevare.
		/// </summary>
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement(this);
		}
		
		#region Schema Information
		/// <summary>
		/// Maps each child name to the CLR type used to read it: simple children map to string or
		/// bool, and complex ones to their wrapper classes. For example, Opioidsoknad maps to bool,
		/// matching its Nullable&lt;bool&gt; property, and Atc maps to CV, matching the cast in the
		/// Atc getter.
		/// </summary>
		private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
			// RefVilkar is registered as string even though its property is an IList<string>; the
			// entry describes a single item, and the list wrapper handles repetition.
			localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
			localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Refusjon));
			localElementDictionary.Add(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PakningByttegruppe));
			localElementDictionary.Add(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(AdministreringLegemiddel));
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("LegemiddelformLang", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(SortertVirkestoffMedStyrke));
			localElementDictionary.Add(XName.Get("Refvirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Lopenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
			localElementDictionary.Add(XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(ProduktInfo));
			localElementDictionary.Add(XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Reseptgyldighet));
			localElementDictionary.Add(XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Hjelpestoff));
			localElementDictionary.Add(XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Preparatomtaleavsnitt));
		}
		#endregion
    }
}

/*
 * Typed wrappers, built on the LINQ to XSD runtime (Xml.Schema.Linq), over XML elements in the
 * epjapi 2024-08-12 namespace. The element classes expose schema children as properties that read
 * and write the underlying XElement through XTypedElement's GetElement and SetElement, and
 * built-in XSD datatypes convert between text and CLR values. A static constructor fills a
 * per-class element dictionary and a content model (a sequence or a choice), and the runtime reads
 * both through the explicitly implemented IXMetaData members, resolving types through
 * LinqToXsdTypeManager.Instance. Sneks holds only an enumeration validator. VarslingId is a
 * text-only element and is the one class here with Save, Load and Parse.
 */
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;

	/// <summary>
	/// Wrapper for an element with two date children, Start and Slutt, held in that order.
	/// </summary>
	public class NesteInrKontroll : XTypedElement, IXMetaData {
        [DebuggerNonUserCode()]
		public static explicit operator NesteInrKontroll(XElement xe) {
			// Wraps an existing untyped XElement as this class through the shared type manager, so
			// loosely built XML can be read through the typed properties below.
			return XTypedServices.ToXTypedElement<NesteInrKontroll>(xe, LinqToXsdTypeManager.Instance);
		}

        /// <summary>
        /// Static, so one instance is shared by every NesteInrKontroll. It maps each child element
        /// name to the CLR type of its content and is reached only through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Static content model built once in the static constructor and handed out unchanged by
        /// GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerNonUserCode()]
        static NesteInrKontroll() {
            // The dictionary has to exist before BuildElementDictionary runs, because that method
            // only calls Add on this field and would throw a NullReferenceException on a null
            // field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // A sequence model that lists Start before Slutt, which gives the runtime the schema
            // order of the two children.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("Start", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Slutt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        [DebuggerNonUserCode()]
		public NesteInrKontroll() {
		}

        /// <summary>
//<summary>
/// Den valgte INR-kontrollen skal foreligge etter denne datoen. Hvis ingen dato er angitt skal kun neste kontroll returneres.
/// </summary>
/// </summary>
		public System.DateTime Start {
			[DebuggerNonUserCode()]
			get {
				// Finds the Start child and converts its text with the built-in xs:date datatype.
				// The property is a non-nullable DateTime and has no null check, so an absent
				// element is left for ParseValue to handle.
				return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Start", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			[DebuggerNonUserCode()]
			set {
				// Writes the value back into the Start child through the same xs:date datatype, so
				// the text is produced in xs:date form.
				base.SetElement(XName.Get("Start", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}

        /// <summary>
//<summary>
/// Den valgte INR-kontrollen skal foreligge før denne datoen. Hvis ingen dato er angitt skal kun neste kontroll returneres.
/// </summary>
/// </summary>
		public System.DateTime Slutt {
			[DebuggerNonUserCode()]
			get {
				return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("Slutt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			[DebuggerNonUserCode()]
			set {
				base.SetElement(XName.Get("Slutt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}

        /// <summary>
        /// The explicit interface implementation keeps this member off the public surface. The
        /// runtime queries it to find which CLR type belongs to a child element name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        XName IXMetaData.SchemaName {
            get {
                // The qualified schema name of this type; the local name and the namespace must
                // both match the schema for lookups by name to succeed.
                return XName.Get("NesteInrKontroll", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports Global, as do the other complex wrappers here. VarslingId reports
                // Element instead.
                return SchemaOrigin.Global;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Every class in this namespace returns the same singleton type manager, so
                // conversions and lookups go through one registry.
                return LinqToXsdTypeManager.Instance;
            }
        }

        [DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            // Returns a new NesteInrKontroll built by CloneXTypedElement, so a caller receives the
            // concrete type rather than a bare XTypedElement.
            return XTypedServices.CloneXTypedElement<NesteInrKontroll>(this);
        }

        [DebuggerNonUserCode()]
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, so each child name may appear only once
            // here. Because a type initializer that throws makes the class unusable, a repeated
            // entry would break every use of the class.
            localElementDictionary.Add(XName.Get("Start", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Slutt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }

        /// <summary>
        /// Returns the shared static model; nothing rebuilds it per instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
	}
}
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;

	/// <summary>
	/// Wrapper that holds a single Pasient child element.
	/// </summary>
	public class MergePasient : XTypedElement, IXMetaData {
        [DebuggerNonUserCode()]
		public static explicit operator MergePasient(XElement xe) {
			return XTypedServices.ToXTypedElement<MergePasient>(xe, LinqToXsdTypeManager.Instance);
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerNonUserCode()]
        static MergePasient() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // A sequence with one member, so this element's only modelled child is Pasient.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        [DebuggerNonUserCode()]
		public MergePasient() {
		}

        /// <summary>
//<summary>
/// Spesifikasjon på pasienten, med attributter for å spesifisere hvilke ID-er som er hhv. behandlet og oppdatert lokalt.
/// </summary>
/// </summary>
		public Pasient Pasient {
			[DebuggerNonUserCode()]
			get {
				// GetElement returns an XElement, so this cast depends on an explicit conversion
				// from XElement to Pasient.
				return ((Pasient)(base.GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			[DebuggerNonUserCode()]
			set {
				// Stores the typed value as the Pasient child through the two-argument SetElement,
				// which takes no datatype because the content is an element and not simple text.
				base.SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MergePasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        [DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<MergePasient>(this);
        }

        [DebuggerNonUserCode()]
        private static void BuildElementDictionary() {
            // Under MergePasient the name Pasient resolves to the Pasient type. PasientListe maps
            // the same qualified name to PasientListeItem, so the type of a child depends on the
            // class that contains it.
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
	}
}
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;

	/// <summary>
	/// One entry of a patient list, pairing a local identifier string with an Organisasjon element,
	/// in that order.
	/// </summary>
	public class PasientListeItem : XTypedElement, IXMetaData {
        [DebuggerNonUserCode()]
		public static explicit operator PasientListeItem(XElement xe) {
			return XTypedServices.ToXTypedElement<PasientListeItem>(xe, LinqToXsdTypeManager.Instance);
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerNonUserCode()]
        static PasientListeItem() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence order is PasientXxxId, then Organisasjon.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        [DebuggerNonUserCode()]
		public PasientListeItem() {
		}

        /// <summary>
//<summary>
/// Id for pasienten i egen system (identifiserer Pasienten)
/// </summary>
/// </summary>
		public string PasientXxxId {
			[DebuggerNonUserCode()]
			get {
				// Converts with the xs:string datatype, so the text is returned as a string with
				// no numeric or format check.
				return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			[DebuggerNonUserCode()]
			set {
				base.SetElement(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

        /// <summary>
//<summary>
/// Informasjon om foretaket hvor pasienten er registrert
/// </summary>
/// </summary>
		public Organisasjon Organisasjon {
			[DebuggerNonUserCode()]
			get {
				// As with MergePasient.Pasient, the child XElement becomes an Organisasjon through
				// an explicit conversion from XElement.
				return ((Organisasjon)(base.GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
			}
			[DebuggerNonUserCode()]
			set {
				base.SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
			}
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("PasientListeItem", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        [DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<PasientListeItem>(this);
        }

        [DebuggerNonUserCode()]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Organisasjon content is registered under its own wrapper type and not as a string,
            // so the runtime treats it as a complex child.
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
	}
}
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;

	/// <summary>
	/// Wrapper for a repeated list of Pasient children, each typed as PasientListeItem.
	/// </summary>
	public class PasientListe : XTypedElement, IXMetaData {
        [DebuggerNonUserCode()]
		public static explicit operator PasientListe(XElement xe) {
			return XTypedServices.ToXTypedElement<PasientListe>(xe, LinqToXsdTypeManager.Instance);
		}

        /// <summary>
        /// Per-instance cache of the list view over the Pasient children. It stays null until the
        /// getter or setter first needs it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PasientListeItem> PasientField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerNonUserCode()]
        static PasientListe() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The model names Pasient once; the repetition appears only in the IList property,
            // which XTypedList backs.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        [DebuggerNonUserCode()]
		public PasientListe() {
		}

        /// <summary>
//<summary>
/// Inneholder pasientinfoElement for hver aktiv pasient i system
/// </summary>
/// </summary>
		public System.Collections.Generic.IList<PasientListeItem> Pasient {
			[DebuggerNonUserCode()]
			get {
				// Builds the list view on first access and binds it to this element and the
				// Pasient name, so later reads reuse the same XTypedList object.
				if ((PasientField == null)) {
					PasientField = new XTypedList<PasientListeItem>(this, LinqToXsdTypeManager.Instance, XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				}
				return PasientField;
			}
			[DebuggerNonUserCode()]
			set {
				// Assigning null only drops the cached wrapper and returns; the next get then
				// builds a fresh list view.
				if ((value == null)) {
					PasientField = null;
					return;
				}
				if ((PasientField == null)) {
					// With no cached list, Initialize creates one bound to this element from the
					// given items and caches it. The return keeps SetList from also running on it.
					PasientField = XTypedList<PasientListeItem>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
					return;
				}
				// With a list already cached, SetList fills that existing instance with the new
				// items, so callers that hold the old reference keep seeing current data.
				XTypedServices.SetList(PasientField, value);
			}
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("PasientListe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        [DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<PasientListe>(this);
        }

        [DebuggerNonUserCode()]
        private static void BuildElementDictionary() {
            // Maps Pasient to PasientListeItem here; see the note in
            // MergePasient.BuildElementDictionary on the same name.
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListeItem));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
	}
}
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;
	
    /// <summary>
    /// Sealed holder for a single static validator. It has no element wrapper of its own.
    /// </summary>
    public sealed class Sneks {

        /// <summary>
        /// The private constructor blocks instances, so the class is reached only through its
        /// static field.
        /// </summary>
        [DebuggerNonUserCode()]
        private Sneks() {
        }

        /// <summary>
        /// Restricts an xs:NMTOKEN to seven literal values. Only the Enumeration flag is set, so
        /// the other facet arguments of RestrictionFacets are not enabled. Collapse whitespace
        /// trims the input before comparison, so " Kur " becomes "Kur" and matches, while "Pause"
        /// is rejected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                        "Ny",
                        "Endret",
                        "Uendret",
                        "Seponert",
                        "SomFor",
                        "IkkeIBruk",
                        "Kur"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Collapse));
    }
}
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;

	/// <summary>
	/// Wrapper for an element that records when something was found, by exactly one of four
	/// alternatives: a date, an age, not stated, or unknown.
	/// </summary>
	public class Oppdaget : XTypedElement, IXMetaData {
        [DebuggerNonUserCode()]
		public static explicit operator Oppdaget(XElement xe) {
			return XTypedServices.ToXTypedElement<Oppdaget>(xe, LinqToXsdTypeManager.Instance);
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerNonUserCode()]
        static Oppdaget() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // A choice model over Dato, Alder, IkkeOppgitt and Ukjent, unlike the sequences
            // elsewhere in this namespace. The four alternatives are mutually exclusive, not
            // children to be written in order.
            contentModel = new ChoiceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), new NamedContentModelEntity(XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        [DebuggerNonUserCode()]
		public Oppdaget() {
		}

		public System.Nullable<System.DateTime> Dato {
			[DebuggerNonUserCode()]
			get {
                // Because the content is a choice, three of the four properties normally have no
                // element, so each getter checks for a missing child first.
                XElement temp = base.GetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((temp == null)) {
					return default(System.Nullable<System.DateTime>);
				}
				else {
					// When the child exists, its text is parsed as xs:date and wrapped in a
					// Nullable. An absent Dato therefore reads as null and not as
					// DateTime.MinValue.
					return new Nullable<System.DateTime>(XTypedServices.ParseValue<System.DateTime>(temp, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype));
				}
			}
			[DebuggerNonUserCode()]
			set {
                // Passes the nullable value unchanged to SetElement together with the xs:date
                // datatype, so a null reaches the base class as is.
                base.SetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}

        /// <summary>
//<summary>
/// Pasienten har fylt (n) antall år.
/// </summary>
/// </summary>
		public System.Nullable<int> Alder {
			[DebuggerNonUserCode()]
			get {
                XElement temp = base.GetElement(XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((temp == null)) {
					return default(System.Nullable<int>);
				}
				else {
					// Parses with xs:int, so the text must be a whole number within Int32 range;
					// "42" reads as 42 and "4.5" fails in ParseValue.
					return new Nullable<int>(XTypedServices.ParseValue<int>(temp, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype));
				}
			}
			[DebuggerNonUserCode()]
			set {
                base.SetElement(XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
		}

        /// <summary>
//<summary>
/// Tidspunkt ikke oppgitt. Brukes der noe ingen opplyse opplyse om dette.
/// </summary>
/// </summary>
		public System.Nullable<bool> IkkeOppgitt {
			[DebuggerNonUserCode()]
			get {
                XElement temp = base.GetElement(XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((temp == null)) {
					return default(System.Nullable<bool>);
				}
				else {
					// xs:boolean accepts "true", "false", "1" and "0", so an element whose text is
					// "1" reads as true.
					return new Nullable<bool>(XTypedServices.ParseValue<bool>(temp, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
				}
			}
			[DebuggerNonUserCode()]
			set {
                base.SetElement(XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
		}

        /// <summary>
//<summary>
/// Tidspunkt ukjent. Skal bare brukes der klinikeren selv mener dette er fagmessig korrekt.
/// </summary>
/// </summary>
		public System.Nullable<bool> Ukjent {
			[DebuggerNonUserCode()]
			get {
                XElement temp = base.GetElement(XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
				if ((temp == null)) {
					return default(System.Nullable<bool>);
				}
				else {
					return new Nullable<bool>(XTypedServices.ParseValue<bool>(temp, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype));
				}
			}
			[DebuggerNonUserCode()]
			set {
                // Same pattern as IkkeOppgitt: a nullable bool written through the xs:boolean
                // datatype.
                base.SetElement(XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        [DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Oppdaget>(this);
        }

        [DebuggerNonUserCode()]
        private static void BuildElementDictionary() {
            // The four choice members are registered with their CLR content types DateTime, int,
            // bool and bool, which match the datatypes the properties use.
            localElementDictionary.Add(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
	}
}
namespace FM.Common.DataModel.EpjApi {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Xml.Schema.Linq;

	/// <summary>
	/// A text-only element: it has no children, and its value lives in the element's own text.
	/// </summary>
	public class VarslingId : XTypedElement, IXMetaData {
        [DebuggerNonUserCode()]
		public static explicit operator VarslingId(XElement xe) {
			return XTypedServices.ToXTypedElement<VarslingId>(xe, LinqToXsdTypeManager.Instance);
		}

        [DebuggerNonUserCode()]
		public VarslingId() {
		}

        [DebuggerNonUserCode()]
		public VarslingId(string content) {
			// Sets the text through TypedValue, so new VarslingId("abc") holds "abc" at once,
			// converted by the xs:string datatype.
			this.TypedValue = content;
		}

		[DebuggerNonUserCode()]
		public string TypedValue {
			get {
				// Reads the text of the wrapped element itself (base.Untyped) and not that of a
				// child, which is why this class needs no element dictionary.
				return XTypedServices.ParseValue<string>(base.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports Element, unlike the other wrappers here that report Global.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        [DebuggerNonUserCode()]
        public void Save(string xmlFile) {
            // Writes the wrapped XElement to the named file. The TextWriter and XmlWriter
            // overloads below write the same element to other targets.
            XTypedServices.Save(xmlFile, base.Untyped);
        }
        
        [DebuggerNonUserCode()]
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, base.Untyped);
        }
        
        [DebuggerNonUserCode()]
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, base.Untyped);
        }

        [DebuggerNonUserCode()]
        public static VarslingId Load(string xmlFile) {
            // Reads XML from a file and returns it typed as VarslingId. The TextReader overload
            // does the same from a reader.
            return XTypedServices.Load<VarslingId>(xmlFile);
        }

        [DebuggerNonUserCode()]
        public static VarslingId Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<VarslingId>(xmlFile);
        }

        [DebuggerNonUserCode()]
        public static VarslingId Parse(string xml) {
            // Parses an XML string into a VarslingId; the string must hold the element itself, not
            // only its text.
            return XTypedServices.Parse<VarslingId>(xml);
        }

        [DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<VarslingId>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the default content model because this element has no child elements to
            // order or choose between.
            return ContentModelEntity.Default;
        }
	}
}

/*
 * Types a medicinal product record as a schema fragment with eleven children in a fixed sequence:
 * coded values as CV or CS, display text, a list of IDREF references, an optional boolean and
 * three nested element types. The static constructor fills a name-to-type dictionary and a content
 * model that all instances share. The IXMetaData members pass these, the type name and the shared
 * type manager to the base class. Most properties read and write one child by name through
 * GetElement and SetElement. RefVilkar alone keeps instance state, a list built lazily and bound
 * to this element, and Opioidsoknad turns a missing element into null.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using FM.Common.DataModel.Stds;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    ///Legemiddelinfo
    ///</summary>
    public class typeLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list behind RefVilkar, and the only per-instance field in this class; it stays
        /// null until the first read or a non-null assignment.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Static map from the eleven child names to their value types, shared by all instances.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator typeLegemiddel(XElement xe) {
            return XTypedServices.ToXTypedElement<typeLegemiddel>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static typeLegemiddel() {
            // The dictionary is assigned first, because BuildElementDictionary calls Add on it and
            // would otherwise hit a null field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Eleven entries in schema order, with RefVilkar fifth, between LegemiddelformKort and
            // Preparattype; the order matches BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public typeLegemiddel() {}
        
        /// <summary>
        ///Legemiddelinfo Hos Felleskatalogen. Basert på koder fra FCscore
        ///</summary>
        public CV Atc {
            get {
                // Atc and LegemiddelformKort are cast to CV, while Reseptgruppe, Preparattype and
                // TypeSoknadSlv are cast to CS; each cast matches the type registered for that
                // name in BuildElementDictionary.
                return ((CV)(base.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Basert på Kodemappa: Visningsnavn. Ingen struktur.
        ///</summary>
        public string NavnFormStyrke {
            get {
                // Plain text with no inner structure, converted with the built-in xs:string
                // datatype.
                return XTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Basert på KODEVERK: Reseptgruppe
        ///</summary>
        public CS Reseptgruppe {
            get {
                return ((CS)(base.GetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Basert på KODEVERK: Felleskatalogen_Legemiddelform
        ///</summary>
        public CV LegemiddelformKort {
            get {
                return ((CV)(base.GetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Referanse til id'n til Vilkår-element. Idn er unik innenfor instansen.
        ///</summary>
        public System.Collections.Generic.IList<string> RefVilkar {
            get {
                // Builds the list on the first read, bound to this element and the RefVilkar name
                // with xs:IDREF as its item datatype; later reads return the same cached object.
                // For example, the values v1 and v2 would each be an IDREF that names a Vilkår id
                // within the same instance.
                if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.RefVilkarField;
            }
            set {
                // A null assignment only drops the cached list, and the next get then builds a
                // fresh one.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    if ((this.RefVilkarField == null)) {
                        // The first non-null assignment creates the list from the given values
                        // through Initialize.
                        this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        // Later assignments replace the contents through SetList and keep the same
                        // list object in the field, so a list obtained from an earlier get is
                        // still the cached one.
                        XTypedServices.SetList(this.RefVilkarField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Basert på KODEVERK: Felleskatalogen_Legemiddeltype
        ///</summary>
        public CS Preparattype {
            get {
                return ((CS)(base.GetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Basert på KODEVERK: Felleskatalogen_SøknadstypeSLV
        ///</summary>
        public CS TypeSoknadSlv {
            get {
                return ((CS)(base.GetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Basert på KODEVERK: Felleskatalogen_Opioidsøknad
        ///</summary>
        public Nullable<bool> Opioidsoknad {
            get {
                // GetElement can return null here, and the check below turns a missing
                // Opioidsoknad into null rather than false, so callers can tell an absent flag
                // from an explicit false.
                XElement e = base.GetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((e == null)) {
                    return null;
                }
                else {
                    // Parses as xs:boolean, whose lexical forms are true, false, 1 and 0; for
                    // example, element text 1 yields true.
                    return XTypedServices.ParseValue<System.Boolean>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                }
            }
            set {
                base.SetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public Refusjon Refusjon {
            get {
                // Refusjon, PakningByttegruppe and AdministreringLegemiddel are nested element
                // types, so these properties hand back typed wrappers rather than parsed values.
                return ((Refusjon)(base.GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Basert på KODEVERK: By System from NorskLegemiddelForkortelse til Bytteregel
        ///</summary>
        public PakningByttegruppe PakningByttegruppe {
            get {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningByttegruppe)(base.GetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public AdministreringLegemiddel AdministreringLegemiddel {
            get {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.AdministreringLegemiddel)(base.GetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema name is the type name typeLegemiddel, which matches TypeOrigin
                // reporting Fragment.
                return XName.Get("typeLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Lagar ein kopi av denne typeLegemiddel instansen.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the copy typed as XTypedElement; callers must cast it back to typeLegemiddel
            // to reach RefVilkar and the other properties.
            return XTypedServices.CloneXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeLegemiddel>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
            localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
            // RefVilkar is registered as string, the item type of its IDREF list, rather than as a
            // list type.
            localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CS));
            // Opioidsoknad is registered as Boolean even though the property exposes
            // Nullable<bool>; absence is handled in the getter, not in this map.
            localElementDictionary.Add(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Refusjon));
            localElementDictionary.Add(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PakningByttegruppe));
            localElementDictionary.Add(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(AdministreringLegemiddel));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared static sequence, so every instance reports the same eleven-child
            // order.
            return contentModel;
        }
    }
}

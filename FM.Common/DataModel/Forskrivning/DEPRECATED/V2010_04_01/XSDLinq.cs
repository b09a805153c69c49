/*
 * Defines three typed wrappers, MedForbMatr, BestanddelMatr and Naringsmiddel, over XML elements
 * in the 2010-04-01 forskrivning namespace, each built on the LINQ to XSD XTypedElement base and
 * implementing IXMetaData. Each class's static constructor fills a per-class map from child
 * element name to CLR type and builds a sequence content model listing the children in order. The
 * IXMetaData members hand those statics, the element's schema name and a single shared type
 * manager to the library. Properties read and write child elements by qualified name, while Load,
 * Parse, the XElement cast and Save move data between files, readers, strings and typed objects.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    
    
    /// <summary>
    ///Registrering av preparat som er: ADELE-preparat, BASIS-preparat, A-preparat, matriell
    ///                </summary>
    public class MedForbMatr : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list view behind PrisVare; it stays null until the getter or setter first creates
        /// it, and setting PrisVare to null puts it back to null so the next get builds a fresh
        /// view.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare> PrisVareField;
        
        /// <summary>
        /// Cached list view behind BestanddelMatr, with the same lifecycle as PrisVareField:
        /// created on first get or non-null set, and cleared to null when null is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr> BestanddelMatrField;
        
        /// <summary>
        /// Shared by every MedForbMatr instance and filled once by the static constructor. Keys are
        /// the qualified child names and values are the CLR types those children map to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        
        /// <summary>
        /// Shared sequence model of the seven child names, built once in the static constructor and
        /// handed to the library through GetContentModel; its entry order is the child order the
        /// library works from.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into a MedForbMatr by passing it, together with the shared
        /// type manager, to XTypedServices.ToXTypedElement, whose result is returned as-is.
        /// </summary>
        public static explicit operator MedForbMatr(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<MedForbMatr>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The order here matters: the dictionary must exist before BuildElementDictionary runs,
        /// because that method calls Add on it; a null field would make the type's static
        /// initialisation fail. contentModel is independent of the dictionary and could be built
        /// either side of it.
        /// </summary>
        static MedForbMatr() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            // Dictionary.Add throws on a repeated key, so each child name may be registered only
            // once; adding a second entry for an existing name would break type initialisation for
            // every use of MedForbMatr.
            BuildElementDictionary();
            // The child order is Nr, Navn, ProduktInfoVare, Leverandor, PrisVare, Refusjon and
            // then BestanddelMatr. It matches the entries added in BuildElementDictionary, and any
            // new child needs an entry in both places.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public MedForbMatr() {
        }
        
        /// <summary>
        ///Preparatnummer
        ///                    </summary>
        public string Nr {
            // Finds the Nr child by its qualified name and converts its content through
            // ParseValue, using the built-in xs:string datatype.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value as the content of the Nr child, passing the same xs:string datatype
                // the getter reads with, so a stored value reads back the same way.
                SetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Navn
        ///                    </summary>
        public string Navn {
            // Reads the Navn child the same way as Nr: look it up by qualified name, then convert
            // its content as xs:string.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Stores value in the Navn child with the xs:string datatype, mirroring the
                // getter.
                SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Prisinformasjon, ScvNamnevare, 
        ///                </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare ProduktInfoVare {
            get {
                // Looks up the ProduktInfoVare child by name and casts the result to
                // ProduktInfoVare; no datatype is passed because this child is a complex type
                // rather than text.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare)(GetElement(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Hands the typed ProduktInfoVare object to SetElement under its qualified name,
                // without a datatype, because the value is a whole element rather than text.
                SetElement(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Produsenten av produktet, ScvFirma
        ///                </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor Leverandor {
            get {
                // Returns the Leverandor child found by qualified name, cast to Leverandor.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor)(GetElement(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Stores the given Leverandor object as the Leverandor child through SetElement.
                SetElement(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Periodespesifikk prisinformasjon
        ///                </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare> PrisVare {
            // Builds the list view only once, binding it to this element, the shared type manager
            // and the PrisVare name. Later gets return that same cached object.
            get {
                if ((PrisVareField == null)) {
                    PrisVareField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return PrisVareField;
            }
            // The setter has three cases. A null value clears the cached view. A non-null value
            // with no cached view goes through Initialize to create one from value. Otherwise
            // SetList fills the existing view from value. For example, assigning a two-item list
            // to a fresh object takes the Initialize path, and assigning a three-item list
            // afterwards takes the SetList path on the same view.
            set {
                if ((value == null)) {
                    PrisVareField = null;
                }
                else {
                    if ((PrisVareField == null)) {
                        // Initialize receives the same owner, type manager and PrisVare name as
                        // the getter's constructor call, so a list created here matches one the
                        // getter would have made.
                        PrisVareField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        // Reuses the cached view rather than replacing it, so a list reference
                        // obtained from an earlier get is still the object held in PrisVareField.
                        global::Xml.Schema.Linq.XTypedServices.SetList(PrisVareField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Refusjonsinformasjon for preparatet
        ///                </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon Refusjon {
            get {
                // Returns the Refusjon child by qualified name, cast to Refusjon.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon)(GetElement(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Writes the Refusjon object as the Refusjon child through SetElement.
                SetElement(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Deklarering av ingredienser i matrielt til prepartet (hjelpestoffer), 
        ///                    ScvBestanddelMatr
        ///                </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr> BestanddelMatr {
            // Creates the BestanddelMatr view on first access, bound to this element, the shared
            // type manager and the BestanddelMatr name, and returns the cached object from then
            // on.
            get {
                if ((BestanddelMatrField == null)) {
                    BestanddelMatrField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return BestanddelMatrField;
            }
            // Follows the same three-way logic as the PrisVare setter: null clears the cache, the
            // first non-null value goes through Initialize, and later values are copied in with
            // SetList.
            set {
                if ((value == null)) {
                    BestanddelMatrField = null;
                }
                else {
                    if ((BestanddelMatrField == null)) {
                        BestanddelMatrField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(BestanddelMatrField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the library the static name-to-type map. Every instance returns the same
        /// dictionary object, so any change made to it would affect all MedForbMatr objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gives the qualified schema name of this element: MedForbMatr in the 2010-04-01
        /// forskrivning namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Reports to the library that this type comes from a schema element declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the M1 V2010_05_01 type manager, the same instance used by the XElement cast and
        /// by both list views in this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Every Save overload passes Untyped, the underlying XML element, to XTypedServices.Save,
        /// so the output is the element's XML as it currently stands.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying element to a caller-supplied TextWriter, which the caller still
        /// owns.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying element to a caller-supplied XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads the named file and returns the content as a MedForbMatr through
        /// XTypedServices.Load.
        /// </summary>
        public static MedForbMatr Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<MedForbMatr>(xmlFile);
        }
        
        /// <summary>
        /// Reads from a TextReader rather than a path; the parameter is named xmlFile but holds a
        /// reader.
        /// </summary>
        public static MedForbMatr Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<MedForbMatr>(xmlFile);
        }
        
        /// <summary>
        /// Builds a MedForbMatr from an XML string through XTypedServices.Parse.
        /// </summary>
        public static MedForbMatr Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<MedForbMatr>(xml);
        }
        
        /// <summary>
        /// Copies through XTypedServices.CloneXTypedElement and returns the base XTypedElement
        /// type, so callers must cast the result back to MedForbMatr.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Runs only from the static constructor, after the dictionary has been created. It maps Nr
        /// and Navn to string and the complex children to their classes. The repeating children
        /// PrisVare and BestanddelMatr map to their element types, not to list types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr));
        }
        
        /// <summary>
        /// Returns the sequence model built once in the static constructor, shared by every
        /// instance.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    ///Generisk struktur for deklarering av type, mengde og navn på diverse ingredienser (bestanddeler).
    ///Brukes til å spesifisere hoveddelen av deklarasjonsdataene om et preparats hjelpestoffinnhold.
    ///Brukes også til å formidle informasjon om kjente overfølsomhetsreaksjoner og andre reaksjoner mot ingredienser i et matrielt.
    ///                </summary>
    public class BestanddelMatr : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Name-to-type map shared by all BestanddelMatr instances; it holds just the two entries
        /// added by BuildElementDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        
        /// <summary>
        /// Shared sequence model with the two children, Navn and then Materiale.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into a BestanddelMatr through ToXTypedElement, using the
        /// shared type manager.
        /// </summary>
        public static explicit operator BestanddelMatr(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BestanddelMatr>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is created before BuildElementDictionary runs, because that method calls
        /// Add on it.
        /// </summary>
        static BestanddelMatr() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The child order is Navn followed by Materiale, matching the two dictionary entries.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public BestanddelMatr() {
        }
        
        /// <summary>
        ///Fritekst med informasjon om bestanddelens selvstendige identitet.
        ///                        Kan være et stoff eller en mengde stoffer, eller en preparatfraksjon av ukjent betydning.
        ///                    </summary>
        public string Navn {
            // Reads the Navn child by qualified name and converts it as xs:string.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value into the Navn child using the xs:string datatype.
                SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Fritekst som presiserer og/eller utdyper spesifikasjonen av bestanddelen,
        ///                        kan brukes til å beskrive preparatformen av et hjelpestoff (hvis dette ikke er spesifisert med maskinleselig innhold)
        ///                        eller presisere inngående mengde.
        ///                    </summary>
        public string Materiale {
            // Reads the Materiale child by qualified name and converts it as xs:string, just as
            // Navn is read.
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value into the Materiale child with the xs:string datatype.
                SetElement(global::System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Returns the static two-entry map, the same object for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of this element: BestanddelMatr in the forskrivning 2010-04-01
        /// namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("BestanddelMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Reports that the type comes from a schema element declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same M1 V2010_05_01 type manager used by the cast above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the underlying Untyped element to the given file path.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying element to a caller-owned TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying element to a caller-owned XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads a BestanddelMatr from the named file through XTypedServices.Load.
        /// </summary>
        public static BestanddelMatr Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<BestanddelMatr>(xmlFile);
        }
        
        /// <summary>
        /// Loads from a TextReader; despite its name, the parameter is a reader, not a path.
        /// </summary>
        public static BestanddelMatr Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<BestanddelMatr>(xmlFile);
        }
        
        /// <summary>
        /// Parses an XML string into a BestanddelMatr.
        /// </summary>
        public static BestanddelMatr Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<BestanddelMatr>(xml);
        }
        
        /// <summary>
        /// Clones through CloneXTypedElement; the result is typed as XTypedElement and must be cast
        /// back to BestanddelMatr.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Both children map to string, and a repeated
        /// name would make Add throw during type initialisation.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Materiale", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared two-child sequence model.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    ///Oppføring av næringsmiddler som ikke er erstattbare med andre næringsmidler i tilsvarende form. 
    ///                </summary>
    public class Naringsmiddel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached PrisVare list view for this element, null until first used and reset to null when
        /// null is assigned to PrisVare.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare> PrisVareField;
        
        /// <summary>
        /// Name-to-type map shared by every Naringsmiddel, filled once in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        
        /// <summary>
        /// Shared sequence model of the seven child names, with StyrkeFormStoff last.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an XElement into a Naringsmiddel through ToXTypedElement with the shared type
        /// manager.
        /// </summary>
        public static explicit operator Naringsmiddel(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Naringsmiddel>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// As in the other classes, the dictionary must exist before BuildElementDictionary calls
        /// Add on it, or type initialisation fails.
        /// </summary>
        static Naringsmiddel() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The child order is Nr, Navn, ProduktInfoVare, Leverandor, PrisVare, Refusjon and
            // StyrkeFormStoff. The first six match MedForbMatr; the last is a single
            // StyrkeFormStoff child rather than a BestanddelMatr list.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Naringsmiddel() {
        }
        
        /// <summary>
        ///Preparatnummer
        ///                    </summary>
        public string Nr {
            get {
                // Reads the Nr child by qualified name and converts it as xs:string.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value into the Nr child with the xs:string datatype.
                SetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Navn
        ///                    </summary>
        public string Navn {
            get {
                // Reads the Navn child by qualified name as xs:string.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value into the Navn child with the xs:string datatype.
                SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Prisinformasjon, ScvVare, 
        ///                </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare ProduktInfoVare {
            get {
                // Returns the ProduktInfoVare child found by qualified name, cast to
                // ProduktInfoVare.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare)(GetElement(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Stores the ProduktInfoVare object as a child element through SetElement.
                SetElement(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Prisinformasjon, produsenten av produktet, ScvFirma
        ///                </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor Leverandor {
            get {
                // Returns the Leverandor child, cast to Leverandor.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor)(GetElement(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Stores the Leverandor object as the Leverandor child.
                SetElement(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Periodespesifikk prisinformasjon
        ///                </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare> PrisVare {
            // Creates the PrisVare list view once, bound to this element, the shared type manager
            // and the PrisVare name, and returns that cached object on every later get.
            get {
                if ((PrisVareField == null)) {
                    PrisVareField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return PrisVareField;
            }
            // Null clears the cached view; a first non-null value builds the view through
            // Initialize; later values are copied into the existing view by SetList, so earlier
            // references to the list remain the cached object.
            set {
                if ((value == null)) {
                    PrisVareField = null;
                }
                else {
                    if ((PrisVareField == null)) {
                        PrisVareField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(PrisVareField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads and writes the single Refusjon child by qualified name; unlike the neighbouring
        /// properties, it has no summary text.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon Refusjon {
            get {
                // Returns the Refusjon child found by qualified name, cast to Refusjon.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon)(GetElement(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Innehold av stoff/stoffmengde til næringsmidlet og av eventuelle hjelpestoff.
        ///                </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff StyrkeFormStoff {
            // StyrkeFormStoff is a single child read through GetElement and a cast, not a list, so
            // each Naringsmiddel exposes at most one through this property.
            get {
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff)(GetElement(global::System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // Stores the StyrkeFormStoff object as the StyrkeFormStoff child through
                // SetElement.
                SetElement(global::System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// Returns the static map shared by all Naringsmiddel instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of this element: Naringsmiddel in the forskrivning 2010-04-01
        /// namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Reports that the type comes from a schema element declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the M1 V2010_05_01 type manager, the same instance used by the cast and by the
        /// PrisVare list.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the underlying Untyped element to the given file path.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying element to a caller-owned TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying element to a caller-owned XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads a Naringsmiddel from the named file through XTypedServices.Load.
        /// </summary>
        public static Naringsmiddel Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Naringsmiddel>(xmlFile);
        }
        
        /// <summary>
        /// Loads from a TextReader; the parameter name says file, but it is a reader.
        /// </summary>
        public static Naringsmiddel Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Naringsmiddel>(xmlFile);
        }
        
        /// <summary>
        /// Parses an XML string into a Naringsmiddel.
        /// </summary>
        public static Naringsmiddel Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Naringsmiddel>(xml);
        }
        
        /// <summary>
        /// Clones through CloneXTypedElement; callers must cast the XTypedElement result back to
        /// Naringsmiddel.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers the seven children for the static constructor. Nr and Navn map to string and
        /// the rest map to their own classes; the final entry is StyrkeFormStoff where MedForbMatr
        /// has BestanddelMatr.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff));
        }
        
        /// <summary>
        /// Returns the shared seven-child sequence model built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591

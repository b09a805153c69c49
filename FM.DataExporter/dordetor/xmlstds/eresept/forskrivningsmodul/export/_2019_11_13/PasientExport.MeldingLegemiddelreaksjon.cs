/*
 * Typed wrappers over XML elements of one export namespace, built on LINQ to XSD: each nested
 * class wraps an XElement and exposes its child elements as properties. On every get a property
 * looks up the child by qualified name, and on every set it writes the child back, with simple
 * values parsed and formatted through built-in XML Schema datatypes. Nothing is cached, so edits
 * made straight to the underlying XElement show through at once. Each fully defined class fills
 * two static members once in its static constructor: a map from child name to CLR type, and a
 * sequence content model listing the children in schema order. It hands these to the library
 * through explicit IXMetaData members, together with the schema element name and the shared type
 * manager, and explicit operators turn a plain XElement into a wrapper through that same manager.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public partial class PasientExport : XTypedElement, IXMetaData {
        
        public partial class MeldingerLocalType : XTypedElement, IXMetaData {
            
            public partial class MeldingLocalType : XTypedElement, IXMetaData {
                
                /// <summary>
                /// Parsed as xs:string from the Id child each time it is read; the property holds
                /// no value of its own.
                /// </summary>
                public string Id {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    // The element name and namespace are repeated literally in every accessor and
                    // in BuildElementDictionary, so renaming an element means changing all of
                    // those places together.
                    set {
                        this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Same string mapping as Id but on the separate ParentId child; nothing here links
                /// the two values.
                /// </summary>
                public string ParentId {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Parsed as xs:boolean, so the text follows schema lexical rules (true, false, 1
                /// or 0) rather than bool.Parse. Unlike the nullable Discarded below, there is no
                /// absence check: the lookup result goes straight to ParseValue.
                /// </summary>
                public bool Korrespondance {
                    get {
                        return XTypedServices.ParseValue<bool>(this.GetElement(XName.Get("Korrespondance", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("Korrespondance", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                    }
                }
                
                /// <summary>
                /// Kept as plain xs:string; this accessor enforces no set of allowed values.
                /// </summary>
                public string State {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("State", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("State", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Another string child, read and written the same way as Id.
                /// </summary>
                public string MsgId {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// No simple datatype is involved: the getter casts the child element to CS and the
                /// setter passes the wrapper without a datatype, unlike the string, bool and date
                /// properties.
                /// </summary>
                public CS Type {
                    get {
                        return ((CS)(this.GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                /// <summary>
                /// Uses xs:dateTime, so both date and time of day are carried in the element text,
                /// in contrast to SistOppdatertDato, which uses xs:date.
                /// </summary>
                public System.DateTime GenDate {
                    get {
                        return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("GenDate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("GenDate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                    }
                }
                
                /// <summary>
                /// Stored as the text of the MeldingsFil child; this accessor does no encoding or
                /// decoding of its own beyond xs:string.
                /// </summary>
                public string MeldingsFil {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("MeldingsFil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("MeldingsFil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }

                /// <summary>
                /// Exposes the static name-to-type map that BuildElementDictionary fills. It is
                /// implemented explicitly, so it is reachable only through IXMetaData, and it is
                /// hidden from the debugger view.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                /// <summary>
                /// Reports Melding as the schema element name, which differs from the CLR class
                /// name MeldingLocalType.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                /// <summary>
                /// Returns SchemaOrigin.Fragment, the same value LegemiddelreaksjonLocalType and
                /// DeletedLocalType return.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin {
                    get {
                        return SchemaOrigin.Fragment;
                    }
                }
                /// <summary>
                /// Points the library at the shared LinqToXsdTypeManager singleton, the same
                /// instance the explicit conversion operators in this code use.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                /// <summary>
                /// Delegates to XTypedServices.CloneXTypedElement; the override adds no per-type
                /// logic, so adding a property needs no change here.
                /// </summary>
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement(this);
                }
                /// <summary>
                /// Maps each child name to the CLR type its accessor works with. Dictionary.Add
                /// throws on a repeated key, so each name may appear only once and the method must
                /// run only once per type.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("Korrespondance", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                    localElementDictionary.Add(XName.Get("State", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    // Type maps to CS rather than a simple type, matching the cast-based accessor
                    // above.
                    localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    // GenDate maps to System.DateTime even though the text is formatted as
                    // xs:dateTime.
                    localElementDictionary.Add(XName.Get("GenDate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("MeldingsFil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }
                /// <summary>
                /// Returns the static content model field itself, so every instance hands out the
                /// same object.
                /// </summary>
                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
            }
        }
        
        /// <summary>
        /// Wraps a Legemiddelreaksjon element with nine child elements. Its static state,
        /// conversion operator and metadata are all defined in this one class body, and it nests
        /// DeletedLocalType for the Deleted child.
        /// </summary>
        public class LegemiddelreaksjonLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Name-to-type map shared by all instances. It is null until the static constructor
            /// runs, which the runtime does before any instance or static member is used.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Schema order of the nine children, built once in the static constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Turns an existing XElement, such as one read from a document, into this wrapper
            /// through the shared type manager.
            /// </summary>
            public static explicit operator LegemiddelreaksjonLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<LegemiddelreaksjonLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            /// <summary>
            /// The dictionary must be created before BuildElementDictionary runs, because that
            /// method adds to the field and would otherwise hit null; the content model is built
            /// last.
            /// </summary>
            static LegemiddelreaksjonLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
                BuildElementDictionary();
                
                // The children run in this order: GruppeId, Id, HeadOfHistory, CAVE,
                // SistOppdatertDato, RegistrertAv, AvkreftetKommentar, Discarded, Deleted. A new
                // child needs an entry here, one in BuildElementDictionary and a property, all
                // using the same qualified name.
                contentModel = new SequenceContentModelEntity (new ContentModelEntity[] {
                                                new NamedContentModelEntity(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("SistOppdatertDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("AvkreftetKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("Discarded", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("Deleted", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            /// <summary>
            /// Adds nothing beyond the base XTypedElement constructor.
            /// </summary>
            public LegemiddelreaksjonLocalType() {
            }
            
            /// <summary>
            /// Read and written as xs:string like Id, on the GruppeId child that comes first in the
            /// sequence.
            /// </summary>
            public string GruppeId {
                get {
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            public string Id {
                get {
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// xs:boolean child with no absence check, handled the same way as Korrespondance.
            /// </summary>
            public bool HeadOfHistory {
                get {
                    return XTypedServices.ParseValue<bool>(this.GetElement(XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    this.SetElement(XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <summary>
            /// Typed child returned through a cast to CAVE. The property and its type share one
            /// name, and C# tells them apart by context inside this class.
            /// </summary>
            public CAVE CAVE {
                get {
                    return ((CAVE)(this.GetElement(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                set {
                    this.SetElement(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            /// Uses xs:date rather than xs:dateTime, so only the date part is written to and read
            /// from the text, unlike GenDate.
            /// </summary>
            public System.DateTime SistOppdatertDato {
                get {
                    return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("SistOppdatertDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
                set {
                    this.SetElement(XName.Get("SistOppdatertDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            
            /// <summary>
            /// Plain xs:string child.
            /// </summary>
            public string RegistrertAv {
                get {
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Plain xs:string child, read and written the same way as RegistrertAv.
            /// </summary>
            public string AvkreftetKommentar {
                get {
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("AvkreftetKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(XName.Get("AvkreftetKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// The only nullable accessor in this code: a missing Discarded child yields null
            /// instead of being parsed, so callers can tell an absent element from false.
            /// </summary>
            public System.Nullable<bool> Discarded {
                get {
                    // The child is fetched first so its absence can be tested before any parsing.
                    XElement xe = this.GetElement(XName.Get("Discarded", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((xe == null)) {
                        return default(System.Nullable<bool>);
                    }
                    // When the element is present, its text is parsed as xs:boolean and the bool
                    // is lifted to bool?.
                    return XTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    // The bool? is passed as given, with the xs:boolean datatype; the dictionary
                    // still lists typeof(bool), not the nullable type.
                    this.SetElement(XName.Get("Discarded", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <summary>
            /// Nested typed child, converted through DeletedLocalType's own explicit XElement
            /// operator defined below.
            /// </summary>
            public DeletedLocalType Deleted {
                get {
                    return ((DeletedLocalType)(this.GetElement(XName.Get("Deleted", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                set {
                    this.SetElement(XName.Get("Deleted", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }

            /// <summary>
            /// Exposes this class's static map, not the one held by the nested DeletedLocalType.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    // Schema name Legemiddelreaksjon, which differs from the CLR class name.
                    return XName.Get("Legemiddelreaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.Fragment;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            /// <summary>
            /// Same delegation to XTypedServices as the other wrappers.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement(this);
            }
            /// <summary>
            /// Keeps the same order as the content model. Discarded maps to bool although its
            /// property is bool?, and CAVE and Deleted map to wrapper types rather than simple
            /// ones.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                localElementDictionary.Add(XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CAVE));
                localElementDictionary.Add(XName.Get("SistOppdatertDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                localElementDictionary.Add(XName.Get("RegistrertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("AvkreftetKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Discarded", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                localElementDictionary.Add(XName.Get("Deleted", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DeletedLocalType));
            }
            /// <summary>
            /// Returns the sequence built in the static constructor.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }

            /// <summary>
            /// Wraps the Deleted child of Legemiddelreaksjon, holding Reason as a CS-typed child
            /// and DeletedBy as text. Its static fields share names with the enclosing class's
            /// fields but are separate, and inside this class the names refer to its own.
            /// </summary>
            public class DeletedLocalType : XTypedElement, IXMetaData {
                
                /// <summary>
                /// Two-entry map for Reason and DeletedBy, owned by this nested type only.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel;
                
                /// <summary>
                /// Lets the (DeletedLocalType) cast in the enclosing Deleted getter turn the raw
                /// child element into this wrapper.
                /// </summary>
                public static explicit operator DeletedLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<DeletedLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                /// <summary>
                /// Follows the same three steps in the same order as the enclosing class: create
                /// the dictionary, fill it, then build a sequence of Reason followed by DeletedBy.
                /// </summary>
                static DeletedLocalType() {
                    localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
                    BuildElementDictionary();
                    
                    contentModel = new SequenceContentModelEntity (new ContentModelEntity[] {
                                                new NamedContentModelEntity(XName.Get("Reason", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("DeletedBy", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                /// <summary>
                /// Adds nothing beyond the base constructor.
                /// </summary>
                public DeletedLocalType() {
                }
                
                /// <summary>
                /// Cast-based typed child like Type on MeldingLocalType, with no simple datatype.
                /// </summary>
                public CS Reason {
                    get {
                        return ((CS)(this.GetElement(XName.Get("Reason", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(XName.Get("Reason", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                /// <summary>
                /// Plain xs:string child.
                /// </summary>
                public string DeletedBy {
                    get {
                        return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("DeletedBy", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(XName.Get("DeletedBy", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                XName IXMetaData.SchemaName {
                    get {
                        // Matches the element name that the enclosing Deleted property reads and
                        // writes.
                        return XName.Get("Deleted", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                SchemaOrigin IXMetaData.TypeOrigin {
                    get {
                        return SchemaOrigin.Fragment;
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                ILinqToXsdTypeManager IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement(this);
                }
                /// <summary>
                /// Must agree with the two-entry content model above; a repeated name would make
                /// Add throw inside the static constructor.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Reason", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                    localElementDictionary.Add(XName.Get("DeletedBy", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                }
                ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
            }
        }
        
        public partial class BehandlingerLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Backing list for the Legemiddelbehandling children; as an instance reference field
            /// it starts null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<LegemiddelbehandlingLocalType> LegemiddelbehandlingField;
            
            /// <summary>
            /// Backing list for the NIBBehandling children; it starts null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<NIBBehandlingLocalType> NIBBehandlingField;
            
            /// <summary>
            /// Backing list for the FIBBehandling children; it starts null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<FIBBehandlingLocalType> FIBBehandlingField;
            
            /// <summary>
            /// Backing list for the VaksineBehandling children; it starts null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<VaksineBehandlingLocalType> VaksineBehandlingField;
            
            /// <summary>
            /// Static name-to-type map for the four list children, shared by all instances.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Sequence content model fixing the order of the four child kinds.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Wraps an existing XElement as this type through the shared type manager.
            /// </summary>
            public static explicit operator BehandlingerLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<BehandlingerLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            /// <summary>
            /// The dictionary is filled before the sequence is built, and the sequence runs
            /// Legemiddelbehandling, NIBBehandling, FIBBehandling, VaksineBehandling.
            /// </summary>
            static BehandlingerLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
                BuildElementDictionary();
                
                contentModel = new SequenceContentModelEntity (new ContentModelEntity[] {
                                                new NamedContentModelEntity(XName.Get("Legemiddelbehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("NIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("FIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                                new NamedContentModelEntity(XName.Get("VaksineBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            /// <summary>
            /// Adds nothing beyond the base constructor, so all four list fields remain null after
            /// construction.
            /// </summary>
            public BehandlingerLocalType() {
            }
        }
    }
}

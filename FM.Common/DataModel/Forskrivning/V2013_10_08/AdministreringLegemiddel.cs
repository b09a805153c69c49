/*
 * Wraps one XML element of the AdministreringLegemiddel type in an object whose properties read
 * and write its child elements directly in the underlying XML tree. All children share a single
 * namespace. A static constructor builds two tables once for the whole type: a map from each child
 * name to its CLR type, and a sequence content model that lists the thirteen children in schema
 * order. The IXMetaData members hand these tables to the LINQ to XSD runtime. Single children go
 * through base GetElement and SetElement, and repeating children go through list wrappers that are
 * created on first use and bound to this element. Conversion from XElement, loading, parsing,
 * saving and cloning all pass through FmTypedServices with the same shared type manager.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Collections;
    using System.IO;
    
    
    /// <summary>
    /// Inherits element storage and the GetElement/SetElement helpers from XTypedElement.
    /// Implements IXMetaData so the runtime can ask this type for its child-name map, schema name,
    /// origin, type manager and content model.
    /// </summary>
    public class AdministreringLegemiddel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper for the repeating RefBlandingsveske children. It stays null until the
        /// getter first runs. Assigning null to the property only clears this reference, so the
        /// next get builds a new wrapper over whatever matching elements the tree then holds.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<string> RefBlandingsveskeField;
        
        /// <summary>
        /// Cached wrapper for the Administrasjonsvei children, typed as CV. It is created lazily
        /// and cleared on null in the same way as RefBlandingsveskeField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> AdministrasjonsveiField;
        
        /// <summary>
        /// Cached wrapper for the EnhetDosering children, typed as CV, with the same lazy and
        /// null-clearing rules as the other list fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> EnhetDoseringField;
        
        /// <summary>
        /// Cached wrapper for the Kortdose children, typed as CV, with the same lazy and
        /// null-clearing rules as the other list fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> KortdoseField;
        
        /// <summary>
        /// Cached wrapper for the ForhandsregelInntak children, typed as CV, with the same lazy and
        /// null-clearing rules as the other list fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> ForhandsregelInntakField;
        
        /// <summary>
        /// Cached wrapper for the BruksomradeEtikett children, typed as CV, with the same lazy and
        /// null-clearing rules as the other list fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> BruksomradeEtikettField;
        
        /// <summary>
        /// Static, so every instance shares one map from child element name to CLR type. It is
        /// filled once by BuildElementDictionary during type initialization. Because entries are
        /// added with Dictionary.Add, a repeated name would throw inside the static constructor and
        /// leave the type unusable.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence content model that lists every child name in schema order.
        /// GetContentModel returns this object to the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an untyped XElement into this typed wrapper by passing it to
        /// FmTypedServices.ToXTypedElement together with the shared type manager. That type manager
        /// is the same one that TypeManager returns and that the CV lists use.
        /// </summary>
        public static explicit operator AdministreringLegemiddel(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<AdministreringLegemiddel>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must be created before
        /// BuildElementDictionary is called, because that method only adds to the existing field
        /// and would hit a null reference otherwise.
        /// </summary>
        static AdministreringLegemiddel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of the entries is meaningful: it is the sequence in which the schema
            // expects the children. It starts with Blandingsveske and ends with
            // DosEnhetForordning, and it matches the thirteen names registered in
            // BuildElementDictionary.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BruksomradeEtikett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DosEnhetForordning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public AdministreringLegemiddel() {
        }
        
        /// <summary>
        /// Optional boolean child. A null value means the element is absent from the tree.
        /// </summary>
        public bool? Blandingsveske {
            get {
                // Looks up the single Blandingsveske child by its qualified name. The name must
                // match both the content model entry and the dictionary key.
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // Returns null when the child is missing. Otherwise it parses the element text
                // with the built-in xs:boolean datatype, whose lexical forms are true, false, 1
                // and 0. For example, text "1" yields true and text "false" yields false.
                return ((e == null) ? (Nullable<bool>)null : global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(e, ((global::System.Xml.Schema.XmlSchemaDatatype)((global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean)).Datatype))));
            }
            set {
                // Hands the nullable value to SetElement together with the same xs:boolean
                // datatype, so values are written in the form the getter reads back.
                base.SetElement(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, ((global::System.Xml.Schema.XmlSchemaDatatype)((global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean)).Datatype)));
            }
        }
        
        /// <summary>
        /// Repeating child holding IDREF strings. The returned list is a live view over the
        /// matching child elements, not a detached copy.
        /// </summary>
        public global::System.Collections.Generic.IList<string> RefBlandingsveske {
            get {
                // The wrapper is built only on the first get, so an instance that never touches
                // this property allocates no list.
                if ((this.RefBlandingsveskeField == null)) {
                    // Binds a new XSimpleList to this element with the xs:IDREF datatype and the
                    // RefBlandingsveske name. Items are then read and written as child elements
                    // with that name.
                    this.RefBlandingsveskeField = new global::Xml.Schema.Linq.XSimpleList<string>(this, ((global::System.Xml.Schema.XmlSchemaDatatype)((global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref)).Datatype)), global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefBlandingsveskeField;
            }
            set {
                // A null assignment only drops the cached wrapper; this branch does nothing else.
                if ((value == null)) {
                    this.RefBlandingsveskeField = null;
                }
                else {
                    if ((this.RefBlandingsveskeField == null)) {
                        // With no wrapper cached yet, XSimpleList.Initialize creates one over this
                        // element from the supplied values, using the same datatype and name as
                        // the getter.
                        this.RefBlandingsveskeField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(this, ((global::System.Xml.Schema.XmlSchemaDatatype)((global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref)).Datatype)), value, global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        // With a wrapper already cached, the new values go to
                        // FmTypedServices.SetList. The same wrapper object stays cached, so
                        // earlier references returned by the getter remain bound to this element.
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefBlandingsveskeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Repeating CV children named Administrasjonsvei, exposed as a live list backed by the XML
        /// tree.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> Administrasjonsvei {
            get {
                if ((this.AdministrasjonsveiField == null)) {
                    // The XTypedList is given the shared type manager so it can present each
                    // matching child element as a CV instance.
                    this.AdministrasjonsveiField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.AdministrasjonsveiField;
            }
            set {
                if ((value == null)) {
                    this.AdministrasjonsveiField = null;
                }
                else {
                    if ((this.AdministrasjonsveiField == null)) {
                        // The first assignment, made while nothing is cached, builds the wrapper
                        // from the supplied CV items with Initialize.
                        this.AdministrasjonsveiField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        // Later assignments reuse the cached wrapper and pass the new items to
                        // SetList.
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<global::FM.Common.DataModel.Stds.CV>(this.AdministrasjonsveiField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Optional single CS child. The getter casts whatever GetElement returns for this name to
        /// CS. The setter hands the value to SetElement under the same qualified name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS KanKnuses {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child that follows the same get and set pattern as KanKnuses, under
        /// the KanApnes name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS KanApnes {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child that follows the same get and set pattern as KanKnuses, under
        /// the Bolus name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Bolus {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child that follows the same get and set pattern as KanKnuses, under
        /// the InjeksjonshastighetBolus name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS InjeksjonshastighetBolus {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Single optional CS child that follows the same get and set pattern as KanKnuses, under
        /// the Deling name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Deling {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Repeating CV children named EnhetDosering. It uses the same lazy wrapper pattern as
        /// Administrasjonsvei: it is built on the first get, cleared on null, created with
        /// Initialize on the first non-null set and refilled through SetList after that.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> EnhetDosering {
            get {
                if ((this.EnhetDoseringField == null)) {
                    this.EnhetDoseringField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.EnhetDoseringField;
            }
            set {
                if ((value == null)) {
                    this.EnhetDoseringField = null;
                }
                else {
                    if ((this.EnhetDoseringField == null)) {
                        this.EnhetDoseringField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<global::FM.Common.DataModel.Stds.CV>(this.EnhetDoseringField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Repeating CV children named Kortdose, using the same lazy wrapper pattern as
        /// Administrasjonsvei.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> Kortdose {
            get {
                if ((this.KortdoseField == null)) {
                    this.KortdoseField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.KortdoseField;
            }
            set {
                if ((value == null)) {
                    this.KortdoseField = null;
                }
                else {
                    if ((this.KortdoseField == null)) {
                        this.KortdoseField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<global::FM.Common.DataModel.Stds.CV>(this.KortdoseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Repeating CV children named ForhandsregelInntak, using the same lazy wrapper pattern as
        /// Administrasjonsvei.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> ForhandsregelInntak {
            get {
                if ((this.ForhandsregelInntakField == null)) {
                    this.ForhandsregelInntakField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.ForhandsregelInntakField;
            }
            set {
                if ((value == null)) {
                    this.ForhandsregelInntakField = null;
                }
                else {
                    if ((this.ForhandsregelInntakField == null)) {
                        this.ForhandsregelInntakField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<global::FM.Common.DataModel.Stds.CV>(this.ForhandsregelInntakField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Repeating CV children named BruksomradeEtikett, using the same lazy wrapper pattern as
        /// Administrasjonsvei.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> BruksomradeEtikett {
            get {
                if ((this.BruksomradeEtikettField == null)) {
                    this.BruksomradeEtikettField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BruksomradeEtikett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.BruksomradeEtikettField;
            }
            set {
                if ((value == null)) {
                    this.BruksomradeEtikettField = null;
                }
                else {
                    if ((this.BruksomradeEtikettField == null)) {
                        this.BruksomradeEtikettField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BruksomradeEtikett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<global::FM.Common.DataModel.Stds.CV>(this.BruksomradeEtikettField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Single optional CV child, the last one in the content model sequence. It is read with a
        /// cast from GetElement and written with SetElement.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV DosEnhetForordning {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("DosEnhetForordning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("DosEnhetForordning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface member, visible only through IXMetaData. It returns the static map
        /// itself, so every instance hands out the same object, and a change to it would affect the
        /// whole type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return global::FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel.localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement to the given file path through FmTypedServices.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement to the given TextWriter through FmTypedServices.
        /// </summary>
        public void Save(TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement to the given XmlWriter through FmTypedServices.
        /// </summary>
        public void Save(XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads XML from a file path and returns it as this type through the generic
        /// FmTypedServices.Load helper.
        /// </summary>
        public static AdministreringLegemiddel Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<AdministreringLegemiddel>(xmlFile);
        }

        /// <summary>
        /// Same as the path overload, but reads from an already open TextReader.
        /// </summary>
        public static AdministreringLegemiddel Load(TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<AdministreringLegemiddel>(xmlFile);
        }
        
        /// <summary>
        /// Builds an instance from an XML string through FmTypedServices.Parse.
        /// </summary>
        public static AdministreringLegemiddel Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<AdministreringLegemiddel>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement for this type. The result is typed as the base
        /// XTypedElement, so callers need a cast to reach these properties.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<AdministreringLegemiddel>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, once, after the dictionary exists. Each name
        /// must also appear in the content model. Blandingsveske maps to bool, RefBlandingsveske to
        /// string, and the other eleven children map to CS or CV, matching their property types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Blandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefBlandingsveske", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Administrasjonsvei", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KanKnuses", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KanApnes", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InjeksjonshastighetBolus", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Deling", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EnhetDosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kortdose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForhandsregelInntak", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BruksomradeEtikett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DosEnhetForordning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Explicit IXMetaData member. It returns the single sequence model built in the static
        /// constructor, shared by all instances.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return AdministreringLegemiddel.contentModel;
        }
    }
}

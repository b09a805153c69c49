/*
 * Wraps an XML element typed as LegemiddelVirkestoff in the eresept forskrivning 2013-10-08
 * namespace and exposes each child element as a typed property. Each property reads from and
 * writes to the underlying XElement through GetElement and SetElement under the child's qualified
 * name. A static constructor fills a shared name-to-type dictionary and a sequence content model,
 * which the IXMetaData members hand to the LinqToXsd machinery. Repeating children are reached
 * through list wrappers that are created on demand and cached in fields. The ILegemiddel and
 * IPrescribableObject members forward to those properties and turn absent coded values into empty
 * strings. GetInstanceForResept trims a copy, while RemoveEmptyElementsAndElementsNotUsedInM1
 * trims this instance in place.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using System;
    using System.Xml.Schema;
    using System.Xml;
    using System.IO;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>Definerer et legemiddel registrert med virkestoff som basis, der den kvalitetssikrede informasjonen om legemiddel, som ATC-kode, virkestoffets navn, styrke/volum og reseptgruppe, er hentet fra et register som allerede er kvalitetssikret.</summary>
    public class LegemiddelVirkestoff : XTypedElement, IXMetaData, ILegemiddel, IPrescribableObject {
        
        /// <summary>
        /// Cached wrapper over the RefVilkar children. It is null until the RefVilkar getter first
        /// runs, and it becomes null again after the setter receives null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Cached wrapper over the Refusjon children, with the same lazy lifecycle as
        /// RefVilkarField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Refusjon> RefusjonField;
        
        /// <summary>
        /// Cached wrapper over the SortertVirkestoffMedStyrke children, with the same lazy
        /// lifecycle as RefVilkarField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrkeField;
        
        /// <summary>
        /// Maps each child element name to the CLR type it holds. It is static and shared by every
        /// instance, filled once by BuildElementDictionary from the static constructor, and
        /// returned through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Holds the schema order of the thirteen children as one sequence and is returned by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        #region Explicit cast operator
        /// <summary>
        /// Converts a raw XElement into this type through FmTypedServices.ToXTypedElement. It uses
        /// the MsgHead type manager instance, the same manager that the typed lists and
        /// IXMetaData.TypeManager use.
        /// </summary>
        public static explicit operator LegemiddelVirkestoff(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<LegemiddelVirkestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        #endregion

        /// <summary>
        /// Form code list captured by RemoveEmptyElementsAndElementsNotUsedInM1 and used there as
        /// the allowed set for LegemiddelformKort. It stays null until that method has run on this
        /// instance.
        /// </summary>
        private IList<CodedValue> allForms;

        /// <summary>
        /// Runs once for the type before its first use. The dictionary must exist before
        /// BuildElementDictionary adds to it, otherwise those Add calls would hit a null reference.
        /// </summary>
        static LegemiddelVirkestoff() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order of these entries defines the expected child order. A new child element
            // must be added here at its schema position and also in BuildElementDictionary, or the
            // two tables disagree.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        public LegemiddelVirkestoff() {
        }

        /// <summary>
        /// Each single-valued property below follows one pattern: the getter looks up the child by
        /// qualified name and casts or parses it, and the setter passes the value to SetElement
        /// under the same name. Atc holds a CV, and ILegemiddel.Atc reads only its V part.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public FM.Common.DataModel.Stds.CV Atc {
            get {
                return ((FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public string NavnFormStyrke {
            get {
                // Parsed as xs:string through FmTypedServices.ParseValue. The setter passes the
                // same built-in datatype, so written and read values use one conversion.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public FM.Common.DataModel.Stds.CS Reseptgruppe {
            get {
                return ((FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public FM.Common.DataModel.Stds.CV LegemiddelformKort {
            get {
                return ((FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Repeating child. The getter builds the wrapper when the field is null, so it never
        /// returns null and callers such as RefVilkar.Clear() need no null check. Each item is
        /// typed as an XML IDREF.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public IList<string> RefVilkar {
            get {
                if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefVilkarField;
            }
            set {
                // Assigning null only forgets the cached wrapper field. This setter does not touch
                // the XML children, and the next get builds a fresh wrapper over them.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    // On the first non-null assignment the wrapper is built from the given items
                    // with Initialize. Later assignments reuse the existing wrapper and let
                    // FmTypedServices.SetList replace its contents.
                    if ((this.RefVilkarField == null)) {
                        this.RefVilkarField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefVilkarField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public FM.Common.DataModel.Stds.CS Preparattype {
            get {
                return ((FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public FM.Common.DataModel.Stds.CS TypeSoknadSlv {
            get {
                return ((FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public System.Nullable<bool> Opioidsoknad {
            get {
                // An absent element reads as null rather than false, which keeps three states
                // apart: absent, true and false. Only a present element is parsed as xs:boolean.
                XElement e = GetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                if ((e == null)) {
                    return default(System.Nullable<bool>);
                }
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.Boolean>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern as RefVilkar, but its items are typed Refusjon objects
        /// resolved through the MsgHead type manager.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public IList<Refusjon> Refusjon {
            get {
                if ((this.RefusjonField == null)) {
                    this.RefusjonField = new XTypedList<Refusjon>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefusjonField;
            }
            set {
                if ((value == null)) {
                    this.RefusjonField = null;
                }
                else {
                    if ((this.RefusjonField == null)) {
                        this.RefusjonField = XTypedList<Refusjon>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Refusjon>(this.RefusjonField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public PakningByttegruppe PakningByttegruppe {
            get {
                return ((PakningByttegruppe)(GetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public AdministreringLegemiddel AdministreringLegemiddel {
            get {
                return ((AdministreringLegemiddel)(GetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Parsed with the xs:ID datatype. RefVilkar items are IDREF-typed, which in XML Schema
        /// terms refer to ID values.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public string Id {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        /// <summary>
        /// Follows the same lazy list pattern. GetInstanceForResept and
        /// RemoveEmptyElementsAndElementsNotUsedInM1 both empty it through Clear.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public IList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrke {
            get {
                if ((this.SortertVirkestoffMedStyrkeField == null)) {
                    this.SortertVirkestoffMedStyrkeField = new XTypedList<SortertVirkestoffMedStyrke>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.SortertVirkestoffMedStyrkeField;
            }
            set {
                if ((value == null)) {
                    this.SortertVirkestoffMedStyrkeField = null;
                }
                else {
                    if ((this.SortertVirkestoffMedStyrkeField == null)) {
                        this.SortertVirkestoffMedStyrkeField = XTypedList<SortertVirkestoffMedStyrke>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<SortertVirkestoffMedStyrke>(this.SortertVirkestoffMedStyrkeField, value);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the static dictionary itself, so any change made through this member is seen by
        /// every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this type in the forskrivning namespace, the same namespace used for
        /// every child name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        /// <summary>
        /// Reports that the type comes from an element declaration rather than from a named type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads write the underlying untyped XElement, so the output holds exactly
        /// what the properties have written into it.
        /// </summary>
        public void Save(String xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a typed instance through FmTypedServices, from a file path, a
        /// TextReader or an XML string.
        /// </summary>
        public static LegemiddelVirkestoff Load(String xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemiddelVirkestoff>(xmlFile);
        }
        
        public static LegemiddelVirkestoff Load(TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemiddelVirkestoff>(xmlFile);
        }
        
        public static LegemiddelVirkestoff Parse(String xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<LegemiddelVirkestoff>(xml);
        }
        
        /// <summary>
        /// Copies through FmTypedServices.CloneXTypedElement. GetInstanceForResept trims the result
        /// of this call, not this instance.
        /// </summary>
        public override XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each Add throws if a name is added twice, so every name must be unique. List children
        /// register their item type: String for RefVilkar, and Refusjon and
        /// SortertVirkestoffMedStyrke for their lists. Opioidsoknad registers Boolean rather than
        /// the nullable property type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Refusjon));
            localElementDictionary.Add(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PakningByttegruppe));
            localElementDictionary.Add(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(AdministreringLegemiddel));
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(SortertVirkestoffMedStyrke));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Exposes the same underlying element as Untyped, to satisfy IPrescribableObject.
        /// </summary>
        XElement IPrescribableObject.UnTyped {
            get {
                return this.Untyped;
            }
        }

        string ILegemiddel.Id {
            get {
                return this.Id;
            }
        }

        /// <summary>
        /// Fixed to Virkestoff for every instance of this class.
        /// </summary>
        MedicationType ILegemiddel.MedicationType {
            get {
                return MedicationType.Virkestoff;
            }
        }

        /// <summary>
        /// A missing Atc yields an empty string instead of null; otherwise the result is the V
        /// value of the CV.
        /// </summary>
        string ILegemiddel.Atc {
            get {
                return (Atc == null) ? string.Empty : Atc.V;
            }
        }

        CodedValue ILegemiddel.LegemiddelformKort {
            get {
                return this.LegemiddelformKort;
            }
        }

        string ILegemiddel.NavnFormStyrke {
            get {
                return this.NavnFormStyrke;
            }
        }

        bool? ILegemiddel.OpioidSoknad {
            get {
                return this.Opioidsoknad;
            }
        }

        /// <summary>
        /// Follows the same empty-string rule as ILegemiddel.Atc, here applied to the CS in
        /// Preparattype; ReseptGruppe below does the same.
        /// </summary>
        string ILegemiddel.PreparatType {
            get {
                return (Preparattype == null) ? string.Empty : Preparattype.V;
            }
        }

        /// <summary>
        /// False when Preparattype is absent. Otherwise the result comes from comparing the CS with
        /// CodingSystems.PreparationType.Vaksine, using whatever equality CS defines. The null test
        /// comes first, so an absent element yields false without reaching that comparison.
        /// </summary>
        bool ILegemiddel.IsVaccine {
            get {
                return Preparattype != null && Preparattype == CodingSystems.PreparationType.Vaksine;
            }
        }        

        /// <summary>
        /// Returns the same cached list as RefVilkar, not a copy.
        /// </summary>
        IList<string> ILegemiddel.ReferanseTilVilkar {
            get {
                return this.RefVilkar;
            }
        }

        string ILegemiddel.ReseptGruppe {
            get {
                return (Reseptgruppe == null) ? string.Empty : Reseptgruppe.V;
            }
        }

        CodedString ILegemiddel.SoknadsTypeSlv {
            get {
                return this.TypeSoknadSlv;
            }
        }

        IList<Refusjon> ILegemiddel.Refusjon {
            get {
                return this.Refusjon;
            }
        }

        PakningByttegruppe ILegemiddel.PakningByttegruppe {
            get {
                return this.PakningByttegruppe;
            }
        }

        AdministreringLegemiddel ILegemiddel.AdministreringLegemiddel {
            get {
                return this.AdministreringLegemiddel;
            }
        }

        /// <summary>
        /// Casts the result of the base Clone back to this type before returning it as ILegemiddel.
        /// </summary>
        ILegemiddel ILegemiddel.Clone()
        {
            return (LegemiddelVirkestoff)Clone();
        }

        /// <summary>
        /// Always null for this type.
        /// </summary>
        Uri ILegemiddel.SpcLink
        {
            get{ return null; }
        }

        /// <summary>
        /// Returns a trimmed copy and leaves this instance unchanged. The copy keeps Atc,
        /// NavnFormStyrke, Reseptgruppe, LegemiddelformKort, Preparattype, Opioidsoknad and Id, and
        /// it keeps TypeSoknadSlv unless that is NotApply. It loses Refusjon, RefVilkar,
        /// PakningByttegruppe, AdministreringLegemiddel and SortertVirkestoffMedStyrke.
        /// </summary>
        public LegemiddelVirkestoff GetInstanceForResept() {
            var clone = (LegemiddelVirkestoff)Clone();
            // Setting Refusjon to null only forgets the cached wrapper. The Refusjon children stay
            // in the XML until the Clear further down.
            clone.Refusjon = null;
            clone.RefVilkar.Clear();
            // A NotApply value is dropped and any other value is kept. When TypeSoknadSlv is
            // absent, the null test stops before the comparison.
            if (clone.TypeSoknadSlv != null && clone.TypeSoknadSlv == CodingSystems.Soknadstype.NotApply) {
                clone.TypeSoknadSlv = null;
            }

            // The getter rebuilds the wrapper whenever the field is null, so this test always
            // passes. Clear through that fresh wrapper empties the Refusjon children, and the last
            // assignment drops the wrapper again.
            if (clone.Refusjon != null) {
                clone.Refusjon.Clear();
                clone.Refusjon = null;
            }
            clone.PakningByttegruppe = null;
            clone.AdministreringLegemiddel = null;
            // Reading SortertVirkestoffMedStyrke creates the wrapper if it is missing, so this
            // Clear never hits a null list.
            clone.SortertVirkestoffMedStyrke.Clear();
            return clone;
        }

        /// <summary>
        /// Trims this instance in place, unlike GetInstanceForResept. Atc, Id, LegemiddelformKort,
        /// NavnFormStyrke and Reseptgruppe are each passed through a GetStripped helper and
        /// assigned back; the two coded ones are checked against a code list. Every other child is
        /// set to null or cleared.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            // Fetched from the CodingSystemsHelper instance on every call and stored in allForms
            // before it serves as the code list for LegemiddelformKort.
            allForms = CodingSystemsHelper.GetInstance().Form.All;
            AdministreringLegemiddel = null;
            Atc = this.GetStrippedValue(Atc);
            Id = this.GetStrippedValue(Id);
            LegemiddelformKort = this.GetStrippedFixedValue(LegemiddelformKort, allForms);
            NavnFormStyrke = this.GetStrippedValue(NavnFormStyrke);
            // Unlike GetInstanceForResept, this method removes Opioidsoknad, Preparattype and
            // TypeSoknadSlv unconditionally.
            Opioidsoknad = null;
            PakningByttegruppe = null;
            Preparattype = null;
            RefVilkar.Clear();
            // Refusjon never reads as null, so this branch always runs. As in
            // GetInstanceForResept, Clear empties the children before the wrapper field is
            // dropped.
            if (Refusjon != null) {
                Refusjon.Clear();
                Refusjon = null;
            }
            // Reseptgruppe is checked against the full prescription group code list instead of the
            // form list used above.
            Reseptgruppe = this.GetStrippedFixedValue(Reseptgruppe, CodingSystems.PrescriptionGroup.All);
            SortertVirkestoffMedStyrke.Clear();
            TypeSoknadSlv = null;
        }
    }
}

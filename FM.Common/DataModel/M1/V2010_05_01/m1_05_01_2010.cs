/*
 * Wraps an XML Resept element and its Instituert child as typed objects on the LINQ to XSD
 * library. Each XML-backed property reads or writes its child element by qualified name, all in
 * one namespace, on every access, so values live in the XML tree rather than in fields. Each class
 * builds a static map from child names to CLR types once, in its static constructor. It exposes
 * that map, its schema name and its type manager through explicit IXMetaData members the library
 * queries. Resept also has a cleanup pass that recurses into its complex children, and helpers
 * that report which optional children the ReseptDokLegemiddel and ReseptDokHandelsvare branches
 * hold.
 */
namespace FM.Common.DataModel.M1.V2010_05_01 {
    
    
    /// <summary>
    /// Typed view of the Resept element with sixteen child elements; it also implements IMessage.
    /// Its only field is the static name-to-type map, so all per-instance state is the underlying
    /// XElement.
    /// </summary>
    public class Resept : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IMessage {
        
        /// <summary>
        /// Shared by all instances. It maps each child element name to the CLR type its property
        /// exposes, is filled once in the static constructor, and is afterwards only read through
        /// LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement without reparsing text. The type manager passed here is the
        /// same one TypeManager reports, so both routes resolve nested element types the same way.
        /// </summary>
        public static explicit operator Resept(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Resept>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on the field; swapping these two lines would throw NullReferenceException. The
        /// language runs a static constructor once, before the type is first used.
        /// </summary>
        static Resept() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }

        /// <summary>
        /// Creates an empty Resept element with no children, so every property starts out with
        /// nothing to read until it is set.
        /// </summary>
        public Resept() {}

        /// <summary>
        /// Read and written as an xs:date, so only the date part appears in the XML text. Unlike
        /// the optional bool properties below, the getter has no branch for an absent element, so
        /// the value is handled as required.
        /// </summary>
        public System.DateTime Forskrivningsdato {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
        }

        /// <summary>
        /// Same xs:date handling as Forskrivningsdato, with the same lack of an absent-element
        /// branch.
        /// </summary>
        public System.DateTime Utloper {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
        }

        /// <summary>
        /// Optional flag: an absent element gives a Nullable with no value instead of false, so
        /// callers can tell an unstated flag from a false one.
        /// </summary>
        public System.Nullable<bool> Vernepliktig {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    if ((element == null)) {
                        return new System.Nullable<bool>();
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
        }

        /// <summary>
        /// Same pattern as Vernepliktig: a missing element yields null, and a present one is parsed
        /// as xs:boolean, whose text forms are true, false, 1 and 0.
        /// </summary>
        public System.Nullable<bool> SoktIndividRefusjon {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    if ((element == null)) {
                        return new System.Nullable<bool>();
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
        }

        public System.Nullable<bool> Frikort {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    if ((element == null)) {
                        return new System.Nullable<bool>();
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
        }

        public System.Nullable<bool> Vergeinnsynsreservasjon {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    if ((element == null)) {
                        return new System.Nullable<bool>();
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
        }

        public System.Nullable<bool> TilEgenPraksis {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    if ((element == null)) {
                        return new System.Nullable<bool>();
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
        }

        /// <summary>
        /// Typed as a bool flag with the same null-when-absent rule as the five properties above;
        /// BuildElementDictionary also maps it to bool.
        /// </summary>
        public System.Nullable<bool> RekvLegensNavn {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    if ((element == null)) {
                        return new System.Nullable<bool>();
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
        }

        /// <summary>
        /// Plain xs:string child. RemoveEmptyElementsAndElementsNotUsedInM1 reads this property and
        /// writes it back through GetStrippedValue, so its setter is part of the cleanup path too.
        /// </summary>
        public string RefNr {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
        }

        /// <summary>
        /// Child of the CV type from the Stds namespace. The getter wraps it through that type's
        /// explicit cast. The setter stores the typed element under this name with no simple-type
        /// datatype argument, unlike the scalar properties.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (FM.Common.DataModel.Stds.CV)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        /// <summary>
        /// IsLib, IsVaccine and Legemiddel all read through this property and its Forskrivning, and
        /// each tests both for null before going deeper.
        /// </summary>
        public ReseptDokLegemiddel ReseptDokLegemiddel {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (ReseptDokLegemiddel)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        /// <summary>
        /// IsNib and IsFib test this branch for its Naringsmiddel and MedForbMatr children
        /// respectively.
        /// </summary>
        public ReseptDokHandelsvare ReseptDokHandelsvare {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (ReseptDokHandelsvare)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        public Instituert Instituert {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (Instituert)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        /// <summary>
        /// EkspAnm, Instituert and Utlending follow the same child-wrapper pattern. The cleanup
        /// pass calls each one's own RemoveEmptyElementsAndElementsNotUsedInM1 when the getter
        /// returns non-null.
        /// </summary>
        public EkspAnm EkspAnm {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (EkspAnm)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        public Utlending Utlending {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (Utlending)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        /// <summary>
        /// Parsed as xs:dateTime, so unlike the two xs:date properties it keeps the time of day.
        /// Like them, it has no branch for an absent element.
        /// </summary>
        public System.DateTime OppdatertFest {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
        }
        
        /// <summary>
        /// Explicit interface member, so it is not visible on Resept itself. Every instance returns
        /// the same static dictionary object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of the element this class stands for. It uses the same namespace as every
        /// child name in the class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }

        /// <summary>
        /// Reports to the library that this class maps to a schema element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Points at the type manager from the MsgHead namespace, the same instance the explicit
        /// XElement cast uses, so typed lookups of nested elements go through one manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// All three Save overloads write Untyped, the XElement under the wrapper. What is saved is
        /// the current tree as it stands, whether or not the cleanup pass has run.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse create a new typed Resept over freshly read XML; they are the
        /// counterparts of the Save overloads.
        /// </summary>
        public static Resept Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Resept>(xmlFile);
        }

        public static Resept Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Resept>(xmlFile);
        }

        /// <param name="xml">A string that contains XML.</param>
        public static Resept Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Resept>(xml);
        }

        /// <summary>
        /// Creates a new deep copy of this element.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Resept>(this);
        }

        /// <summary>
        /// Adds one entry per XML-backed property: the CLR type the getter returns for scalars
        /// (DateTime, bool, string), or the wrapper class for complex children. Dictionary.Add
        /// throws ArgumentException on a repeated name, so a duplicate entry here would make the
        /// static constructor fail and the type unusable with TypeInitializationException.
        /// </summary>
        private static void BuildElementDictionary() {
            // All three date-valued children map to DateTime, even though two are xs:date and one
            // is xs:dateTime; only the getters and setters carry that difference.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utloper", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
            // The six flags map to bool, not bool?; the properties themselves handle nullability.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vernepliktig", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SoktIndividRefusjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Frikort", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TilEgenPraksis", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RekvLegensNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(ReseptDokLegemiddel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokHandelsvare", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(ReseptDokHandelsvare));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Instituert));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EkspAnm", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(EkspAnm));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlending", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Utlending));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OppdatertFest", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(System.DateTime));
        }

        /// <summary>
        /// Returns the library's default content model, so unlike Instituert no explicit child
        /// order is declared for Resept.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        /// <summary>
        /// Tidies the tree in two steps. First, RefNr and Spesialitet pass through GetStrippedValue
        /// and the results are written back through the setters. Then each complex child that is
        /// present runs its own pass, in this order: Instituert, EkspAnm, Utlending,
        /// ReseptDokHandelsvare, ReseptDokLegemiddel. The date and bool children are not touched.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            // Each assignment reads the current value, hands it with this element to
            // GetStrippedValue, and stores the result through the property setter.
            RefNr = XTypedElementExtensionMethods.GetStrippedValue(this, RefNr);
            Spesialitet = XTypedElementExtensionMethods.GetStrippedValue(this, Spesialitet);
            // A missing child gives null from the getter, so the check keeps the recursive call
            // off an absent element; the same guard repeats for each child below.
            if (this.Instituert != null) {
                this.Instituert.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            if (this.EkspAnm != null) {
                this.EkspAnm.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            if (this.Utlending != null) {
                this.Utlending.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            if (this.ReseptDokHandelsvare != null) {
                this.ReseptDokHandelsvare.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            if (this.ReseptDokLegemiddel != null) {
                this.ReseptDokLegemiddel.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
        }

        /// <summary>
        /// True when ReseptDokLegemiddel and its Forskrivning exist and at least one of four
        /// children is set: LegemiddelMerkevare, Legemiddelpakning, LegemiddelVirkestoff or
        /// Legemiddelblanding. Legemiddeldose is not among them, so a Forskrivning holding only
        /// Legemiddeldose gives false here, even though IsVaccine examines that child.
        /// </summary>
        public bool IsLib {
            get {
                if (this.ReseptDokLegemiddel != null && this.ReseptDokLegemiddel.Forskrivning != null) {
                    // The local keeps the four tests below from walking through two getters each.
                    FM.Common.DataModel.Forskrivning.V2010_04_01.Forskrivning forskrivning = this.ReseptDokLegemiddel.Forskrivning;
                    if (forskrivning.LegemiddelMerkevare != null || forskrivning.Legemiddelpakning != null || forskrivning.LegemiddelVirkestoff != null || forskrivning.Legemiddelblanding != null) {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True only when ReseptDokHandelsvare exists and has a Naringsmiddel child. The &amp;&amp;
        /// short-circuits, so a missing ReseptDokHandelsvare never reaches the second getter.
        /// </summary>
        public bool IsNib {
            get {
                return this.ReseptDokHandelsvare != null && this.ReseptDokHandelsvare.Naringsmiddel != null;
            }
        }

        /// <summary>
        /// Same shape as IsNib but for MedForbMatr. Nothing here makes IsNib and IsFib exclusive: a
        /// ReseptDokHandelsvare holding both children makes both true.
        /// </summary>
        public bool IsFib {
            get {
                return this.ReseptDokHandelsvare != null && this.ReseptDokHandelsvare.MedForbMatr != null;
            }
        }

        /// <summary>
        /// Decides from Forskrivning.Bruk first and falls back to Preparattype only when Bruk is
        /// absent. For example, Bruk set to any value other than Vaksine returns false at once,
        /// even if Legemiddelpakning.Preparattype is Vaksine. With Bruk missing and only
        /// LegemiddelVirkestoff present, marked Vaksine, the first three branches fail their null
        /// tests and the fourth sets true. A missing ReseptDokLegemiddel or Forskrivning gives
        /// false.
        /// </summary>
        public bool IsVaccine() {
            bool isVaccine = false;
            if (this.ReseptDokLegemiddel != null && this.ReseptDokLegemiddel.Forskrivning != null) {
                if (this.ReseptDokLegemiddel.Forskrivning.Bruk == CodingSystems.Legemiddelbruk.Vaksine) {
                    isVaccine = true;
                }
                else if ((object)this.ReseptDokLegemiddel.Forskrivning.Bruk == null) {
                    // Each else-if moves on when its child is absent or has another Preparattype,
                    // so the result is true if any of the four children is marked Vaksine.
                    // Legemiddelblanding is not examined.
                    if (this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null && this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Preparattype == CodingSystems.PreparationType.Vaksine) {
                        isVaccine = true;
                    }
                    else if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null && this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Preparattype == CodingSystems.PreparationType.Vaksine) {
                        isVaccine = true;
                    }
                    else if (this.ReseptDokLegemiddel.Forskrivning.Legemiddeldose != null && this.ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Preparattype == CodingSystems.PreparationType.Vaksine) {
                        isVaccine = true;
                    }
                    else if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null && this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Preparattype == CodingSystems.PreparationType.Vaksine) {
                        isVaccine = true;
                    }
                }
            }
            return isVaccine;
        }

        /// <summary>
        /// Picks the ILegemiddel by fixed priority: LegemiddelMerkevare, then Legemiddelpakning,
        /// then LegemiddelVirkestoff. Returns null when ReseptDokLegemiddel or Forskrivning is
        /// missing, and also when only Legemiddelblanding or Legemiddeldose is set; in the
        /// Legemiddelblanding case IsLib is true while this is null.
        /// </summary>
        public ILegemiddel Legemiddel {
            get {
                ILegemiddel legemiddel = null;
                if (this.ReseptDokLegemiddel != null && this.ReseptDokLegemiddel.Forskrivning != null) {
                    if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null) {
                        legemiddel = this.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;
                    }
                    else if (this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null) {
                        legemiddel = this.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning;
                    }
                    else if (this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null) {
                        legemiddel = this.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff;
                    }
                }
                return legemiddel;
            }
        }
    }

    /// <summary>
    /// Typed wrapper for the Instituert child of Resept, holding an Organisasjon and a Helseperson.
    /// Unlike Resept it declares an explicit sequence content model, and it does not implement
    /// IMessage.
    /// </summary>
    public class Instituert : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static name-to-type map for the two children, filled once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model built in the static constructor and handed to the library by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Same conversion as Resept's cast, using the same MsgHead type manager.
        /// </summary>
        public static explicit operator Instituert(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Instituert>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The map is allocated before BuildElementDictionary fills it; the content model is built
        /// afterwards and does not depend on it. The sequence lists Organisasjon before
        /// Helseperson.
        /// </summary>
        static Instituert() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))});
        }

        public Instituert() {}

        /// <summary>
        /// The getter wraps the child through Organisasjon's explicit cast.
        /// RemoveEmptyElementsAndElementsNotUsedInM1 tests the result for null before recursing.
        /// </summary>
        public Organisasjon Organisasjon {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (Organisasjon)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }

        public Helseperson Helseperson {
            get {
                    System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                    return (Helseperson)(element);
                }
            set {
                    SetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
                }
        }
        
        /// <summary>
        /// Same explicit IXMetaData members as in Resept, here naming Instituert and sharing the
        /// MsgHead type manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Instituert can be saved, loaded and parsed on its own, as a document whose root is this
        /// element.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }

        public static Instituert Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Instituert>(xmlFile);
        }

        public static Instituert Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Instituert>(xmlFile);
        }

        /// <param name="xml">A string that contains XML.</param>
        public static Instituert Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Instituert>(xml);
        }

        /// <summary>
        /// Creates a new deep copy of this element.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Instituert>(this);
        }

        /// <summary>
        /// Two entries, matching the two names in the content model; a repeated Add would throw and
        /// break the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Organisasjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(Helseperson));
        }

        /// <summary>
        /// Returns the sequence built in the static constructor, where Resept returns the default
        /// model.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Recurses into Helseperson first and Organisasjon second, each only when present.
        /// Instituert has no scalar children of its own to strip. Resept's cleanup calls this
        /// whenever Resept.Instituert is non-null.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            if (this.Helseperson != null) {
                this.Helseperson.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
            if (this.Organisasjon != null) {
                this.Organisasjon.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
        }
    }
}

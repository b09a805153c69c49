/*
 * Typed wrapper over an XML element named CAVE that reads and writes its child elements through
 * properties. Each property finds its child by qualified name in one shared schema namespace, then
 * converts it either with a built-in XSD datatype or with a generated element type. A static
 * dictionary maps every child name to its CLR type and is filled once by the static constructor.
 * The IXMetaData members hand that dictionary, the element's qualified name and the shared type
 * manager to the LINQ to XSD runtime. Instances come from the explicit conversion, Load or Parse,
 * and the Save overloads write the underlying untyped element back out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Xml.Serialization;
using FM.Common.DataModel.Stds;


namespace FM.Common.DataModel.EpjApi {
    /// <summary>
    /// Declares no instance fields, so property values live only in the wrapped XML element kept by
    /// the XTypedElement base. That is why every getter parses again on each read instead of
    /// caching a value.
    /// </summary>
    public class CAVE : XTypedElement, IXMetaData {

        /// <summary>
        /// Shared by all instances and filled once by BuildElementDictionary from the static
        /// constructor. The field initializer runs before the static constructor body, so the
        /// dictionary already exists when the first Add call is made. Keys are qualified element
        /// names and values are the CLR type each child maps to.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Converts an XML element to an instance of CAVE. No type validation is done.
        /// </summary>
        /// <param name="xe">
        /// The XML element to be converted into an instance.
        /// </param>
        /// <returns>
        /// An instance of CAVE.
        /// </returns>
        public static explicit operator CAVE(XElement xe) {
            // Goes through the shared LinqToXsdTypeManager instance, the same manager that
            // IXMetaData.TypeManager reports, so both paths resolve types against one manager.
            return XTypedServices.ToXTypedElement<CAVE>(xe, LinqToXsdTypeManager.Instance);
        }
    
        /// <summary>
        /// Runs once, before the type is first used, so the element dictionary is populated before
        /// any instance or IXMetaData member can read it.
        /// </summary>
        static CAVE() {
            BuildElementDictionary();
        }

        /// <summary>
        /// Starts with no children set, so the nullable Boolean properties read as null until they
        /// are assigned.
        /// </summary>
        public CAVE() : 
                base() {
        }
    
        /// <summary>
        /// The qualified name is rebuilt from a local name plus the shared namespace on every get
        /// and set, and the value is parsed with the XSD string datatype. The same local name is
        /// repeated in BuildElementDictionary, so renaming a child means changing both places.
        /// </summary>
        public string CAVEId {
            get {
                XElement elem = GetElement(XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<string>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
    
        /// <summary>
        /// Tells a missing element apart from false: when GetElement finds nothing, the getter
        /// returns null instead of parsing. A caller therefore sees three states: absent, true or
        /// false. Innaktiv and Avkreftet follow the same pattern.
        /// </summary>
        public System.Nullable<bool> HjelpestoffReaksjon {
            get {
                XElement elem = GetElement(XName.Get("HjelpestoffReaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return ((elem == null) ? 
                            default(System.Nullable<bool>) : 
                            new System.Nullable<bool>(XTypedServices.ParseValue<bool>(
                                elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            // Passes the nullable value on unchanged, together with the XSD boolean datatype that
            // governs how it is written as element text.
            set {
                SetElement(XName.Get("HjelpestoffReaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
    
        public string GrunnlagForCAVE {
            get {
                XElement elem = GetElement(XName.Get("GrunnlagForCAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<string>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("GrunnlagForCAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
    
        /// <summary>
        /// Not nullable, unlike the Boolean flags. The value is converted with the XSD date
        /// datatype rather than dateTime.
        /// </summary>
        public System.DateTime RegisteringsDato {
            get {
                XElement elem = GetElement(XName.Get("RegisteringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<System.DateTime>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(XName.Get("RegisteringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
    
        public string Signatur {
            get {
                XElement elem = GetElement(XName.Get("Signatur", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return XTypedServices.ParseValue<string>(
                            elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Signatur", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
    
        public System.Nullable<bool> Innaktiv {
            get {
                XElement elem = GetElement(XName.Get("Innaktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return ((elem == null) ? 
                            default(System.Nullable<bool>) : 
                            new System.Nullable<bool>(XTypedServices.ParseValue<bool>(
                                elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set {
                SetElement(XName.Get("Innaktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
    
        /// <summary>
        /// A complex child is read by casting the XElement from GetElement to its generated type.
        /// It is stored with SetElement without a datatype, because the value is itself a typed
        /// element. Virkestoff, ATC, Reaksjon, Kilde, Alvorlighetsgrad, Sannsynlighet and Oppdaget
        /// use the same pattern.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return ((LegemiddelMerkevare)(GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
    
        public Virkestoff Virkestoff {
            get {
                return ((Virkestoff)(GetElement(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
    
        public ATC ATC {
            get {
                return ((ATC)(GetElement(XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
    
        /// <summary>
        /// Reaksjon, Kilde and Sannsynlighet all use CV and differ only by element name, so the
        /// name given to GetElement and SetElement is the only thing that separates them.
        /// </summary>
        public CV Reaksjon {
            get {
                return ((CV)(GetElement(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
    
        public CV Kilde {
            get {
                return ((CV)(GetElement(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

       
        /// <summary>
        /// Typed as CS, not CV, which matches the typeof(CS) entry registered for this name in
        /// BuildElementDictionary.
        /// </summary>
        public CS Alvorlighetsgrad {
            get {
                return ((CS)(GetElement(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
    
        public CV Sannsynlighet {
            get {
                return ((CV)(GetElement(XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
    
        public System.Nullable<bool> Avkreftet {
            get {
                XElement elem = GetElement(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                return ((elem == null) ? 
                            default(System.Nullable<bool>) : 
                            new System.Nullable<bool>(XTypedServices.ParseValue<bool>(
                                elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set {
                SetElement(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
    
        public Oppdaget Oppdaget {
            get {
                return ((Oppdaget)(GetElement(XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Returns the static field itself, so every instance reports the same dictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }
    
        /// <summary>
        /// Qualified name CAVE, in the same namespace as every child property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
    
        /// <summary>
        /// Marks the type as coming from a schema element declaration rather than from a named
        /// schema type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return ((ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance));
            }
        }

        /// <summary>
        /// All three Save overloads write Untyped, the wrapped element, so the output reflects
        /// every property set up to that point.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
    
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
    
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
    
        /// <summary>
        /// Load and Parse build a new instance from a file path, a reader or an XML string through
        /// XTypedServices, with CAVE as the target type.
        /// </summary>
        public static CAVE Load(string xmlFile) {
            return XTypedServices.Load<CAVE>(xmlFile);
        }
    
        public static CAVE Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<CAVE>(xmlFile);
        }
    
        public static CAVE Parse(string xml) {
            return XTypedServices.Parse<CAVE>(xml);
        }
    
        /// <summary>
        /// Hands the work to XTypedServices.CloneXTypedElement and returns the result typed as the
        /// base class, so callers cast it back to CAVE.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
    
        /// <summary>
        /// Registers fifteen children with their CLR types, one for each property. Dictionary.Add
        /// throws on a duplicate key, so a name listed twice would make the static constructor, and
        /// with it the first use of CAVE, fail with a TypeInitializationException.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Registered as bool rather than bool?, even though the property exposes
            // Nullable<bool>. The entry records the element's value type, and the getter deals
            // with a missing element on its own.
            localElementDictionary.Add(XName.Get("HjelpestoffReaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("GrunnlagForCAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("RegisteringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Signatur", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Innaktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LegemiddelMerkevare));
            localElementDictionary.Add(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Virkestoff));
            localElementDictionary.Add(XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ATC));
            localElementDictionary.Add(XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CV));
            localElementDictionary.Add(XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CV));
            localElementDictionary.Add(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CS));
            localElementDictionary.Add(XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CV));
            localElementDictionary.Add(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Oppdaget));
        }
    
        /// <summary>
        /// Returns ContentModelEntity.Default instead of a sequence or choice built for this type,
        /// unlike Legemiddel and StruktutertReseptHistorikk, which construct one in their static
        /// constructors.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}

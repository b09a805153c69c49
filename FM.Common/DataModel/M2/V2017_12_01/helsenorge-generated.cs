/*
 * Wraps XElement trees from the eresept m2 2017-12-01 namespace in typed classes built on
 * LinqToXsd's XTypedElement. There are four classes: Organisasjon, Helseperson, Instituert, which
 * holds one of each of the first two, and typeSoknadLegemiddel, which holds two repeated child
 * lists and one single child. Properties read and write child elements by qualified name through
 * GetElement and SetElement. The wrapped XML is therefore the only per-instance state, apart from
 * the cached list views in typeSoknadLegemiddel. Each static constructor builds a shared map from
 * child name to CLR type, and three of them also build a sequence content model; the library reads
 * both through the explicit IXMetaData members. Casting from XElement, loading, parsing, saving
 * and cloning are all delegated to FmTypedServices, using the MsgHead V2006_05_24
 * LinqToXsdTypeManager instance.
 */
namespace FM.Common.DataModel.M2.V2017_12_01 {
    using VALMEBEX = global::FM;
    
    /// <summary>
    /// Typed view of an element whose children are HerId, Inst, Dept and InstitusjonsID, in that
    /// sequence. No instance field stores a value, so a change made through a property is at once
    /// visible in Untyped and in anything Save writes.
    /// </summary>
    public class Organisasjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. It maps each child
        /// name to the CLR type the library uses when it wraps that child, and is exposed through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model of the four children, built in the static constructor and returned by
        /// GetContentModel. All instances share this one object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Enables explicit cast from <see cref="System.Xml.Linq.XElement"/> to <see cref="Organisasjon"/>.
        /// </summary>
        public static explicit operator Organisasjon(System.Xml.Linq.XElement xe) {
            // Uses the same MsgHead V2006_05_24 type manager instance that the TypeManager
            // property returns, so a cast and the metadata resolve child types through one
            // manager.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices
                .ToXTypedElement<Organisasjon>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Organisasjon() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it. Swapping these lines would raise a null reference inside the
            // type initializer, and every later use of the class would then throw
            // TypeInitializationException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // These four names must match the keys added in BuildElementDictionary and the names
            // the properties use. A name spelled differently here would describe a child that no
            // property reads.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HerId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Inst", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Dept", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))});
        }
        
        public Organisasjon() {
        }
        
        public VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident HerId {
            get {
                // Casts whatever GetElement returns for HerId to Ident. The cast only succeeds
                // because the dictionary entry for HerId tells the library to wrap that child as
                // Ident.
                return ((VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident)(this.GetElement(System.Xml.Linq.XName.Get("HerId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("HerId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        public string Inst {
            get {
                // A simple text child is read with the built-in xs:string datatype, so the getter
                // returns the element's text rather than a wrapper object.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Inst", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes with the same xs:string datatype the getter reads with, so a value set
                // here reads back unchanged through Inst.
                this.SetElement(System.Xml.Linq.XName.Get("Inst", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Handles strings exactly as Inst does; only the child name Dept differs.
        /// </summary>
        public string Dept {
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Dept", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Dept", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// A complex child, handled like HerId but typed as CV. Its dictionary entry maps it to CV,
        /// which is what makes the cast in the getter succeed.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CV InstitusjonsID {
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        /// <summary>
        /// These members are explicit interface implementations, so the schema metadata stays off
        /// the public surface and the library reaches it only through IXMetaData.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element. Instituert registers a child under this same
                // name in the same namespace and maps it to this class.
                return System.Xml.Linq.XName.Get("Organisasjon", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin marks this class as standing for a named element. Compare
                // typeSoknadLegemiddel, which reports Local.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload passes Untyped, the wrapped XElement, so the output is the live tree
        /// including all edits made through the properties.
        /// </summary>
        public void Save(string xmlFile) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse are generic over Organisasjon, so FmTypedServices hands back this class
        /// directly rather than a base XTypedElement that callers would have to cast.
        /// </summary>
        public static Organisasjon Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Organisasjon>(xmlFile);
        }

        public static Organisasjon Load(System.IO.TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Organisasjon>(xmlFile);
        }

        public static Organisasjon Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Organisasjon>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copy logic lives in FmTypedServices. The generic argument makes the result an
            // Organisasjon, although the declared return type is XTypedElement.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Organisasjon>(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, so each name may appear only once or the
            // static constructor fails. Text children map to System.String and complex children to
            // their wrapper classes.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HerId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Inst", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Dept", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the one static model built in the static constructor, so every instance
            // reports the same child order.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Same pattern as Organisasjon, for children HprId, Fornavn, Etternavn and Spesialitet. It
    /// adds a constructor that fills the name and id children in one call.
    /// </summary>
    public class Helseperson : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Per-class map from child name to CLR type, shared by all instances. It is filled once in
        /// the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Enables explicit cast from <see cref="System.Xml.Linq.XElement"/> to <see cref="Helseperson"/>.
        /// </summary>
        public static explicit operator Helseperson(System.Xml.Linq.XElement xe)
        {
            // Converts through FmTypedServices with the shared MsgHead type manager, as the
            // Organisasjon cast does.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices
                .ToXTypedElement<Helseperson>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Helseperson()
        {
            // Must come before BuildElementDictionary, which only adds to the dictionary;
            // reversing the order fails the type initializer.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Lists the four children in the same order that BuildElementDictionary adds them and
            // the properties declare them.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HprId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fornavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Etternavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Spesialitet", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))});
        }

        public Helseperson()
        {
        }

        public VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident HprId
        {
            get
            {
                // Reference cast to Ident. It relies on the HprId dictionary entry so that the
                // library wraps the child as Ident.
                return ((VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident)(this.GetElement(System.Xml.Linq.XName.Get("HprId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("HprId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }

        public string Fornavn
        {
            get
            {
                // Read as xs:string text, in the same way as Organisasjon.Inst.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string Etternavn
        {
            get
            {
                // Same string handling as Fornavn, for the Etternavn child.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public VALMEBEX.Common.DataModel.Stds.CV Spesialitet
        {
            get
            {
                // Complex CV child, read and written like InstitusjonsID in Organisasjon.
                return ((VALMEBEX.Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified element name. Instituert uses this same name for its second child and
                // maps it to this class.
                return System.Xml.Linq.XName.Get("Helseperson", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same manager instance as the cast operator above, so metadata and conversions
                // agree.
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Writes the live wrapped tree, including every edit made through the properties.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Helseperson Load(string xmlFile)
        {
            // Both Load overloads and Parse return a Helseperson directly because FmTypedServices
            // is called with this class as the type argument.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Helseperson>(xmlFile);
        }

        public static Helseperson Load(System.IO.TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Helseperson>(xmlFile);
        }

        public static Helseperson Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Helseperson>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Clone is delegated to FmTypedServices; the generic argument fixes the runtime type
            // of the result as Helseperson.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Helseperson>(this);
        }

        private static void BuildElementDictionary()
        {
            // Four unique keys; a duplicate would make Add throw inside the static constructor.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HprId", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fornavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Etternavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(System.String));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Spesialitet", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// C# runs the static constructor before the first instance, so the metadata exists before
        /// these setters run. Spesialitet is left unset. The assignments run Fornavn, Etternavn,
        /// HprId, while the schema sequence starts with HprId; placing each child is left to
        /// SetElement. Example: new Helseperson("a", "b", "123") writes "a" to Fornavn, "b" to
        /// Etternavn, and sets HprId to an Ident built from "123" and the Hpr code.
        /// </summary>
        public Helseperson(string firstName, string lastName, string hprId)
        {
            Fornavn = firstName;
            Etternavn = lastName;
            // The second Ident argument comes from whatever conversion to CV is defined for
            // CodingSystems.Identity.Hpr, applied by this explicit cast.
            HprId = new VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident(hprId, (VALMEBEX.Common.DataModel.Stds.CV)CodingSystems.Identity.Hpr);
        }
    }
}

namespace FM.Common.DataModel.M2.V2017_12_01 {
    using VALMEBEX = global::FM;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Groups two typed children, an Organisasjon followed by a Helseperson. Its properties return
    /// the wrappers defined above, so callers can chain into them, for example
    /// Instituert.Helseperson.Fornavn.
    /// </summary>
    public class Instituert : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Maps the two child names to the sibling classes Organisasjon and Helseperson.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Enables explicit cast from <see cref="System.Xml.Linq.XElement"/> to <see cref="Instituert"/>.
        /// </summary>
        public static explicit operator Instituert(System.Xml.Linq.XElement xe) {
            // Conversion runs through FmTypedServices with the shared MsgHead type manager.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices
                .ToXTypedElement<Instituert>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Instituert() {
            // Must precede BuildElementDictionary, as in the other static constructors.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence puts Organisasjon first and Helseperson second.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Helseperson", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))});
        }

        public Instituert() {
        }

        public Organisasjon Organisasjon {
            get {
                // The cast to Organisasjon works because BuildElementDictionary maps this child
                // name to typeof(Organisasjon).
                return ((Organisasjon)(this.GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }

        public Helseperson Helseperson {
            get {
                // Relies on the Helseperson entry in the dictionary in the same way.
                return ((Helseperson)(this.GetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element in the m2 2017-12-01 namespace.
                return System.Xml.Linq.XName.Get("Instituert", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile) {
            // Save, Load and Parse follow the same FmTypedServices delegation as the other two
            // element classes.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Instituert Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Instituert>(xmlFile);
        }

        public static Instituert Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Instituert>(xmlFile);
        }

        public static Instituert Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Instituert>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The generic argument makes the clone an Instituert at runtime.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Instituert>(this);
        }

        private static void BuildElementDictionary() {
            // These two entries are what tie the child names to the sibling wrapper classes, so
            // GetElement can return typed objects.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(Organisasjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(Helseperson));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// A Local type with two repeatable children held as XTypedList views and one single CV child
    /// between them. It has no content model, and no Save, Load or Parse, unlike the three element
    /// classes above.
    /// </summary>
    public class typeSoknadLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Cached list view, null until the getter first runs or a non-null list is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<TidligereBehandling> TidligereBehandlingField;

        /// <summary>
        /// Holds the three child-name-to-type entries; this class has no content model field.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Enables explicit cast from <see cref="System.Xml.Linq.XElement"/> to <see cref="typeSoknadLegemiddel"/>.
        /// </summary>
        public static explicit operator typeSoknadLegemiddel(System.Xml.Linq.XElement xe) {
            // Even this Local type can be cast from an XElement through the shared type manager.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices
                .ToXTypedElement<typeSoknadLegemiddel>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static typeSoknadLegemiddel() {
            // Only the dictionary is built here, because GetContentModel returns the library
            // default instead of a stored model.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }

        public typeSoknadLegemiddel() {
        }

        public System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel {
            get {
                // On first access the getter builds an XTypedList bound to this element, the type
                // manager and the OmsoktLegemiddel name. From then on the getter never returns
                // null, and the list reads and writes those children of this element.
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = new Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                return this.OmsoktLegemiddelField;
            }
            set {
                // Assigning null only drops the cached view; this line leaves the XML children
                // alone. The next get builds a fresh view over whatever children exist.
                if ((value == null)) {
                    this.OmsoktLegemiddelField = null;
                }
                else {
                    if ((this.OmsoktLegemiddelField == null)) {
                        // With no view cached yet, XTypedList.Initialize builds one bound to this
                        // element from the supplied items.
                        this.OmsoktLegemiddelField = Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                    }
                    else {
                        // With a view already cached, the same list object is kept and the new
                        // items are handed to FmTypedServices.SetList.
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OmsoktLegemiddel>(this.OmsoktLegemiddelField, value);
                    }
                }
            }
        }

        public VALMEBEX.Common.DataModel.Stds.CV IngenTidlBehandling {
            get {
                // A single optional CV child between the two lists, read and written through
                // GetElement and SetElement like the other complex children.
                return ((VALMEBEX.Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }

        public System.Collections.Generic.IList<TidligereBehandling> TidligereBehandling {
            get {
                if ((this.TidligereBehandlingField == null)) {
                    // Same lazy creation as OmsoktLegemiddel, bound to the TidligereBehandling
                    // name.
                    this.TidligereBehandlingField = new Xml.Schema.Linq.XTypedList<TidligereBehandling>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                }
                return this.TidligereBehandlingField;
            }
            set {
                if ((value == null)) {
                    // As with the other list, null only clears the cached view.
                    this.TidligereBehandlingField = null;
                }
                else {
                    if ((this.TidligereBehandlingField == null)) {
                        // First non-null assignment builds the view from the given items.
                        this.TidligereBehandlingField = Xml.Schema.Linq.XTypedList<TidligereBehandling>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
                    }
                    else {
                        // Later assignments reuse the cached list through SetList.
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<TidligereBehandling>(this.TidligereBehandlingField, value);
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Reports typeSoknadLegemiddel as its schema name, unlike the element classes,
                // which report the names their instances appear under.
                return System.Xml.Linq.XName.Get("typeSoknadLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Local origin marks a type declared inside another schema definition rather than
                // a named top-level element.
                return Xml.Schema.Linq.SchemaOrigin.Local;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Calls the non-generic CloneXTypedElement overload, whereas the other three classes
            // pass their own type as the generic argument.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary() {
            // Three unique keys, in the same order as the properties. Add would throw on a
            // duplicate.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(OmsoktLegemiddel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("IngenTidlBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(TidligereBehandling));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the library's shared ContentModelEntity.Default, so this class registers no
            // child sequence of its own.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

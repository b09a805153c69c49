/*
 * Typed wrappers for two XML elements of one schema namespace, plus a holder for a whole document.
 * Organisasjon and Helseperson keep their child elements inside an underlying XElement. Property
 * getters read a named child through GetElement and setters write it through SetElement. Static
 * tables, built once per type, map child names to CLR types and list the children in schema order.
 * Implicit conversions turn the same-named classes of three sibling namespaces into these types,
 * and Helseperson's HprId may be rebuilt or repaired on the way in. XRootNamespace loads or parses
 * a document, resolves its root element to one typed object through a type manager, and saves the
 * document back.
 */
namespace FM.Common.DataModel.M25.V2013_10_08
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    /// <summary>
    /// Holds four child elements under the element that SchemaName reports. The child-name table
    /// and content model are exposed through the explicit IXMetaData members below.
    /// </summary>
    public class Organisasjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Maps each child element name to the CLR type its property returns. It is filled once by
        /// BuildElementDictionary in the static constructor and shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the four child names in schema order. It is shared by every instance and
        /// returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as an Organisasjon through FmTypedServices. It uses the same
        /// type manager instance that TypeManager reports.
        /// </summary>
        public static explicit operator Organisasjon(System.Xml.Linq.XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Organisasjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Runs once before first use. The dictionary must exist before BuildElementDictionary adds
        /// to it. The sequence lists the order HerId, Inst, Dept, InstitusjonsID.
        /// </summary>
        static Organisasjon()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                        new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))});;
        }
        
        public Organisasjon()
        {
        }
        
        /// <summary>
        /// Typed child: the getter casts whatever GetElement returns for this qualified name, and
        /// the setter stores the value under the same name.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HerId {
            get {
                return (FM.Common.DataModel.Felleskomponent.V1.Ident)this.GetElement(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// String child: the getter converts the child's text with the built-in XML Schema string
        /// datatype through FmTypedServices.ParseValue. The setter writes with the same datatype,
        /// so both directions agree.
        /// </summary>
        public string Inst {
            get {
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same string handling as Inst, for the Dept child.
        /// </summary>
        public string Dept {
            get {
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Typed child read by cast and written under the same qualified name, like HerId.
        /// </summary>
        public FM.Common.DataModel.Stds.CV InstitusjonsID {
            get {
                return (FM.Common.DataModel.Stds.CV)this.GetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Hands out the shared static dictionary, so every instance returns the same object and a
        /// change to it would affect all of them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this type is bound to, in the same namespace as every
        /// child name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same manager instance as the explicit XElement conversion and the root resolution in
        /// XRootNamespace use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the XElement behind this object, through
        /// FmTypedServices.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse delegate to FmTypedServices with Organisasjon as the target type.
        /// </summary>
        public static Organisasjon Load(string xmlFile)
        {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }
        
        public static Organisasjon Parse(string xml)
        {
            return FmTypedServices.Parse<Organisasjon>(xml);
        }
        
        /// <summary>
        /// Copies through FmTypedServices.CloneXTypedElement rather than the base implementation.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each entry pairs a child name with its property type. Dictionary.Add throws on a
        /// repeated key, so each name may appear here only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Converts the M251 counterpart by assigning each of the four properties through the
        /// setters above. HerId and InstitusjonsID are assigned directly, so the compiler requires
        /// the source properties to be of, or implicitly convertible to, the types used here.
        /// </summary>
        public static implicit operator Organisasjon(
            DataModel.M251.V2013_10_08.Organisasjon organisasjon)
        {

            if (organisasjon == null)
            {
                // Returning null keeps a missing source missing instead of producing an empty
                // Organisasjon.
                return null;
            }

            return new Organisasjon
            {
                HerId = organisasjon.HerId,
                Inst = organisasjon.Inst,
                Dept = organisasjon.Dept,
                InstitusjonsID = organisasjon.InstitusjonsID
            };
        }

        /// <summary>
        /// Same property-by-property copy as the M251 conversion, for the M252 counterpart.
        /// </summary>
        public static implicit operator Organisasjon(
            DataModel.M252.V2013_10_08.Organisasjon organisasjon)
        {

            if (organisasjon == null)
            {
                return null;
            }

            return new Organisasjon
            {
                HerId = organisasjon.HerId,
                Inst = organisasjon.Inst,
                Dept = organisasjon.Dept,
                InstitusjonsID = organisasjon.InstitusjonsID
            };
        }

        /// <summary>
        /// Same copy again, for the M253 counterpart.
        /// </summary>
        public static implicit operator Organisasjon(
            DataModel.M253.V2013_10_08.Organisasjon organisasjon)
        {

            if (organisasjon == null)
            {
                return null;
            }

            return new Organisasjon
            {
                HerId = organisasjon.HerId,
                Inst = organisasjon.Inst,
                Dept = organisasjon.Dept,
                InstitusjonsID = organisasjon.InstitusjonsID
            };
        }


    }

    /// <summary>
    /// Built the same way as Organisasjon, with HprId, Fornavn, Etternavn and Spesialitet as
    /// children. It differs in its conversions, which may rebuild or repair HprId.
    /// </summary>
    public class Helseperson : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Helseperson(System.Xml.Linq.XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Helseperson>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Creates the dictionary before filling it and fixes the sequence HprId, Fornavn,
        /// Etternavn, Spesialitet.
        /// </summary>
        static Helseperson()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                        new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))});;
        }
        
        public Helseperson()
        {
        }
        
        /// <summary>
        /// Typed child read by cast and written under the same qualified name. The conversions
        /// below are the only places that rebuild or repair it.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HprId {
            get {
                return (FM.Common.DataModel.Felleskomponent.V1.Ident)this.GetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// String child read and written with the built-in schema string datatype, as Etternavn is
        /// below.
        /// </summary>
        public string Fornavn {
            get {
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Etternavn {
            get {
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Typed child read by cast and written under the same qualified name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                return (FM.Common.DataModel.Stds.CV)this.GetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save, Load, Parse and Clone delegate to FmTypedServices exactly as in Organisasjon.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Helseperson Load(string xmlFile)
        {
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        public static Helseperson Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        public static Helseperson Parse(string xml)
        {
            return FmTypedServices.Parse<Helseperson>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Keys must be unique, because Dictionary.Add throws on a repeat.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Unlike the M252 and M253 conversions, this one rebuilds HprId. Only the source Id is
        /// kept, and the type is always set from CodingSystems.Identity.Hpr. The source HprId must
        /// be non-null, since its Id is read directly. The other three properties are copied as
        /// they are.
        /// </summary>
        public static implicit operator Helseperson(
            DataModel.M251.V2013_10_08.Helseperson helseperson)
        {
            if (helseperson == null)
            {
                return null;
            }

            return new Helseperson
            {
                HprId = new DataModel.Felleskomponent.V1.Ident(helseperson.HprId.Id, (DataModel.Stds.CV)CodingSystems.Identity.Hpr),
                Fornavn = helseperson.Fornavn,
                Etternavn = helseperson.Etternavn,
                Spesialitet = helseperson.Spesialitet
            };
        }

        /// <summary>
        /// Returns the ident unchanged when it is null or fully filled in, and otherwise passes it
        /// to TryAutoCorrect. For example, Id "123" with a TypeId whose DN is blank counts as
        /// invalid and is passed on. Id "123" with no TypeId at all passes straight through,
        /// because a null TypeId is not treated as invalid.
        /// </summary>
        private static DataModel.Felleskomponent.V1.Ident GetStrippedValue(FM.Common.DataModel.Felleskomponent.V1.Ident ident)
        {
            if (!IsPresentButInvalidOrEmpty(ident))
            {
                return ident;
            }
            return TryAutoCorrect(ident);
        }

        /// <summary>
        /// Works on the same ident it returns. When the TypeId has a non-blank DN or V,
        /// CodingSystems.Identity.FromTypeIdOrNull looks for a known identity, and a match replaces
        /// TypeId. With no match, or with both DN and V blank, TypeId stays as it was. The Id is
        /// never touched here, so an ident that arrives with a blank Id leaves with a blank Id.
        /// </summary>
        private static DataModel.Felleskomponent.V1.Ident TryAutoCorrect(FM.Common.DataModel.Felleskomponent.V1.Ident ident)
        {
            if (!string.IsNullOrWhiteSpace(ident?.TypeId?.DN)
                || !string.IsNullOrWhiteSpace(ident?.TypeId?.V))
            {
                // Converts TypeId to the MsgHead CV type that the lookup takes.
                var potentialAutoCorrected = CodingSystems.Identity.FromTypeIdOrNull((DataModel.MsgHead.V2006_05_24.CV)ident.TypeId);
                if (potentialAutoCorrected != null)
                {
                    // The replacement lands on the caller's ident object itself, since no new
                    // ident is created.
                    ident.TypeId = potentialAutoCorrected;
                }
            }
            return ident;
        }

        /// <summary>
        /// True only for a present ident whose Id is blank, or whose TypeId is present with a blank
        /// part. A null ident gives false, so null passes through GetStrippedValue untouched.
        /// </summary>
        private static bool IsPresentButInvalidOrEmpty(FM.Common.DataModel.Felleskomponent.V1.Ident ident)
        {
            return ident != null
                && (string.IsNullOrWhiteSpace(ident.Id) || IsPresentButInvalidOrEmpty(ident.TypeId));
        }

        /// <summary>
        /// Null counts as valid here. A present value is invalid if any of V, DN or S is null,
        /// empty or whitespace.
        /// </summary>
        private static bool IsPresentButInvalidOrEmpty(FM.Common.DataModel.Stds.CV cv)
        {
            return cv != null
                    && (string.IsNullOrWhiteSpace(cv.V)
                        || string.IsNullOrWhiteSpace(cv.DN)
                        || string.IsNullOrWhiteSpace(cv.S));
        }

        /// <summary>
        /// Copies the M252 counterpart, passing HprId through GetStrippedValue so that a partly
        /// filled type may be repaired. The other properties are copied as they are.
        /// </summary>
        public static implicit operator Helseperson(
            DataModel.M252.V2013_10_08.Helseperson helseperson)
        {
            if (helseperson == null)
            {
                return null;
            }
            return new Helseperson
                   {
                       HprId = GetStrippedValue(
                           helseperson.HprId
                           ),
                       Fornavn = helseperson.Fornavn,
                       Etternavn = helseperson.Etternavn,
                       Spesialitet = helseperson.Spesialitet
                   };
        }

        /// <summary>
        /// Same as the M252 conversion, for the M253 counterpart.
        /// </summary>
        public static implicit operator Helseperson(
            DataModel.M253.V2013_10_08.Helseperson helseperson)
        {
            if (helseperson == null)
            {
                return null;
            }
            return new Helseperson
            {
                HprId = GetStrippedValue(
                    helseperson.HprId
                ),
                Fornavn = helseperson.Fornavn,
                Etternavn = helseperson.Etternavn,
                Spesialitet = helseperson.Spesialitet
            };
        }
    }
    
    /// <summary>
    /// Pairs a whole XML document with the typed object for its root element. Each accessor below
    /// casts the single stored root with as, so any accessor whose type the root is not returns
    /// null.
    /// </summary>
    public class XRootNamespace
    {
        
        /// <summary>
        /// The document that Save writes. Every public constructor sets it, and so do Load and
        /// Parse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed view of the root element, taken from the constructor argument or resolved through
        /// the type manager after reading.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;

        public DataModel.M25.V2013_10_08.LegemidlerIBruk LegemidlerIBruk => this.rootObject as LegemidlerIBruk;

        public DataModel.M25.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB => this.rootObject as EnkeltoppforingLIB;

        public DataModel.M25.V2013_10_08.Rolle Rolle => this.rootObject as Rolle;

        public SisteUtlevering SisteUtlevering => this.rootObject as SisteUtlevering;

        public Pakkeinfo Pakkeinfo => this.rootObject as Pakkeinfo;

        public Seponering Seponering => this.rootObject as Seponering;

        public Sporsmal Sporsmal => this.rootObject as Sporsmal;

        public Organisasjon Organisasjon => this.rootObject as Organisasjon;

        public Helseperson Helseperson => this.rootObject as Helseperson;



        /// <summary>
        /// Used only by Load and Parse, which fill both fields before returning.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        /// <summary>
        /// Each public constructor puts the given object's underlying XElement into a new XDocument
        /// and keeps the typed object as the root. A null argument throws NullReferenceException
        /// when Untyped is read.
        /// </summary>
        public XRootNamespace(DataModel.M25.V2013_10_08.LegemidlerIBruk root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(DataModel.M25.V2013_10_08.EnkeltoppforingLIB root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(DataModel.M25.V2013_10_08.Rolle root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(SisteUtlevering root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Pakkeinfo root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Seponering root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Sporsmal root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Organisasjon root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Helseperson root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// The document as loaded or built, which is what every Save overload writes.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Every Load and Parse overload takes the same steps. It reads the document, then resolves
        /// the root element with the shared type manager. It throws LinqToXsdException when that
        /// returns null, so a returned XRootNamespace always holds a non-null root object.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        /// <summary>
        /// LoadOptions pass straight to XDocument.Load, for example to keep whitespace or line
        /// information; resolution is unchanged.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        /// <summary>
        /// Reads from a TextReader, then resolves and checks the root as the file overloads do.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        /// <summary>
        /// Reads from an XmlReader, with the same root resolution and null check.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        /// <summary>
        /// Parses XML text instead of reading a file or stream; resolution and error handling match
        /// Load.
        /// </summary>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement e = FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((e == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = e;
            return root;
        }
        
        /// <summary>
        /// Save overloads write the stored XDocument, passing any SaveOptions through; the typed
        /// root object is not consulted.
        /// </summary>
        public virtual void Save(string fileName)
        {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            this.doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
    }
}

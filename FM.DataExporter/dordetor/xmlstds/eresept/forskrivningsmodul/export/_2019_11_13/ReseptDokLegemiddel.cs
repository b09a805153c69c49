/*
 * Maps one element of the e-prescription export schema namespace onto a typed LINQ to XSD object
 * over an XElement tree, and converts a stored M1 record into that object. Each property reads or
 * writes one named child in a single fixed namespace. Simple values go through XTypedServices
 * parsing, while CS, CV, PQ and the nested wrapper types are cast from the child element. The
 * static constructor fills the element-to-type dictionary and the sequence content model once. The
 * IXMetaData members then hand both, together with the schema name, to the shared type manager.
 * FromReseptDok builds a new instance through the property setters, calling the sibling types'
 * factory methods for nested parts.
 */
using Xml.Schema.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.Xml;
using System.Diagnostics;
using System.Xml.Schema;
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    /// <summary>
    /// Instances keep their children in the XElement exposed as Untyped, and every Save overload
    /// writes that element out.
    /// </summary>
    public class ReseptDokLegemiddel : XTypedElement, IXMetaData {
        /// <summary>
        /// Keyed by namespace-qualified XName, so a child with a matching local name in another
        /// namespace does not match any entry. It is filled only by BuildElementDictionary from the
        /// static constructor, and IXMetaData.LocalElementsDictionary returns this very object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        /// <summary>
        /// Assigned once in the static constructor and returned by GetContentModel, so the same
        /// sequence object serves every ReseptDokLegemiddel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this typed class through the shared type manager. The
        /// typed object works on that element instead of building a new one.
        /// </summary>
        public static explicit operator ReseptDokLegemiddel(XElement xe) {
            // Goes through the type manager rather than the parameterless constructor, so the
            // result is bound to xe itself. This operator makes no check of its own on the
            // element's name.
            return XTypedServices.ToXTypedElement<ReseptDokLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is filled before the content model is built. Both are static and shared
        /// by every instance, so they are created once per AppDomain.
        /// </summary>
        static ReseptDokLegemiddel() {
            // Dictionary.Add throws on a duplicate key, so each element name may be registered
            // only once, and a repeat would fail the type initializer.
            ReseptDokLegemiddel.BuildElementDictionary();
            // This sequence fixes the order in which child elements appear in the serialized XML.
            // It must match the schema order and the names in BuildElementDictionary, or the
            // output will not validate against the export schema.
            ReseptDokLegemiddel.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Starts with no child elements. The static constructor is guaranteed by the language to
        /// have run before this, so the dictionary and content model are ready before any setter
        /// uses them.
        /// </summary>
        public ReseptDokLegemiddel() {
        }
        
        /// <summary>
        /// The CS, CV and PQ properties store child typed elements directly. The getter casts the
        /// child element to the declared wrapper type.
        /// </summary>
        public CS Varegruppekode {
            get {
                // The child XElement is converted by the cast to CS, so that conversion decides
                // the result, including when no Varegruppekode child exists.
                return ((CS)(this.GetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Optional element. When Antall is absent, the getter returns an empty nullable instead of
        /// trying to parse, so a missing value reads as null rather than zero.
        /// </summary>
        public System.Nullable<decimal> Antall {
            get {
                XElement xe;
                // The lookup uses the full namespace-qualified name, so an Antall child in any
                // other namespace counts as absent and the getter returns null.
                xe = this.GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((xe == null)) {
                    return new System.Nullable<decimal>();
                }
                // The value is parsed as xs:decimal, so text in the XML that is not a valid
                // decimal fails here when the property is read, not when the document is loaded.
                return new System.Nullable<decimal>(XTypedServices.ParseValue<decimal>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype));
            }
            set {
                // The same xs:decimal datatype is used for writing as the getter uses for reading,
                // so a value set here is read back through the same parsing path.
                this.SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Merknad and KomLegemdlAdm are plain xs:string elements, read and written through the
        /// built-in string datatype.
        /// </summary>
        public string Merknad {
            get {
                // Unlike Antall, there is no absence check before ParseValue. GetElement's result
                // is passed straight in, so ParseValue alone decides what a missing Merknad reads
                // as.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public CV RefHjemmel {
            get {
                // Follows the same pattern as Varegruppekode but casts to CV. RefKode below is
                // mapped to the same type in both the property and the dictionary.
                return ((CV)(this.GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public string KomLegemdlAdm {
            get {
                // Same read and write path as Merknad, with its own element name. Nothing links
                // the two values.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public CV RefKode {
            get {
                // Cast to CV like RefHjemmel. FromReseptDok fills it through CV.FromCodedValue
                // with no null check of its own.
                return ((CV)(this.GetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Reiterasjon is a non-nullable int and is parsed as xs:int. Unlike Antall, it has no
        /// guard for a missing element.
        /// </summary>
        public int Reiterasjon {
            get {
                // The return type is a plain int, so a missing element can never read as null.
                // Text outside the xs:int range fails on read, for example 3000000000, which is
                // above 2147483647.
                return XTypedServices.ParseValue<int>(this.GetElement(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                // An int value cannot be null, so this setter has no way to express an absent
                // Reiterasjon.
                this.SetElement(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        public CS BytteresRekvirent {
            get {
                // Typed as CS like Varegruppekode and registered as CS in BuildElementDictionary.
                // A type change here must be made in both places.
                return ((CS)(this.GetElement(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public PQ Mengde {
            get {
                // Registered as PQ. FromReseptDok fills it through PQ.FromPQ with no null check at
                // that level.
                return ((PQ)(this.GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public LegemiddelUtenMt LegemiddelUtenMt {
            get {
                // The property and its type share one name. C# resolves the bare name to the type
                // wherever a type is expected, as in new LegemiddelUtenMt inside FromReseptDok.
                return ((LegemiddelUtenMt)(this.GetElement(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public Forskrivning Forskrivning {
            get {
                // Shares its name with its type in the same way as LegemiddelUtenMt. It carries
                // most of the nested mapping built in FromReseptDok.
                return ((Forskrivning)(this.GetElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// The IXMetaData members give LINQ to XSD the element-to-type map, the schema name, the
        /// origin and the content model used when it types, validates and orders children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static field itself, so every instance reports the same map that
                // BuildElementDictionary filled.
                return ReseptDokLegemiddel.localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // A new XName is requested on each call. XName.Get returns the same atomized name
                // for the same local name and namespace pair, so comparisons against it still
                // hold.
                return XName.Get("ReseptDokLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports that the type comes from an element declaration in the schema.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // The same singleton is used by the explicit XElement conversion, so both casting
                // and metadata lookups go through one manager.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save writes the underlying untyped XElement, so the output mirrors exactly what the
        /// typed setters have put into the tree.
        /// </summary>
        public void Save(string xmlFile) {
            // The three Save overloads differ only in destination, and each one passes Untyped to
            // XTypedServices.Save. Nothing is validated in this class before writing.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            // The TextWriter is not disposed here, so the caller keeps ownership of it and must
            // close it.
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            // Like the TextWriter overload, this method does not dispose the XmlWriter, which
            // stays with the caller.
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build the typed root from XML whose root element must match the schema
        /// name above.
        /// </summary>
        public static ReseptDokLegemiddel Load(string xmlFile) {
            // Takes a file path. Both Load overloads and Parse pass the concrete type as the
            // generic argument, so the returned root is already a ReseptDokLegemiddel.
            return XTypedServices.Load<ReseptDokLegemiddel>(xmlFile);
        }
        
        /// <summary>
        /// The TextReader parameter is named xmlFile but is a reader, and this method does not
        /// dispose it.
        /// </summary>
        public static ReseptDokLegemiddel Load(TextReader xmlFile) {
            return XTypedServices.Load<ReseptDokLegemiddel>(xmlFile);
        }
        
        /// <summary>
        /// Takes the XML text itself rather than a path, for example a string that starts with the
        /// root element.
        /// </summary>
        public static ReseptDokLegemiddel Parse(string xml) {
            return XTypedServices.Parse<ReseptDokLegemiddel>(xml);
        }
        
        /// <summary>
        /// Clone goes through XTypedServices so that the copy is again a ReseptDokLegemiddel and
        /// not a bare XElement.
        /// </summary>
        public override XTypedElement Clone() {
            // The generic argument fixes the clone's runtime type, but callers receive it as
            // XTypedElement and must cast it back to use the typed properties.
            return XTypedServices.CloneXTypedElement<ReseptDokLegemiddel>(this);
        }
        
        /// <summary>
        /// Maps each child element name to its CLR type so that untyped XML can be materialized
        /// into typed wrappers when it is loaded or cast. Antall is registered as decimal even
        /// though its property is nullable; absence is handled by the getter.
        /// </summary>
        private static void BuildElementDictionary() {
            // The entries are added in the content-model sequence order, which keeps the two lists
            // easy to compare. The order has no effect on lookups.
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
            // Merknad and KomLegemdlAdm are both mapped to string, matching the xs:string datatype
            // their properties use.
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("KomLegemdlAdm", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            // Registered as int, matching the non-nullable property and the xs:int datatype used
            // by its getter and setter.
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(int));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("BytteresRekvirent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("LegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelUtenMt));
            ReseptDokLegemiddel.localElementDictionary.Add(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Forskrivning));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor, handing out the same object on
        /// every call.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ReseptDokLegemiddel.contentModel;
        }
        
        /// <summary>
        /// Converts the stored M1 record into this export element. A null source returns null
        /// rather than an empty element, so callers can pass optional entries straight through.
        /// preparationId is used only as the Id of a mixture (Legemiddelblanding) and never comes
        /// from the source record.
        /// </summary>
        public static ReseptDokLegemiddel FromReseptDok(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel reseptDok, string preparationId = null)
        {
            // Null in gives null out, so no element without content is ever produced.
            if (reseptDok is null)
                return null;

            // Properties are assigned in content-model order. Plain values are copied and coded
            // values go through CS.FromCodedString, CV.FromCodedValue and PQ.FromPQ. Each nested
            // object is created only when its source part is non-null. A null source list such as
            // Dosering or any Bestanddel list stays null, because ?. skips Select and ToList,
            // while an empty list becomes an empty list. In BestanddelLegemiddel and
            // BestanddelVirkestoff, MengdeBestanddel is built only when both the wrapper and its
            // Mengde are present. Virkestoff maps the source Id and Navn to VirkestoffId and
            // VirkestoffNavn. For example, a Forskrivning with no Legemiddelblanding still gets
            // its Bruk, Kortdose and Dosering copied.
            var result = new ReseptDokLegemiddel
            {
                Varegruppekode = CS.FromCodedString(reseptDok.Varegruppekode),
                Antall = reseptDok.Antall,
                Merknad = reseptDok.Merknad,
                RefHjemmel = CV.FromCodedValue(reseptDok.RefHjemmel),
                KomLegemdlAdm = reseptDok.KomLegemdlAdm,
                RefKode = CV.FromCodedValue(reseptDok.RefKode),
                Reiterasjon = reseptDok.Reiterasjon,
                BytteresRekvirent = CS.FromCodedString(reseptDok.BytteresRekvirent),
                Mengde = PQ.FromPQ(reseptDok.Mengde),
                LegemiddelUtenMt = reseptDok.LegemiddelUtenMt is null
                    ? null
                    : new LegemiddelUtenMt
                    {
                        Begrunnelse = reseptDok.LegemiddelUtenMt.Begrunnelse,
                        Produsent = reseptDok.LegemiddelUtenMt.Produsent,
                        DirektesoknadSlv = reseptDok.LegemiddelUtenMt.DirektesoknadSlv
                    },
                Forskrivning = reseptDok.Forskrivning is null
                    ? null
                    : new Forskrivning
                    {
                        Bruksomrade = reseptDok.Forskrivning.Bruksomrade,
                        DosVeiledEnkel = reseptDok.Forskrivning.DosVeiledEnkel,
                        IngenKombinasjon = reseptDok.Forskrivning.IngenKombinasjon,
                        Bruk = CS.FromCodedString(reseptDok.Forskrivning.Bruk),
                        Kortdose = CV.FromCodedValue(reseptDok.Forskrivning.Kortdose),
                        AdministreringForskrivning = reseptDok.Forskrivning.AdministreringForskrivning is null
                            ? null
                            : new AdministreringForskrivning
                            {
                                AdmVed = CS.FromCodedString(reseptDok.Forskrivning.AdministreringForskrivning.AdmVed),
                                AdmMate = CS.FromCodedString(reseptDok.Forskrivning.AdministreringForskrivning.AdmMate),
                                AdmEtterSkjema = reseptDok.Forskrivning.AdministreringForskrivning.AdmEtterSkjema,
                                AdmSkjema = reseptDok.Forskrivning.AdministreringForskrivning.AdmSkjema,
                            },
                        Dosering = reseptDok.Forskrivning.Dosering?.Select(x => Dosering.FromDosering(x)).ToList(),
                        LegemiddelMerkevare = reseptDok.Forskrivning.LegemiddelMerkevare is null
                            ? null
                            : LegemiddelMerkevare.FromLegemiddelMerkevare(reseptDok.Forskrivning.LegemiddelMerkevare),
                        Legemiddelpakning = reseptDok.Forskrivning.Legemiddelpakning is null
                            ? null
                            : Legemiddelpakning.FromLegemiddelpakning(reseptDok.Forskrivning.Legemiddelpakning),
                        LegemiddelVirkestoff = reseptDok.Forskrivning.LegemiddelVirkestoff is null
                            ? null
                            : LegemiddelVirkestoff.FromLegemiddelVirkestoff(reseptDok.Forskrivning.LegemiddelVirkestoff),
                        Legemiddelblanding = reseptDok.Forskrivning.Legemiddelblanding is null
                            ? null
                            : new Legemiddelblanding
                            {
                                Id = preparationId,
                                Navn = reseptDok.Forskrivning.Legemiddelblanding.Navn,
                                TilbOppl = reseptDok.Forskrivning.Legemiddelblanding.TilbOppl,
                                Mengde = reseptDok.Forskrivning.Legemiddelblanding.Mengde is null ? null : PQ.FromPQ(reseptDok.Forskrivning.Legemiddelblanding.Mengde),
                                Legemiddelform = CV.FromCodedValue(reseptDok.Forskrivning.Legemiddelblanding.Legemiddelform),
                                BestanddelLegemiddel = reseptDok.Forskrivning.Legemiddelblanding.BestanddelLegemiddel?.Select(x => new Legemiddelblanding.BestanddelLegemiddelLocalType
                                {
                                    LegemiddelMerkevare = LegemiddelMerkevare.FromLegemiddelMerkevare(x.LegemiddelMerkevare),
                                    Legemiddelpakning = Legemiddelpakning.FromLegemiddelpakning(x.Legemiddelpakning),
                                    LegemiddelVirkestoff = LegemiddelVirkestoff.FromLegemiddelVirkestoff(x.LegemiddelVirkestoff),
                                    Utblanding = x.Utblanding is null
                                        ? null
                                        : new Utblanding
                                        {
                                            Adqs = CS.FromCodedString(x.Utblanding.Adqs),
                                        },
                                    MengdeBestanddel = x.MengdeBestanddel?.Mengde is null
                                        ? null
                                        : new MengdeBestanddel
                                        {
                                            Mengde = PQ.FromPQ(x.MengdeBestanddel.Mengde)
                                        },
                                }).ToList(),
                                BestanddelAnnet = reseptDok.Forskrivning.Legemiddelblanding.BestanddelAnnet?.Select(x => new Legemiddelblanding.BestanddelAnnetLocalType
                                {
                                    NavnFormStyrke = x.NavnFormStyrke,
                                    Utblanding = x.Utblanding is null
                                        ? null
                                        : new Utblanding
                                        {
                                            Adqs = CS.FromCodedString(x.Utblanding.Adqs),
                                        },
                                    MengdeBestanddel = x.MengdeBestanddel is null
                                        ? null
                                        : new MengdeBestanddel
                                        {
                                            Mengde = PQ.FromPQ(x.MengdeBestanddel.Mengde)
                                        },
                                    Styrke = x.Styrke is null
                                        ? null
                                        : new Styrke
                                        {
                                            Teller = PQ.FromPQ(x.Styrke.Teller),
                                            Nevner = PQ.FromPQ(x.Styrke.Nevner),
                                        },
                                }).ToList(),
                                BestanddelVirkestoff = reseptDok.Forskrivning.Legemiddelblanding.BestanddelVirkestoff?.Select(x => new Legemiddelblanding.BestanddelVirkestoffLocalType
                                {
                                    Virkestoff = x.Virkestoff is null
                                        ? null
                                        : new Virkestoff
                                        {
                                            VirkestoffId = x.Virkestoff.Id,
                                            VirkestoffNavn = x.Virkestoff.Navn
                                        },
                                    Styrke = x.Styrke is null
                                        ? null
                                        : new Styrke
                                        {
                                            Teller = PQ.FromPQ(x.Styrke.Teller),
                                            Nevner = PQ.FromPQ(x.Styrke.Nevner),
                                        },
                                    MengdeBestanddel = x.MengdeBestanddel?.Mengde is null
                                        ? null
                                        : new MengdeBestanddel
                                        {
                                            Mengde = PQ.FromPQ(x.MengdeBestanddel.Mengde)
                                        },
                                }).ToList(),
                            },
                    }
            };

            // Each setter has already written its child into the element tree, so the returned
            // object holds the complete subtree. It has no parent element until a caller places it
            // into a larger document or saves it.
            return result;
        }
    }
}

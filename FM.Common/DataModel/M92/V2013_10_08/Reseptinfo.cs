/*
 * Binds one XML element named Reseptinfo to a typed C# object by wrapping an XElement through the
 * LinqToXsd base class XTypedElement. Each property reads or writes one child element, found by
 * its local name in the schema's target namespace. Simple values are converted by
 * FmTypedServices.ParseValue using a built-in XML Schema datatype, and complex children are cast
 * to their typed wrapper classes. A static map, filled once by the static constructor, links every
 * child name to its CLR type and is exposed through IXMetaData together with the schema name and a
 * shared type manager. Instances come from Load, Parse or the explicit XElement conversion, and
 * Save and Clone hand the underlying untyped element back to FmTypedServices.
 */
namespace FM.Common.DataModel.M92.V2013_10_08 {
    using VALMEBEX = global::FM;
    /// <summary>
    /// Typed XML element binding class for Reseptinfo
    /// </summary>
    public class Reseptinfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element's qualified name to the CLR type its property works with. It is
        /// static, so all instances share one map, and it is filled once rather than per object.
        /// The field initializer runs before the static constructor body, so the dictionary already
        /// exists when BuildElementDictionary adds to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
        
        /// <summary>
        /// Runs once, before the type is first used. Dictionary.Add throws on a repeated key, so
        /// filling the map a second time would fail, which is why the fill happens here and not in
        /// the instance constructor.
        /// </summary>
        static Reseptinfo() {
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Reseptinfo"/> class.
        /// </summary>
        public Reseptinfo() {
        }
        
        /// <summary>
        /// Casts instance of <see cref="T:System.Xml.Linq.XElement"/> to <see cref="Reseptinfo"/>.
        /// </summary>
        /// <param name="xe">An instance of <see cref="T:System.Xml.Linq.XElement"/>.</param>
        /// <returns>
        /// An instance of <see cref="Reseptinfo"/>.
        /// </returns>
        public static explicit operator Reseptinfo(global::System.Xml.Linq.XElement xe) {
            // Delegates to FmTypedServices.ToXTypedElement with the same type manager instance
            // that the IXMetaData TypeManager property returns. Elements converted here and
            // instances inspected through the metadata therefore resolve types against one
            // manager. How a null or mismatched element is treated is decided inside that helper.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Reseptinfo>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Forskrivningsdato (<see cref="T:System.DateTime"/>) representation class for XML Schema element Forskrivningsdato
        /// </summary>
        public global::System.DateTime Forskrivningsdato {
            // Looks up the child by local name and schema namespace, then has ParseValue convert
            // it with the xs:date datatype. The property is a non-nullable DateTime and has no
            // null check, unlike SisteUtlevering, so what an absent element yields is left to
            // ParseValue.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Writes through SetElement with the xs:date datatype, whose lexical form holds a
                // calendar date without a time of day. The getter must use the same datatype so
                // that what is written can be parsed back.
                base.SetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Fornavn (<see cref="T:System.String"/>) representation class for XML Schema element Fornavn
        /// </summary>
        public string Fornavn {
            // Same lookup pattern as Forskrivningsdato, but converted with the xs:string datatype,
            // so no numeric or date interpretation is applied to the text.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // The XName is rebuilt on every access. XName.Get returns the atomized name for a
            // local name and namespace pair, so repeated calls give the same instance and compare
            // by reference rather than creating distinct names.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Mellomnavn (<see cref="T:System.String"/>) representation class for XML Schema element Mellomnavn
        /// </summary>
        public string Mellomnavn {
            // The local name here must match the string used in BuildElementDictionary exactly,
            // including case and namespace. Otherwise the metadata map and this property would
            // refer to different elements.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // The value, null included, is handed to SetElement unchanged; what a null does to an
            // existing child is decided in the base class.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Etternavn (<see cref="T:System.String"/>) representation class for XML Schema element Etternavn
        /// </summary>
        public string Etternavn {
            // Another xs:string child, read through ParseValue with the same datatype that the
            // setter below writes with.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Setter and getter share the same qualified name, so a value written here is found
            // again by the getter.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Address (<see cref="T:VALMEBEX.Common.DataModel.Felleskomponent.V1.Address"/>) representation class for XML Schema element Address
        /// </summary>
        public VALMEBEX.Common.DataModel.Felleskomponent.V1.Address Address {
            // This is a complex child, so no datatype conversion is involved. The element returned
            // by GetElement is cast straight to the Felleskomponent Address type, and the cast
            // compiles only because a conversion from XElement to that type exists.
            get {
                return ((VALMEBEX.Common.DataModel.Felleskomponent.V1.Address)(base.GetElement(global::System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            // Complex values use the SetElement overload without a datatype, since the wrapper
            // object carries its own XML content.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// RekvirentId (<see cref="T:System.String"/>) representation class for XML Schema element RekvirentId
        /// </summary>
        public string RekvirentId {
            // Stored and read as xs:string, so a value such as 00123 keeps its leading zeros; it
            // is never treated as a number.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Written with the same xs:string datatype the getter parses with.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// NavnRekvirent (<see cref="T:System.String"/>) representation class for XML Schema element NavnRekvirent
        /// </summary>
        public string NavnRekvirent {
            // Plain xs:string child following the same name-then-ParseValue pattern as Fornavn.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Nr (<see cref="T:System.String"/>) representation class for XML Schema element Nr
        /// </summary>
        public string Nr {
            // Another xs:string child. The short local name is used as it stands and must stay in
            // step with its dictionary entry.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// NavnFormStyrke (<see cref="T:System.String"/>) representation class for XML Schema element NavnFormStyrke
        /// </summary>
        public string NavnFormStyrke {
            // xs:string child. Any internal structure in the text is not parsed here; the whole
            // element value comes back as one string.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// EndretFarmasoyt (<see cref="T:VALMEBEX.Common.DataModel.Stds.CS"/>) representation class for XML Schema element EndretFarmasoyt
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS EndretFarmasoyt {
            // Coded child typed as CS. As with Address, the raw child element is cast to the
            // wrapper and no simple-type datatype is applied.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("EndretFarmasoyt", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            // Stores the CS wrapper's element under this child name.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("EndretFarmasoyt", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// RefHjemmel (<see cref="T:VALMEBEX.Common.DataModel.Stds.CV"/>) representation class for XML Schema element RefHjemmel
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CV RefHjemmel {
            // Coded child typed as CV, obtained by casting the XElement returned by GetElement.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// ReseptId (<see cref="T:System.String"/>) representation class for XML Schema element ReseptId
        /// </summary>
        public string ReseptId {
            // xs:string child read through ParseValue, like the other identifier-style strings in
            // this class.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Status (<see cref="T:VALMEBEX.Common.DataModel.Stds.CS"/>) representation class for XML Schema element Status
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS Status {
            // CS-typed child, cast from the element found by name; it is registered with the same
            // type in BuildElementDictionary.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// MerknadTilbakekalling (<see cref="T:System.String"/>) representation class for XML Schema element MerknadTilbakekalling
        /// </summary>
        public string MerknadTilbakekalling {
            // xs:string child. The text is returned as a whole, without splitting or trimming in
            // this class.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("MerknadTilbakekalling", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MerknadTilbakekalling", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// NavnUtleverer (<see cref="T:System.String"/>) representation class for XML Schema element NavnUtleverer
        /// </summary>
        public string NavnUtleverer {
            // xs:string child following the same pattern as NavnRekvirent.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// RefNr (<see cref="T:System.String"/>) representation class for XML Schema element RefNr
        /// </summary>
        public string RefNr {
            // Stored and read as xs:string, so numeric-looking values stay text.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// ProdGruppe (<see cref="T:VALMEBEX.Common.DataModel.Stds.CV"/>) representation class for XML Schema element ProdGruppe
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CV ProdGruppe {
            // CV-typed child; the cast mirrors RefHjemmel and EnhetPakning.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Ident (<see cref="T:VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident"/>) representation class for XML Schema element Ident
        /// </summary>
        public VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident Ident {
            // Complex child cast to the Felleskomponent Ident type, in the same way Address is
            // cast to its wrapper.
            get {
                return ((VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(global::System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// StatusSoknadSlv (<see cref="T:VALMEBEX.Common.DataModel.Stds.CS"/>) representation class for XML Schema element StatusSoknadSlv
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS StatusSoknadSlv {
            // CS-typed child, read by casting the element returned by GetElement.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// LegemiddelblandingNavn (<see cref="T:System.String"/>) representation class for XML Schema element LegemiddelblandingNavn
        /// </summary>
        public string LegemiddelblandingNavn {
            // xs:string child read through ParseValue.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// MetodeEkspedering (<see cref="T:VALMEBEX.Common.DataModel.Stds.CS"/>) representation class for XML Schema element MetodeEkspedering
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS MetodeEkspedering {
            // CS-typed child; the setter below stores the wrapper without a datatype.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Vergeinnsynsreservasjon (<see cref="T:System.Boolean"/>) representation class for XML Schema element Vergeinnsynsreservasjon
        /// </summary>
        public bool Vergeinnsynsreservasjon {
            // Parsed with xs:boolean, whose lexical forms are true, false, 1 and 0. The property
            // is a plain bool with no null check, so an absent element is handled by ParseValue,
            // not here.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(base.GetElement(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            // Writes the bool using the xs:boolean datatype, matching what the getter expects to
            // parse.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// SisteUtlevering (<see cref="T:System.DateTime"/>) representation class for XML Schema element SisteUtlevering
        /// </summary>
        public global::System.Nullable<global::System.DateTime> SisteUtlevering {
            // Optional date. The child is fetched once into a local so the lookup is not repeated,
            // and it is parsed only when it exists.
            get {
            global::System.Xml.Linq.XElement value = base.GetElement(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
            // An absent element maps to null instead of going to ParseValue, which keeps a missing
            // date distinct from any real DateTime value.
            if ((value == null)) {
                    return null;
            }
                    // For a present element, the DateTime that ParseValue returns under xs:date is
                    // wrapped, so a child holding 2014-03-05 gives a result with HasValue true and
                    // that date.
                    return new System.Nullable<global::System.DateTime>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // The nullable value is passed to SetElement as is, along with the xs:date
                // datatype.
                base.SetElement(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Bruksomrade (<see cref="T:System.String"/>) representation class for XML Schema element Bruksomrade
        /// </summary>
        public string Bruksomrade {
            // xs:string child read through ParseValue.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Antall (<see cref="T:System.Decimal"/>) representation class for XML Schema element Antall
        /// </summary>
        public global::System.Nullable<decimal> Antall {
            get {
            // Optional number, read once into a local; the null check below decides whether
            // parsing happens at all.
            global::System.Xml.Linq.XElement value = base.GetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
            // A missing Antall element gives null rather than 0, so a caller can tell an absent
            // quantity from a stated zero.
            if ((value == null)) {
                    return null;
            }
                    // Parsed as xs:decimal into System.Decimal, which keeps decimal digits
                    // exactly; for example 2.5 stays 2.5 rather than a binary approximation.
                    return new System.Nullable<decimal>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
            }
            set {
                // Written with the xs:decimal datatype, so the text form uses the XML decimal
                // notation with a dot as separator, regardless of culture.
                base.SetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Pakningsstr (<see cref="T:System.String"/>) representation class for XML Schema element Pakningsstr
        /// </summary>
        public string Pakningsstr {
            // xs:string child; even when the text looks like a number it is kept as a string,
            // unlike Antall.
            get {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// EnhetPakning (<see cref="T:VALMEBEX.Common.DataModel.Stds.CV"/>) representation class for XML Schema element EnhetPakning
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CV EnhetPakning {
            // CV-typed child cast from the element found by name.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Mengde (<see cref="T:VALMEBEX.Common.DataModel.Stds.PQ"/>) representation class for XML Schema element Mengde
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.PQ Mengde {
            // Complex child cast to the PQ wrapper; any unit or value inside it is handled by that
            // type, not here.
            get {
                return ((VALMEBEX.Common.DataModel.Stds.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Reiterasjon (<see cref="T:System.Int32"/>) representation class for XML Schema element Reiterasjon
        /// </summary>
        public global::System.Nullable<int> Reiterasjon {
            // Optional integer. The child is fetched once, and parsing happens only when it is
            // present.
            get {
            global::System.Xml.Linq.XElement value = base.GetElement(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
            // A missing element yields null rather than 0, keeping "not given" distinct from a
            // count of zero.
            if ((value == null)) {
                    return null;
            }
                    // Parsed with xs:int, whose range of -2147483648 to 2147483647 matches
                    // System.Int32 exactly.
                    return new System.Nullable<int>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype));
            }
            set {
                // Written with the xs:int datatype, the same one the getter parses with.
                base.SetElement(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// TidligsteUtlevering (<see cref="T:System.DateTime"/>) representation class for XML Schema element TidligsteUtlevering
        /// </summary>
        public global::System.Nullable<global::System.DateTime> TidligsteUtlevering {
            // Optional date following the same fetch, null-check and parse steps as
            // SisteUtlevering.
            get {
            global::System.Xml.Linq.XElement value = base.GetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
            // An absent element returns null without calling ParseValue.
            if ((value == null)) {
                    return null;
            }
                    // A present element is parsed with xs:date and wrapped so that HasValue is
                    // true.
                    return new System.Nullable<global::System.DateTime>(VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // The nullable DateTime goes to SetElement with the xs:date datatype.
                base.SetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Explicit interface implementation, visible only through IXMetaData. It hands out the
        /// shared static map itself, so any change made through it affects every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of the element this class binds: local name Reseptinfo in the same
        /// namespace as its children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08");
            }
        }
        
        /// <summary>
        /// Reports that the binding comes from a schema element declaration rather than from a
        /// named type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the MsgHead type manager singleton, the same instance the explicit operator
        /// passes to ToXTypedElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the instance of <see cref="Reseptinfo"/> to a location on the disk.
        /// </summary>
        /// <param name="xmlFile">The location on the disk to save to.</param>
        public void Save(string xmlFile) {
            // Passes Untyped, the wrapped XElement from the base class, so the saved XML is the
            // same element tree the properties read and write.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Saves the instance of <see cref="Reseptinfo"/> using the given <see cref="T:System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="tw">The <see cref="T:System.IO.TextWriter"/> to use for saving.</param>
        public void Save(global::System.IO.TextWriter tw) {
            // Same as the file overload, but the writer is supplied by the caller.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Saves the instance of <see cref="Reseptinfo"/> using the given <see cref="T:System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to use for saving.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            // Hands the untyped element to FmTypedServices with the caller's XmlWriter; the
            // writer's settings are the caller's to choose.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Loads an instance of <see cref="Reseptinfo"/> from the given location.
        /// </summary>
        /// <param name="xmlFile">The location of the xml file to use while load.</param>
        /// <returns>
        /// An instance of <see cref="Reseptinfo"/>.
        /// </returns>
        public static Reseptinfo Load(string xmlFile) {
            // The type argument makes the generic helper produce a Reseptinfo from the file
            // contents.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of <see cref="Reseptinfo"/> using the given <see cref="T:System.IO.TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">A <see cref="T:System.IO.TextReader"/> to the xml to use while load.</param>
        /// <returns>
        /// An instance of <see cref="Reseptinfo"/>.
        /// </returns>
        public static Reseptinfo Load(global::System.IO.TextReader xmlFile) {
            // Same as the file overload, but reading from the caller's TextReader.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of <see cref="Reseptinfo"/> using the raw xml given.
        /// </summary>
        /// <param name="xml">The raw xml to use while loading.</param>
        /// <returns>
        /// An instance of <see cref="Reseptinfo"/>.
        /// </returns>
        public static Reseptinfo Parse(string xml) {
            // Builds an instance from raw XML text through the generic FmTypedServices.Parse, in
            // the same way Load does from a file.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Reseptinfo>(xml);
        }
        
        /// <summary>
        /// Clone can be used to get an exact copy of an instance of <see cref="Reseptinfo"/>.
        /// </summary>
        /// <returns>
        /// A clone of the this instance of <see cref="Reseptinfo"/>.
        /// </returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The type argument makes the helper's copy come back as a Reseptinfo, typed here as
            // XTypedElement to satisfy the override.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Reseptinfo>(this);
        }
        
        /// <summary>
        /// Registers all 30 child elements with the CLR type their property works with. Nullable
        /// properties are registered under their underlying type. Because Add throws on a repeated
        /// key, listing a name twice would make the static constructor fail and leave the type
        /// unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            // Registered as DateTime, matching the non-nullable Forskrivningsdato property.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mellomnavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            // Complex children are registered with their wrapper types, not with XElement.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Address));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EndretFarmasoyt", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MerknadTilbakekalling", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
            // Ident uses the Felleskomponent type, as Address does above.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            // Registered as bool, matching the property's xs:boolean conversion.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Vergeinnsynsreservasjon", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(bool));
            // Registered as DateTime even though the property is DateTime?; Antall and Reiterasjon
            // below follow the same pattern.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            // The map records decimal, not decimal?, for the optional Antall.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(VALMEBEX.Common.DataModel.Stds.PQ));
            // The map records int, the underlying type of the optional Reiterasjon.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(int));
            // The last entry, for TidligsteUtlevering, is also registered under DateTime rather
            // than its nullable property type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(global::System.DateTime));
        }
        
        /// <summary>
        /// Returns the library's default entity instead of a schema-specific content model for this
        /// element.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

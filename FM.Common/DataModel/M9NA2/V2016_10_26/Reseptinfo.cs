/*
 * Wraps a Reseptinfo XML element as a typed object, so callers read and write its 21 child
 * elements through typed properties instead of raw XML. A static constructor runs once and builds
 * two shared structures: a map from each child name to the CLR type of its value, and an ordered
 * sequence of the same names. The explicit IXMetaData members hand both of these, plus the schema
 * name and type manager, to the Xml.Schema.Linq base class. Simple-valued getters find one child
 * with GetElement and convert its text with FmTypedServices.ParseValue against a built-in XML
 * Schema datatype, while complex-valued getters cast the child to CV, PQ or CS; setters write back
 * through SetElement. Loading, parsing, casting, cloning and saving all go through
 * FmTypedServices.
 */
namespace FM.Common.DataModel.M9NA2.V2016_10_26
{
    using Xml.Schema.Linq;

    /// <summary>
    /// The class is both the typed element, through XTypedElement, and its own schema metadata,
    /// through IXMetaData. The metadata members are implemented explicitly, so they can be reached
    /// only through an IXMetaData reference, not through a Reseptinfo variable.
    /// </summary>
    public class Reseptinfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Maps each child element name to the CLR type of its value. It is filled once by
        /// BuildElementDictionary and shared by every instance. Nullable properties are recorded
        /// here under their underlying types, so Antall appears as decimal, not decimal?.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        /// <summary>
        /// Ordered sequence of the child element names, returned by GetContentModel. Its order is
        /// the child order the schema expects, so a new element name has to be inserted at its
        /// schema position rather than appended.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an untyped XElement into a Reseptinfo through FmTypedServices.ToXTypedElement. It
        /// passes the same manager singleton that the TypeManager property returns, so the cast and
        /// the metadata share one manager instance.
        /// </summary>
        public static explicit operator Reseptinfo(global::System.Xml.Linq.XElement xe) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Reseptinfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
    
		/// <summary>
		/// Runs once, before the first use of the class, so every instance sees the same dictionary
		/// and content model.
		/// </summary>
		static Reseptinfo() {
			// The dictionary must exist before BuildElementDictionary runs, because that method
			// only calls Add on this field and would otherwise hit a null reference.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			// Dictionary.Add throws on a repeated key, so each element name may be registered only
			// once. Renaming one child to match another would make this static constructor fail,
			// and with it every later use of the class.
			BuildElementDictionary();
			// The sequence lists the same 21 names as the dictionary, in the same order. Every
			// name uses one shared namespace, so an element with a matching local name in any
			// other namespace is a different XName and is not matched.
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
                            new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))});
		}
        /// <summary>
        /// Adds no child elements itself. Each child exists only once its setter has been called or
        /// the instance has been built from existing XML.
        /// </summary>
        public Reseptinfo() {
        }
        
        /// <summary>
        /// Non-nullable, unlike the two other date properties. The getter passes the result of
        /// GetElement straight to ParseValue with no null check, so there is no empty-value path
        /// here like the one in TidligsteUtlevering and SisteUtlevering.
        /// </summary>
        public System.DateTime Forskrivningsdato {
            get {
                // Parsed against xs:date, the same datatype the setter writes with, so reading and
                // writing use one lexical form.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// ReseptId, RefNr, IdLegemiddelMerkevare, IdLegemiddelVirkestoff, Nr, NavnFormStyrke,
        /// LegemiddelblandingNavn, Bruksomrade, RekvirentId and NavnRekvirent share one pattern.
        /// Each gets its child by name, converts it with ParseValue&lt;string&gt; against
        /// xs:string, and writes it back with that same datatype.
        /// </summary>
        public string ReseptId {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// RefNr is a separate child from ReseptId, placed right after it in the content model
        /// sequence.
        /// </summary>
        public string RefNr {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string IdLegemiddelMerkevare {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string IdLegemiddelVirkestoff {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Nr {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string NavnFormStyrke {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string LegemiddelblandingNavn {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// A complex child. Instead of parsing text, the getter casts the XElement returned by
        /// GetElement to CV.
        /// </summary>
        public FM.Common.DataModel.Stds.CV ProdGruppe {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))));
            }
            set {
                // Unlike the simple-valued setters, this one passes no schema datatype; the typed
                // value is handed to SetElement as a whole.
                base.SetElement(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value);
            }
        }
        
        public string Bruksomrade {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable, so a missing Antall child can be told apart from one holding 0. With no child
        /// the getter returns an empty decimal?; otherwise it parses the text as xs:decimal.
        /// </summary>
        public System.Nullable<decimal> Antall {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"));
                // GetElement gives null when there is no Antall child. Checking first means
                // ParseValue is called only on an element that exists.
                if ((e == null)) {
                    return new System.Nullable<decimal>();
                }
				// For example, element text 12.5 is parsed against xs:decimal and wrapped, giving
				// Antall.HasValue true and a value of 12.5.
				return new System.Nullable<decimal>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype));
            }
            set {
                // The setter hands the nullable value to SetElement with the xs:decimal datatype,
                // the same one the getter parses with.
                base.SetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Same cast pattern as ProdGruppe, but to PQ. The dictionary entry for Mengde names PQ to
        /// match.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Mengde {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value);
            }
        }
        
        /// <summary>
        /// Same missing-versus-present scheme as Antall, but with xs:int. For example, no child
        /// gives HasValue false rather than 0, while a child reading 2 gives 2.
        /// </summary>
        public System.Nullable<int> Reiterasjon {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"));
                if ((e == null)) {
                    return new System.Nullable<int>();
                }
				return new System.Nullable<int>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// A nullable date read with the same null check as Antall, unlike Forskrivningsdato. It
        /// holds the fourteenth position in the content model sequence.
        /// </summary>
        public System.Nullable<System.DateTime> TidligsteUtlevering {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
				return new System.Nullable<System.DateTime>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Separate from NavnRekvirent, which follows it in the sequence; both are plain xs:string
        /// children.
        /// </summary>
        public string RekvirentId {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string NavnRekvirent {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Status, StatusSoknadSlv and MetodeEkspedering are cast to CS, while ProdGruppe and
        /// RefHjemmel are cast to CV. These types must agree with the entries in
        /// BuildElementDictionary.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Status {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value);
            }
        }
        
        /// <summary>
        /// A different child from Status, though it has the same CS type and the same cast.
        /// </summary>
        public FM.Common.DataModel.Stds.CS StatusSoknadSlv {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value);
            }
        }
        
        /// <summary>
        /// Same nullable xs:date handling as TidligsteUtlevering. It sits nineteenth in the
        /// sequence, so the two dates are not adjacent children.
        /// </summary>
        public System.Nullable<System.DateTime> SisteUtlevering {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
				return new System.Nullable<System.DateTime>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Cast to CS like Status; it comes second to last in the content model sequence.
        /// </summary>
        public FM.Common.DataModel.Stds.CS MetodeEkspedering {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value);
            }
        }
        
        /// <summary>
        /// The last child in the sequence, so any element the schema places after it must be added
        /// after this entry in both static lists.
        /// </summary>
        public FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static map. Every instance returns the same dictionary object, so
        /// changing it through this property affects every Reseptinfo.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The element name this class stands for, in the same namespace as its children. XName.Get
        /// returns an equal XName on each call, so comparisons against it hold across calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26");
            }
        }
        
        /// <summary>
        /// Marks the class as describing a schema element rather than a named schema type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the singleton from the MsgHead.V2006_05_24 namespace, the same instance the
        /// explicit cast passes to ToXTypedElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serialize the object to an xml file.
        /// </summary>
        /// <param name="xmlFile">The file path where the xml should be saved.</param>
        public void Save(string xmlFile) {
            // Writes this.Untyped, the underlying XElement, so what gets saved is whatever
            // children the setters or the loaded XML have put there.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serialize the object to a textwriter.
        /// </summary>
        /// <param name="tw">Textwriter to write.</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Serialize the object to a xmlwriter.
        /// </summary>
        /// <param name="xmlWriter">Xmlwriter to write.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // The three Save overloads differ only in where the XML goes. Each hands this.Untyped
            // to the matching FmTypedServices.Save overload.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Deserialize an xml file.
        /// </summary>
        /// <param name="xmlFile">The file path from which the object will be loaded.</param>
        public static Reseptinfo Load(string xmlFile) {
            // Counterpart of the Save overloads. It reads through FmTypedServices.Load with
            // Reseptinfo as the type argument, so the result comes back already typed.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptinfo>(xmlFile);
        }
        
        /// <summary>
        /// Deserialize an xml file.
        /// </summary>
        /// <param name="xmlFile">The reader from which the object will be loaded.</param>
        public static Reseptinfo Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptinfo>(xmlFile);
        }
        
        /// <summary>
        /// Builds a Reseptinfo from XML text held in memory rather than from a file path or a
        /// reader.
        /// </summary>
        public static Reseptinfo Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Reseptinfo>(xml);
        }
        
        /// <summary>
        /// Produces the copy through FmTypedServices.CloneXTypedElement with Reseptinfo as the type
        /// argument. The declared return type is still XTypedElement, so callers cast the result to
        /// use the typed properties.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Reseptinfo>(this);
        }
        
        /// <summary>
        /// Registers each of the 21 children with the CLR type of its value: string, DateTime,
        /// decimal or int for simple children, and CV, PQ or CS for complex ones. It is called only
        /// from the static constructor, after the dictionary has been created.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forskrivningsdato", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IdLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IdLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelblandingNavn", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProdGruppe", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruksomrade", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reiterasjon", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(int));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidligsteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RekvirentId", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnRekvirent", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MetodeEkspedering", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.Stds.CS));
            // RefHjemmel is last both here and in contentModel. Keeping the two lists in step
            // ensures every name in the sequence has a type entry.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Returns the sequence built by the static constructor. Like LocalElementsDictionary, it
        /// is one object shared by all instances.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

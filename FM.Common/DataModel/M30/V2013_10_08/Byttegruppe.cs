/*
 * Represents an element in the m30 2013-10-08 namespace as a typed object with six child values:
 * an ID, a CS-typed Kode, a boolean flag, a description and two optional dates. The static
 * constructor builds a name-to-type dictionary and a sequence content model once, and the
 * LinqToXsd base reads them through the IXMetaData members. Each property reads or writes its
 * child element by qualified name on every access, so no values are cached in fields. Loading,
 * parsing, saving, cloning and the cast from XElement all go through FmTypedServices, using the
 * MsgHead V2006_05_24 type manager instance. A constructor and an implicit cast turn an instance
 * of the DEPRECATED V2011_01_01 type into this version by copying each property through its
 * setter.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    using VALMEBEX = global::FM;
    public class Byttegruppe : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Maps each child element's qualified name to the CLR type it holds. It is static and
        /// shared by all instances, and the static constructor fills it once.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the six child element names, handed out unchanged by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type by passing it to FmTypedServices with the same
        /// type manager instance that the TypeManager property reports.
        /// </summary>
        public static explicit operator Byttegruppe(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Byttegruppe>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Byttegruppe()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on the field directly and would hit a null reference otherwise.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            global::FM.Common.DataModel.M30.V2013_10_08.Byttegruppe.BuildElementDictionary();
            // The entries follow the same order as the properties and the dictionary keys. The
            // sequence model records the order in which the child elements are expected.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
                (new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements. Each child is written when its setter is
        /// first assigned.
        /// </summary>
        public Byttegruppe()
        {
        }
        
        public string Id
        {
            get
            {
                // The getter and the setter both pass the built-in XSD ID datatype, so reading and
                // writing use the same lexical rules for this value.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Kode
        {
            get
            {
                // Kode is a complex child rather than a simple value, so the element is converted
                // with the explicit cast to CS instead of ParseValue. The setter passes no
                // datatype for the same reason.
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public bool MerknadTilByttbarhet
        {
            get
            {
                // Parsed with the XSD boolean datatype. Unlike the date getters, this one has no
                // null check: the result of GetElement goes straight to ParseValue.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(GetElement(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public string BeskrivelseByttbarhet
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> GyldigFraDato
        {
            get
            {
                // The element is fetched once and tested, so a missing GyldigFraDato yields null
                // and is never handed to ParseValue.
                global::System.Xml.Linq.XElement xe = GetElement(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if (xe == null)
                {
                    return default(global::System.Nullable<System.DateTime>);
                }
                // When the element is present, its text is parsed with the XSD date datatype and
                // wrapped in a nullable DateTime.
                return new global::System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set
            {
                // The nullable value is passed as is, together with the same date datatype the
                // getter parses with.
                SetElement(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> GyldigTilDato
        {
            get
            {
                // Follows the same rule as GyldigFraDato: no element gives null, so a caller can
                // tell a missing date apart from a parsed one.
                global::System.Xml.Linq.XElement xe = GetElement(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                if (xe == null)
                {
                    return default(global::System.Nullable<System.DateTime>);
                }
                return new global::System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Gives the LinqToXsd base access to the shared static dictionary through an explicit
        /// interface implementation.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified name of the element this class represents; it uses the same namespace
                // as all six children.
                return global::System.Xml.Linq.XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports that the type comes from an element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes the underlying untyped XElement through FmTypedServices, to a
        /// file path, a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(global::System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

		public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
		
		/// <summary>
		/// Load and Parse build a new Byttegruppe from a file path, a TextReader or an XML string,
		/// passing this class as the type argument to FmTypedServices.
		/// </summary>
		public static global::FM.Common.DataModel.M30.V2013_10_08.Byttegruppe Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Byttegruppe>(xmlFile);
        }

        public static global::FM.Common.DataModel.M30.V2013_10_08.Byttegruppe Load(global::System.IO.TextReader xmlFile)
        {
           return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Byttegruppe>(xmlFile);
        }

        
        public static global::FM.Common.DataModel.M30.V2013_10_08.Byttegruppe Parse(string xml)
        {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Byttegruppe>(xml);
        }
		        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Passes this instance, with Byttegruppe as the type argument, to FmTypedServices to
            // produce the copy.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Byttegruppe>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // The keys must match the names in the content model. Both date entries map to
            // DateTime, not the nullable type the properties expose. Dictionary.Add throws on a
            // duplicate key, so each name may appear only once.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        
        /// <summary>
        /// Copies all six values from the deprecated V2011_01_01 type through this class's setters,
        /// so each value is written as a child element in the 2013-10-08 namespace. A null argument
        /// throws on its first property read; the implicit cast below handles null before it gets
        /// here.
        /// </summary>
        public Byttegruppe(global::FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Byttegruppe byttegruppe)
        {
            Id = byttegruppe.Id;
            Kode = byttegruppe.Kode;
            MerknadTilByttbarhet = byttegruppe.MerknadTilByttbarhet;
            BeskrivelseByttbarhet = byttegruppe.BeskrivelseByttbarhet;
            GyldigFraDato = byttegruppe.GyldigFraDato;
            GyldigTilDato = byttegruppe.GyldigTilDato;
        }

        public static implicit operator Byttegruppe(global::FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Byttegruppe byttegruppe)
        {
            // Maps null to null, so converting a missing deprecated object never reaches the
            // copying constructor, which dereferences its argument.
            if (ReferenceEquals(byttegruppe, null))
            {
                return null;
            }
            return new Byttegruppe(byttegruppe);
        }
	}
}

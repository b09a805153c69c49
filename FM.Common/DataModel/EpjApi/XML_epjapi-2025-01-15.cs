/*
 * Wraps three XML elements as typed C# objects on top of LINQ to XSD, so callers read and write
 * them through properties instead of raw XElement calls. PasientStatus is the outer element: it
 * holds simple child values plus two child elements, KJEndringer and LokaleEndringer, each of
 * which carries only optional boolean attributes. Every typed object sits over an untyped XElement
 * (Untyped): getters read from it, setters write into it, and the Save overloads serialize it. The
 * static Load and Parse methods and the explicit XElement casts create instances, all resolving
 * types through the shared LinqToXsdTypeManager.Instance. Child element names in PasientStatus
 * carry the schema namespace, while the attribute names on the two flag classes use the empty
 * namespace.
 */
namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// There are no comments for KJEndringer in the schema.
    /// </summary>
    public class KJEndringer : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Takes no arguments and does no work of its own; the attributes are added later through
        /// the property setters.
        /// </summary>
        public KJEndringer()
        {
        }
        
        /// <summary>
        /// Wraps an existing XElement as a KJEndringer through the shared type manager;
        /// PasientStatus.KJEndringer relies on this cast to turn its child element into this type.
        /// </summary>
        public static explicit operator KJEndringer(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<KJEndringer>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Serializes Untyped, the XElement under this object, to the named file; the TextWriter
        /// and XmlWriter overloads below write the same element to other targets.
        /// </summary>
        public void Save(string xmlFile)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a whole file and returns its root as KJEndringer, so the file's root element is
        /// expected to be KJEndringer itself rather than a PasientStatus that contains one.
        /// </summary>
        public static KJEndringer Load(string xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<KJEndringer>(xmlFile);
        }
        
        /// <summary>
        /// Works like the path overload but reads from an open TextReader; the parameter is the
        /// reader, not a file path.
        /// </summary>
        public static KJEndringer Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<KJEndringer>(xmlFile);
        }
        
        /// <summary>
        /// Parses a string of XML into a KJEndringer, so callers get this type back without
        /// casting.
        /// </summary>
        public static new KJEndringer Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<KJEndringer>(xml);
        }
        
        /// <summary>
        /// Copies through CloneXTypedElement&lt;KJEndringer&gt;, so the copy is again a
        /// KJEndringer, but the declared return type is XTypedElement and callers must cast it
        /// back.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<KJEndringer>(this);
        }
        
        /// <summary>
        /// Maps the LIButlevering attribute to a nullable bool; null means the attribute is absent,
        /// which is not the same as false.
        /// </summary>
        public bool? LIButlevering
        {
            get
            {
                // XName.Get with an empty namespace matches only an attribute that has no
                // namespace, so a namespace-qualified LIButlevering would not be found.
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("LIButlevering", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    // Parses with the xs:boolean datatype, so "true" and "1" read as true and
                    // "false" and "0" read as false; for example LIButlevering="1" gives true.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                // Writes with the same xs:boolean datatype the getter parses with, and uses the
                // same name string, so a value that is set reads back unchanged.
                this.SetAttribute(System.Xml.Linq.XName.Get("LIButlevering", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as LIButlevering: LIBapotek reads as null when the attribute is missing,
        /// otherwise as its parsed boolean.
        /// </summary>
        public bool? LIBapotek
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("LIBapotek", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    // Attribute text such as "0" becomes false here, while a missing attribute
                    // already returned null above.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("LIBapotek", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// LIBlege is another optional boolean attribute; a caller must test HasValue before using
        /// the value.
        /// </summary>
        public bool? LIBlege
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("LIBlege", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                // The name string here and in the getter must stay identical, since XML names are
                // case-sensitive and a mismatch would make set and get touch different attributes.
                this.SetAttribute(System.Xml.Linq.XName.Get("LIBlege", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// The attribute name contains a non-ASCII letter; matching is by exact string, so the XML
        /// must carry the same character for the getter to find it.
        /// </summary>
        public bool? SøknadSLV
        {
            get
            {
                // Lookup is by the exact name "SøknadSLV" in the empty namespace.
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("SøknadSLV", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("SøknadSLV", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Tilbakekalling reads as null when absent and as the parsed xs:boolean when present.
        /// </summary>
        public bool? Tilbakekalling
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("Tilbakekalling", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("Tilbakekalling", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Utlevering is a separate attribute from LIButlevering; the two are read and written
        /// independently.
        /// </summary>
        public bool? Utlevering
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("Utlevering", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("Utlevering", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Resept follows the same absent-means-null rule as the other flags in this class.
        /// </summary>
        public bool? Resept
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("Resept", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("Resept", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// SvarSLV is the last of the eight boolean attributes KJEndringer exposes; none of them is
        /// a child element.
        /// </summary>
        public bool? SvarSLV
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("SvarSLV", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    // As with the other flags, "1" and "true" both read as true.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("SvarSLV", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Gives the namespace-qualified element name that LINQ to XSD ties to this class; its
        /// local name matches the name PasientStatus uses for its KJEndringer child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("KJEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Element marks this class as standing for a global schema element rather than a
                // named complex type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Returns the same type manager the explicit cast uses, so all type lookups go
                // through one registry.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns the default content model; KJEndringer declares no child elements, only
        /// attributes.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}


namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// There are no comments for LokaleEndringer in the schema.
    /// </summary>
    public class LokaleEndringer : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Takes no arguments and does no work of its own; attributes are added through the
        /// property setters.
        /// </summary>
        public LokaleEndringer()
        {
        }
        
        /// <summary>
        /// Wraps an existing XElement as a LokaleEndringer; PasientStatus.LokaleEndringer uses this
        /// cast for its child element.
        /// </summary>
        public static explicit operator LokaleEndringer(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LokaleEndringer>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Serializes the XElement under this object to the named file; the two overloads below do
        /// the same to a TextWriter and an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads a file whose root element is expected to be LokaleEndringer itself.
        /// </summary>
        public static LokaleEndringer Load(string xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LokaleEndringer>(xmlFile);
        }
        
        /// <summary>
        /// Reads from an open TextReader; despite the parameter name it is a reader, not a path.
        /// </summary>
        public static LokaleEndringer Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LokaleEndringer>(xmlFile);
        }
        
        /// <summary>
        /// Parses a string of XML and returns it typed as LokaleEndringer.
        /// </summary>
        public static new LokaleEndringer Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<LokaleEndringer>(xml);
        }
        
        /// <summary>
        /// The copy is a LokaleEndringer, but the declared return type is XTypedElement, so callers
        /// must cast.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LokaleEndringer>(this);
        }
        
        /// <summary>
        /// Maps the manglerLIBsignering attribute to a nullable bool; null means absent, which
        /// differs from false.
        /// </summary>
        public bool? manglerLIBsignering
        {
            get
            {
                // Attribute names here are looked up in the empty namespace, unlike PasientStatus
                // children, which use the schema namespace.
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("manglerLIBsignering", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    // xs:boolean parsing accepts "true", "false", "1" and "0";
                    // manglerLIBsignering="true" reads as true.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("manglerLIBsignering", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// importkladd starts with a lowercase letter; XML names are case-sensitive, so the XML
        /// must use exactly this casing.
        /// </summary>
        public bool? importkladd
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("importkladd", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("importkladd", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Gets or sets the negativtsvarfraSLV.
        /// </summary>
        public bool? negativtsvarfraSLV
        {
            // Names are matched exactly, so negativtsvarfraSLV and negativsvarfraHelfo below must
            // each keep their own spelling in the XML.
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("negativtsvarfraSLV", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("negativtsvarfraSLV", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// negativsvarfraHelfo is read and written independently of negativtsvarfraSLV, with the
        /// same null-when-absent rule.
        /// </summary>
        public bool? negativsvarfraHelfo
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("negativsvarfraHelfo", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("negativsvarfraHelfo", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// meldingklartilsignering reads as null if the attribute is missing, otherwise as its
        /// parsed boolean.
        /// </summary>
        public bool? meldingklartilsignering
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("meldingklartilsignering", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("meldingklartilsignering", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// seponeringskladd and forskrivningskladd are two separate attributes, each with its own
        /// nullable value.
        /// </summary>
        public bool? seponeringskladd
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("seponeringskladd", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("seponeringskladd", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// forskrivningskladd follows the same pattern; a caller must check HasValue before using
        /// the value.
        /// </summary>
        public bool? forskrivningskladd
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("forskrivningskladd", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("forskrivningskladd", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Ikkehandterteforskrivninger begins with an uppercase letter, unlike most attributes in
        /// this class, and must appear in that exact casing.
        /// </summary>
        public bool? Ikkehandterteforskrivninger
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("Ikkehandterteforskrivninger", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("Ikkehandterteforskrivninger", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// EndringMDpakking reads as null when absent and as the parsed xs:boolean when present.
        /// </summary>
        public bool? EndringMDpakking
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("EndringMDpakking", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("EndringMDpakking", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// M25oppmerksomhet is the last of the ten boolean attributes LokaleEndringer exposes; like
        /// KJEndringer, this class has no child elements.
        /// </summary>
        public bool? M25oppmerksomhet
        {
            get
            {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("M25oppmerksomhet", ""));
                if ((attribute == null))
                {
                    return null;
                }
                else
                {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("M25oppmerksomhet", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Element name qualified with the schema namespace; it matches the name
                // PasientStatus uses to store its LokaleEndringer child.
                return System.Xml.Linq.XName.Get("LokaleEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Marks this class as standing for a global schema element.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same type manager instance as every other class here, so the cast and the
                // metadata resolve through one registry.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Default content model; this class declares attributes only.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}


namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// There are no comments for PasientStatus in the schema.
    /// </summary>
    public class PasientStatus : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Maps each child element name to the CLR type its value is read as; it is static, so all
        /// PasientStatus instances share one copy, filled once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Runs once, before the first use of PasientStatus, so the dictionary is filled before any
        /// instance or metadata query reads it.
        /// </summary>
        static PasientStatus()
        {
            // Dictionary.Add throws on a repeated key, so a duplicate name in
            // BuildElementDictionary would make type initialization fail and leave PasientStatus
            // unusable.
            BuildElementDictionary();
        }
        
        public PasientStatus()
        {
        }
        
        /// <summary>
        /// Wraps an existing XElement as a PasientStatus through the shared type manager, so
        /// property reads and writes go to that element.
        /// </summary>
        public static explicit operator PasientStatus(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientStatus>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Serializes the whole element, including any KJEndringer and LokaleEndringer children, to
        /// the named file.
        /// </summary>
        public void Save(string xmlFile)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads a file whose root element is expected to be PasientStatus.
        /// </summary>
        public static PasientStatus Load(string xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<PasientStatus>(xmlFile);
        }
        
        /// <summary>
        /// Reads from an open TextReader; the parameter is the reader, not a path.
        /// </summary>
        public static PasientStatus Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<PasientStatus>(xmlFile);
        }
        
        /// <summary>
        /// Parses a string of XML and returns it typed as PasientStatus.
        /// </summary>
        public static new PasientStatus Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<PasientStatus>(xml);
        }
        
        /// <summary>
        /// Clones as PasientStatus; callers must cast the XTypedElement return value back.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<PasientStatus>(this);
        }
        
        /// <summary>
        /// Reads the PasientXxxId child element as text; the element name carries the schema
        /// namespace, not the empty one used for attributes.
        /// </summary>
        public string PasientXxxId
        {
            get
            {
                // The result of GetElement goes straight into ParseValue as xs:string, with no
                // branch for a missing element like the one in UkjentPasientXxxId.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable bool backed by a child element rather than an attribute; null means the element
        /// is absent.
        /// </summary>
        public bool? UkjentPasientXxxId
        {
            get
            {
                // Looks the child up by its namespace-qualified name, so an unqualified
                // UkjentPasientXxxId element would not match.
                System.Xml.Linq.XElement element = base.GetElement(System.Xml.Linq.XName.Get("UkjentPasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((element == null))
                {
                    return null;
                }
                else
                {
                    // Element text is parsed as xs:boolean, so an element whose text is "0" reads
                    // as false.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("UkjentPasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable DateTime backed by the SisteOppdatering child element; null means the element
        /// is absent.
        /// </summary>
        public System.Nullable<System.DateTime> SisteOppdatering
        {
            get
            {
                System.Xml.Linq.XElement element = base.GetElement(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((element == null))
                {
                    return null;
                }
                else
                {
                    // Parses the text in xs:dateTime lexical form into a System.DateTime.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(element, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
            }
            set
            {
                // Writes with the xs:dateTime datatype, so the stored text is in the same form the
                // getter parses.
                base.SetElement(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// SistEndretAv is read the same way as PasientXxxId: GetElement's result goes straight
        /// into ParseValue as xs:string.
        /// </summary>
        public string SistEndretAv
        {
            get
            {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("SistEndretAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("SistEndretAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Gets or sets the KreverOppmerksomhet.
        /// </summary>
        public bool KreverOppmerksomhet
        {
            // Unlike the bool? properties, this is a plain bool: the getter has no null branch and
            // parses whatever GetElement returns.
            get
            {
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("KreverOppmerksomhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // Writes a plain bool, so this setter can never be given null.
                base.SetElement(System.Xml.Linq.XName.Get("KreverOppmerksomhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Returns the KJEndringer child as its typed class by passing the XElement through
        /// KJEndringer's explicit operator.
        /// </summary>
        public KJEndringer KJEndringer
        {
            get
            {
                return ((KJEndringer)(base.GetElement(System.Xml.Linq.XName.Get("KJEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                // Passes the typed object without a datatype, since this child is an element with
                // attributes rather than a simple value.
                base.SetElement(System.Xml.Linq.XName.Get("KJEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Same as KJEndringer: the child element is cast to LokaleEndringer through that class's
        /// explicit operator.
        /// </summary>
        public LokaleEndringer LokaleEndringer
        {
            get
            {
                return ((LokaleEndringer)(base.GetElement(System.Xml.Linq.XName.Get("LokaleEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                // No datatype is passed; the child is a complex element, not a simple value.
                base.SetElement(System.Xml.Linq.XName.Get("LokaleEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Hands the static dictionary to LINQ to XSD through IXMetaData; the explicit interface
        /// implementation keeps it off the class's public members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Namespace-qualified element name that LINQ to XSD ties to this class.
                return System.Xml.Linq.XName.Get("PasientStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Marks PasientStatus as standing for a global schema element.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same type manager instance as the casts and the other two classes.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Registers all seven child elements; each key must use the same local name and namespace
        /// as its property, or the dictionary and the properties would describe different elements.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // PasientXxxId and SistEndretAv map to string, matching the xs:string datatype their
            // properties use.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Registered as bool, the value type behind the property's bool?.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UkjentPasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            // Registered as DateTime, matching the xs:dateTime datatype used by SisteOppdatering.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SistEndretAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KreverOppmerksomhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            // Maps to the KJEndringer class rather than a simple type, so the library can treat
            // this child as that typed element.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KJEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(KJEndringer));
            // Maps to LokaleEndringer, the second of the two complex children.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LokaleEndringer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LokaleEndringer));
        }
        
        /// <summary>
        /// Default content model; the order of child elements is not modeled here beyond the
        /// dictionary.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

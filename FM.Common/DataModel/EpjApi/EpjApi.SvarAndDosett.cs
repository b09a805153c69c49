#pragma warning disable 1591

namespace FM.Common.DataModel.EpjApi
{
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.IO;
    using System;
    using System.Linq;
    using System.Xml;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Property  representing the root  element from LesBrukerInfoSvarType definition.
    /// </summary>
    public class LesBrukerInfoSvar : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Static and shared by every instance; maps each child element name to the CLR type of its
        /// content, filled once by BuildElementDictionary and handed out through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence of the four children in schema order, built once in the static
        /// constructor and returned by IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Conversion operator from XElement to LesBrukerInfoSvar.
        /// </summary>
        /// <param name="xe">XElement to convert.</param>
        /// <returns>LesBrukerInfoSvar instance.</returns>
        public static explicit operator LesBrukerInfoSvar(XElement xe)
        {
            // Wraps an existing element as this typed class, resolving the wrapper through the
            // same singleton type manager that IXMetaData.TypeManager returns.
            return XTypedServices.ToXTypedElement<LesBrukerInfoSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before first use of the class. The dictionary must be created before
        /// BuildElementDictionary runs, because that method only calls Add on it and would fail on
        /// a null field.
        /// </summary>
        static LesBrukerInfoSvar()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The array length of 4 must match the four named entries; their order Returkode,
            // Feilmelding, InternFeilmelding, BrukerInfo is the schema sequence for this element.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[4] {
                            new NamedContentModelEntity(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("BrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public LesBrukerInfoSvar()
        {
        }
        
        /// <summary>
        /// Gets or sets value of Returkode.
        /// </summary>
        public System.Nullable<int> Returkode
        {
            get
            {
                // GetElement looks up the child by its qualified name, so a Returkode in another
                // namespace or with no namespace is not found.
                XElement xe = base.GetElement(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing child gives null instead of 0, so a caller can tell an absent return
                // code from an explicit zero.
                if ((xe == null))
                {
                    return default(System.Nullable<int>);
                }
                // Parses the text as xs:int, for example <Returkode>0</Returkode> gives 0 and
                // <Returkode>-1</Returkode> gives -1.
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                // The nullable value is handed to the base together with the xs:int datatype,
                // which controls how the number is written as element text.
                base.SetElement(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of Feilmelding.
        /// </summary>
        public string Feilmelding
        {
            get
            {
                // Unlike Returkode there is no null check here; the child element, found or not,
                // goes straight to ParseValue with the xs:string datatype.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of InternFeilmelding.
        /// </summary>
        public string InternFeilmelding
        {
            get
            {
                // Same pattern as Feilmelding, only for the second error text element.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of BrukerInfo.
        /// </summary>
        public BrukerInfo BrukerInfo
        {
            get
            {
                // The child element is cast to the typed BrukerInfo wrapper, so callers get its
                // typed members instead of raw XML.
                return ((BrukerInfo)(base.GetElement(XName.Get("BrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                // No datatype is passed because the value is a complex typed element, not a simple
                // value that must be converted to text.
                base.SetElement(XName.Get("BrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// The IXMetaData members are implemented explicitly, so they stay off the public surface
        /// and are reached only through the interface; each returns static data shared by all
        /// instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Names the root element this class stands for; it uses the same namespace as
                // every child name in this class.
                return XName.Get("LesBrukerInfoSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks the class as made from a root element declaration rather than a named
                // complex type.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Returns the one shared type manager, which is also used by the explicit
                // conversion operator.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the XML infoset representation of the given instance to a file. If the file already exists it will be overwritten without any warning.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Writes the underlying untyped element, so whatever children the properties have set
            // are what gets saved.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves the infoset representation of the given instance to a <see cref="TextWriter"/>.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves the infoset representation of the given instance to a <see cref="XmlWriter"/>.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Returns a LesBrukerInfoSvar instance representing the top element encoded in a specified file. The encoding must support the XML declaration statement.
        /// </summary>
        public static LesBrukerInfoSvar Load(string xmlFile)
        {
            // Reads the file and returns its top element as a LesBrukerInfoSvar.
            return XTypedServices.Load<LesBrukerInfoSvar>(xmlFile);
        }

        /// <summary>
        /// Returns a LesBrukerInfoSvar instance representing the root element from a TextReader object.
        /// </summary>
        public static LesBrukerInfoSvar Load(TextReader xmlFile)
        {
            // Same as the file overload, but reads from an open TextReader.
            return XTypedServices.Load<LesBrukerInfoSvar>(xmlFile);
        }
        
        public static LesBrukerInfoSvar Parse(string xml)
        {
            // Builds an instance from XML text held in a string.
            return XTypedServices.Parse<LesBrukerInfoSvar>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // The declared return type is the base XTypedElement, so callers cast the result back
            // to LesBrukerInfoSvar.
            return XTypedServices.CloneXTypedElement<LesBrukerInfoSvar>(this);
        }

        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each child name may appear once here; the CLR types match the property types, with
        /// BrukerInfo as the one complex child.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("BrukerInfo", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(BrukerInfo));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the sequence built in the static constructor, the same object for every
            // instance.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Property  representing the root  element from XSD definition type SkrivCaveSvar.
    /// </summary>
    public class SkrivCaveSvar : XTypedElement, IXMetaData, IEpjApiSvar
    {
        
        /// <summary>
        /// Static map shared by all SkrivCaveSvar instances; it is separate from the map of
        /// LesBrukerInfoSvar even though three of its names are the same.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Static three-part sequence of this element's children, returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Conversion operator from XElement to SkrivCaveSvar.
        /// </summary>
        /// <param name="xe">XElement to convert.</param>
        /// <returns>SkrivCaveSvar instance.</returns>
        public static explicit operator SkrivCaveSvar(XElement xe)
        {
            // Resolves the wrapper through the shared type manager, as the other classes here do.
            return XTypedServices.ToXTypedElement<SkrivCaveSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary before filling it, then records a sequence of three entries: the
        /// same return code and error texts as LesBrukerInfoSvar, but with no BrukerInfo.
        /// </summary>
        static SkrivCaveSvar()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[3] {
                            new NamedContentModelEntity(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SkrivCaveSvar()
        {
        }
        
        /// <summary>
        /// Gets or sets value of Returkode.
        /// </summary>
        public System.Nullable<int> Returkode
        {
            get
            {
                // Same lookup as in LesBrukerInfoSvar; the qualified name must match exactly for
                // the child to be found.
                XElement xe = base.GetElement(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent Returkode yields null, which keeps a missing code apart from a real 0.
                if ((xe == null))
                {
                    return default(System.Nullable<int>);
                }
                // Parses the text as xs:int, so <Returkode>2</Returkode> reads as 2.
                return XTypedServices.ParseValue<int>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                // Sets the code as xs:int text through the base.
                base.SetElement(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of Feilmelding.
        /// </summary>
        public string Feilmelding
        {
            get
            {
                // The found element, or no element, goes straight to ParseValue; no separate null
                // check is made here.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of InternFeilmelding.
        /// </summary>
        public string InternFeilmelding
        {
            get
            {
                // Reads the internal error text as xs:string, the same way as Feilmelding.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike LesBrukerInfoSvar, this class also implements IEpjApiSvar; its IXMetaData members
        /// below follow the same explicit, static-backed pattern.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Root element name for this class, in the shared epjapi namespace.
                return XName.Get("SkrivCaveSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element origin, as for the other root wrappers here.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the XML infoset representation of the given instance to a file. If the file already exists it will be overwritten without any warning.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Saves the untyped element that the typed properties read and write.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves the infoset representation of the given instance to a <see cref="TextWriter"/>.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves the infoset representation of the given instance to a <see cref="XmlWriter"/>.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Returns a SkrivCaveSvar instance representing the top element encoded in a specified file. The encoding must support the XML declaration statement.
        /// </summary>
        public static SkrivCaveSvar Load(string xmlFile)
        {
            // Loads the file's top element as a SkrivCaveSvar.
            return XTypedServices.Load<SkrivCaveSvar>(xmlFile);
        }

        /// <summary>
        /// Returns a SkrivCaveSvar instance representing the root element from a TextReader object.
        /// </summary>
        public static SkrivCaveSvar Load(TextReader xmlFile)
        {
            return XTypedServices.Load<SkrivCaveSvar>(xmlFile);
        }
        
        public static SkrivCaveSvar Parse(string xml)
        {
            // Builds an instance from XML text held in a string.
            return XTypedServices.Parse<SkrivCaveSvar>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Returns XTypedElement, so a cast back to SkrivCaveSvar is needed.
            return XTypedServices.CloneXTypedElement<SkrivCaveSvar>(this);
        }

        /// <summary>
        /// Registers three children: int for the code and string for the two texts; a repeated name
        /// here would make Add throw while the type is being initialised.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Returkode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Property  representing the root  element from DosettType definition.
    /// </summary>
    public class Dosett : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Static map from Dosett child names to CLR types, shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence of the five Dosett children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Conversion operator from XElement to Dosett.
        /// </summary>
        /// <param name="xe">XElement to convert.</param>
        /// <returns>Dosett instance.</returns>
        public static explicit operator Dosett(XElement xe)
        {
            // Wraps an existing element as a Dosett through the shared type manager.
            return XTypedServices.ToXTypedElement<Dosett>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created first because BuildElementDictionary only adds to it.
        /// </summary>
        static Dosett()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Five entries in schema order: Pasienter, DosettType, MedSeponert,
            // KunDosettLegemidler, ForsteDoseringsDato.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[5] {
                            new NamedContentModelEntity(XName.Get("Pasienter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("DosettType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("MedSeponert", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("KunDosettLegemidler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                            new NamedContentModelEntity(XName.Get("ForsteDoseringsDato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Dosett()
        {
        }
        
        /// <summary>
        /// Gets or sets value of Pasienter.
        /// </summary>
        public PasientListe Pasienter
        {
            get
            {
                // Casts the child element to the typed PasientListe wrapper.
                return ((PasientListe)(base.GetElement(XName.Get("Pasienter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                // Stores a complex typed child, so no simple datatype is passed.
                base.SetElement(XName.Get("Pasienter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of DosettType.
        /// </summary>
        public string DosettType
        {
            get
            {
                // The getter reads the text as a plain xs:string with no check, so it returns
                // whatever the XML holds.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("DosettType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // The type is fully qualified because inside this class the bare name DosettType
                // would resolve to this property; SetElementWithValidation checks the value
                // against that simple type definition before storing it.
                base.SetElementWithValidation(XName.Get("DosettType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, "DosettType", FM.Common.DataModel.EpjApi.DosettType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Gets or sets value of MedSeponert.
        /// </summary>
        public System.Nullable<bool> MedSeponert
        {
            get
            {
                // Looks up the flag by its qualified name.
                XElement xe = base.GetElement(XName.Get("MedSeponert", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent flag gives null, so "not given" stays apart from false.
                if ((xe == null))
                {
                    return default(System.Nullable<bool>);
                }
                // Parses as xs:boolean, whose text forms are true, false, 1 and 0;
                // <MedSeponert>1</MedSeponert> gives true.
                return XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // Writes the flag as xs:boolean text.
                base.SetElement(XName.Get("MedSeponert", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of KunDosettLegemidler.
        /// </summary>
        public System.Nullable<bool> KunDosettLegemidler
        {
            get
            {
                // Second optional flag, read by the same pattern as MedSeponert.
                XElement xe = base.GetElement(XName.Get("KunDosettLegemidler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((xe == null))
                {
                    // Missing element gives null rather than false.
                    return default(System.Nullable<bool>);
                }
                // Parses as xs:boolean, so "0" and "false" both give false.
                return XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("KunDosettLegemidler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of ForsteDoseringsDato.
        /// </summary>
        public System.DateTime ForsteDoseringsDato
        {
            get
            {
                // This is the only property here typed as a non-nullable DateTime. The getter has
                // no null branch; it passes the found element straight to ParseValue using the
                // xs:date datatype.
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("ForsteDoseringsDato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                // Written with the xs:date datatype, so the value is stored in date form.
                base.SetElement(XName.Get("ForsteDoseringsDato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static map built in the static constructor.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Root element name for Dosett in the epjapi namespace.
                return XName.Get("Dosett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element origin, like the two response classes.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Same singleton type manager as the conversion operator above.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the XML infoset representation of the given instance to a file. If the file already exists it will be overwritten without any warning.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Saves the untyped element behind this Dosett.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves the infoset representation of the given instance to a <see cref="TextWriter"/>.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves the infoset representation of the given instance to a <see cref="XmlWriter"/>.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Returns a Dosett instance representing the top element encoded in a specified file. The encoding must support the XML declaration statement.
        /// </summary>
        public static Dosett Load(string xmlFile)
        {
            // Loads the file's top element as a Dosett.
            return XTypedServices.Load<Dosett>(xmlFile);
        }

        /// <summary>
        /// Returns a Dosett instance representing the root element from a TextReader object.
        /// </summary>
        public static Dosett Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Dosett>(xmlFile);
        }
        
        public static Dosett Parse(string xml)
        {
            // Builds a Dosett from XML text held in a string.
            return XTypedServices.Parse<Dosett>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // The result is typed as XTypedElement and must be cast back to Dosett.
            return XTypedServices.CloneXTypedElement<Dosett>(this);
        }

        /// <summary>
        /// Called once from the static constructor. Both flags map to bool and the date to
        /// DateTime; the DosettType text maps to string even though its setter validates it.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Pasienter", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListe));
            localElementDictionary.Add(XName.Get("DosettType", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("MedSeponert", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("KunDosettLegemidler", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(XName.Get("ForsteDoseringsDato", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared five-part sequence built when the type was initialised.
            return contentModel;
        }
    }
}

#pragma warning restore 1591

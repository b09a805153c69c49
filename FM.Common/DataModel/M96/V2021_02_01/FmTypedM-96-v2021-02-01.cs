namespace FM.Common.DataModel.M96.V2021_02_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;


    /// <summary>
    /// Contains information about &lt;b&gt;seponering av et resept-dokument&lt;/b&gt;
    /// </summary>
    public class Seponering : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Defines an explicit conversion of a XElement to a Seponering.
        /// </summary>
        /// <param name="xe">The XElement to be converted to a Seponering.</param>
        /// <returns>A Seponering instance.</returns>
        public static explicit operator Seponering(XElement xe)
        {
            // Every class in this namespace converts through the type manager from the MsgHead
            // V2006_05_24 namespace. It must match the one returned by IXMetaData.TypeManager so
            // that nested elements such as Arsak resolve to the same typed classes.
            return FmTypedServices.ToXTypedElement<Seponering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Seponering()
        {
            // The dictionary field initializer has already run before this body does, so
            // BuildElementDictionary adds into an existing, empty dictionary.
            BuildElementDictionary();
            // The sequence order Tidspunkt, Arsak, Merknad is the element order the content model
            // enforces. Keep it in step with BuildElementDictionary and with the property set when
            // adding or reordering elements.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                    new NamedContentModelEntity(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                    new NamedContentModelEntity(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Seponering class.
        /// </summary>
        public Seponering()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the Tidspunkt element.
        /// </summary>
        public DateTime Tidspunkt
        {
            // Tidspunkt is a non-nullable DateTime here, so this getter never returns null itself.
            // When the element is absent, the null XElement is passed straight to ParseValue.
            // Tilbakekalling.Tidspunkt is the nullable variant that checks first.
            get
            {
                XElement xe = GetElement(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                // Parsed with the built-in xs:dateTime datatype. Text that is not a valid
                // xs:dateTime cannot be returned as a DateTime.
                return FmTypedServices.ParseValue<DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }

            set
            {

                SetElement(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Gets or sets the Arsak element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Arsak
        {
            get
            {
                // The XElement is converted to the typed Stds.CS through an explicit cast rather
                // than ParseValue, because Arsak is a complex element and not a simple value.
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
            }

            set
            {

                // This setter has no datatype argument, unlike the simple-valued setters, because
                // the value is already a typed element.
                SetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
            }
        }

        /// <summary>
        /// Gets or sets the Merknad element.
        /// </summary>
        public string Merknad
        {
            get
            {
                XElement xe = GetElement(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                // Merknad uses the built-in xs:string datatype, so the element text is returned
                // without conversion to another type.
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {

                SetElement(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Gets a <c>Dictionary&lt;XName, Type&gt;</c> of local elements to be used by ToXTypedElement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Every instance hands back the same static dictionary, which ToXTypedElement uses
                // to map child names to types. Instances must not modify it.
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Gets the schema name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The schema name must match the element name in the m96 2021-02-01 namespace, or
                // typed conversion will not recognise the element.
                return XName.Get("Seponering", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01");
            }
        }

        /// <summary>
        /// Gets the schema origin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Fragment marks Seponering, Fornying and Tilbakekalling as types that can stand
                // alone. That is why they carry Load, Parse and Save, while PasientInfo, marked
                // LocalElement, does not.
                return SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Gets the type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves to a file.
        /// </summary>
        /// <param name="xmlFile">The output file path.</param>
        public void Save(string xmlFile)
        {
            // Save writes the Untyped element, the underlying XElement, so what is saved reflects
            // every change made through the typed properties.
            FmTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Saves to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter.</param>
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Saves to an XmlWriter
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Parses the document content of a file into a new instance of the Seponering class.
        /// </summary>
        /// <param name="xmlFile">The file.</param>
        /// <returns>A new instance of Seponering.</returns>
        public static Seponering Load(string xmlFile)
        {
            // Load, Parse and the explicit conversion all produce a Seponering bound to the
            // document content. The typed properties read from and write to that XML directly.
            return FmTypedServices.Load<Seponering>(xmlFile);
        }

        /// <summary>
        /// Loads and parses XML from a TextReader into a new instance of the Seponering class.
        /// </summary>
        /// <param name="xmlFile">The reader.</param>
        /// <returns>A new instance of Seponering.</returns>
        public static Seponering Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Seponering>(xmlFile);
        }

        /// <summary>
        /// Parses document content into a new instance of the Seponering class.
        /// </summary>
        /// <param name="xml">The content to be parsed.</param>
        /// <returns>A new instance of Seponering.</returns>
        public static Seponering Parse(string xml)
        {
            // Parse takes XML text, whereas Load takes a file path or reader. Both return a new
            // instance and leave no shared state between calls.
            return FmTypedServices.Parse<Seponering>(xml);
        }

        /// <summary>
        /// See <see cref="Xml.Schema.Linq.XTypedElement.Clone"/>
        /// </summary>
        public override XTypedElement Clone()
        {
            // Returns an XTypedElement, so callers need to cast back to Seponering to use the
            // typed properties.
            return FmTypedServices.CloneXTypedElement<Seponering>(this);
        }

        /// <summary>
        /// Runs from the static constructor before contentModel is built. Dictionary.Add throws on
        /// a duplicate key, so each element name may appear only once in this list. The static
        /// constructor runs once per type, so the entries are never added twice.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
        }
        /// <summary>
        /// Returns the same shared, static model for every instance, so the model must not be
        /// changed per instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Forkortet informasjon om nytt resept-dokument som etterfølger et tidligere resept-dokument
    /// </summary>
    public class Fornying : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Defines an explicit conversion of a XElement to a Fornying.
        /// </summary>
        /// <param name="xe">The XElement to be converted to a Fornying.</param>
        /// <returns>A Fornying instance.</returns>
        public static explicit operator Fornying(XElement xe)
        {
            // The same type manager as IXMetaData.TypeManager is passed here, so typed conversion
            // and metadata agree.
            return FmTypedServices.ToXTypedElement<Fornying>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Fornying()
        {
            // The field initializer has already created the dictionary, so this call only fills
            // it. The content model below is built after it.
            BuildElementDictionary();
            // NyReseptId precedes ForrigeReseptId, and this order must stay aligned with
            // BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("NyReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                    new NamedContentModelEntity(XName.Get("ForrigeReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Fornying class.
        /// </summary>
        public Fornying()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the NyReseptId element.
        /// </summary>
        public string NyReseptId
        {
            get
            {
                XElement xe = GetElement(XName.Get("NyReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {

                SetElement(XName.Get("NyReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Gets or sets the ForrigeReseptId element.
        /// </summary>
        public string ForrigeReseptId
        {
            get
            {
                XElement xe = GetElement(XName.Get("ForrigeReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {

                SetElement(XName.Get("ForrigeReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Gets a <c>Dictionary&lt;XName, Type&gt;</c> of local elements to be used by ToXTypedElement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Gets the schema name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Fornying", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01");
            }
        }

        /// <summary>
        /// Gets the schema origin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Gets the type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves to a file.
        /// </summary>
        /// <param name="xmlFile">The output file path.</param>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Saves to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter.</param>
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Saves to an XmlWriter
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Parses the document content of a file into a new instance of the Fornying class.
        /// </summary>
        /// <param name="xmlFile">The file.</param>
        /// <returns>A new instance of Fornying.</returns>
        public static Fornying Load(string xmlFile)
        {
            return FmTypedServices.Load<Fornying>(xmlFile);
        }

        /// <summary>
        /// Loads and parses XML from a TextReader into a new instance of the Fornying class.
        /// </summary>
        /// <param name="xmlFile">The reader.</param>
        /// <returns>A new instance of Fornying.</returns>
        public static Fornying Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Fornying>(xmlFile);
        }

        /// <summary>
        /// Parses document content into a new instance of the Fornying class.
        /// </summary>
        /// <param name="xml">The content to be parsed.</param>
        /// <returns>A new instance of Fornying.</returns>
        public static Fornying Parse(string xml)
        {
            return FmTypedServices.Parse<Fornying>(xml);
        }

        /// <summary>
        /// See <see cref="Xml.Schema.Linq.XTypedElement.Clone"/>
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Fornying>(this);
        }

        /// <summary>
        /// Both ids are mapped to string. Changing either to another type here without changing the
        /// property would make typed conversion and property access disagree.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("NyReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
            localElementDictionary.Add(XName.Get("ForrigeReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Informasjon om tilbakekalling
    /// </summary>
    public class Tilbakekalling : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Shared content model for Tilbakekalling. It has the same shape as Seponering's but is a
        /// separate static instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Defines an explicit conversion of a XElement to a Tilbakekalling.
        /// </summary>
        /// <param name="xe">The XElement to be converted to a Tilbakekalling.</param>
        /// <returns>A Tilbakekalling instance.</returns>
        public static explicit operator Tilbakekalling(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Tilbakekalling>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Tilbakekalling()
        {
            // The dictionary is filled before the content model is assigned. Both are static and
            // shared by all Tilbakekalling instances.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                    new NamedContentModelEntity(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                    new NamedContentModelEntity(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the Tilbakekalling class.
        /// </summary>
        public Tilbakekalling()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the Tidspunkt element.
        /// </summary>
        public DateTime? Tidspunkt
        {
            // Unlike Seponering.Tidspunkt, this property is nullable. An absent Tidspunkt element
            // yields null instead of being handed to ParseValue. A present element is parsed as an
            // xs:dateTime.
            get
            {
                XElement xe = GetElement(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                // This check is the only thing that separates "element missing" from a parsed
                // value. Removing it would send a null XElement to ParseValue.
                if (xe == null)
                    return null;

                return FmTypedServices.ParseValue<DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }

            set
            {

                // The nullable value is passed to SetElement as-is, so the same setter is used
                // whether or not a time is supplied.
                SetElement(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Gets or sets the Arsak element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Arsak
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
            }

            set
            {

                SetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value);
            }
        }

        /// <summary>
        /// Gets or sets the Merknad element.
        /// </summary>
        public string Merknad
        {
            get
            {
                XElement xe = GetElement(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {

                SetElement(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Gets a <c>Dictionary&lt;XName, Type&gt;</c> of local elements to be used by ToXTypedElement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Gets the schema name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Tilbakekalling", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01");
            }
        }

        /// <summary>
        /// Gets the schema origin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Gets the type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves to a file.
        /// </summary>
        /// <param name="xmlFile">The output file path.</param>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }

        /// <summary>
        /// Saves to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter.</param>
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        /// <summary>
        /// Saves to an XmlWriter
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Parses the document content of a file into a new instance of the Tilbakekalling class.
        /// </summary>
        /// <param name="xmlFile">The file.</param>
        /// <returns>A new instance of Tilbakekalling.</returns>
        public static Tilbakekalling Load(string xmlFile)
        {
            return FmTypedServices.Load<Tilbakekalling>(xmlFile);
        }

        /// <summary>
        /// Loads and parses XML from a TextReader into a new instance of the Tilbakekalling class.
        /// </summary>
        /// <param name="xmlFile">The reader.</param>
        /// <returns>A new instance of Tilbakekalling.</returns>
        public static Tilbakekalling Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Tilbakekalling>(xmlFile);
        }

        /// <summary>
        /// Parses document content into a new instance of the Tilbakekalling class.
        /// </summary>
        /// <param name="xml">The content to be parsed.</param>
        /// <returns>A new instance of Tilbakekalling.</returns>
        public static Tilbakekalling Parse(string xml)
        {
            return FmTypedServices.Parse<Tilbakekalling>(xml);
        }

        /// <summary>
        /// See <see cref="Xml.Schema.Linq.XTypedElement.Clone"/>
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Tilbakekalling>(this);
        }

        private static void BuildElementDictionary()
        {
            // The entry is typeof(DateTime), not DateTime?. The dictionary records the element's
            // value type, and nullability exists only on the property.
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Pasientinformasjon
    /// </summary>
    public class PasientInfo : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Caches the list wrapper for AndreFnr. It is built lazily on the first get, so instances
        /// that never touch AndreFnr never allocate it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> AndreFnrField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Defines an explicit conversion of a XElement to a PasientInfo.
        /// </summary>
        /// <param name="xe">The XElement to be converted to a PasientInfo.</param>
        /// <returns>A PasientInfo instance.</returns>
        public static explicit operator PasientInfo(XElement xe)
        {
            // PasientInfo is converted through this explicit operator because it has no Load or
            // Parse of its own.
            return FmTypedServices.ToXTypedElement<PasientInfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static PasientInfo()
        {
            BuildElementDictionary();
            // Fnr comes before AndreFnr in the sequence. AndreFnr is a repeated element exposed as
            // a list.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01")),
                    new NamedContentModelEntity(XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the PasientInfo class.
        /// </summary>
        public PasientInfo()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the Fnr element.
        /// </summary>
        public string Fnr
        {
            get
            {
                XElement xe = GetElement(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                // Fnr is read as a plain xs:string. The datatype passed here applies no further
                // format check beyond xs:string.
                return FmTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }

            set
            {

                // The setter uses the same xs:string datatype as the getter, so a value written
                // here reads back unchanged.
                SetElement(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Gets or sets the AndreFnr element.
        /// </summary>
        public IList<string> AndreFnr
        {
            // The first access creates an XSimpleList bound to this element and the AndreFnr name.
            // Later reads return the same cached wrapper, so changes made through the returned
            // IList act on this element.
            get
            {
                if ((this.AndreFnrField == null))
                {
                    this.AndreFnrField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                }
                return this.AndreFnrField;
            }
            set
            {
                // Assigning null only discards the cached wrapper and returns. The next get builds
                // a fresh wrapper over this element, so any AndreFnr elements still present would
                // reappear.
                if (value == null)
                {
                    this.AndreFnrField = null;
                    return;
                }
                // With no wrapper cached yet, Initialize builds one from the supplied values and
                // the method returns early. SetList is never reached on this path.
                if ((this.AndreFnrField == null))
                {
                    this.AndreFnrField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"));
                    return;
                }
                // A wrapper already exists, so its contents are replaced through SetList instead
                // of swapping the field. Earlier references to the list returned by the getter
                // stay bound to the same object.
                FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(AndreFnrField, value);
            }
        }

        /// <summary>
        /// Gets a <c>Dictionary&lt;XName, Type&gt;</c> of local elements to be used by ToXTypedElement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Gets the schema name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01");
            }
        }

        /// <summary>
        /// Gets the schema origin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // LocalElement, not Fragment. Consistent with that, this class offers no Save,
                // Load or Parse and is reached through its parent or the explicit XElement
                // conversion.
                return SchemaOrigin.LocalElement;
            }
        }

        /// <summary>
        /// Gets the type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// See <see cref="Xml.Schema.Linq.XTypedElement.Clone"/>
        /// </summary>
        public override XTypedElement Clone()
        {
            // The clone goes through the same typed service as the other classes and returns an
            // XTypedElement that must be cast back to PasientInfo.
            return FmTypedServices.CloneXTypedElement<PasientInfo>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
            // AndreFnr is mapped to string, the item type of each repeated element, not to a list
            // type.
            localElementDictionary.Add(XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m96/2021-02-01"), typeof(string));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}

#pragma warning disable 1591

namespace FM.Common.DataModel.M922.V2019_03_01
{
    using VALMEBEX = global::FM;
    using System;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///  Rådata fra eResept med detaljer på hver pasient som har blitt forskrevet siden sist det ble sendt data. Hvis intet er forskrevet siden sist skal elementet IngenEndring brukes. 
    /// </summary>
    public class M922 : XTypedElement, IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<PasientLocalType> PasientField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit conversion from XElement to M922. Enables support for XPath
        /// </summary>
        /// <param name="xe">XElement instance to convert to M922 instance</param>
        /// <returns>New instance of M922</returns>
        public static explicit operator M922(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<M922>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per type, before first use. The dictionary must be created before
        /// BuildElementDictionary adds to it, or the Add calls would hit a null field.
        /// </summary>
        static M922()
        {
            // Shared by every M922 instance. It maps each child element name to its CLR type so
            // the typing layer knows what to build when it meets that element.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The root holds either a list of Pasient elements or a single IngenEndring element,
            // never both. This is why there are two separate constructors, one for each branch.
            // Setting both properties on one instance would produce XML that breaks this choice.
            contentModel = new ChoiceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Pasient", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01")),
                        new NamedContentModelEntity(XName.Get("IngenEndring", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"))});
        }

        public M922()
        {
        }
        
        /// <summary>
        /// Builds the Pasient branch of the choice. The list is bound to this element under the
        /// m922 namespace, so the given items become child elements of this node.
        /// </summary>
        public M922(IEnumerable<PasientLocalType> Pasient)
        {
            this.PasientField = XTypedList<PasientLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, Pasient, XName.Get("Pasient", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"));
        }
        
        /// <summary>
        /// Builds the IngenEndring branch of the choice. Passing null goes through the property
        /// setter rather than writing a true or false element.
        /// </summary>
        public M922(bool? IngenEndring)
        {
            this.IngenEndring = IngenEndring;
        }

        /// <summary>
        ///Property Pasient (type PasientLocalType). Gets or sets PasientLocalType instance. 
        /// </summary>
        public IList<PasientLocalType> Pasient
        {
            get
            {
                // The list wrapper is created lazily on first read and then cached. Every later
                // read returns the same live list, so adding to it changes the XML.
                if ((this.PasientField == null))
                {
                    this.PasientField = new XTypedList<PasientLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Pasient", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"));
                }
                return this.PasientField;
            }
            set
            {
                // Null clears only the cached wrapper field. A later read creates a fresh wrapper
                // over the same element name.
                if ((value == null))
                {
                    this.PasientField = null;
                }
                else
                {
                    // The first assignment creates and binds a new list. Later assignments replace
                    // the contents of the existing list, so references handed out earlier stay
                    // attached to this element.
                    if ((this.PasientField == null))
                    {
                        this.PasientField = XTypedList<PasientLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Pasient", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"));
                    }
                    else
                    {
                        FmTypedServices.SetList(this.PasientField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Property IngenEndring (System.Nullable&lt;System.Boolean&gt; ). Gets or sets System.Nullable`1[System.Boolean] instance. 
        ///Der det ikke er noen nye pasienter eller endringer skal elementet IngenEndring benyttes.
        /// </summary>
        public bool? IngenEndring
        {
            get
            {
                XElement e = GetElement(XName.Get("IngenEndring", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"));
                // A missing IngenEndring element reads back as null, not false. This lets callers
                // tell the Pasient branch apart from an explicit false.
                return ((e == null) ? ((bool?)((bool?)(null))) : ((bool?)(FmTypedServices.ParseValue<bool>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype))));
            }

            set
            {
                // The value is written through the xs:boolean datatype, so it is stored in schema
                // form rather than with .NET's own ToString.
                this.SetElement(XName.Get("IngenEndring", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The element name and namespace that documents must use for their root to be
                // typed as M922. Changing either breaks loading of existing files.
                return XName.Get("M922", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks M922 as a global element, as opposed to the nested Pasient type, which
                // reports LocalElement.
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves XTypedElement instance to File.
        /// </summary>
        /// <param name="xmlFile">Xml file path.</param>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves XTypedElement instance to TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter to save content.</param>
        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves XTypedElement instance to XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to save content.</param>
        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads XTypedElement instance from File.
        /// </summary>
        /// <param name="xmlFile">Xml file path.</param>
        /// <returns>XTypedElement instance</returns>
        public static M922 Load(string xmlFile)
        {
            return FmTypedServices.Load<M922>(xmlFile);
        }
        
        /// <summary>
        /// Loads XTypedElement instance from TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader instance</param>
        /// <returns>XTypedElement instance</returns>
        public static M922 Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<M922>(xmlFile);
        }
        
        /// <summary>
        /// Parses XTypedElement instance from specified xml string.
        /// </summary>
        /// <param name="xml">Xml formatted string.</param>
        /// <returns>XTypedElement instance</returns>
        public static M922 Parse(string xml)
        {
            return FmTypedServices.Parse<M922>(xml);
        }
        
        /// <summary>
        /// Returns an XTypedElement. Callers need to cast the result back to M922.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<M922>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key. Each element name may be registered only
            // once, and a second Add would fail the static constructor and make the type unusable.
            localElementDictionary.Add(XName.Get("Pasient", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), typeof(PasientLocalType));
            // IngenEndring is registered as plain bool here, even though the property exposes
            // bool? to signal that the element is absent.
            localElementDictionary.Add(XName.Get("IngenEndring", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), typeof(bool));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        
        /// <summary>
        ///This class describe local element: Pasient content.
        /// </summary>
        public class PasientLocalType : XTypedElement, IXMetaData
        {
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XSimpleList<string> AndreFnrField;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Explicit conversion from XElement to PasientLocalType. Enables support for XPath
            /// </summary>
            /// <param name="xe">XElement instance to convert to PasientLocalType instance</param>
            /// <returns>New instance of PasientLocalType</returns>
            public static explicit operator PasientLocalType(XElement xe)
            {
                return FmTypedServices.ToXTypedElement<PasientLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Same initialisation order as the outer type: the dictionary is created first, then
            /// filled, and the content model is built last.
            /// </summary>
            static PasientLocalType()
            {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                // Fnr must come before AndreFnr. The content model is a sequence, so the order of
                // these entries defines the expected child order.
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01")),
                            new NamedContentModelEntity(XName.Get("AndreFnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"))});
            }

            public PasientLocalType()
            {
            }
            
            /// <summary>
            ///Property Fnr (string). Gets or sets System.String instance. 
            /// </summary>
            public string Fnr
            {
                get
                {
                    // Reads Fnr as an xs:string, so the value keeps any leading zeros and is not
                    // converted to a number.
                    return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }

                set
                {
                    this.SetElement(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            ///Property AndreFnr (IList&lt;string&gt;). Gets or sets Sequence if System.String instances. 
            ///Pasientensfødselsnummer i andetfamilemedlem eller den andre forelderen til barnet. Dersomer en datafil som sendes på vegne av en HELFO Reseptformidler, sendes følgende fnr her (om ingen av disse finnes sendes det fødselsdato fra Fnr på formatet YYYYMMDD, for eks 19991231):</br>80073070136 (reell pasienter svangerskaps provisjon M504

            ///</br>80073070144 (reell pasientersvangerskaps kontroll M504

            ///</br>80040008115 (syfonmanuell sending av ei.blankett M504

            ///
            ///</br>80012300025 (E-resepter registrert utlevert via Normed M514

            ///</br>80012300033 (E-resepter registrert utlevert via Mentor M514
            /// </summary>
            public IList<string> AndreFnr
            {
                get
                {
                    // Like Pasient, the list of strings is created lazily and cached, and it
                    // writes through to repeated AndreFnr elements.
                    if ((this.AndreFnrField == null))
                    {
                        this.AndreFnrField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("AndreFnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"));
                    }
                    return this.AndreFnrField;
                }
                set
                {
                    // Null drops only the cached wrapper field. A non-null value either creates a
                    // new bound list or replaces the contents of the existing one.
                    if ((value == null))
                    {
                        this.AndreFnrField = null;
                    }
                    else
                    {
                        if ((this.AndreFnrField == null))
                        {
                            this.AndreFnrField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("AndreFnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"));
                        }
                        else
                        {
                            FmTypedServices.SetList(this.AndreFnrField, value);
                        }
                    }
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
                get
                {
                    return XName.Get("Pasient", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01");
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    // Nested under M922 as a local element, so this type is not a valid document
                    // root on its own.
                    return SchemaOrigin.LocalElement;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone()
            {
                return FmTypedServices.CloneXTypedElement<PasientLocalType>(this);
            }
            
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), typeof(string));
                // AndreFnr is registered as string, the element type of the list, not as a list
                // type.
                localElementDictionary.Add(XName.Get("AndreFnr", @"http://www.ehelse.no/xmlstds/eresept/m922/2019-03-01"), typeof(string));
            }
            
            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
    }

    /// <summary>
    ///Represents M922 xml document.
    ///Rådata fra eResept med detaljer på hver pasient som har blitt forskrevet siden sist det ble sendt data. Hvis intet er forskrevet siden sist skal elementet IngenEndring brukes.
    /// </summary>
    public class XRootNamespace
    {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Private so that the Load and Parse methods can fill doc and rootObject themselves, after
        /// checking the root.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        public XRootNamespace(M922 root)
        {
            // The document wraps the typed element's untyped node. If that node already has a
            // parent, XDocument stores a copy, and later edits through root would not appear in
            // doc.
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Root object: M922
        /// </summary>
        public M922 M922
        {
            get
            {
                // Yields null if the loaded root was typed as something other than M922.
                return rootObject as M922;
            }
        }

        /// <summary>
        /// Loads Xml Document from the file specified.
        /// </summary>
        /// <param name="xmlFile">Xml file path</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlFile);

            // Maps the root element to a typed class by its name. A root with an unrecognised name
            // or namespace gives null here.
            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                // Fails fast instead of returning a wrapper whose M922 property would be null.
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Loads Xml Document from the file specified.
        /// </summary>
        /// <param name="xmlFile">Xml file path</param>
        /// <param name="options">Options for loading the document, for example, setting LoadOptions.PreserveWhiteSpace.</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlFile, options);

            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Loads Xml Document from the TextReader specified.
        /// </summary>
        /// <param name="textReader">TextReader instance.</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Load(TextReader textReader)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(textReader);

            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Loads Xml Document from the TextReader specified.
        /// </summary>
        /// <param name="textReader">TextReader instance.</param>
        /// <param name="options">Options for loading the document, for example, setting LoadOptions.PreserveWhiteSpace.</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Load(TextReader textReader, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(textReader, options);

            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Loads Xml Document from the XMLReader specified.
        /// </summary>
        /// <param name="xmlReader">XmlReader instance.</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Load(XmlReader xmlReader)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Load(xmlReader);

            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Parses XRootNamespace instance from specified xml string.
        /// </summary>
        /// <param name="text">Xml formatted string.</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Parse(text);

            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Parses XRootNamespace instance from specified xml string.
        /// </summary>
        /// <param name="text">Xml formatted string.</param>
        /// <param name="options">Options for loading the document, for example, setting LoadOptions.PreserveWhiteSpace.</param>
        /// <returns>Created instance of XRootNamespace class</returns>
        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace root = new XRootNamespace();
            root.doc = XDocument.Parse(text, options);

            XTypedElement r = FmTypedServices.ToXTypedElement(root.doc.Root, LinqToXsdTypeManager.Instance);
            if ((r == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = r;
            return root;
        }

        /// <summary>
        /// Saves xml document to the file specified.
        /// </summary>
        /// <param name="fileName">File name.</param>
        public virtual void Save(string fileName)
        {
            // Saves the document as held by doc, which may be a copy of the typed element, as
            // noted for the constructor.
            doc.Save(fileName);
        }

        /// <summary>
        /// Saves xml document using Xml TextWriter.
        /// </summary>
        /// <param name="textWriter">Instance of TextWriter derived class.</param>
        public virtual void Save(TextWriter textWriter)
        {
            doc.Save(textWriter);
        }

        /// <summary>
        /// Saves xml document using Xml Writer.
        /// </summary>
        /// <param name="writer">Instance of XmlWriter derived class.</param>
        public virtual void Save(XmlWriter writer)
        {
            doc.Save(writer);
        }

        /// <summary>
        /// Saves xml document using Xml Writer.
        /// </summary>
        /// <param name="textWriter">TextWriter instance.</param>
        /// <param name="options">save options
        /// fileName Options for saving the document, for example, setting SaveOptions.DisableFormatting.
        /// </param>
        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
            // Lets callers choose options, for example whether the output is indented.
            doc.Save(textWriter, options);
        }

        /// <summary>
        /// Saves xml document using Xml Writer.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="options">Options for saving the document, for example, setting SaveOptions.DisableFormatting.</param>
        public virtual void Save(string fileName, SaveOptions options)
        {
            doc.Save(fileName, options);
        }

    }
}
#pragma warning restore 1591

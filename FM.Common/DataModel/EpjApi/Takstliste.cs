/*
 * Wraps three XML elements of one namespace as typed objects over LINQ to XML: a request carrying
 * login info, a patient and a date; a single item with a name, an id and a timestamp; and a
 * response carrying a return code, two message strings and a list of those items. Each class keeps
 * its data in the underlying XElement and reads or writes child elements by qualified name on
 * every property access, converting text through built-in XML Schema datatypes. In its static
 * constructor, each class fills a static map from child name to .NET type and a static sequence
 * content model, and exposes both through IXMetaData. Load, Parse and the explicit XElement
 * conversion produce typed instances, and Save writes the untyped element back out.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// A strongly-typed element corresponding to the global element '{http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12}LesTakst'.
    /// </summary>
    public class LesTakst : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Maps each child element name of LesTakst to the .NET type it is read as; it is filled
        /// once in the static constructor and shared by all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Declared child order for LesTakst: LoginInfo, then Pasient, then Dato. GetContentModel
        /// returns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets callers cast an XElement to LesTakst; the conversion goes through the shared type
        /// manager instance.
        /// </summary>
        public static explicit operator LesTakst(XElement xe)
        {
            return XTypedServices.ToXTypedElement<LesTakst>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before first use. The dictionary has to exist before BuildElementDictionary
        /// adds to it, or Add would throw a NullReferenceException. The sequence that follows fixes
        /// the order of the three children.
        /// </summary>
        static LesTakst()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public LesTakst()
        {
        }

        /// <summary>
        /// The getter casts whatever GetElement returns, so a null result comes back as a null
        /// LoginInfo.
        /// </summary>
        public LoginInfo LoginInfo
        {
            get { return (LoginInfo)GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        public Pasient Pasient
        {
            get { return (Pasient)GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); }
            set { SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value); }
        }

        /// <summary>
        /// Parsed and written as xs:date through the built-in schema datatype. The property is a
        /// non-nullable DateTime, so the getter always parses what GetElement returns instead of
        /// checking for null first.
        /// </summary>
        public System.DateTime Dato
        {
            get { return XTypedServices.ParseValue<System.DateTime>(GetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype); }
            set { SetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype); }
        }
        
        /// <summary>
        /// The IXMetaData members are implemented explicitly, so they can be reached only through
        /// the interface and stay off the class's public surface.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            // Qualified name of the element this class represents, in the same namespace as its
            // children.
            get { return XName.Get("LesTakst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Marks this class as bound to a global element, which matches the element name
            // returned just above.
            get { return SchemaOrigin.Element; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        /// Saves to a file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Writes the underlying untyped element, so children set through the typed properties
            // are included as they stand.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves to a TextWriter.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves to an XmlWriter.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the XML from a file.
        /// </summary>
        public static LesTakst Load(string xmlFile)
        {
            // Static counterpart of Save: reads the XML from a path and returns it typed as
            // LesTakst.
            return XTypedServices.Load<LesTakst>(xmlFile);
        }

        /// <summary>
        /// Loads the XML from a TextReader.
        /// </summary>
        public static LesTakst Load(TextReader xmlFile)
        {
            return XTypedServices.Load<LesTakst>(xmlFile);
        }

        /// <summary>
        /// Parses the XML.
        /// </summary>
        public static LesTakst Parse(string xml)
        {
            // Works from XML text held in memory instead of a file or reader.
            return XTypedServices.Parse<LesTakst>(xml);
        }

        /// <summary>
        /// The copy is made as LesTakst but returned as the XTypedElement base type that the
        /// override requires.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<LesTakst>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so
        /// each child name may appear here only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            // Dato maps to System.DateTime, the same type its property parses to.
            localElementDictionary.Add(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the single sequence built in the static constructor, so every instance sees the
        /// same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// A strongly-typed element corresponding to the global element '{http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12}Takst'.
    /// </summary>
    public class Takst : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Maps the children of Takst to their types: two strings and one DateTime.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Child order for Takst: TakstNavn, then TakstId, then Tidspunkt.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts an XElement to Takst, which gives a single item element typed properties.
        /// </summary>
        public static explicit operator Takst(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Takst>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same setup order as LesTakst: create the map, fill it, then build the content model.
        /// </summary>
        static Takst()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("TakstNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("TakstId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public Takst()
        {
        }

        /// <summary>
        /// TakstNavn and TakstId are both plain xs:string, so the id is kept as text rather than as
        /// a number.
        /// </summary>
        public string TakstNavn
        {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("TakstNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("TakstNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public string TakstId
        {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("TakstId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("TakstId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public System.DateTime Tidspunkt
        {
            // Tidspunkt uses xs:dateTime, unlike LesTakst.Dato, which uses xs:date, so the time of
            // day is read and written along with the date.
            get { return XTypedServices.ParseValue<System.DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
            set { SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            // Qualified name of the item element. LesTakstSvar lists its repeated children under
            // this same name.
            get { return XName.Get("Takst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        /// Saves to a file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Writes this single item on its own, outside any response element.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves to a TextWriter.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves to an XmlWriter.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the XML from a file.
        /// </summary>
        public static Takst Load(string xmlFile)
        {
            // Reads a document whose root is a single item and returns it typed as Takst.
            return XTypedServices.Load<Takst>(xmlFile);
        }

        /// <summary>
        /// Loads the XML from a TextReader.
        /// </summary>
        public static Takst Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Takst>(xmlFile);
        }

        /// <summary>
        /// Parses the XML.
        /// </summary>
        public static Takst Parse(string xml)
        {
            return XTypedServices.Parse<Takst>(xml);
        }

        /// <summary>
        /// The clone is built as Takst, so the copy keeps its typed properties.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Takst>(this);
        }
        
        /// <summary>
        /// The keys repeat the names in the content model sequence built just after this call;
        /// adding a name to one and not the other would leave the two out of step.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("TakstNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("TakstId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// A strongly-typed element corresponding to the global element '{http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12}LesTakstSvar'.
    /// </summary>
    public class LesTakstSvar : XTypedElement, IXMetaData, IEpjApiSvar
    {
        
        /// <summary>
        /// Cached list view over the repeated Takst children. The Takst getter creates it on first
        /// read, and it is set back to null when null is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Takst> TakstField;
        
        /// <summary>
        /// Maps the children of the response to their types: an int, two strings and the Takst
        /// class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Child order for the response: Returkode, Feilmelding, InternFeilmelding, then the Takst
        /// items.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts an XElement to LesTakstSvar; the result's Takst list is built over that element's
        /// Takst children.
        /// </summary>
        public static explicit operator LesTakstSvar(XElement xe)
        {
            return XTypedServices.ToXTypedElement<LesTakstSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates and fills the map before building the four-entry sequence, in the same order as
        /// the other two classes.
        /// </summary>
        static LesTakstSvar()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Takst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public LesTakstSvar()
        {
        }

        /// <summary>
        /// The return code is optional. The getter looks for the child first and returns null if it
        /// is absent, and only otherwise parses it as xs:int; for example, a child with text 0
        /// gives 0, while no child gives null.
        /// </summary>
        public System.Nullable<int> Returkode
        {
            get { 
                XElement item = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if (item == null)
                {
                    return null;
                }
                return new System.Nullable<int>(XTypedServices.ParseValue<int>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype));
            }
            set { SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype); }
        }

        /// <summary>
        /// Feilmelding and InternFeilmelding are two separate xs:string children. Nothing in this
        /// class ties their content to the value of Returkode.
        /// </summary>
        public string Feilmelding
        {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public string InternFeilmelding
        {
            get { return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// List property over all Takst children of this response; it can hold zero, one or many
        /// items.
        /// </summary>
        public IList<Takst> Takst
        {
            get
            {
                // The first read creates the list bound to this element and the Takst name, and
                // later reads return that same object.
                if ((this.TakstField == null))
                {
                    this.TakstField = new XTypedList<Takst>(this, LinqToXsdTypeManager.Instance, XName.Get("Takst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.TakstField;
            }
            set
            {
                // Assigning null only clears the cached field in this branch; the code shown here
                // does not touch the Takst elements already in the XML.
                if ((value == null))
                {
                    this.TakstField = null;
                }
                else if ((this.TakstField == null))
                {
                    // With no cached list yet, Initialize builds one from the given items, bound
                    // to this element.
                    this.TakstField = XTypedList<Takst>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Takst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                else
                {
                    // With a cached list, SetList puts the given items into it, and the field
                    // keeps pointing at the same list object.
                    XTypedServices.SetList(this.TakstField, value);
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            // Qualified name of the response element, the same name the class summary gives.
            get { return XName.Get("LesTakstSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Marks the response as bound to a global element, like the other two classes.
            get { return SchemaOrigin.Element; }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        /// Saves to a file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Writes the response, including every Takst child currently in the element.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves to a TextWriter.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves to an XmlWriter.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the XML from a file.
        /// </summary>
        public static LesTakstSvar Load(string xmlFile)
        {
            // Reads a response document from a path and returns it typed as LesTakstSvar.
            return XTypedServices.Load<LesTakstSvar>(xmlFile);
        }

        /// <summary>
        /// Loads the XML from a TextReader.
        /// </summary>
        public static LesTakstSvar Load(TextReader xmlFile)
        {
            return XTypedServices.Load<LesTakstSvar>(xmlFile);
        }

        /// <summary>
        /// Parses the XML.
        /// </summary>
        public static LesTakstSvar Parse(string xml)
        {
            // Parses a response held as a string into a typed LesTakstSvar, whose Takst list can
            // then be iterated.
            return XTypedServices.Parse<LesTakstSvar>(xml);
        }

        /// <summary>
        /// Copies the whole response, Takst children included, and returns it as the base type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<LesTakstSvar>(this);
        }
        
        /// <summary>
        /// Returkode maps to int here even though the property exposes int?; the nullability comes
        /// from the getter's null check, not from this map.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            // Takst children map to the Takst class, so the items in the Takst list come back
            // typed.
            localElementDictionary.Add(XName.Get("Takst", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Takst));
        }
        
        /// <summary>
        /// Returns the shared four-child sequence, in the order Returkode, Feilmelding,
        /// InternFeilmelding, Takst.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591

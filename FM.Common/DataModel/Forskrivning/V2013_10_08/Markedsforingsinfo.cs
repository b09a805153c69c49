namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using System;
    using System.IO;
    using System.Diagnostics;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    
    
    /// <summary>
    /// There are no comments for Markedsforingsinfo in the schema.
    /// </summary>
    public class Markedsforingsinfo : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        # region Typed Element definitions
        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        # region Construction
        public static explicit operator Markedsforingsinfo(XElement xe)
        {
            // This wraps an existing XElement as this type; it does not copy it. Edits through the
            // typed object change the given element.
            return FmTypedServices.ToXTypedElement<Markedsforingsinfo>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per type, before first use. The dictionary is created before
        /// BuildElementDictionary fills it, because that method calls Add on the static field and
        /// would throw on null if the order were swapped.
        /// </summary>
        static Markedsforingsinfo() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence fixes the schema order of the four children. SetElement uses it to
            // place a newly added element after its predecessors, so reordering these entries
            // changes the XML that gets written.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("VarenrUtgaende", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Markedsforingsdato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("AvregDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("MidlUtgattDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
            });
        }

        public Markedsforingsinfo()
        {
        }
        #endregion
        
        #region Element Properties
        /// <summary>
        /// There are no comments for VarenrUtgaende in the schema.
        /// </summary>
        public string VarenrUtgaende
        {
            get
            {
                // The value is read as an xs:string. If VarenrUtgaende is missing, the result
                // comes from how ParseValue handles a null element, since there is no null check
                // here as the date getters have.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("VarenrUtgaende", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // Setting a value writes or replaces the VarenrUtgaende child in its schema
                // position.
                SetElement(XName.Get("VarenrUtgaende", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);;
            }
        }
        
        /// <summary>
        /// There are no comments for Markedsforingsdato in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> Markedsforingsdato
        {
            get
            {
                XElement xe = GetElement(XName.Get("Markedsforingsdato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // An absent element reads as null rather than a default DateTime. Callers can
                // therefore tell "no marketing date" apart from a real date.
                return ((null == (xe))
                            ? default(System.Nullable<System.DateTime>)
                            : new System.Nullable<System.DateTime>(FmTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
            }
            set
            {
                // The value is stored as xs:date, so only the date part is written. Assigning null
                // goes to SetElement, which for a nullable value is the way to clear the element.
                SetElement(XName.Get("Markedsforingsdato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);;
            }
        }
        
        /// <summary>
        /// There are no comments for AvregDato in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> AvregDato
        {
            get
            {
                XElement xe = GetElement(XName.Get("AvregDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // Same null rule as Markedsforingsdato: a missing AvregDato element gives null,
                // and a present one is parsed as xs:date.
                return ((null == (xe))
                            ? default(System.Nullable<System.DateTime>)
                            : new System.Nullable<System.DateTime>(FmTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
            }
            set
            {
                SetElement(XName.Get("AvregDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);;
            }
        }
        
        /// <summary>
        /// There are no comments for MidlUtgattDato in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> MidlUtgattDato
        {
            get
            {
                XElement xe = GetElement(XName.Get("MidlUtgattDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // A missing MidlUtgattDato element gives null. Text that is not a valid xs:date
                // makes ParseValue fail rather than return null.
                return ((null == (xe))
                            ? default(System.Nullable<System.DateTime>)
                            : new System.Nullable<System.DateTime>(FmTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
            }
            set
            {
                SetElement(XName.Get("MidlUtgattDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);;
            }
        }
        #endregion

        #region IXMetaData (IMetaData<XName, System.Type>) Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // This returns the shared static dictionary, not a copy, so any change made
                // through it affects every instance.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // This must match the element name and namespace used in the XML, or typed loading
                // and casting will not map to this class.
                return XName.Get("Markedsforingsinfo", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        #region Legacy support members
        /// <summary>
        /// Save data to a local file, provide an alias for <see cref="Untyped"/>.
        /// </summary>
        /// <param name="xmlFile">The full path & name of the file to receive the data.</param>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Save data to a <see cref="TextWriter"/>, provide an alias for <see cref="Untyped"/>.
        /// </summary>
        /// <param name="tw">The <see cref="TextWriter"/> that will be used.</param>
        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Save data to an <see cref="XmlWriter"/>, provide an alias for <see cref="Untyped"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/> that will be used.</param>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load data from an URI specifying a local file...
        /// </summary>
        /// <param name="xmlFile">The URI that is the local file.</param>
        /// <returns>A new XTypedElement with the root node from the file.</returns>
        /// <remarks>
        /// This static method is a one-stop shop to load data identified by the XSD. 
        /// </remarks>
        public static Markedsforingsinfo Load(string xmlFile)
        {
            // The root element of the file must be Markedsforingsinfo in the namespace above for
            // the typed result to be valid.
            return FmTypedServices.Load<Markedsforingsinfo>(xmlFile);
        }

        /// <summary>
        /// Load a typed element from TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader from which to load the data.</param>
        /// <returns>An new XTypedElement with the root node from xmlFile.</returns>
        public static Markedsforingsinfo Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<Markedsforingsinfo>(xmlFile);
        }

        /// <summary>
        /// Parse a string into an XmlTypedElement, a true Parse...
        /// </summary>
        /// <param name="xml">Valid XML containing the data for a new XmlTypedElement.</param>
        /// <returns>A new XTypedElement with the root node from xml.</returns>
        public static Markedsforingsinfo Parse(string xml)
        {
            return FmTypedServices.Parse<Markedsforingsinfo>(xml);
        }
        #endregion

        /// <summary>
        /// Create a Clone of this typed data.
        /// </summary>
        /// <returns>The cloned data.</returns>
        public override XTypedElement Clone() {
            // The returned clone does not share its underlying XElement with this instance, so
            // edits to one do not show in the other.
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each name can appear only once, because Dictionary.Add throws on a duplicate key and
        /// that would break the static constructor. The types given must match the property types:
        /// string, and DateTime for the dates.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("VarenrUtgaende", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Markedsforingsdato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("AvregDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("MidlUtgattDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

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
    /// There are no comments for PakningByttegruppe in the schema.
    /// </summary>
    public class PakningByttegruppe : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        # region Typed Element definitions
        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        # region Construction
        public static explicit operator PakningByttegruppe(XElement xe)
        {
            // This wraps the given XElement without copying it, so later changes through the typed
            // object show in the source tree.
            return FmTypedServices.ToXTypedElement<PakningByttegruppe>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs. The sequence fixes the
        /// schema order RefByttegruppe, GyldigFraDato, GyldigTilDato, which SetElement relies on
        /// when it inserts children.
        /// </summary>
        static PakningByttegruppe() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("RefByttegruppe", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("GyldigTilDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
            });
        }

        public PakningByttegruppe()
        {
        }
        #endregion
        
        #region Element Properties
        /// <summary>
        /// There are no comments for RefByttegruppe in the schema.
        /// </summary>
        public string RefByttegruppe
        {
            get
            {
                // RefByttegruppe is typed as xs:IDREF, not as a plain string. The value has to be
                // an NCName that refers to an ID elsewhere in the document, and a value with
                // spaces or a leading digit fails that datatype.
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("RefByttegruppe", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                // On write, the value is checked against the IDREF datatype, so an invalid name
                // fails here rather than later when the document is validated.
                SetElement(XName.Get("RefByttegruppe", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);;
            }
        }
        
        /// <summary>
        /// There are no comments for GyldigFraDato in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigFraDato
        {
            get
            {
                XElement xe = GetElement(XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // A missing GyldigFraDato gives null, which lets a caller tell an open start of
                // the validity period apart from a real date.
                return ((null == (xe))
                            ? default(System.Nullable<System.DateTime>)
                            : new System.Nullable<System.DateTime>(FmTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
            }
            set
            {
                SetElement(XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);;
            }
        }
        
        /// <summary>
        /// There are no comments for GyldigTilDato in the schema.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigTilDato
        {
            get
            {
                XElement xe = GetElement(XName.Get("GyldigTilDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // A missing GyldigTilDato gives null. No check is made here that this date falls
                // on or after GyldigFraDato.
                return ((null == (xe))
                            ? default(System.Nullable<System.DateTime>)
                            : new System.Nullable<System.DateTime>(FmTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype)));
            }
            set
            {
                // The value is written as xs:date, so any time of day is dropped. Assigning null
                // clears the element through SetElement.
                SetElement(XName.Get("GyldigTilDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);;
            }
        }
        #endregion

        #region IXMetaData (IMetaData<XName, System.Type>) Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The name and namespace here must match the incoming XML for Load, Parse and the
                // explicit cast to produce this type.
                return XName.Get("PakningByttegruppe", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
        public static PakningByttegruppe Load(string xmlFile)
        {
            return FmTypedServices.Load<PakningByttegruppe>(xmlFile);
        }

        /// <summary>
        /// Load a typed element from TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader from which to load the data.</param>
        /// <returns>An new XTypedElement with the root node from xmlFile.</returns>
        public static PakningByttegruppe Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<PakningByttegruppe>(xmlFile);
        }

        /// <summary>
        /// Parse a string into an XmlTypedElement, a true Parse...
        /// </summary>
        /// <param name="xml">Valid XML containing the data for a new XmlTypedElement.</param>
        /// <returns>A new XTypedElement with the root node from xml.</returns>
        public static PakningByttegruppe Parse(string xml)
        {
            return FmTypedServices.Parse<PakningByttegruppe>(xml);
        }
        #endregion

        /// <summary>
        /// Create a Clone of this typed data.
        /// </summary>
        /// <returns>The cloned data.</returns>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Adding the same name twice would throw from the static constructor and leave the type
        /// unusable. IDREF values map to string here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("RefByttegruppe", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("GyldigFraDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("GyldigTilDato", @"http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

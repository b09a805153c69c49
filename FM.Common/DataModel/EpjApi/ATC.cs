using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using Xml.Schema.Linq.Extensions;

namespace FM.Common.DataModel.EpjApi {
    /// <summary>
    /// There are no comments for ATC in the schema.
    /// </summary>
    public class ATC : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;

        public static explicit operator ATC(XElement xe) {
            return XTypedServices.ToXTypedElement<ATC>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Sets up the single-child content model and the element map once, on first use of the
        /// type.
        /// </summary>
        static ATC() {
            localElementDictionary = new Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
            // The sequence holds only ATCKode, the same element name and CV type used in
            // LegemiddelMerkevare.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ATC"/> class.
        /// </summary>
        public ATC() {
        }
        
        /// <summary>
        /// This element is identical to the ATCKode of LegemiddelMerkevare.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV ATCKode {
            get {
                // Returns a CV wrapped around the ATCKode child element.
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema name sets the root element name when a new ATC instance is created or
                // saved.
                return XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Serializes the current instance to the specified file and overwrites it if it already exists.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the current instance using the specified <see cref="TextWriter"/>.
        /// </summary>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Serializes the current instance using the specified <see cref="XmlWriter"/>.
        /// </summary>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="ATC"/> class from the specified file.
        /// </summary>
        /// <param name="xmlFile">The file containing the XML document to load.</param>
        public static ATC Load(string xmlFile) {
            return XTypedServices.Load<ATC>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="ATC"/> class using the specified <see cref="TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">A <see cref="TextReader"/> used for reading the XML document.</param>
        public static ATC Load(TextReader xmlFile) {
            return XTypedServices.Load<ATC>(xmlFile);
        }
        
        /// <summary>
        /// Parses the specified xml string and creates a new instance of the <see cref="ATC"/> class.
        /// </summary>
        /// <param name="xml">A xml string.</param>
        /// <returns>The deserialized root element.</returns>
        public static ATC Parse(string xml) {
            return XTypedServices.Parse<ATC>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ATC>(this);
        }
        
        private static void BuildElementDictionary() {
            // The CV type here must match the property type, or typed reads of ATCKode would fail.
            localElementDictionary.Add(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CV));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
}

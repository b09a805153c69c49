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
    /// There are no comments for Virkestoff in the schema.
    /// </summary>
    public class Virkestoff : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Hidden from the debugger, like the other metadata members, so that watch windows show
        /// only the schema properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;

        /// <summary>
        /// Wraps an existing element in a typed view, and the type manager resolves nested elements
        /// to their typed classes.
        /// </summary>
        public static explicit operator Virkestoff(XElement xe) {
            return XTypedServices.ToXTypedElement<Virkestoff>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The static constructor fills the element map and the content model once per type, before
        /// any instance uses them.
        /// </summary>
        static Virkestoff() {
            localElementDictionary = new Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
            // The content model is a sequence, so VirkestoffId must come before VirkestoffNavn
            // when elements are added or validated.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("VirkestoffNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Virkestoff"/> class.
        /// </summary>
        public Virkestoff() {
        }
        
        
        public string VirkestoffId {
            get {
                // Reads the child element as an xs:string, and the value follows the 2024-08-12
                // namespace, not the converter namespaces.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the child element and keeps the sequence order fixed by the content
                // model.
                this.SetElement(XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string VirkestoffNavn {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("VirkestoffNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("VirkestoffNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                return XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        /// Creates a new instance of the <see cref="Virkestoff"/> class from the specified file.
        /// </summary>
        /// <param name="xmlFile">The file containing the XML document to load.</param>
        public static Virkestoff Load(string xmlFile) {
            return XTypedServices.Load<Virkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="Virkestoff"/> class using the specified <see cref="TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">A <see cref="TextReader"/> used for reading the XML document.</param>
        public static Virkestoff Load(TextReader xmlFile) {
            return XTypedServices.Load<Virkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Parses the specified xml string and creates a new instance of the <see cref="Virkestoff"/> class.
        /// </summary>
        /// <param name="xml">A xml string.</param>
        /// <returns>The deserialized root element.</returns>
        public static Virkestoff Parse(string xml) {
            return XTypedServices.Parse<Virkestoff>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Virkestoff>(this);
        }
        
        private static void BuildElementDictionary() {
            // Each name in this map must match an entry in the content model, or typed access to
            // that child fails.
            localElementDictionary.Add(XName.Get("VirkestoffId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("VirkestoffNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

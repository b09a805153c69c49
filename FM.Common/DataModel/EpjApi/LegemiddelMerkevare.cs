/*
 * Wraps a LegemiddelMerkevare XML element from the epjapi 2024-08-12 namespace in a typed object
 * whose properties read and write its child elements. The static constructor fills a name-to-type
 * dictionary and a sequence content model once for the type. The IXMetaData members hand both,
 * together with the shared LinqToXsdTypeManager, to LINQ to XSD. Scalar and CV properties go
 * straight through GetElement and SetElement, while the repeating Virkestoff children are reached
 * through a lazily created list bound to this element. Save, Load, Parse and Clone all delegate to
 * XTypedServices.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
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
    /// There are no comments for LegemiddelMerkevare in the schema.
    /// </summary>
    public class LegemiddelMerkevare : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached wrapper over the Virkestoff children. It is null until the property getter or
        /// setter creates it, and reset to null when the property is set to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Virkestoff> VirkestoffField;
        
        /// <summary>
        /// Shared by all instances; maps each child element name to the type it is read as, and is
        /// filled once by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;

        /// <summary>
        /// Views an untyped XElement as LegemiddelMerkevare through the same singleton type manager
        /// that IXMetaData reports.
        /// </summary>
        public static explicit operator LegemiddelMerkevare(XElement xe) {
            return XTypedServices.ToXTypedElement<LegemiddelMerkevare>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// adds to it.
        /// </summary>
        static LegemiddelMerkevare() {
            localElementDictionary = new Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
            // The entries follow the schema sequence LegemiddelId, LegemiddelNavn, ATCKode,
            // Virkestoff, and this is the model GetContentModel returns.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LegemiddelMerkevare"/> class.
        /// </summary>
        public LegemiddelMerkevare() {
        }
        
        
        /// <summary>
        /// Maps the LegemiddelId child as plain xs:string text.
        /// </summary>
        public string LegemiddelId {
            get {
                // GetElement looks the child up by its qualified name, and ParseValue converts its
                // text with the built-in xs:string datatype.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes through the same xs:string datatype the getter reads with, so reading
                // back gives the stored text.
                this.SetElement(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as LegemiddelId, for the LegemiddelNavn child.
        /// </summary>
        public string LegemiddelNavn {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// ATCKode is a complex CV element, so the child is cast to the typed wrapper rather than
        /// parsed as text, and the setter passes no datatype.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV ATCKode {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Repeating child element; the list reads and writes the Virkestoff children of this
        /// element instead of holding separate copies.
        /// </summary>
        public IList<Virkestoff> Virkestoff {
            get {
                // Created on first read, so callers get a list object rather than null even before
                // any Virkestoff is added.
                if ((this.VirkestoffField == null)) {
                    this.VirkestoffField = new XTypedList<Virkestoff>(this, LinqToXsdTypeManager.Instance, XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.VirkestoffField;
            }
            set {
                // A null value only drops the cached wrapper; nothing else is done to the element
                // here.
                if ((value == null)) {
                    this.VirkestoffField = null;
                }
                else {
                    if ((this.VirkestoffField == null)) {
                        // No wrapper exists yet, so one is built from the supplied items and bound
                        // to this element under the Virkestoff name.
                        this.VirkestoffField = XTypedList<Virkestoff>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // An existing wrapper is reused and its contents replaced with the
                        // supplied items through SetList.
                        XTypedServices.SetList<Virkestoff>(this.VirkestoffField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reached only through the interface, so the shared dictionary stays off the public
        /// surface of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name this class stands for; it uses the same namespace as every child name
        /// above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Reports that the type comes from a schema element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same singleton manager that the explicit cast and the list wrapper use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Assigned once in the static constructor and returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Serializes the current instance to the specified file and overwrites it if it already exists.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the underlying element, so whatever the properties have written is what gets
            // stored.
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
        /// Creates a new instance of the <see cref="LegemiddelMerkevare"/> class from the specified file.
        /// </summary>
        /// <param name="xmlFile">The file containing the XML document to load.</param>
        public static LegemiddelMerkevare Load(string xmlFile) {
            // Reads the file and returns it as a typed LegemiddelMerkevare through XTypedServices.
            return XTypedServices.Load<LegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="LegemiddelMerkevare"/> class using the specified <see cref="TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">A <see cref="TextReader"/> used for reading the XML document.</param>
        public static LegemiddelMerkevare Load(TextReader xmlFile) {
            return XTypedServices.Load<LegemiddelMerkevare>(xmlFile);
        }
        
        /// <summary>
        /// Parses the specified xml string and creates a new instance of the <see cref="LegemiddelMerkevare"/> class.
        /// </summary>
        /// <param name="xml">A xml string.</param>
        /// <returns>The deserialized root element.</returns>
        public static LegemiddelMerkevare Parse(string xml) {
            // Same as Load, but takes the XML as an in-memory string.
            return XTypedServices.Parse<LegemiddelMerkevare>(xml);
        }
        
        public override XTypedElement Clone() {
            // Produces a new LegemiddelMerkevare through XTypedServices and does not share this
            // instance's cached list field.
            return XTypedServices.CloneXTypedElement<LegemiddelMerkevare>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each child name can be added only once. The
        /// four names match the content model sequence.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LegemiddelId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("LegemiddelNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Virkestoff));
        }

        /// <summary>
        /// Returns the sequence built in the static constructor, the same object for every
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
}

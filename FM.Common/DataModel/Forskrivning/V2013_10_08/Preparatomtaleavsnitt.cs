/*
 * Wraps an XML element as a typed object whose children are an Avsnittoverskrift element of type
 * CS followed by a Lenke element. The static constructor fills two shared tables once per type: a
 * map from child element name to .NET type, and a sequence content model fixing the child order.
 * Properties read and write children through the base class by qualified name. Metadata queries go
 * through the IXMetaData members, and conversion, loading, parsing, saving and cloning go through
 * FmTypedServices.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using CS = FM.Common.DataModel.Stds.CS;
    
    
    public class Preparatomtaleavsnitt : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every instance, this maps each child element name to the .NET type it is read
        /// as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared by every instance, this is the sequence rule that puts Avsnittoverskrift before
        /// Lenke.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement into this wrapper by passing it and the singleton type
        /// manager to FmTypedServices.
        /// </summary>
        public static explicit operator Preparatomtaleavsnitt(XElement xe) {
            return FmTypedServices.ToXTypedElement<Preparatomtaleavsnitt>(xe, ((ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, or that call would
        /// hit a null field.
        /// </summary>
        static Preparatomtaleavsnitt() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public Preparatomtaleavsnitt() {
        }
        
        public CS Avsnittoverskrift {
            get {
                // Finds the child element by its qualified name and casts the result to CS.
                return ((CS)(base.GetElement(XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                // Passes the name and value to the base class, which can use the content model to
                // keep Avsnittoverskrift ahead of Lenke.
                base.SetElement(XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public Lenke Lenke {
            get {
                return ((Lenke)(base.GetElement(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the same static map to every instance, so none of them keeps its own copy.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the wrapped XElement, to the given file or writer.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// The Load and Parse overloads build the wrapper from a file, a reader or a string through
        /// FmTypedServices.
        /// </summary>
        public static Preparatomtaleavsnitt Load(string xmlFile) {
            return FmTypedServices.Load<Preparatomtaleavsnitt>(xmlFile);
        }
        
        public static Preparatomtaleavsnitt Load(TextReader xmlFile) {
            return FmTypedServices.Load<Preparatomtaleavsnitt>(xmlFile);
        }
        
        public static Preparatomtaleavsnitt Parse(string xml) {
            return FmTypedServices.Parse<Preparatomtaleavsnitt>(xml);
        }
        
        /// <summary>
        /// Returns a new wrapper built by FmTypedServices from this instance and typed as
        /// Preparatomtaleavsnitt.
        /// </summary>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Preparatomtaleavsnitt>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this runs only once, from the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(CS));
            localElementDictionary.Add(XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Lenke));
        }
        
        /// <summary>
        /// Hands back the shared sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

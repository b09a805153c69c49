/*
 * Maps an XML element with two children onto typed properties: DoseresEtter as a CS element and
 * Merknad as plain text. The static constructor fills a name-to-type table and then builds a
 * content model listing the two child names in sequence; the library reads both through
 * IXMetaData. Instances come from Load, Parse or the XElement cast, and Save writes the underlying
 * element, all through one shared type manager.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    
    public class Doseringsregel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Doseringsregel(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary first so BuildElementDictionary can add to it, then builds the
        /// sequence with DoseresEtter before Merknad. That is the child order the content model
        /// declares.
        /// </summary>
        static Doseringsregel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Doseringsregel() {
        }
        
        /// <summary>
        /// Coded child read back as CS. The name here must match the entry in
        /// BuildElementDictionary and the content model.
        /// </summary>
        public FM.Common.DataModel.Stds.CS DoseresEtter {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Merknad is a simple text child rather than a typed element. Both accessors convert
        /// through the built-in xs:string datatype, and the dictionary maps this name to
        /// typeof(string) to match.
        /// </summary>
        public string Merknad {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Element name the library matches for this class, in the same namespace as both
                // children.
                return System.Xml.Linq.XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the untyped element behind this instance, including values set
        /// through the properties.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse use the library's generic entry points with Doseringsregel as the target
        /// type.
        /// </summary>
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// One entry per child name; Add throws on a duplicate name. Merknad maps to string, not to
        /// an element class.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor, shared by all instances.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

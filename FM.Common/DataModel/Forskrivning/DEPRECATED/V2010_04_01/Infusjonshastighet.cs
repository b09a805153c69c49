/*
 * Maps an XML element with two typed children onto properties: Volum as a PQ element and Tidsenhet
 * as a CS element. The static constructor fills a name-to-type table and then declares a content
 * model with Volum before Tidsenhet; the library reads both through IXMetaData. Instances come
 * from Load, Parse or the XElement cast, and Save writes the underlying element, all through the
 * same type manager used by the neighbouring classes.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    
    public class Infusjonshastighet : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped element into this class using the same type manager that TypeManager
        /// reports.
        /// </summary>
        public static explicit operator Infusjonshastighet(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary adds to it. The sequence that
        /// follows places Volum before Tidsenhet, so a new child needs an entry both here and in
        /// the dictionary.
        /// </summary>
        static Infusjonshastighet() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Infusjonshastighet() {
        }
        
        /// <summary>
        /// Quantity child typed PQ. Getter and setter share one XName so they address the same
        /// child.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Volum {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Coded child typed CS, following the same name pattern as Volum.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Tidsenhet {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
                // Element name the library matches for this class, in the namespace the child
                // names also use.
                return System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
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
        /// Each Save overload writes the untyped element behind this instance.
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
        /// Load and Parse use the generic library entry points with Infusjonshastighet as the
        /// target type.
        /// </summary>
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Two entries, each name added once, since Add throws on a duplicate key.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

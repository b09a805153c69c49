/*
 * Wraps an XML element whose children are Avsnittoverskrift and Lenke as a typed LINQ to XSD
 * object. The static constructor builds a shared map from child names to wrapper types and a
 * sequence content model once for the type. The explicit IXMetaData members hand that map and
 * model to the LINQ to XSD runtime. The properties read and write children through the base
 * GetElement and SetElement. Load, Parse, Save and Clone all delegate to XTypedServices.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    public class Preparatomtaleavsnitt : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Preparatomtaleavsnitt(System.Xml.Linq.XElement xe) {
            // Goes through the shared type manager so the given element is handed back as this
            // typed wrapper.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Preparatomtaleavsnitt>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static Preparatomtaleavsnitt() {
            // The dictionary must be created before BuildElementDictionary runs, since that method
            // only adds to it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Preparatomtaleavsnitt() {
        }
        
        public FM.Common.DataModel.Stds.CS Avsnittoverskrift {
            get {
                // The untyped result of GetElement is cast to the wrapper type registered for this
                // name in localElementDictionary.
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // The name here must match the one in the content model and dictionary, or the
                // child is not tied to its declared position and type.
                base.SetElement(System.Xml.Linq.XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public Lenke Lenke {
            get {
                return ((Lenke)(base.GetElement(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name of this type, in the same namespace as its two children.
                return System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the underlying untyped element, so whatever the typed properties have set is
            // what gets saved.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Preparatomtaleavsnitt Load(string xmlFile) {
            // Each Load and Parse overload builds the typed wrapper through XTypedServices from a
            // file path, reader or XML text.
            return Xml.Schema.Linq.XTypedServices.Load<Preparatomtaleavsnitt>(xmlFile);
        }
        
        public static Preparatomtaleavsnitt Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Preparatomtaleavsnitt>(xmlFile);
        }
        
        public static Preparatomtaleavsnitt Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Preparatomtaleavsnitt>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a copy typed as this class and not as the base XTypedElement.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Preparatomtaleavsnitt>(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, but this runs only once, from the static
            // constructor, with two distinct names.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Avsnittoverskrift", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Lenke));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

/*
 * Wraps an m30 2011-01-01 element whose one exposed child, LegemiddelVirkestoff, belongs to the
 * forskrivning 2010-04-01 namespace. An XElement comes in through the explicit cast, and the
 * property reads and writes that child through the base class by qualified name. The IXMetaData
 * members give the LinqToXsd runtime the shared name-to-type map, the schema name and the type
 * manager. The map is filled once by the static constructor.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    /// <summary>
    /// Informasjonsmengde for oppfriskning av legemiddelVirkestoff
    /// </summary>
    public class OppfLegemiddelVirkestoff : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfLegemiddelVirkestoff (System.Xml.Linq.XElement xe) {
            // Uses the type manager from the M1 namespace, matching what TypeManager returns
            // below.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfLegemiddelVirkestoff>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creating the dictionary first is required, because BuildElementDictionary adds to the
        /// field without checking it for null.
        /// </summary>
        static OppfLegemiddelVirkestoff () {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfLegemiddelVirkestoff () {
        }
        
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff LegemiddelVirkestoff {
            get {
                // The child is matched in the forskrivning namespace, not m30. An element with the
                // same local name in the m30 namespace would not be found here.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff)(base.GetElement(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
                // The type's own name is in the m30 namespace, even though its exposed child is
                // not.
                return System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.XsdInference;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Clones through the generic helper, so the copy keeps the OppfLegemiddelVirkestoff
            // type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfLegemiddelVirkestoff>(this);
        }
        
        /// <summary>
        /// A repeated name here would make Dictionary.Add throw inside the static constructor, and
        /// the type would fail to initialize.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            // This key must use the same name and namespace as the property's XName, so the
            // runtime and the property agree on the child's type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

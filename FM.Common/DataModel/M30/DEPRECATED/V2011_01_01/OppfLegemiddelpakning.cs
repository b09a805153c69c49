/*
 * Wraps an m30 2011-01-01 element that carries a single exposed Legemiddelpakning child from the
 * forskrivning 2010-04-01 namespace. Callers get an instance by casting an XElement. The property
 * then reads or writes the child through the base class's element accessors. Through IXMetaData,
 * the LinqToXsd runtime reads the static name-to-type map built once in the static constructor,
 * along with the schema name and the shared type manager.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    /// <summary>
    /// Informasjonsmengde for oppfriskning av legemiddelpakning
    /// </summary>
    public class OppfLegemiddelpakning : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfLegemiddelpakning (System.Xml.Linq.XElement xe) {
            // The conversion relies on the M1 type manager instance, which is also what the
            // TypeManager member reports.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfLegemiddelpakning>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The field has to be assigned before BuildElementDictionary, because that method calls
        /// Add on it directly.
        /// </summary>
        static OppfLegemiddelpakning () {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfLegemiddelpakning () {
        }
        
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning Legemiddelpakning {
            get {
                // Reads the child in the forskrivning namespace and casts it to that namespace's
                // Legemiddelpakning type.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning)(base.GetElement(System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Every instance returns this same static map.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
            // The generic argument makes the clone an OppfLegemiddelpakning rather than a plain
            // XTypedElement.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfLegemiddelpakning>(this);
        }
        
        /// <summary>
        /// Dictionary.Add rejects duplicate keys, so each name may appear only once. A duplicate
        /// would break type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            // The key's namespace matches the one used by the property, which keeps the lookup and
            // the accessors consistent.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

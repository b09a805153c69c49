/*
 * Wraps an m30 2011-01-01 element with one exposed child, Vilkar, in the same namespace. An
 * XElement is turned into an instance by the explicit cast. The property reads and writes the
 * child through the base class using its qualified name. The IXMetaData members give the LinqToXsd
 * runtime the static name-to-type map, built once by the static constructor, together with the
 * schema name and type manager.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    /// <summary>
    /// Informasjonsmengde for oppfriskning av vilkår til forskrivning
    /// </summary>
    public class OppfVilkar : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfVilkar (System.Xml.Linq.XElement xe) {
            // Relies on the M1 type manager instance, which TypeManager also returns.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfVilkar>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before it is filled, since BuildElementDictionary calls Add on
        /// the field without checking it.
        /// </summary>
        static OppfVilkar () {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfVilkar () {
        }
        
        public Vilkar Vilkar {
            get {
                // Finds the child by the m30 namespace and casts it to Vilkar.
                return ((Vilkar)(base.GetElement(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                return System.Xml.Linq.XName.Get("OppfVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
            // The generic argument makes the copy an OppfVilkar.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfVilkar>(this);
        }
        
        /// <summary>
        /// Keys must be unique. A repeated name makes Dictionary.Add throw and the static
        /// constructor fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            // The key matches the property's XName, so the runtime and the accessor map the same
            // child to Vilkar.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Vilkar));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

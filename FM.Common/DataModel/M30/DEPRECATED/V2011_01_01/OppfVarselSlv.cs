/*
 * Wraps an m30 2011-01-01 element whose exposed child is VarselSlv in the same namespace.
 * Instances come from casting an XElement. The property gets or sets the child through the base
 * class by qualified name. The LinqToXsd runtime finds the shared name-to-type map, the schema
 * name and the type manager through the IXMetaData members. The map is built once by the static
 * constructor.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    /// <summary>
    /// Informasjonsmengde for oppfriskning av varsel
    /// </summary>
    public class OppfVarselSlv : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfVarselSlv (System.Xml.Linq.XElement xe) {
            // Uses the shared M1 type manager, matching the TypeManager member.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfVarselSlv>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// BuildElementDictionary writes straight into the field, so it must run only after the
        /// dictionary has been created here.
        /// </summary>
        static OppfVarselSlv () {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfVarselSlv () {
        }
        
        /// <summary>
        /// Informasjon om et ferdigformulert varsel (forhåndsutfylt varsel)
        /// </summary>
        public VarselSlv VarselSlv {
            get {
                // Looks the child up under the m30 namespace and casts it to VarselSlv.
                return ((VarselSlv)(base.GetElement(System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static map, so it is the same object for every instance.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
            // Passing the concrete type keeps the copy typed as OppfVarselSlv.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfVarselSlv>(this);
        }
        
        /// <summary>
        /// No name may repeat, because Dictionary.Add throws on a duplicate and would leave the
        /// type failing to initialize.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            // Must match the XName used by the VarselSlv property, so the runtime and the accessor
            // agree on the child's type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(VarselSlv));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

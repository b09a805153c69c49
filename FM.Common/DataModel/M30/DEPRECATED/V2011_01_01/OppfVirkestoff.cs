/*
 * Wraps an m30 2011-01-01 element that exposes two children from the forskrivning 2010-04-01
 * namespace: Virkestoff and VirkestoffMedStyrke. An XElement becomes an instance through the
 * explicit cast. Each property reads and writes its own child through the base class by qualified
 * name. The class does not check how the two children relate, so either, both or neither may be
 * set. The LinqToXsd runtime finds the shared name-to-type map, the schema name and the type
 * manager through the IXMetaData members. The map is filled once by the static constructor.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    /// <summary>
    /// Informasjonsmengde for oppfriskning av virkestoff
    /// </summary>
    public class OppfVirkestoff : typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator OppfVirkestoff (System.Xml.Linq.XElement xe) {
            // Conversion goes through the M1 type manager, the same instance TypeManager reports.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfVirkestoff>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creating the dictionary has to come first, because BuildElementDictionary adds entries
        /// to the field directly.
        /// </summary>
        static OppfVirkestoff () {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public OppfVirkestoff () {
        }
        
        /// <summary>
        /// Virkestoff eller administrerbar legemiddeltype
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff Virkestoff {
            get {
                // Looks up Virkestoff in the forskrivning namespace. Setting or reading it does
                // not touch VirkestoffMedStyrke.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff)(base.GetElement(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Virkestoff med styrke eller administrerbar legemiddeltype med styrke
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke VirkestoffMedStyrke {
            get {
                // Matched by its own qualified name, independently of the Virkestoff child above.
                // Assigning one property leaves the other unchanged.
                return ((global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke)(base.GetElement(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
                // The type's name is in the m30 namespace, while both of its exposed children use
                // the forskrivning namespace.
                return System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
            // The clone keeps the concrete OppfVirkestoff type because the type is passed to the
            // helper.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfVirkestoff>(this);
        }
        
        /// <summary>
        /// Each of the five names must be unique. A duplicate would make Dictionary.Add throw and
        /// break type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff));
            // Both forskrivning keys must match the XNames used by their properties, so the
            // runtime and the accessors agree on each child's type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

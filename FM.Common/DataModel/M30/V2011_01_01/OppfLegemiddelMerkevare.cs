/*
 * Wraps an M30 entry element as a typed object that adds one child, LegemiddelMerkevare from the
 * forskrivning namespace, to the Id, Tidspunkt and Status it inherits. It also exposes the entry
 * through IOppfLegemiddel, whose four members simply forward to the typed properties. Every read
 * goes back to the underlying XElement, so values always reflect the current XML. The static
 * constructor fills the element map once, and the library uses that map with the four-entry
 * content model to type and order children.
 */
using XName = System.Xml.Linq.XName;

namespace FM.Common.DataModel.M30.V2011_01_01 {
    
    
    /// <summary>
    ///  A local type declaration. Object model based on &lt;xs:complexType&gt; element in
    /// M30_2011-01-01.xsd. ///  Local type declaration ///
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq", "4.0.0.0")]
    public class OppfLegemiddelMerkevare : typeEnkeltoppforingFest, global::Xml.Schema.Linq.IXMetaData, IOppfLegemiddel {
        
        /// <summary>
        /// The class keeps its own map because the base class's map is private. Inherited children
        /// must therefore be listed here again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Initializes a new instance of the OppfLegemiddelMerkevare class that can be added as a child to an XML tree.
        /// </summary>
        public OppfLegemiddelMerkevare() {
        }
        
        /// <summary>
        /// Casts the element to a new OppfLegemiddelMerkevare instance.
        /// </summary>
        /// <param name="xe">
        /// The XElement to be cast.
        /// </param>
        /// <returns>
        /// Returns the instance of OppfLegemiddelMerkevare.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static explicit operator OppfLegemiddelMerkevare(global::System.Xml.Linq.XElement xe) {
            // Uses the same type manager as TypeManager, so child casts and metadata lookups agree
            // on the types they find.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppfLegemiddelMerkevare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Gets the LegemiddelMerkevare element.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2010_04_01.LegemiddelMerkevare LegemiddelMerkevare {
            get {
                // LegemiddelMerkevare is looked up in the forskrivning namespace. Using the M30
                // namespace here would miss the child.
                global::System.Xml.Linq.XElement element = base.GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return ((global::FM.Common.DataModel.Forskrivning.V2010_04_01.LegemiddelMerkevare)(element));
            }
            set {
                // The content model places this child after Status, the last inherited element.
                base.SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name is in the M30 namespace, although the only child this class adds
                // belongs to the forskrivning namespace.
                return XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // LocalElement origin, and no Load, Parse or Save of its own. Instances come from
                // a parent element, a cast or the constructor.
                return global::Xml.Schema.Linq.SchemaOrigin.LocalElement;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a new copy of the instance.
        /// </summary>
        /// <returns>
        /// An OppfLegemiddelMerkevare instance.
        /// </returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The copy keeps the OppfLegemiddelMerkevare type, so it can be cast back from
            // XTypedElement.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<OppfLegemiddelMerkevare>(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static void BuildElementDictionary() {
            // Id, Tidspunkt and Status repeat the base map, followed by the one added child.
            // Dictionary.Add throws on duplicates, so this may run only once.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.LegemiddelMerkevare));
        }

        /// <summary>
        /// Allocates a new sequence per call rather than caching one. It must list the same four
        /// names as the element map.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Declares the child order: the inherited Id, Tidspunkt and Status, then LegemiddelMerkevare.
            return new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new global::Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        static OppfLegemiddelMerkevare() {
            // The map is created before BuildElementDictionary adds to it; the reverse order would
            // throw a NullReferenceException.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }

        /// <summary>
        /// Returns the merkevare child as ILegemiddel, so code holding an IOppfLegemiddel can use
        /// the medicine without knowing this concrete class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ILegemiddel Legemiddel { get { return this.LegemiddelMerkevare; } }

        /// <summary>
        /// Forwards to the inherited Tidspunkt, so each read parses the element text as
        /// xs:dateTime.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime FestDate { get { return this.Tidspunkt; } }

        /// <summary>
        /// Forwards to the inherited Status, cast from its XElement on every read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FM.Common.DataModel.Stds.CS FestStatus { get { return this.Status; } }

        /// <summary>
        /// Forwards to the inherited Id, which is parsed with the xs:ID datatype.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FestId { get { return this.Id; } }
    }
}
